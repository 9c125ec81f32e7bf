/*
 * Appends local-time stamped lines to a log file in the temp folder. A per-process lock serializes
 * writers, and the file is deleted and started fresh once it passes 512 KiB (524288 bytes).
 */
using System;
using System.IO;

namespace ValdeNex
{
    // نوشتن در فایل لاگ چک‌کننده؛ خطاها را نادیده می‌گیرد
    public static class CheckerLog
    {
        static readonly object Sync = new object();

        public static string FilePath
        {
            get { return Path.Combine(Path.Combine(Path.GetTempPath(), "SolrirexUpdater"), "checker.log"); }
        }

        public static void Write(string message)
        {
            try
            {
                lock (Sync)
                {
                    string dir = Path.GetDirectoryName(FilePath);
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    FileInfo fi = new FileInfo(FilePath);
                    // Deleting rather than trimming means all older entries go at once, and the
                    // next append recreates the file.
                    if (fi.Exists && fi.Length > 512 * 1024)
                        fi.Delete();
                    File.AppendAllText(FilePath,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + message + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
