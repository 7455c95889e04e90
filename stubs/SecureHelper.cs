// Stand-in for the maker's common library (Jalneria.CMS.Common), which can't be had here.
// Only the member the program calls: the MD5 of a file, for real, as lower-case hex.
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Jalneria.CMS.Common
{
    public static class SecureHelper
    {
        /// <summary>
        /// MD5 of the file as lower-case hex. A missing file throws.
        /// </summary>
        public static string GetMD5HashFromFile(string fileName)
        {
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(file))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
