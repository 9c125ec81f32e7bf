/*
 * Picks one app from the CheckerSoftware catalogue, then checks it in a fixed order and either
 * starts it or explains the problem. With no arguments the app is found from the launcher's own
 * folder; otherwise it is looked up by the first argument. The checks are: the executable exists,
 * the prerequisites are ready, and the file version reaches the minimum. The first failing check
 * supplies the message passed to Form1. When all checks pass, the app is started and Main returns
 * without opening a window.
 */
using System.Diagnostics;

namespace ValdeNex
{
    internal static class Program
    {
        /// <summary>
        /// AccName falls back to this whenever there are not exactly two arguments.
        /// </summary>
        public const string DefaultAcc = "Other";
        public static string AccName = DefaultAcc;
        public static string SoftName = null;
        [System.STAThread]
        static void Main(string[] args)
        {
            // Handlers are hooked before anything else, so failures during detection, the checks
            // or the form loop are also logged and shown.
            System.Windows.Forms.Application.ThreadException += (s, e) => ReportCrash(e.Exception);
            System.AppDomain.CurrentDomain.UnhandledException +=
                (s, e) => ReportCrash(e.ExceptionObject as System.Exception);

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // اگر برنامه از پوشهٔ نصب کنار خودش اجرا شده، همان نرم\u200Cافزار مدنظر است
            // وگرنه نخستین آرگومان نام آن است
            CheckerSoftware soft = args.Length == 0
                ? DetectInstalledSoftware()
                : CheckerSoftware.Find(args[0]) ?? CheckerSoftware.Default;
            // SoftName stays null when detection matched nothing.
            SoftName = soft?.Key;
            AccName = args.Length == 2 ? args[1] : DefaultAcc;
            CheckerLog.Write("start args=[" + string.Join(" ", args) + "] soft=" + (SoftName ?? "-"));

            string reason;
            // Only the first failing check is reported; for example, a missing executable is shown
            // even if the desktop runtime is also absent.
            if (soft == null)
                reason = "نرم\u200Cافزار مدنظر را از لیست انتخاب کنید (پیش\u200Cفرض: پارسیان اندروید)";
            else if (!System.IO.File.Exists(soft.ExePath))
                reason = soft.NotFoundMessage;
            else if (!Prerequisites.ReadyToRun)
                reason = "پیش\u200Cنیازهای اجرای " + soft.DisplayName + " کامل نیست";
            else if (!Prerequisites.VersionAtLeast(soft.ExePath, soft.MinimumVersion))
                reason = "نسخهٔ نصب\u200Cشده قدیمی است؛ برای به\u200Cروزرسانی «شروع نصب» را بزنید";
            else
            {
                // With exactly two arguments, the second is both stored as AccName and passed to
                // the app as its command line. A successful start returns, so no form opens.
                if (Launch(soft, args.Length == 2 ? args[1] : null))
                    return;
                reason = "اجرای " + soft.DisplayName + " ممکن نشد؛ دوباره نصب کنید";
            }
            System.Windows.Forms.Application.Run(new Form1(reason));
        }

        private static bool Launch(CheckerSoftware soft, string arguments)
        {
            try
            {
                var proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = soft.ExePath;
                // Starting in the install folder means relative paths in the started app resolve
                // against that folder.
                proc.StartInfo.WorkingDirectory = soft.InstallDir;
                if (arguments != null) proc.StartInfo.Arguments = arguments;
                proc.Start();
                CheckerLog.Write("launched " + soft.ExePath);
                return true;
            }
            catch (System.Exception ex)
            {
                CheckerLog.Write("launch failed: " + ex);
                return false;
            }
        }

        /// <summary>
        /// گشت\u200Cچی کنار نرم\u200Cافزارِ نصب\u200Cشده می\u200Cماند؛ از روی پوشه تشخیص می\u200Cدهیم
        /// از کدام نرم\u200Cافزار است.
        /// </summary>
        private static CheckerSoftware DetectInstalledSoftware()
        {
            // Both paths are trimmed of a trailing backslash so that "C:\App\" and "C:\App"
            // compare equal. An entry matches if its InstallDir equals this folder, ignoring case,
            // or if its ExeName sits in this folder. The first matching entry in All wins.
            var here = System.Windows.Forms.Application.StartupPath.TrimEnd('\\');
            foreach (var soft in CheckerSoftware.All)
                if (string.Equals(here, soft.InstallDir.TrimEnd('\\'), System.StringComparison.OrdinalIgnoreCase)
                    | System.IO.File.Exists(System.IO.Path.Combine(here, soft.ExeName)))
                    return soft;
            return null;
        }

        /// <summary>
        /// ex is null when the unhandled object is not an Exception. The empty catch stops a
        /// failing message box from throwing again inside the handler.
        /// </summary>
        private static void ReportCrash(System.Exception ex)
        {
            CheckerLog.Write("crash: " + ex);
            try
            {
                System.Windows.Forms.MessageBox.Show(
                    "خطای پیش\u200Cبینی\u200Cنشده رخ داد:\n" + (ex?.Message ?? "-") + "\n\nگزارش: " + CheckerLog.FilePath,
                    "پارسیان اندروید",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,
                    System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
            }
            catch { }
        }
    }
}
