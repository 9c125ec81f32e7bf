/*
 * Downloads the URLs in Files one after another into LocalDirectory. Each file gets a fresh
 * WebClient, and the chain runs Start, then Next, then DownloadFileAsync, then OnCompleted, which
 * advances _index and calls Next again. Next raises Completed once _index reaches Files.Count. The
 * _client field marks the one transfer that is current: progress and completion from any other
 * client are ignored, apart from deleting what it wrote. A failed file ends the whole run with
 * Completed after its partial file is removed. Stop cancels and deletes the current file, raising
 * CancelRequested, DeletingFilesAfterCancel, Canceled and StateChanged in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace ValdeNex
{
    // دانلود فایل‌ها یکی پس از دیگری با WebClient برای FrmDownLoader؛
    // رویدادها روی رشتهٔ پنجره‌ای که Start را صدا زده اجرا می‌شوند
    public class FileDownloader
    {
        /// <summary>
        /// The int passed is the zero-based index in Files of the file about to be requested.
        /// </summary>
        public delegate void CalculatingFileSizeEventHandler(object sender, int fileNr);

        /// <summary>
        /// Path holds the URL to fetch; Name is the file name the download is saved under inside
        /// LocalDirectory.
        /// </summary>
        public class FileInfo
        {
            public string Path;
            public string Name;

            // name = "" takes the last segment of the URL; otherwise name.extension
            public FileInfo(string path, string name, string extension)
            {
                Path = path;
                // With an empty name, new Uri throws for a relative or malformed path, and
                // AbsolutePath is escaped, so a space in the URL stays as %20 in Name.
                if (string.IsNullOrEmpty(name))
                    Name = System.IO.Path.GetFileName(new Uri(path).AbsolutePath);
                else
                    Name = string.IsNullOrEmpty(extension) ? name : name + "." + extension;
            }
        }

        public event EventHandler StateChanged;
        public event CalculatingFileSizeEventHandler CalculatingFileSize;
        public event EventHandler ProgressChanged;
        public event EventHandler FileDownloadAttempting;
        public event EventHandler FileDownloadStarted;
        public event EventHandler Completed;
        public event EventHandler CancelRequested;
        public event EventHandler DeletingFilesAfterCancel;
        public event EventHandler Canceled;

        public List<FileInfo> Files = new List<FileInfo>();
        public string LocalDirectory;

        /// <summary>
        /// Non-null only while a transfer is in flight; Start uses it to refuse a second run, and
        /// Stop uses it to know whether anything needs cancelling.
        /// </summary>
        WebClient _client;
        int _index;
        /// <summary>
        /// Whether FileDownloadStarted has already been raised for the current file; Next resets
        /// it.
        /// </summary>
        bool _started;
        double _percentage;

        public double CurrentFilePercentage()
        {
            return _percentage;
        }

        public void Start()
        {
            // A call made while running does nothing. After completion, failure or Stop, _client
            // is null again, so a new call starts over from the first file.
            if (_client != null)
                return;
            _index = 0;
            Next();
        }

        public void Stop()
        {
            if (_client == null)
                return;
            Raise(CancelRequested);
            // _client is cleared before CancelAsync so that, whenever the canceled client's
            // completion arrives, OnCompleted finds it is no longer current.
            WebClient client = _client;
            _client = null;
            client.CancelAsync();
            Raise(DeletingFilesAfterCancel);
            // Stop leaves _index unchanged, so CurrentPath still names the file that was being
            // downloaded.
            TryDelete(CurrentPath);
            _percentage = 0;
            Raise(Canceled);
            Raise(StateChanged);
        }

        string CurrentPath
        {
            get { return Path.Combine(LocalDirectory, Files[_index].Name); }
        }

        void Next()
        {
            // An empty Files list reaches this branch at once, so Start raises Completed without
            // making any request.
            if (_index >= Files.Count)
            {
                CheckerLog.Write("file download completed");
                Raise(Completed);
                Raise(StateChanged);
                return;
            }
            if (CalculatingFileSize != null)
                CalculatingFileSize(this, _index);
            _percentage = 0;
            _started = false;
            Raise(FileDownloadAttempting);
            Raise(StateChanged);
            CheckerLog.Write("file download " + Files[_index].Path);

            // A new client is created for each file, and the lambdas capture it so that OnProgress
            // and OnCompleted can recognise a stale client.
            var client = new WebClient();
            client.DownloadProgressChanged += (s, e) => OnProgress(client, e);
            client.DownloadFileCompleted += (s, e) => OnCompleted(client, e);
            client.DownloadFileAsync(new Uri(Files[_index].Path), CurrentPath);
            // _client is set only after DownloadFileAsync returns; if that call throws, the
            // exception reaches the caller and _client stays null.
            _client = client;
        }

        void OnProgress(WebClient client, DownloadProgressChangedEventArgs e)
        {
            if (client != _client)
                return;
            // FileDownloadStarted fires on the first progress report of each file, not when the
            // request is sent.
            if (!_started)
            {
                _started = true;
                Raise(FileDownloadStarted);
                Raise(StateChanged);
            }
            _percentage = e.ProgressPercentage;
            Raise(ProgressChanged);
        }

        void OnCompleted(WebClient client, AsyncCompletedEventArgs e)
        {
            // The path is read before _index can be advanced below.
            string path = CurrentPath;
            client.Dispose();
            if (client != _client)
            {
                // Stopped: the client may have written after Stop deleted the file.
                TryDelete(path);
                return;
            }
            _client = null;
            if (e.Error != null)
            {
                // No event tells of a failure; Completed lets the caller find the file missing.
                CheckerLog.Write("file download failed: " + e.Error.Message);
                TryDelete(path);
                Raise(Completed);
                Raise(StateChanged);
                return;
            }
            _percentage = 100;
            Raise(ProgressChanged);
            // Advancing and calling Next chains the next file. After the last file, _percentage is
            // left at 100.
            _index++;
            Next();
        }

        void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Any error, such as a locked file, is swallowed, so cleanup never stops the event
        /// sequence.
        /// </summary>
        static void TryDelete(string file)
        {
            try
            {
                if (File.Exists(file))
                    File.Delete(file);
            }
            catch
            {
            }
        }
    }
}
