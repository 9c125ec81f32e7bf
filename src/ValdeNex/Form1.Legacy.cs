/*
 * Runs a setup window that checks the OS version and the .NET 6 runtimes, installs the two
 * runtimes, and then hands off to a downloaded updater. FinalChecker paints the status labels from
 * the Windows and .NET checks; it runs on load, from the check button, after downloaded runtimes
 * are installed, and as the gate before the updater download. Missing runtime installers are
 * queued on the shared FileDownloader, whose events drive lbl_downloadstatus and pBarFileProgress,
 * and its Completed handler launches both installers. The installer button fetches three updater
 * files with WebClient, starts the updater and ends this process at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;


namespace ValdeNex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The message shows in the download status label at startup, and every element of args is
        /// copied into Args; a null args array throws in the foreach.
        /// </summary>
        public Form1(string[] args , string message = "")
        {
            // Must run before the handlers are wired and before lbl_downloadstatus is assigned,
            // since InitializeComponent creates the controls they touch.
            InitializeComponent();
            //descargar
            downloader.StateChanged += downloader_StateChanged;
            // The downloader field's initializer runs before this constructor body, so the
            // instance is already there to subscribe to.
            downloader.CalculatingFileSize += downloader_CalculationFileSize;
            downloader.ProgressChanged += downloader_ProgressChanged;
            downloader.FileDownloadAttempting += downloader_FileDownloadAttempting;
            downloader.FileDownloadStarted += downloader_FileDownloadStarted;
            downloader.Completed += downloader_Completed;
            downloader.CancelRequested += downloader_CancelRequested;
            downloader.DeletingFilesAfterCancel += downloader_DeletingFilesAfterCancel;
            downloader.Canceled += downloader_Canceled;
            lbl_downloadstatus.Text = message;

            Args = new List<string>();
            foreach(var e in args)
            {
                Args.Add(e);
            }
        }
        /// <summary>
        /// Holds a separate copy of the command-line arguments passed to the constructor.
        /// </summary>
        private List<string> Args;
        /// <summary>
        /// Paints lbl_windowsversion green or red and returns the same verdict.
        /// </summary>
        bool CheckVerionWindows()
        {
            // Compares the full OS version, so 10.0 passes and 6.0 fails, while 6.1 itself passes.
            if (Environment.OSVersion.Version >= new Version(6, 1))
            {
                lbl_windowsversion.ForeColor = Color.Green;
                lbl_windowsversion.Text = "قابل نصب بروی این دستگاه می باشد";
                return true;
            }
            else
            {
                lbl_windowsversion.ForeColor = Color.Red;
                lbl_windowsversion.Text = "قابل نصب بروی این دستگاه نمی باشد";
                return false;
            }
        }
        /// <summary>
        /// Reruns FinalChecker, which repaints the Windows and .NET labels.
        /// </summary>
        private void btn_checknet_Click(object sender, EventArgs e)
        {
            FinalChecker();
        }
        /// <summary>
        /// Sends one ICMP echo to a fixed public address and reports the result in
        /// lbl_checkinternet.
        /// </summary>
        public bool CheckNet()
        {
          
            try
            {
                // Ping.Send blocks the UI thread until a reply arrives or the default timeout
                // expires; an exception such as a missing network stack lands in the catch and
                // shows the retry text.
                using (Ping p = new Ping())
                if (p.Send("8.8.8.8").Status == IPStatus.Success)
                {
                    lbl_checkinternet.ForeColor = Color.Green;
                    lbl_checkinternet.Text = "دستگاه به اینترنت دسترسی دارد";
                    return true;
                }
                else
                {
                    lbl_checkinternet.ForeColor = Color.Red;
                    lbl_checkinternet.Text = "دستگاه به اینترنت دسترسی ندارد";
                    return false;
                }
         
            }
            catch (Exception)
            {
                lbl_checkinternet.ForeColor = Color.Red;
                lbl_checkinternet.Text = "مجددا تلاش کنید";
                return false;
            }
        }
        /// <summary>
        /// Raised after the queued downloads finish, this handler runs the runtime installers and
        /// then refreshes the prerequisite labels.
        /// </summary>
        private void downloader_Completed(object sender, EventArgs e)
        {
            lbl_downloadstatus.ForeColor = Color.Red;
            lbl_downloadstatus.Text = "در حال استخراج و جایگزین کردن فایل ها";
            try
            {
                // The installers are launched only on the pass whose entry equals the last queued
                // file, so they run once per completion; with an empty list the loop body never
                // runs and the red message stays.
                foreach (var c in downloader.Files)
                {
                    if (c == downloader.Files[downloader.Files.Count - 1])
                    {
                        // Both installers are started by their fixed names in SavePath, one after
                        // the other, and WaitForExit keeps the second from starting before the
                        // first closes.
                        Process d = new Process
                        {
                            StartInfo = { FileName = SavePath + "\\Net6DesktupRuntime-x64.exe" },

                        };
                        d.Start();
                        d.WaitForExit();

                        Process x = new Process
                        {
                            StartInfo = { FileName = SavePath + "\\aspnetcore-runtime-6.0.25-win-x64.exe" },

                        };
                        x.Start();
                        x.WaitForExit();
                        // Repaints the .NET label now that the runtimes may be present.
                        FinalChecker();
                    }
                      
                    lbl_downloadstatus.ForeColor = Color.Green;
                    lbl_downloadstatus.Text = "با موفقیت ذخیره و اجرا شد";

                }
            }
            catch(Exception x)
            {
                // Any failure while starting or waiting on an installer, such as a missing file,
                // ends here and shows the failure text.
                lbl_downloadstatus.Text = "فایل دانلود نشد و یا اتصال اینترنت وصل نمی باشد";
            }
        }
        /// <summary>
        /// Shared between the download button, which fills Files and starts it, and the event
        /// handlers, which read Files and progress.
        /// </summary>
        FileDownloader downloader = new FileDownloader();
        /// <summary>
        /// The application's startup folder, used both as the download target and as the place
        /// installers are looked for.
        /// </summary>
        string SavePath = Application.StartupPath;
        /// <summary>
        /// For each of the two runtime installers, a file already in SavePath is run at once and
        /// waited on, and a missing one is queued for download; if nothing was queued, no download
        /// starts.
        /// </summary>
        private void btn_downloadframework_Click(object sender, EventArgs e)
        {
            try
            {
                downloader.LocalDirectory = SavePath;
                downloader.Files.Clear();
                // Each queued entry pairs a URL with a base name and an extension.
                if (!File.Exists(SavePath + "\\Net6DesktupRuntime-x64.exe"))
                    downloader.Files.Add(new FileDownloader.FileInfo("https://vendor.example/Downloads/Tools/Net6DesktupRuntime-x64.exe", "Net6DesktupRuntime-x64", "exe"));
                else
                {

                    Process d = new Process
                    {
                        StartInfo = { FileName = SavePath + "\\Net6DesktupRuntime-x64.exe" },

                    };
                    d.Start();
                    d.WaitForExit();
                }
                if (!File.Exists(SavePath + "\\aspnetcore-runtime-6.0.25-win-x64.exe"))
                    downloader.Files.Add(new FileDownloader.FileInfo("https://vendor.example/Downloads/Tools/aspnetcore-runtime-6.0.25-win-x64.exe", "aspnetcore-runtime-6.0.25-win-x64", "exe"));
                else
                {
                    
                        Process d = new Process
                        {
                            StartInfo = { FileName = SavePath + "\\aspnetcore-runtime-6.0.25-win-x64.exe" },

                        };
                        d.Start();
                        d.WaitForExit();
                }
              

                // Only starts the downloader when at least one installer was missing, so with both
                // files present the click just runs them.
                if (downloader.Files.Count > 0)
                {
                    downloader.Start();
                }
            }
            catch {
                // On any failure both installer files are deleted so the next click downloads them
                // again; File.Delete does not throw for a file that does not exist.
                MessageBox.Show("مجددا دانلود کنید");
                File.Delete(SavePath + "\\Net6DesktupRuntime-x64.exe");
                File.Delete(SavePath + "\\aspnetcore-runtime-6.0.25-win-x64.exe");
                // Hands SavePath to Process.Start so the folder opens for the user.
                Process.Start(SavePath);
            }
            
        }

        /// <summary>
        /// Fills the Windows and .NET labels when the form opens; the result is ignored here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            FinalChecker();
        }
        public bool FinalChecker()
        {
            // The && short-circuits, so when the Windows check fails CheckNet6 is not called and
            // lbl_netframework keeps its previous text.
            if(CheckVerionWindows() && CheckNet6())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Asks GetDotNetVersion about the x64 runtime; its detect flag picks the color, and its
        /// message becomes the label text in both cases.
        /// </summary>
        public bool CheckNet6()
        {
            GetDotNetVersion m =  GetDotNetVersion.With().GetNet("x64");
            if (m.detect)
            {
                lbl_netframework.ForeColor = Color.Green;
                lbl_netframework.Text= m.message;
                return true;
            }
            else
            {
                lbl_netframework.ForeColor = Color.Red;
                lbl_netframework.Text = m.message;
                return false;
            }
        }


        ////////////////////////////////////////////////
        void downloader_CalculationFileSize(object sender, int fileNr)
        {
            try
            {
                lbl_downloadstatus.Text = "محاسبه سایز فایل";
            }
            catch { }
        }

        void downloader_ProgressChanged(object sender, EventArgs e)
        {
            try
            {
                // A value outside the bar's default 0–100 range throws, and the empty catch leaves
                // the bar unchanged.
                this.pBarFileProgress.Value = Convert.ToInt32(downloader.CurrentFilePercentage());
            }
            catch { }
        }

     

        void downloader_FileDownloadAttempting(object sender, EventArgs e)
        {
            try
            {
                this.lbl_downloadstatus.Text = "ذخیره کردن فایل";
            }
            catch { }
        }

        void downloader_FileDownloadStarted(object sender, EventArgs e)
        {
            this.lbl_downloadstatus.Text = "در حال دانلود";
        }

      

        void downloader_CancelRequested(object sender, EventArgs e)
        {
            this.lbl_downloadstatus.Text = "در حال محاسبه دانلود ها";
        }

        void downloader_DeletingFilesAfterCancel(object sender, EventArgs e)
        {
            this.lbl_downloadstatus.Text = "در حال انصراف از دانلود";
            // Deletes only the entry at index 0, under SavePath plus that entry's Name; with an
            // empty Files list the indexer throws.
            if (File.Exists(SavePath + "\\" + downloader.Files[0].Name))
            {
                File.Delete(SavePath + "\\" + downloader.Files[0].Name);
            }
        }
      

        /// <summary>
        /// Resets the bar so the next download starts from zero.
        /// </summary>
        void downloader_Canceled(object sender, EventArgs e)
        {
            this.lbl_downloadstatus.Text = "دانلود متوقف شد";
            this.pBarFileProgress.Value = 0;
        }
     

        void downloader_StateChanged(object sender, EventArgs e)
        {
           

        }
           

        /////////////////////////////////////////////////////


        public void DeleteShortCut()
        {
            // Removes the desktop shortcut if it exists; any IO or permission error is swallowed.
            try
            {
                string desk = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                if (File.Exists(desk + "\\SolrirexAndroid.lnk"))
                {
                    File.Delete(desk + "\\SolrirexAndroid.lnk");
                }
            }
            catch (Exception er)
            {

            }

        }

        /// <summary>
        /// Does nothing unless FinalChecker passes; otherwise it downloads the updater's files into
        /// the current working directory, starts the updater, and exits.
        /// </summary>
        private void btn_installer_Click(object sender, EventArgs e)
        {
            if (FinalChecker())
            {
                try
                {
                    // A six-digit value appended as a query string, so each click requests a
                    // distinct URL, for example Updater.exe?482913.
                    string num = new Random().Next(111111, 999999).ToString();
                    // The && chain stops at the first failed download, skipping the remaining
                    // files and the launch; DownloadFile has already shown its own message box by
                    // then.
                    if (
                        DownloadFile("https://vendor.example/Downloads/Windows/SolrirexAndroid/Updater/Updater.exe?" + num, "Updater.exe") &&
                        DownloadFile("https://vendor.example/Downloads/Windows/SolrirexAndroid/Updater/Updater.dll?" + num, "Updater.dll") &&
                        DownloadFile("https://vendor.example/Downloads/Windows/SolrirexAndroid/Updater/Updater.runtimeconfig.json?" + num, "Updater.runtimeconfig.json"))
                    {
                        // The relative file name resolves against the current working directory,
                        // the same place the three files were saved.
                        Process d = new Process
                        {
                            StartInfo = { FileName = "Updater.exe", Arguments = "SolrirexAndroid Install" },

                        };
                      

                        d.Start();
                        // Exits immediately after starting the updater without waiting on it, so
                        // nothing after Start runs in this process.
                        Environment.Exit(0);



                    }
                }
                catch (Exception x)
                {
                    MessageBox.Show("اشکالی در حین انجام عملیات رخ داده است\n وضعیت اتصال به اینترنت را بررسی کنید");
                }
            
             
                }
            
        }
        /// <summary>
        /// Each link handler opens an address through Process.Start and reports a browser hint in
        /// the status label if starting fails.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process d = new Process
                {
                    StartInfo = { FileName = "http://vendor.example/" },

                };
                d.Start();
            }
            catch
            {
                lbl_downloadstatus.Text= "برنامه مرورگر را بررسی کنید";
            }


        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process d = new Process
                {
                    StartInfo = { FileName = "https://goftino.com/c/YOUR_WIDGET_ID" },

                };
                d.Start();
            }
            catch
            {
                lbl_downloadstatus.Text = "برنامه مرورگر را بررسی کنید";
            }
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process d = new Process
                {
                    StartInfo = { FileName = "http://vendor.example/manual/install" },

                };
                d.Start();
            }
            catch
            {
                lbl_downloadstatus.Text = "برنامه مرورگر را بررسی کنید";
            }
        }

        /// <summary>
        /// Downloads a text resource, saves it as a batch file in the working directory, runs it,
        /// and then ends this process.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            string downloadUrl = "https://vendor.example/Downloads/Windows/SolrirexAndroid/Updater/installerScript.txt";
            string localPath = "updateInstaller.bat";
            if (DownloadFile(downloadUrl, localPath))
            {
                Process d = new Process
                {
                    StartInfo = { FileName = localPath },

                };
                d.Start();
                // Environment.ExitCode is 0 unless something set it earlier, so that value becomes
                // the process exit status.
                Environment.Exit(Environment.ExitCode);
            }
           
        }
        /// <summary>
        /// Saves url to outputPath, overwriting an existing file; any exception shows a message box
        /// and returns false, so callers only check the bool.
        /// </summary>
        private bool DownloadFile(string url, string outputPath)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, outputPath);
                    return true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("خطایی حین دریافت اطلاعات رخ داده است ");
                return false;
            }
        }
        /// <summary>
        /// Returns the response body as text; failures come back as a string beginning with "Error:
        /// " followed by the exception message, so callers can tell them apart only by that prefix.
        /// </summary>
        private string MakeGetRequest(string apiUrl)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiUrl);
                request.Method = "GET";

                // GetResponse throws a WebException for error status codes, so those also end up
                // in the error string.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            // Read and return the response content
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Handle any exceptions or errors
                return "Error: " + e.Message;
            }
        }

        /// <summary>
        /// Clicking the title label hands the startup folder to Process.Start.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            Process.Start(SavePath);
        }
    }
}
