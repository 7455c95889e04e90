/*
 * Appends timestamped lines to monthly log files named <LogName>_<yyyy-MM>.log in a Log subfolder,
 * either under a given folder or under the application base directory. Both overloads catch every
 * exception, so a logging failure never reaches the caller and simply loses the line.
 */
using System;
using System.Text;
using System.IO;

namespace OffLineBidingDocProduction
{
    public static class Log
    {
        /// <summary>
        /// 在Logpath目录生成log文件夹以及包含运行日志
        /// </summary>
        /// <param name="LogPath">日志存储路径</param>
        /// <param name="LogName">日志文件名</param>
        /// <param name="content">写入  日志内容</param>
        public static void add(string LogPath, string LogName, string content)
        {
            string logFileName = "";
            string logYearMonth = System.DateTime.Now.ToString("yyyy-MM");
            try
            {
                // An empty path or name writes nothing; a null one throws on Length and is
                // swallowed like any other error.
                if (LogPath.Length > 0 && LogName.Length > 0)
                {
                    string lastStr = LogPath.Substring(LogPath.Length - 1);
                    if (lastStr != "\\")
                    {
                        LogPath += "\\";
                    }
                    // For LogPath C:\app and LogName Err the file is C:\app\Log\Err_<yyyy-MM>.log.
                    LogPath += "Log\\";
                    logFileName = LogPath + LogName + "_" + logYearMonth + ".log";

                    if (System.IO.Path.HasExtension(logFileName))
                    {
                        if (!Directory.Exists(LogPath)) Directory.CreateDirectory(LogPath);
                        // Opened in append mode with the system default encoding, so each call
                        // adds one line and a new month starts a new file.
                        using (var sw = new StreamWriter(logFileName, true, System.Text.Encoding.Default))
                        {
                            sw.WriteLine(DateTime.Now.ToString() + "       " + content);
                            sw.Flush();
                            sw.Close();
                        }
                    }

                }

            }
            catch{}
        }

        /// <summary>
        /// 日志生成差别是存放目录为当前程序根目录下
        /// </summary>
        /// <param name="LogName">日志文件名</param>
        /// <param name="content">写入  日志内容</param>
        public static void add(string LogName, string content)
        {
            string logFileName = "";
            // Same steps as the overload above, rooted at the application base directory instead
            // of a given folder.
            string LogPath = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                if (LogPath.Length > 0 && LogName.Length > 0)
                {
                    string lastStr = LogPath.Substring(LogPath.Length - 1);
                    if (lastStr != "\\")
                    {
                        LogPath += "\\";
                    }
                    LogPath += "Log\\";
                    string logYearMonth = System.DateTime.Now.ToString("yyyy-MM");
                    logFileName = LogPath + LogName + "_" + logYearMonth + ".log";

                    if (System.IO.Path.HasExtension(logFileName))
                    {
                        if (!Directory.Exists(LogPath)) Directory.CreateDirectory(LogPath);
                        using (var sw = new StreamWriter(logFileName, true, System.Text.Encoding.Default))
                        {
                            sw.WriteLine(DateTime.Now.ToString() + "       " + content);
                            sw.Flush();
                            sw.Close();
                        }
                    }


                }
            }
            catch { }
        }
    }
}
