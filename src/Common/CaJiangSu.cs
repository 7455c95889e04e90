/*
 * Encrypts a file through the GXCAControlLib crypt component and moves a file by copying it and
 * then deleting the source. EncryptFile reports the outcome through its bool result and ref
 * errMsg, and every failure branch resets sessionKey to an empty string.
 */
using System;
using System.IO;

namespace OffLineBidingDocProduction.Common
{
    /// <summary>
    /// CA类
    /// </summary>
    public sealed class CaJiangSu
    {
        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="souceFilePath">待加密文件路径</param>
        /// <param name="outputFilePath">生成加密文件路径</param>
        /// <param name="sessionKey">随机加密密钥</param>
        /// <param name="errMsg">返回的错误信息</param>
        /// <param name="souceFileMd5">源文件MD5</param>
        /// <returns>返回bool类型的值，表示是否加密成功</returns>
        public static bool EncryptFile(string souceFilePath, string outputFilePath, ref string sessionKey, ref string errMsg, ref string souceFileMd5)
        {
            // ret starts true, and only the missing-file, nonzero-return and exception branches
            // set it to false.
            bool ret = true;
            try
            {
                if (!File.Exists(souceFilePath))
                {
                    ret = false;
                    sessionKey = "";
                    errMsg = "源文件不存在。";
                }
                else
                {
                    // The MD5 comes from the unencrypted source before encryption runs, so it
                    // describes the plaintext file, and it keeps this value even if encryption
                    // then fails.
                    souceFileMd5 = Jalneria.CMS.Common.SecureHelper.GetMD5HashFromFile(souceFilePath);

                    GXCAControlLib.GX_CACrypt gx_Crypt = new GXCAControlLib.GX_CACrypt();
                    // EncryptFileWithSK is set before the call, and any nonzero return from
                    // gxEncryptFile counts as failure.
                    gx_Crypt.EncryptFileWithSK = 0;
                    int n = gx_Crypt.gxEncryptFile(souceFilePath, outputFilePath);
                    if (n != 0)
                    {
                        ret = false;
                        sessionKey = "";
                        errMsg = "文件加密失败。";
                    }
                    else
                    {
                        // The session key is read only after gxEncryptFile has returned zero.
                        sessionKey = gx_Crypt.B64SessionKey;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here, including one from the MD5 step or from creating the
                // component, and errMsg gets a fixed message without the exception text.
                ret = false;
                sessionKey = "";
                errMsg = "CA加密失败。";
            }
            return ret;
        }

        /// <summary>
        /// 专用于加密文件
        /// </summary>
        /// <param name="souceFilePath">源文件</param>
        /// <param name="outputFilePath">输出文件</param>
        /// <returns>返回bool类型的值，表示是否移动成功</returns>
        public static bool FileMove(string souceFilePath, string outputFilePath)
        {
            bool ret = true;
            try
            {
                // Any existing destination is deleted first, and Copy still passes overwrite as
                // true.
                if (File.Exists(outputFilePath))
                {
                    File.Delete(outputFilePath);
                }
                File.Copy(souceFilePath, outputFilePath, true);
                // The source is deleted only after the copy succeeds, so a failed copy leaves it
                // in place, while a failed delete returns false even though the copy already
                // exists.
                File.Delete(souceFilePath);
            }
            catch (Exception ex)
            {
                ret = false;
            }
            return ret;
        }
    }
}
