/*
 * Checks file encryption and logging through what they leave on disk. Each test works in a fresh
 * temporary folder. The encryption tests pass ref strings and read the session key, the error
 * message and the MD5 back from them.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using OffLineBidingDocProduction.Common;
using Xunit;

namespace OffLineBidingDocProduction.Tests
{
    public class CaJiangSuTests
    {
        [Fact]
        public void EncryptFile_WritesTheCipherAndGivesSessionKeyAndSourceMd5()
        {
            string dir = TestFiles.NewDir();
            string source = Path.Combine(dir, "bid.zip");
            File.WriteAllText(source, "标书内容 bid content");
            string output = Path.Combine(dir, "bid.enc");
            string sessionKey = "", errMsg = "", md5 = "";

            Assert.True(CaJiangSu.EncryptFile(source, output, ref sessionKey, ref errMsg, ref md5));

            // The output must differ from the plain bytes, and the key must be valid, non-empty
            // Base64.
            Assert.NotEqual(File.ReadAllBytes(source), File.ReadAllBytes(output));
            Assert.NotEmpty(Convert.FromBase64String(sessionKey));
            // BitConverter gives upper-case pairs joined by dashes, such as "AB-CD", so they are
            // stripped and lowered to match the expected lower-case hex.
            Assert.Equal(BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(source))).Replace("-", "").ToLower(), md5);
            Assert.Equal("", errMsg);
        }

        [Fact]
        public void EncryptFile_FailsForAMissingSourceOrAnUnwritableOutput()
        {
            string dir = TestFiles.NewDir();
            // sessionKey starts as "old", so the "" checks show that a failure clears it.
            string sessionKey = "old", errMsg = "", md5 = "";
            Assert.False(CaJiangSu.EncryptFile(Path.Combine(dir, "none.zip"), Path.Combine(dir, "x.enc"), ref sessionKey, ref errMsg, ref md5));
            Assert.Equal("源文件不存在。", errMsg);
            Assert.Equal("", sessionKey);

            string source = Path.Combine(dir, "bid.zip");
            File.WriteAllText(source, "bid");
            sessionKey = "old";
            // The output sits in folders that don't exist, so the write fails after the source
            // check passes.
            Assert.False(CaJiangSu.EncryptFile(source, Path.Combine(dir, "no", "such", "x.enc"), ref sessionKey, ref errMsg, ref md5));
            Assert.Equal("文件加密失败。", errMsg);
            Assert.Equal("", sessionKey);
        }
    }

    public class LogTests
    {
        [Fact]
        public void Add_AppendsTheLineToTheMonthsLogFile()
        {
            // A GUID name gives each run its own log file, so earlier runs can't add lines.
            string name = "T" + Guid.NewGuid().ToString("N");
            string month = DateTime.Now.ToString("yyyy-MM");

            Log.add(name, "第一行");
            Log.add(name, "second line");

            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", name + "_" + month + ".log"), System.Text.Encoding.Default);
            Assert.EndsWith("第一行", lines[0]);
            Assert.EndsWith("second line", lines[1]);

            string dir = TestFiles.NewDir();
            // With a folder argument, the Log folder is made under that folder instead of the
            // program's.
            Log.add(dir, name, "own folder");
            Assert.Contains("own folder", File.ReadAllText(Path.Combine(dir, "Log", name + "_" + month + ".log")));
        }
    }
}
