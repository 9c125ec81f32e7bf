/*
 * Launches SolrirexAndroid.exe from the startup folder and exits when that file exists, the OS is
 * at least 6.1, the GetNet("x64") check reports detect, and the exe's product version is at least
 * 9.0.0.0. In every other case it runs Form1 with the command-line arguments and a not-found
 * message.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace ValdeNex
{
    static class Program
    {
        /// <summary>
        /// نقطه شروع اصلی برنامه.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string path = Application.StartupPath + "\\SolrirexAndroid.exe";
            if (File.Exists(path))
            {
                if (FinalChecker())
                {
                    var f = FileVersionInfo.GetVersionInfo(path);
                    var ver = f.ProductVersion;
                    // A version that fails to parse yields 100 and passes; "9.0" yields -1 and
                    // fails, since it counts as lower than 9.0.0.0.
                    if (OSInfo.With().Compareversion(ver, "9.0.0.0") >= 0)
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = path;
                        p.Start();
                        // Exiting here keeps Application.Run below from opening the fallback form
                        // after the launch.
                        Environment.Exit(Environment.ExitCode);
                    }
                }
            }
            Application.Run(new Form1(args, "برنامه اصلی پیدا نشد"));
        }
        static bool CheckVerionWindows()
        {
            // E.g. 6.1.7601 passes and 6.0.6002 fails.
            if (Environment.OSVersion.Version >= new Version(6, 1))
            {
                return true;
            }

            return false;
        }
        static bool CheckNetFrameWork()
        {

            // Reports whatever detect value the registry probe for .NET 4.5 and later returns.
            if (GetDotNetVersion.With().Get45PlusFromRegistry().detect)
            {
                return true;
            }
            return false;

        }
        public static bool FinalChecker()
        {
            // && skips the runtime check when the Windows version is already too old.
            if (CheckVerionWindows() && CheckNet6())
            {
                return true;
            }
            return false;

        }
        public static bool CheckNet6()
        {
            if (GetDotNetVersion.With().GetNet("x64").detect)
            {
                return true;
            }
            return false;

        }
    }
}
