/*
 * Downloads one file into the user's Documents folder and opens it, showing progress in a bar and
 * status text. The constructor wires every downloader event to a handler and stores the target
 * name and URL. Load then either opens a copy that is already present or queues the URL and starts
 * the download. Completion launches the saved file, both cancel stages delete the partial file,
 * and closing the form stops the downloader, so a transfer lasts only as long as the window.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ValdeNex
{
    public partial class FrmDownLoader : Form
    {
        private FileDownloader downloader = new FileDownloader();
        /// <summary>
        /// Serves as the downloader's target folder and as the base of every existence check,
        /// launch and delete; it is joined to names with a backslash, e.g.
        /// Documents\Windows6.1-KB3033929-x86.msu.
        /// </summary>
        string SavePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        string fileName;
        string url;
        /// <summary>
        /// fileName is the name looked for and deleted under SavePath, while url is what gets
        /// fetched; both are read only in Load and in later handlers, after the constructor has
        /// stored them.
        /// </summary>
        public FrmDownLoader(string fileName, string url)
        {
            InitializeComponent();

            downloader.StateChanged += new EventHandler(downloader_StateChanged);
            downloader.CalculatingFileSize += new FileDownloader.CalculatingFileSizeEventHandler(downloader_CalculationFileSize);
            downloader.ProgressChanged += new EventHandler(downloader_ProgressChanged);
            downloader.FileDownloadAttempting += new EventHandler(downloader_FileDownloadAttempting);
            downloader.FileDownloadStarted += new EventHandler(downloader_FileDownloadStarted);
            downloader.Completed += new EventHandler(downloader_Completed);
            downloader.CancelRequested += new EventHandler(downloader_CancelRequested);
            downloader.DeletingFilesAfterCancel += new EventHandler(downloader_DeletingFilesAfterCancel);
            downloader.Canceled += new EventHandler(downloader_Canceled);
            this.fileName = fileName;
            this.url = url;
        }


        private void FrmDownLoader_Load(object sender, EventArgs e)
        {
            try
            {
                // An existing copy counts as already downloaded and is launched instead; otherwise
                // the file list is cleared so that only this one URL is fetched into SavePath.
                if (!File.Exists(SavePath + "\\" + fileName))
                {
                    downloader.LocalDirectory = SavePath;
                    downloader.Files.Clear();
                    downloader.Files.Add(new FileDownloader.FileInfo(url, "", ""));
                    downloader.Start();
                }
                else
                {
                    Process p = new Process();
                    p.StartInfo.FileName = SavePath + "\\" + fileName;
                    p.Start();
                    p.Dispose();
                }
            }
            catch
            {
                // Any failure in starting the download or in launching the existing file ends
                // here, and only a message naming SavePath is shown.
                MessageBox.Show(" مسیر " + SavePath + " را بررسی کنید فایل قبلا دانلود شده است");
            }
        }

        private void downloader_CalculationFileSize(object sender, int fileNr)
        {
            try
            {
                lbl_downloadstatus.Text = "محاسبه سایز فایل";
            }
            catch
            {
            }
        }

        private void downloader_ProgressChanged(object sender, EventArgs e)
        {
            try
            {
                // The bar keeps its default 0 to 100 range, so the percentage maps straight onto
                // it; a value outside that range makes the setter throw, and the empty catch drops
                // that update.
                pBarFileProgress.Value = Convert.ToInt32(downloader.CurrentFilePercentage());
            }
            catch
            {
            }
        }

        private void downloader_FileDownloadAttempting(object sender, EventArgs e)
        {
            try
            {
                lbl_downloadstatus.Text = "ذخیره کردن فایل";
            }
            catch
            {
            }
        }

        private void downloader_FileDownloadStarted(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "در حال دانلود";
        }

        private void downloader_Completed(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "فایل دانلود شد";
            try
            {
                Process p = new Process();
                // The launch uses the name of the first queued file as the downloader reports it,
                // not the fileName argument; if starting it throws, the status text switches to a
                // not-found message.
                p.StartInfo.FileName = SavePath + "\\" + downloader.Files[0].Name;
                p.Start();
                p.Dispose();
            }
            catch (Exception)
            {
                lbl_downloadstatus.Text = "فایل پیدا نشد";
            }
        }

        private void downloader_CancelRequested(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "در حال محاسبه دانلود ها";
        }

        private void downloader_DeletingFilesAfterCancel(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "در حال انصراف از دانلود";
            // Both cancel stages delete the partial file; the existence check keeps the later
            // stage from calling Delete once the earlier one has removed it.
            if (File.Exists(SavePath + "\\" + fileName))
            {
                File.Delete(SavePath + "\\" + fileName);
            }
        }

        private void downloader_Canceled(object sender, EventArgs e)
        {
            lbl_downloadstatus.Text = "دانلود متوقف شد";
            // Resets the bar so a cancelled download shows no leftover progress.
            pBarFileProgress.Value = 0;
            if (File.Exists(SavePath + "\\" + fileName))
            {
                File.Delete(SavePath + "\\" + fileName);
            }
        }

        private void downloader_StateChanged(object sender, EventArgs e)
        {

        }

        private void FrmDownLoader_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window stops any running transfer, so a ShowDialog caller gets a stopped
            // downloader once the dialog returns.
            downloader.Stop();
        }

        private void btn_openfolder_Click(object sender, EventArgs e)
        {
            // Explorer is started only when the folder exists.
            if (Directory.Exists(SavePath))
            {
                Process.Start("explorer.exe", SavePath);
            }
        }
    }
}
