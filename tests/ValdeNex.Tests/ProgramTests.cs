/*
 * Tests that run Program.Main through Helpers.RunMain inside a fresh temp working folder. They
 * check which app is chosen from the arguments or from files beside the launcher, whether an
 * installed app is started or refused and with what status, and how Prerequisites.VersionAtLeast
 * compares versions. Installed apps are faked with Helpers.WriteProgram, and the desktop runtime
 * with an empty dotnet/shared/Microsoft.WindowsDesktop.App/6.0.25 folder under the working folder.
 * The constructor switches the working folder and Dispose restores it.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ValdeNex.Tests
{
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the folder before
        /// it is changed.
        /// </summary>
        readonly string _oldFolder = Environment.CurrentDirectory;
        readonly string _folder = Helpers.NewFolder();

        public ProgramTests()
        {
            // Mono's ProgramFiles is empty, so the runtime folder and the first app's
            // "C:\Program Files (x86)\..." folder both lie under the working folder.
            Environment.CurrentDirectory = _folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _oldFolder;
        }

        [Fact]
        public void ChoosesTheAppByKeyByDefaultOrFromTheLaunchersFolder()
        {
            CheckerSoftware zire = CheckerSoftware.Find("ZireBazar");
            // The lower-case key "zirebazar" still selects ZireBazar, and the second argument
            // becomes AccName.
            Assert.Equal(zire.NotFoundMessage, Helpers.RunMain("zirebazar", "acc"));
            Assert.Equal("ZireBazar", Program.SoftName);
            Assert.Equal("acc", Program.AccName);

            // An unknown key falls back to CheckerSoftware.Default, and AccName falls back to
            // DefaultAcc.
            Assert.Equal(CheckerSoftware.Default.NotFoundMessage, Helpers.RunMain("NoSuchApp"));
            Assert.Equal(Program.DefaultAcc, Program.AccName);

            // No arguments: nothing of the catalogue lies beside the launcher.
            Assert.StartsWith("نرم\u200Cافزار مدنظر را از لیست انتخاب کنید", Helpers.RunMain());

            // No arguments: an app's ExeName lies beside the launcher.
            CheckerSoftware emeno = CheckerSoftware.Find("EMeno");
            string beside = Path.Combine(Application.StartupPath, emeno.ExeName);
            // An empty file is enough, since only its name beside the launcher matters.
            File.WriteAllText(beside, "");
            try
            {
                Assert.Equal(emeno.NotFoundMessage, Helpers.RunMain());
                Assert.Equal("EMeno", Program.SoftName);
            }
            finally
            {
                // The file is removed so that later no-argument runs see nothing beside the
                // launcher.
                File.Delete(beside);
            }
        }

        [Fact]
        public void StartsAnInstalledAppThatIsNewEnoughAndOpensNoWindow()
        {
            // ZireBazar lies under LocalApplicationData, an absolute folder here.
            CheckerSoftware soft = CheckerSoftware.Find("ZireBazar");
            // The relative path puts this runtime folder under the test's working folder.
            Directory.CreateDirectory(Path.Combine("dotnet", "shared", "Microsoft.WindowsDesktop.App", "6.0.25"));
            Directory.CreateDirectory(soft.InstallDir);
            string started = Path.Combine(soft.InstallDir, "started.txt");
            File.Delete(started);
            Helpers.WriteProgram(soft.ExePath, "1.0");
            try
            {
                // Null means Main opened no Form1 window.
                Assert.Null(Helpers.RunMain("ZireBazar", "acc1"));
                // The app runs in its own process; the wait of up to 20 seconds for started.txt
                // shows it was started in InstallDir.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(started), 20000));
                // A short pause lets the started program finish writing the file before it is
                // read.
                Thread.Sleep(200);
                Assert.Equal("acc1", File.ReadAllText(started));
            }
            finally
            {
                // The pause gives the started process time to exit before its folder is deleted.
                Thread.Sleep(500);
                Directory.Delete(soft.InstallDir, true);
            }
        }

        [Fact]
        public void AnInstalledAppUnderTheMinimumVersionIsNotStarted()
        {
            CheckerSoftware soft = CheckerSoftware.Find("SolrirexAndroid");
            Directory.CreateDirectory(Path.Combine("dotnet", "shared", "Microsoft.WindowsDesktop.App", "6.0.25"));
            Directory.CreateDirectory(soft.InstallDir);
            Helpers.WriteProgram(soft.ExePath, "8.9");

            Assert.Equal("نسخهٔ نصب\u200Cشده قدیمی است؛ برای به\u200Cروزرسانی «شروع نصب» را بزنید",
                Helpers.RunMain("SolrirexAndroid", "acc1"));
            // The wait gives a wrongly started program time to write started.txt before its
            // absence is checked.
            Thread.Sleep(1000);
            Assert.False(File.Exists(Path.Combine(soft.InstallDir, "started.txt")));
        }

        [Fact]
        public void AnInstalledAppWithoutTheDesktopRuntimeIsNotStarted()
        {
            CheckerSoftware soft = CheckerSoftware.Find("SolrirexAndroid");
            Directory.CreateDirectory(soft.InstallDir);
            // No runtime folder exists in this test's fresh working folder, so the prerequisites
            // fail even though the version is recent.
            Helpers.WriteProgram(soft.ExePath, "9.1.0");

            Assert.Equal("پیش\u200Cنیازهای اجرای " + soft.DisplayName + " کامل نیست", Helpers.RunMain("SolrirexAndroid"));
        }

        /// <summary>
        /// Per these cases, "-1" counts as the next version part, so 12.5-1 equals 12.5.1. Text
        /// after "+" is dropped, and "7" equals "7.0".
        /// </summary>
        [Theory]
        [InlineData("12.5-1", "12.5.1", true)]
        [InlineData("12.5-1", "12.5.2", false)]
        [InlineData("12.5+abc", "12.5", true)]
        [InlineData("12.5+abc", "12.6", false)]
        [InlineData("7", "7.0", true)]
        [InlineData("7", "8.0", false)]
        public void VersionAtLeastReadsTheProductVersion(string version, string minimum, bool expected)
        {
            string exe = Path.Combine(_folder, "App.exe");
            Helpers.WriteProgram(exe, version);
            Assert.Equal(expected, Prerequisites.VersionAtLeast(exe, minimum));
        }

        [Fact]
        public void VersionAtLeastPassesWithoutMinimumOrReadableFile()
        {
            // A null minimum passes, and so does a file that cannot be read, even against "99.0".
            Assert.True(Prerequisites.VersionAtLeast(Path.Combine(_folder, "missing.exe"), null));
            Assert.True(Prerequisites.VersionAtLeast(Path.Combine(_folder, "missing.exe"), "99.0"));
        }
    }
}
