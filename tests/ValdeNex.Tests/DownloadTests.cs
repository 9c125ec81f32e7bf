/*
 * xUnit tests for CheckerDownloader, FileDownloader and FrmDownLoader. Each test gets a fresh
 * LocalServer on loopback and a fresh temp folder, and Dispose closes the server. Download
 * callbacks are posted to the WinForms synchronization context installed in the constructor, so
 * each test drives them with Helpers.Pump until a flag set by an event handler turns true. The
 * checks cover file contents, final progress, leftover .part files and retries of a failing URL.
 * They also cover naming a file from its URL, the event order and cleanup of Stop, and how soon
 * the form starts a program.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

namespace ValdeNex.Tests
{
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test has its own server port and
        /// routes.
        /// </summary>
        readonly LocalServer _server = new LocalServer();
        readonly string _folder = Helpers.NewFolder();

        public DownloadTests()
        {
            // As in the program, the downloads start on a thread that runs a WinForms message loop.
            SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public void CheckerDownloaderFetchesEachFileUnderItsName()
        {
            _server.Bytes("/a.exe", Encoding.ASCII.GetBytes("first"));
            _server.Bytes("/b.dll", new byte[300000]);
            var downloader = new CheckerDownloader();
            var progress = new List<int>();
            bool done = false;
            Exception error = null;
            downloader.ProgressChanged += p => progress.Add(p);
            // Completed carries an Exception, which is null when every file succeeded.
            downloader.Completed += e => { error = e; done = true; };

            downloader.Start(new List<DownloadItem>
            {
                new DownloadItem(_server.Url + "/a.exe", Path.Combine(_folder, "a.exe")),
                new DownloadItem(_server.Url + "/b.dll", Path.Combine(_folder, "b.dll")),
            });

            // Pump runs this thread's message loop so that posted callbacks execute; it returns
            // false after its default 30 seconds.
            Assert.True(Helpers.Pump(() => done));
            Assert.Null(error);
            Assert.Equal("first", File.ReadAllText(Path.Combine(_folder, "a.exe")));
            Assert.Equal(300000, new FileInfo(Path.Combine(_folder, "b.dll")).Length);
            Assert.Equal(100, progress.Last());
            Assert.False(downloader.IsBusy);
            // The downloader must leave no files with the .part extension once it is done.
            Assert.Empty(Directory.GetFiles(_folder, "*.part"));
        }

        [Fact]
        public void CheckerDownloaderRetriesAFailingUrlThenReportsIt()
        {
            var downloader = new CheckerDownloader();
            bool done = false;
            Exception error = null;
            downloader.Completed += e => { error = e; done = true; };

            downloader.Start(new List<DownloadItem> { new DownloadItem(_server.Url + "/missing", Path.Combine(_folder, "m.exe")) });
            // A second Start while the first run is busy must throw InvalidOperationException,
            // whatever list it is given.
            Assert.Throws<InvalidOperationException>(() => downloader.Start(new List<DownloadItem>()));

            Assert.True(Helpers.Pump(() => done));
            Assert.NotNull(error);
            // The server answers 500 for a path with no route, and exactly three requests for it
            // must arrive before the error is reported.
            Assert.Equal(3, _server.Hits["/missing"]);
            // After a failure, not even an empty m.exe may remain.
            Assert.Empty(Directory.GetFiles(_folder));
        }

        [Fact]
        public void FileDownloaderSavesTheFileUnderTheNameInTheUrl()
        {
            _server.Bytes("/Tools/KB1.msu", Encoding.ASCII.GetBytes("update"));
            var downloader = new FileDownloader { LocalDirectory = _folder };
            bool done = false;
            downloader.Completed += (s, e) => done = true;
            // Empty name and extension make FileInfo take "KB1.msu" from the last URL segment.
            downloader.Files.Add(new FileDownloader.FileInfo(_server.Url + "/Tools/KB1.msu", "", ""));

            downloader.Start();

            Assert.True(Helpers.Pump(() => done));
            Assert.Equal("KB1.msu", downloader.Files[0].Name);
            Assert.Equal("update", File.ReadAllText(Path.Combine(_folder, "KB1.msu")));
            // The percentage stays at 100 after the last file finishes.
            Assert.Equal(100, downloader.CurrentFilePercentage());
        }

        [Fact]
        public void FileDownloaderStopCancelsAndLeavesNoPartialFile()
        {
            // This route sends 100 chunks of 64 KiB with 50 ms pauses, about five seconds in all,
            // so Stop lands in the middle of the transfer.
            _server.Routes["/slow.msu"] = r =>
            {
                r.ContentLength64 = 64 * 1024 * 100;
                for (int i = 0; i < 100; i++)
                {
                    r.OutputStream.Write(new byte[64 * 1024], 0, 64 * 1024);
                    Thread.Sleep(50);
                }
            };
            var downloader = new FileDownloader { LocalDirectory = _folder };
            var events = new List<string>();
            downloader.CancelRequested += (s, e) => events.Add("CancelRequested");
            downloader.DeletingFilesAfterCancel += (s, e) => events.Add("DeletingFilesAfterCancel");
            downloader.Canceled += (s, e) => events.Add("Canceled");
            downloader.Completed += (s, e) => events.Add("Completed");
            // Without a running client, Stop returns early and raises none of the events.
            downloader.Stop();
            Assert.Empty(events);

            downloader.Files.Add(new FileDownloader.FileInfo(_server.Url + "/slow.msu", "", ""));
            downloader.Start();
            // Waiting for the first progress report ensures a client is active before Stop is
            // called.
            Assert.True(Helpers.Pump(() => downloader.CurrentFilePercentage() > 0));
            downloader.Stop();
            // The condition is never true, so this pumps for a full second and lets the canceled
            // client's completion run; that completion must not add Completed and must remove any
            // bytes written late.
            Helpers.Pump(() => false, 1000);

            Assert.Equal(new[] { "CancelRequested", "DeletingFilesAfterCancel", "Canceled" }, events);
            Assert.False(File.Exists(Path.Combine(_folder, "slow.msu")));
        }

        [Fact]
        public void FrmDownLoaderOpensTheFileWithoutWaitingForItsProgram()
        {
            // A program that records its start, then runs for five seconds. The form joins its
            // folder and the file name with "\\", which names one file here; the program stands there too.
            string program = Path.Combine(_folder, "KB.exe");
            Helpers.WriteProgram(program, "1.0", 5000);
            File.Copy(program, _folder + "\\KB.exe");
            _server.Bytes("/Tools/KB.exe", File.ReadAllBytes(program));
            string workingFolder = Environment.CurrentDirectory;
            // The emitted program writes started.txt in its working folder, and the relative
            // File.Exists checks below look in _folder.
            Environment.CurrentDirectory = _folder;
            try
            {
                // KB.exe is already in the folder: the form opens it as it loads. KB.msu is not:
                // the form downloads KB.exe, then opens it.
                foreach (string fileName in new[] { "KB.exe", "KB.msu" })
                {
                    // Deleting the file first makes each round wait for its own start.
                    File.Delete("started.txt");
                    using (var form = new FrmDownLoader(fileName, _server.Url + "/Tools/KB.exe"))
                    {
                        // SavePath is private; it is set through reflection before Show, so the
                        // form's load logic uses the test folder.
                        typeof(FrmDownLoader).GetField("SavePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, _folder);
                        var watch = Stopwatch.StartNew();
                        form.Show();
                        Assert.True(Helpers.Pump(() => File.Exists("started.txt")));
                        // The program sleeps five seconds, so seeing started.txt in under three
                        // shows the form did not wait for the program to exit.
                        Assert.True(watch.ElapsedMilliseconds < 3000, fileName + ": " + watch.ElapsedMilliseconds + " ms");
                    }
                }
            }
            finally
            {
                // The working folder is process-wide and is restored so that later tests resolve
                // relative paths as before.
                Environment.CurrentDirectory = workingFolder;
            }
        }
    }
}
