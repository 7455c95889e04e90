// Stand-in for the CA vendor's encryption component (GXCAControlLib, a Windows COM control that
// works with the CA's device). Only the members CaJiangSu calls: the file is encrypted for real
// with AES and a new random session key, which B64SessionKey then gives in Base64.
using System;
using System.IO;
using System.Security.Cryptography;

namespace GXCAControlLib
{
    public class GX_CACrypt
    {
        public int EncryptFileWithSK { get; set; }

        public string B64SessionKey { get; private set; }

        /// <summary>
        /// Encrypts source into output (the IV first, then the cipher text). Returns 0 on success,
        /// 1 when the source is missing and 2 when the output can't be written.
        /// </summary>
        public int gxEncryptFile(string source, string output)
        {
            if (!File.Exists(source))
            {
                return 1;
            }
            try
            {
                using (Aes aes = Aes.Create())
                using (FileStream input = File.OpenRead(source))
                using (FileStream target = File.Create(output))
                {
                    target.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypt = new CryptoStream(target, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        input.CopyTo(crypt);
                    }
                    B64SessionKey = Convert.ToBase64String(aes.Key);
                }
                return 0;
            }
            catch (Exception)
            {
                return 2;
            }
        }
    }
}
