/*
 * Downloads a list of files one after another with WebClient. Each file is written to a ".part"
 * file and renamed over its target only when complete. Start, Next and Attempt drive the sequence,
 * and WebClient callbacks then either move to the next file or pass the error to Failed. Failed
 * retries after two seconds on a Windows Forms timer, giving each file up to three attempts before
 * the whole run ends. ProgressChanged reports overall percent across all files, and Completed
 * fires with null on success or with the error that ended the run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ValdeNex
{
    // دانلود فایل‌های نصب با WebClient و تلاش مجدد در صورت خطای شبکه
    public sealed class DownloadItem
    {
        public string Url;
        public string Path;

        public DownloadItem(string url, string path)
        {
            Url = url;
            Path = path;
        }
    }

    public sealed class CheckerDownloader
    {
        const int MaxAttempts = 3;
        const int RetryDelayMs = 2000;

        /// <summary>
        /// Values above 100 are clamped to 100, and a value equal to the last one reported is
        /// dropped.
        /// </summary>
        public event Action<int> ProgressChanged;   // 0..100
        public event Action<Exception> Completed;   // null when successful

        List<DownloadItem> _items;
        /// <summary>
        /// Index of the file being downloaded; overall progress is also computed from it.
        /// </summary>
        int _index;
        int _attempt;
        WebClient _client;
        Timer _retryTimer;
        int _lastPercent = -1;

        public bool IsBusy { get; private set; }

        /// <summary>
        /// Throws if a run is already in progress. An empty list reports 0 and then completes at
        /// once with a null error.
        /// </summary>
        public void Start(List<DownloadItem> items)
        {
            if (IsBusy)
                throw new InvalidOperationException("دانلود دیگری در جریان است");
            _items = items;
            _index = 0;
            _lastPercent = -1;
            IsBusy = true;
            ReportProgress(0);
            Next();
        }

        void Next()
        {
            if (_index >= _items.Count)
            {
                Finish(null);
                return;
            }
            // Each file gets its own three attempts.
            _attempt = 0;
            Attempt();
        }

        void Attempt()
        {
            _attempt++;
            DownloadItem item = _items[_index];
            // Writing to a side file leaves an existing target untouched until a complete download
            // replaces it.
            string tempPath = item.Path + ".part";

            try
            {
                if (File.Exists(tempPath))
                    File.Delete(tempPath);

                CheckerLog.Write("download " + item.Url + " (attempt " + _attempt + ")");

                _client = new WebClient();
                _client.DownloadProgressChanged += OnClientProgress;
                _client.DownloadFileCompleted += OnClientCompleted;
                _client.DownloadFileAsync(new Uri(item.Url), tempPath);
            }
            catch (Exception ex)
            {
                // A failure before the async call starts, such as a malformed URL, counts as an
                // attempt and takes the same retry path.
                Failed(ex);
            }
        }

        void OnClientProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            // Each file counts as an equal share of 100. For example, with 3 files and the second
            // at 50%, the result is (100 + 50) / 3 = 50.
            ReportProgress(((_index * 100) + e.ProgressPercentage) / _items.Count);
        }

        void OnClientCompleted(object sender, AsyncCompletedEventArgs e)
        {
            DisposeClient();

            if (e.Cancelled || e.Error != null)
            {
                // A cancelled download may carry no Error, so a WebException is created in its
                // place.
                Failed(e.Error ?? new WebException("دانلود لغو شد"));
                return;
            }

            DownloadItem item = _items[_index];
            try
            {
                if (File.Exists(item.Path))
                    File.Delete(item.Path);
                File.Move(item.Path + ".part", item.Path);
            }
            catch (Exception ex)
            {
                // A failed rename ends the whole run at once, with no retry.
                Finish(ex);
                return;
            }

            _index++;
            ReportProgress((_index * 100) / _items.Count);
            Next();
        }

        void Failed(Exception ex)
        {
            CheckerLog.Write("download failed: " + ex.Message);
            // After the third failed attempt for the current file, the run ends.
            if (_attempt >= MaxAttempts)
            {
                // WebClient leaves the file it opened when the server answers with an error.
                try { File.Delete(_items[_index].Path + ".part"); } catch { }
                Finish(ex);
                return;
            }
            // The timer is created once and reused. It ticks on the UI thread, and stopping it
            // before Attempt gives exactly one retry per failure.
            if (_retryTimer == null)
            {
                _retryTimer = new Timer();
                _retryTimer.Interval = RetryDelayMs;
                _retryTimer.Tick += delegate
                {
                    _retryTimer.Stop();
                    Attempt();
                };
            }
            _retryTimer.Start();
        }

        void Finish(Exception error)
        {
            // IsBusy is cleared before Completed is raised, so a handler can call Start again.
            IsBusy = false;
            if (error == null)
                CheckerLog.Write("download completed");
            if (Completed != null)
                Completed(error);
        }

        void ReportProgress(int percent)
        {
            if (percent > 100)
                percent = 100;
            if (percent == _lastPercent)
                return;
            _lastPercent = percent;
            if (ProgressChanged != null)
                ProgressChanged(percent);
        }

        void DisposeClient()
        {
            if (_client == null)
                return;
            _client.DownloadProgressChanged -= OnClientProgress;
            _client.DownloadFileCompleted -= OnClientCompleted;
            _client.Dispose();
            _client = null;
        }
    }
}
