/*
 * Answers the launcher's readiness questions from local machine state: the Windows version,
 * whether a .NET 6 or 7 desktop runtime folder exists, and whether an executable's product version
 * reaches a minimum. ReadyToRun combines the first two. A ping check of the configured address and download names for the
 * two runtimes are also provided. Each check catches its own exceptions and returns a fixed answer
 * instead of throwing.
 */
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;

namespace ValdeNex
{
    /// <summary>
    /// وضعیت پیش\u200Cنیازهای سیستم برای اجرای پارسیان اندروید
    /// </summary>
    public static class Prerequisites
    {
        public const string DesktopRuntimeUrl =
            "https://downloads.example/Downloads/Tools/Net6DesktupRuntime-x64.exe";
        public const string DesktopRuntimeFile = "Net6DesktupRuntime-x64.exe";

        public const string AspNetRuntimeUrl =
            "https://downloads.example/Downloads/Tools/aspnetcore-runtime-6.0.25-win-x64.exe";
        public const string AspNetRuntimeFile = "aspnetcore-runtime-6.0.25-win-x64.exe";

        /// <summary>آیا ویندوز برای پارسیان اندروید مناسب است؟</summary>
        public static bool WindowsOk
        {
            // Windows 7 (6.1) or later passes; the .NET 6 desktop runtime does not run on Vista (6.0).
            get { return System.Environment.OSVersion.Version >= new System.Version(6, 1); }
        }

        /// <summary>آیا محیط دسکتاپ .NET 6 یا 7 در سیستم نصب است؟</summary>
        public static bool DesktopRuntimeOk
        {
            get
            {
                try
                {
                    string shared = Path.Combine(Path.Combine(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), "dotnet"), "shared"), "Microsoft.WindowsDesktop.App");
                    if (!Directory.Exists(shared)) return false;
                    // Only the folder names are inspected, so a folder named 6.0.25 counts. Any
                    // I/O error reads as not installed.
                    return Directory.GetDirectories(shared, "6.*").Length > 0 || Directory.GetDirectories(shared, "7.*").Length > 0;
                }
                catch { return false; }
            }
        }

        public static bool ReadyToRun
        {
            get { return WindowsOk && DesktopRuntimeOk; }
        }

        // The address InternetOk pings: appSettings "PingAddress" in App.config, read once.
        static readonly string PingAddress =
            System.Configuration.ConfigurationManager.AppSettings["PingAddress"] ?? "8.8.8.8";

        /// <summary>دسترسی ساده به اینترنت برای دانلود محیط اجرا</summary>
        public static bool InternetOk()
        {
            try
            {
                // Sends one ping to the configured address with a 3000 ms timeout. Any exception
                // counts as offline.
                using (var p = new Ping())
                    return p.Send(PingAddress, 3000).Status == IPStatus.Success;
            }
            catch { return false; }
        }

        /// <summary>آیا نسخهٔ نصب\u200Cشده به حداقل لازم می\u200Cرسد؟</summary>
        public static bool VersionAtLeast(string exePath, string minimum)
        {
            // A null or empty minimum means there is no requirement.
            if (string.IsNullOrEmpty(minimum)) return true;
            try
            {
                string v = FileVersionInfo.GetVersionInfo(exePath).ProductVersion;
                // نسخهٔ پیش\u200Cانتشار به شکل 12.5.1-preview می\u200Cآید که Version آن را نمی\u200Cفهمد
                v = (v ?? "").Replace("-", ".");
                // With "-" read as ".", only the leading numbers stay: "1.2-3" becomes "1.2.3",
                // "12.5.1-preview" becomes "12.5.1" and "12.5+abc" becomes "12.5"; "7" becomes "7.0"
                // so that Version can parse it.
                v = System.Text.RegularExpressions.Regex.Match(v, @"^\d+(\.\d+)*").Value;
                if (v.IndexOf('.') < 0) v += ".0";
                // If reading or parsing either string throws, the catch returns true, so the app
                // is still treated as new enough.
                return new System.Version(v).CompareTo(new System.Version(minimum)) >= 0;
            }
            catch { return true; }
        }
    }
}
