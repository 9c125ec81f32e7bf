/*
 * Main window of a setup helper that checks prerequisites and then hands installation off to a
 * separately downloaded updater. On load it picks the product named by Program.SoftName, brands
 * the window and runs three checks: Windows, the .NET 6 desktop runtime and an internet probe on a
 * background worker. The runtime button and the install button both queue downloads through
 * StartDownload and give it a continuation. OnDownloadCompleted runs that continuation only on
 * success: it either runs the runtime installers or launches Updater.exe and exits. The _busy and
 * _checkingInternet flags decide which controls are enabled, so any overlapping request is
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValdeNex {
    public class Form1 : Form {
        /// <summary>
        /// Both the updater files and the install script are fetched from this folder.
        /// </summary>
        private const string UpdaterBaseUrl = "https://asemanrayan.example/Downloads/Windows/AsemanRayan/Updater/";
        private const string InstallerScriptUrl = UpdaterBaseUrl + "installerScript.txt";

        /// <summary>
        /// These status colours are shared by the check rows and the bottom status line.
        /// </summary>
        private static readonly Color OkColor = Color.FromArgb(46, 125, 50);
        private static readonly Color FailColor = Color.FromArgb(198, 40, 40);
        private static readonly Color PendingColor = Color.FromArgb(230, 145, 0);
        private static readonly Color MutedColor = Color.FromArgb(110, 110, 110);

        private readonly CheckerDownloader _downloader = new CheckerDownloader();
        /// <summary>
        /// Downloads are saved to the application's startup folder, and Updater.exe runs from
        /// there.
        /// </summary>
        private readonly string _savePath = Application.StartupPath;
        private readonly Image _defaultLogo;

        private bool _busy;
        private bool _checkingInternet;
        /// <summary>
        /// This holds the continuation for the download in progress. StartDownload sets it, and
        /// OnDownloadCompleted clears it before running it.
        /// </summary>
        private MethodInvoker _afterDownload;

        private IContainer components;
        private Panel pnlHeader;
        private Label lblSubtitle;
        private Label lblTitle;
        private PictureBox pictureBox2;
        private Label lbl_software;
        private ComboBox cmb_software;
        private Panel pnlChecks;
        private Label lblChecksTitle;
        private Label lblWinDot;
        private Label lblWinName;
        private Label lblWinState;
        private Label lblNetDot;
        private Label lblNetName;
        private Label lblNetState;
        private Button btn_downloadframework;
        private Label lblInternetDot;
        private Label lblInternetName;
        private Label lblInternetState;
        private Button btn_checknet;
        private Button btn_installer;
        private ProgressBar pBarFileProgress;
        private Label lbl_downloadstatus;
        private Panel pnlFooterLine;
        private LinkLabel linkLabelSite;
        private LinkLabel linkLabelChat;
        private LinkLabel linkLabelManual;
        private LinkLabel linkLabelLog;

        /// <summary>
        /// The default logo is captured after InitializeComponent, because that call loads it from
        /// resources. RefreshBranding falls back to it when a product has no logo of its own.
        /// </summary>
        public Form1(string message) {
            InitializeComponent();
            _defaultLogo = pictureBox2.Image;

            _downloader.ProgressChanged += OnDownloadProgress;
            _downloader.Completed += OnDownloadCompleted;
            SetStatus(message, MutedColor);
        }

        /// <summary>
        /// The entry is looked up again from Program.SoftName on every access. It is null when the
        /// name matches no entry.
        /// </summary>
        private CheckerSoftware Current => CheckerSoftware.Find(Program.SoftName);

        private void Form1_Load(object sender, EventArgs e) {
            // An unknown name is replaced with the default entry's key, so the list has a valid
            // selection.
            if (Current == null) {
                Program.SoftName = CheckerSoftware.Default.Key;
            }

            cmb_software.DataSource = CheckerSoftware.All;
            cmb_software.SelectedItem = Current;
            // The handler is attached only after binding and the initial selection, so those two
            // assignments never reach it.
            cmb_software.SelectedIndexChanged += cmb_software_SelectedIndexChanged;

            RefreshBranding();
            RunChecks();
        }

        private void cmb_software_SelectedIndexChanged(object sender, EventArgs e) {
            var selected = cmb_software.SelectedItem as CheckerSoftware;
            // Picking the entry that is already current does nothing.
            if (selected == null || selected.Key == Program.SoftName) {
                return;
            }

            Program.SoftName = selected.Key;
            RefreshBranding();
            // The status message depends on whether the product's executable already exists on
            // disk.
            SetStatus(File.Exists(selected.ExePath)
                ? selected.DisplayName + " روی این دستگاه نصب است؛ برای نصب دوباره «شروع نصب» را بزنید"
                : selected.NotFoundMessage, MutedColor);
            UpdateButtons();
        }

        private void RefreshBranding() {
            CheckerSoftware soft = Current;
            // With no product selected, the window shows generic title and link texts and the
            // resource logo.
            if (soft == null) {
                lblTitle.Text = "بررسی و نصب نرم‌افزارهای آسمان رایان";
                Text = "بررسی و نصب";
                pictureBox2.Image = _defaultLogo;
                linkLabelSite.Text = "سایت آسمان رایان";
                return;
            }

            lblTitle.Text = soft.Title;
            Text = soft.WindowText;
            pictureBox2.Image = soft.Logo ?? _defaultLogo;
            linkLabelSite.Text = "سایت " + soft.DisplayName;
        }

        #region Prerequisite checks

        /// <summary>
        /// The Windows and runtime checks run synchronously. The internet check finishes later on
        /// its own worker, and UpdateButtons runs again to match the new state.
        /// </summary>
        private void RunChecks() {
            bool winOk = Prerequisites.WindowsOk;
            SetCheck(lblWinDot, lblWinState,
                winOk ? "ویندوز ۷ یا بالاتر؛ قابل نصب است" : "این نسخهٔ ویندوز پشتیبانی نمی‌شود",
                winOk ? OkColor : FailColor);

            bool runtimeOk = Prerequisites.DesktopRuntimeOk;
            SetCheck(lblNetDot, lblNetState,
                runtimeOk ? "دات‌نت ۶ دسکتاپ نصب است" : "دات‌نت ۶ نصب نیست؛ «دانلود و نصب» را بزنید",
                runtimeOk ? OkColor : FailColor);
            // The download button is shown only while the runtime is missing.
            btn_downloadframework.Visible = !runtimeOk;

            CheckInternet();
            UpdateButtons();
        }

        private void CheckInternet() {
            // A check that is still pending blocks a second worker. Repeated RunChecks calls still
            // refresh the other two rows.
            if (_checkingInternet) {
                return;
            }

            _checkingInternet = true;
            SetCheck(lblInternetDot, lblInternetState, "در حال بررسی…", PendingColor);
            btn_checknet.Enabled = false;

            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) => { e.Result = Prerequisites.InternetOk(); };
            worker.RunWorkerCompleted += (s, e) => {
                _checkingInternet = false;
                // The button stays disabled if a download or install began while the probe was
                // running.
                btn_checknet.Enabled = !_busy;
                // Error is tested first because reading Result after a failed DoWork throws. A
                // probe that throws therefore counts as offline.
                bool ok = e.Error == null && (bool)e.Result;
                SetCheck(lblInternetDot, lblInternetState,
                    ok ? "دستگاه به اینترنت دسترسی دارد" : "اینترنت در دسترس نیست",
                    ok ? OkColor : FailColor);
            };
            worker.RunWorkerAsync();
        }

        private void btn_checknet_Click(object sender, EventArgs e) {
            RunChecks();
        }

        private static void SetCheck(Label dot, Label state, string text, Color color) {
            dot.ForeColor = color;
            state.ForeColor = color;
            state.Text = text;
        }

        #endregion

        #region Runtime installer

        /// <summary>
        /// Only installer files missing from the startup folder are queued. If both already exist,
        /// the list is empty and StartDownload runs the installers at once.
        /// </summary>
        private void btn_downloadframework_Click(object sender, EventArgs e) {
            var items = new List<DownloadItem>();

            string desktopFile = Path.Combine(_savePath, Prerequisites.DesktopRuntimeFile);
            string aspnetFile = Path.Combine(_savePath, Prerequisites.AspNetRuntimeFile);

            if (!File.Exists(desktopFile)) {
                items.Add(new DownloadItem("https://asemanrayan.example/Downloads/Tools/Net6DesktupRuntime-x64.exe", desktopFile));
            }
            if (!File.Exists(aspnetFile)) {
                items.Add(new DownloadItem("https://asemanrayan.example/Downloads/Tools/" + Path.GetFileName(aspnetFile), aspnetFile));
            }

            // Both installers run in this order, whether or not they were downloaded just now.
            StartDownload(items, "در حال دانلود دات‌نت ۶", () => RunInstallers(new[] { desktopFile, aspnetFile }));
        }

        private void RunInstallers(string[] files) {
            SetBusy(true);
            SetStatus("در حال نصب دات‌نت ۶؛ مراحل پنجرهٔ نصب را کامل کنید", PendingColor);

            var worker = new BackgroundWorker();
            // Each installer starts on the worker thread, and the loop waits for it to exit before
            // starting the next. An exception stops the loop and surfaces as e.Error.
            worker.DoWork += (s, e) => {
                foreach (string file in files) {
                    CheckerLog.Write("run installer " + file);
                    using (Process process = Process.Start(file)) {
                        process.WaitForExit();
                    }
                }
            };
            worker.RunWorkerCompleted += (s, e) => {
                SetBusy(false);
                if (e.Error != null) {
                    CheckerLog.Write("installer failed: " + e.Error);
                    // On failure both files are deleted, so the next click downloads them again
                    // and does not reuse possibly broken copies.
                    foreach (string file in files) {
                        TryDelete(file);
                    }
                    SetStatus("نصب دات‌نت انجام نشد؛ دوباره «دانلود و نصب» را بزنید", FailColor);
                } else {
                    // Success is judged by detecting the runtime again, not by the installers'
                    // exit.
                    SetStatus(Prerequisites.DesktopRuntimeOk
                        ? "دات‌نت ۶ نصب شد؛ اکنون «شروع نصب» را بزنید"
                        : "دات‌نت ۶ هنوز شناسایی نشد؛ نصب را کامل کنید", Prerequisites.DesktopRuntimeOk ? OkColor : FailColor);
                }
                RunChecks();
            };
            worker.RunWorkerAsync();
        }

        #endregion

        #region Application installer

        private void btn_installer_Click(object sender, EventArgs e) {
            if (Current == null) {
                SetStatus("نرم‌افزار مدنظر را از لیست انتخاب کنید", FailColor);
                return;
            }

            // Prerequisites are checked again at click time, because the state may have changed
            // since the last check.
            if (!Prerequisites.ReadyToRun) {
                RunChecks();
                SetStatus("ابتدا پیش‌نیازها را کامل کنید", FailColor);
                return;
            }

            // Random.Next excludes its upper bound, so the suffix is 111111 to 999998, for example
            // "?483920". It goes on the URL only; the saved file name has no query.
            string noCacheQuery = "?" + new Random().Next(111111, 999999);
            var items = new List<DownloadItem>();
            foreach (string name in new[] { "Updater.exe", "Updater.dll", "Updater.runtimeconfig.json" }) {
                items.Add(new DownloadItem(UpdaterBaseUrl + name + noCacheQuery, Path.Combine(_savePath, name)));
            }

            StartDownload(items, "در حال آماده‌سازی نصب", StartUpdater);
        }

        /// <summary>
        /// On success the process ends right after launch. Only a failed start leaves the form
        /// open.
        /// </summary>
        private void StartUpdater() {
            try {
                Process updater = new Process();
                updater.StartInfo.FileName = Path.Combine(_savePath, "Updater.exe");
                updater.StartInfo.WorkingDirectory = _savePath;
                // With SoftName "A" and AccName "B", the updater receives "A Install B".
                updater.StartInfo.Arguments = Program.SoftName + " Install " + Program.AccName;
                updater.Start();
                CheckerLog.Write("updater started: " + updater.StartInfo.Arguments);
                Environment.Exit(0);
            } catch (Exception ex) {
                CheckerLog.Write("updater start failed: " + ex);
                SetStatus("اجرای برنامهٔ نصب ممکن نشد؛ دوباره تلاش کنید", FailColor);
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e) {
            string outputFile = Path.Combine(_savePath, "updateInstaller.bat");
            var items = new List<DownloadItem> { new DownloadItem(InstallerScriptUrl, outputFile) };

            // The downloaded script is started and the process exits. If it cannot start, the form
            // stays open with an error.
            StartDownload(items, "در حال دریافت اسکریپت نصب", () => {
                try {
                    Process.Start(outputFile);
                    Environment.Exit(0);
                } catch (Exception ex) {
                    CheckerLog.Write("script start failed: " + ex);
                    SetStatus("اجرای اسکریپت نصب ممکن نشد", FailColor);
                }
            });
        }
        #endregion

        #region Downloads

        /// <summary>
        /// A request made while busy is dropped silently, and its continuation never runs. Tag
        /// keeps the base text so progress updates can append a percentage.
        /// </summary>
        private void StartDownload(List<DownloadItem> items, string status, MethodInvoker after) {
            if (_downloader.IsBusy || _busy) {
                return;
            }

            if (items.Count == 0) {
                after();
                return;
            }

            _afterDownload = after;
            SetBusy(true);
            pBarFileProgress.Value = 0;
            pBarFileProgress.Visible = true;
            lbl_downloadstatus.Tag = status;
            SetStatus(status + "…", PendingColor);
            _downloader.Start(items);
        }

        private void OnDownloadProgress(int percent) {
            pBarFileProgress.Value = percent;
            // For example, base text S and percent 40 give "S… 40٪".
            SetStatus(lbl_downloadstatus.Tag + "… " + percent + "٪", PendingColor);
        }

        /// <summary>
        /// Busy is cleared before the continuation runs, because RunInstallers sets busy again
        /// itself. The field is cleared first so a continuation can start a new download with its
        /// own continuation. The bar stays visible at 100 after success.
        /// </summary>
        private void OnDownloadCompleted(Exception error) {
            SetBusy(false);
            MethodInvoker after = _afterDownload;
            _afterDownload = null;

            if (error != null) {
                pBarFileProgress.Visible = false;
                SetStatus("دریافت فایل انجام نشد؛ اتصال اینترنت را بررسی و دوباره تلاش کنید", FailColor);
                return;
            }

            pBarFileProgress.Value = 100;
            if (after != null) {
                after();
            }
        }

        #endregion

        #region UI state

        /// <summary>
        /// The check button also stays disabled while an internet probe is pending.
        /// </summary>
        private void SetBusy(bool busy) {
            _busy = busy;
            cmb_software.Enabled = !busy;
            pictureBox2.Enabled = !busy;
            btn_downloadframework.Enabled = !busy;
            btn_checknet.Enabled = !busy && !_checkingInternet;
            UseWaitCursor = busy;
            UpdateButtons();
        }

        /// <summary>
        /// The install button is flat-styled, so its back colour is switched by hand to show the
        /// enabled or disabled state.
        /// </summary>
        private void UpdateButtons() {
            btn_installer.Enabled = !_busy && Current != null && Prerequisites.ReadyToRun;
            btn_installer.BackColor = btn_installer.Enabled
                ? Color.FromArgb(31, 78, 121)
                : Color.FromArgb(160, 172, 184);
        }

        private void SetStatus(string text, Color color) {
            lbl_downloadstatus.Text = text;
            lbl_downloadstatus.ForeColor = color;
        }

        /// <summary>
        /// Any failure is swallowed, so cleanup after a failed install never throws.
        /// </summary>
        private static void TryDelete(string file) {
            try {
                if (File.Exists(file)) {
                    File.Delete(file);
                }
            } catch {
            }
        }

        #endregion

        #region Links

        /// <summary>
        /// This is also used to open the local log file. Any failure to launch only sets a status
        /// message.
        /// </summary>
        private void OpenUrl(string url) {
            try {
                Process.Start(url);
            } catch {
                SetStatus("برنامهٔ مرورگر را بررسی کنید", FailColor);
            }
        }

        private void linkLabelSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Each link falls back to the default product's addresses when no product is current.
            OpenUrl((Current ?? CheckerSoftware.Default).SiteUrl);
        }

        private void linkLabelChat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            OpenUrl((Current ?? CheckerSoftware.Default).ChatUrl);
        }

        private void linkLabelManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            OpenUrl((Current ?? CheckerSoftware.Default).ManualUrl);
        }

        private void linkLabelLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (File.Exists(CheckerLog.FilePath)) {
                OpenUrl(CheckerLog.FilePath);
                return;
            }
            SetStatus("هنوز گزارشی ثبت نشده است", MutedColor);
        }

        private void lblTitle_Click(object sender, EventArgs e) {
            // The banner is shown modally over this form and disposed when it closes.
            using (var banner = new JalveTia.FrmBanner()) {
                banner.ShowDialog(this);
            }
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// This builds the fixed right-to-left layout and wires every event handler except the
        /// combo box's, which Form1_Load attaches.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(Form1));
            pnlHeader = new Panel();
            lblSubtitle = new Label();
            lblTitle = new Label();
            pictureBox2 = new PictureBox();
            lbl_software = new Label();
            cmb_software = new ComboBox();
            pnlChecks = new Panel();
            btn_checknet = new Button();
            lblInternetState = new Label();
            lblInternetName = new Label();
            lblInternetDot = new Label();
            btn_downloadframework = new Button();
            lblNetState = new Label();
            lblNetName = new Label();
            lblNetDot = new Label();
            lblWinState = new Label();
            lblWinName = new Label();
            lblWinDot = new Label();
            lblChecksTitle = new Label();
            btn_installer = new Button();
            pBarFileProgress = new ProgressBar();
            lbl_downloadstatus = new Label();
            pnlFooterLine = new Panel();
            linkLabelSite = new LinkLabel();
            linkLabelChat = new LinkLabel();
            linkLabelManual = new LinkLabel();
            linkLabelLog = new LinkLabel();
            pnlHeader.SuspendLayout();
            ((ISupportInitialize)pictureBox2).BeginInit();
            pnlChecks.SuspendLayout();
            SuspendLayout();

            // pnlHeader
            pnlHeader.BackColor = Color.FromArgb(31, 78, 121);
            pnlHeader.Controls.Add(lblSubtitle);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(pictureBox2);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(560, 84);
            pnlHeader.TabIndex = 0;

            // lblSubtitle
            lblSubtitle.ForeColor = Color.FromArgb(200, 220, 238);
            lblSubtitle.Location = new Point(16, 46);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new Size(448, 24);
            lblSubtitle.TabIndex = 2;
            lblSubtitle.Text = "بررسی پیش‌نیازها و نصب نرم‌افزار";
            lblSubtitle.TextAlign = ContentAlignment.MiddleLeft;

            // lblTitle
            lblTitle.Cursor = Cursors.Hand;
            lblTitle.Font = new Font("Benyamin", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)178);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(16, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(448, 34);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "آسمان رایان - همراه همیشگی شما";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.Click += lblTitle_Click;

            // pictureBox2
            pictureBox2.BackColor = Color.White;
            pictureBox2.Cursor = Cursors.Hand;
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(480, 12);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Padding = new Padding(4);
            pictureBox2.Size = new Size(64, 60);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 0;
            pictureBox2.TabStop = false;
            pictureBox2.Click += pictureBox2_Click;

            // lbl_software
            lbl_software.Location = new Point(420, 100);
            lbl_software.Name = "lbl_software";
            lbl_software.Size = new Size(124, 28);
            lbl_software.TabIndex = 1;
            lbl_software.Text = "نرم‌افزار مورد نظر:";
            lbl_software.TextAlign = ContentAlignment.MiddleLeft;

            // cmb_software
            cmb_software.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_software.FormattingEnabled = true;
            cmb_software.Location = new Point(196, 100);
            cmb_software.Name = "cmb_software";
            cmb_software.Size = new Size(218, 28);
            cmb_software.TabIndex = 2;

            // pnlChecks
            pnlChecks.BackColor = Color.White;
            pnlChecks.BorderStyle = BorderStyle.FixedSingle;
            pnlChecks.Controls.Add(btn_checknet);
            pnlChecks.Controls.Add(lblInternetState);
            pnlChecks.Controls.Add(lblInternetName);
            pnlChecks.Controls.Add(lblInternetDot);
            pnlChecks.Controls.Add(btn_downloadframework);
            pnlChecks.Controls.Add(lblNetState);
            pnlChecks.Controls.Add(lblNetName);
            pnlChecks.Controls.Add(lblNetDot);
            pnlChecks.Controls.Add(lblWinState);
            pnlChecks.Controls.Add(lblWinName);
            pnlChecks.Controls.Add(lblWinDot);
            pnlChecks.Controls.Add(lblChecksTitle);
            pnlChecks.Location = new Point(16, 142);
            pnlChecks.Name = "pnlChecks";
            pnlChecks.Size = new Size(528, 150);
            pnlChecks.TabIndex = 3;

            // lblChecksTitle
            lblChecksTitle.Font = new Font("Benyamin", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)178);
            lblChecksTitle.ForeColor = Color.FromArgb(31, 78, 121);
            lblChecksTitle.Location = new Point(300, 6);
            lblChecksTitle.Name = "lblChecksTitle";
            lblChecksTitle.Size = new Size(216, 26);
            lblChecksTitle.TabIndex = 0;
            lblChecksTitle.Text = "پیش‌نیازهای نصب";
            lblChecksTitle.TextAlign = ContentAlignment.MiddleLeft;

            // lblWinDot
            lblWinDot.Font = new Font("Segoe UI", 12f);
            lblWinDot.ForeColor = Color.Gray;
            lblWinDot.Location = new Point(494, 38);
            lblWinDot.Name = "lblWinDot";
            lblWinDot.Size = new Size(24, 30);
            lblWinDot.TabIndex = 1;
            lblWinDot.Text = "●";
            lblWinDot.TextAlign = ContentAlignment.MiddleCenter;

            // lblWinName
            lblWinName.Location = new Point(364, 38);
            lblWinName.Name = "lblWinName";
            lblWinName.Size = new Size(128, 30);
            lblWinName.TabIndex = 2;
            lblWinName.Text = "سیستم عامل";
            lblWinName.TextAlign = ContentAlignment.MiddleLeft;

            // lblWinState
            lblWinState.Location = new Point(112, 38);
            lblWinState.Name = "lblWinState";
            lblWinState.Size = new Size(250, 30);
            lblWinState.TabIndex = 3;
            lblWinState.Text = "-";
            lblWinState.TextAlign = ContentAlignment.MiddleLeft;

            // lblNetDot
            lblNetDot.Font = new Font("Segoe UI", 12f);
            lblNetDot.ForeColor = Color.Gray;
            lblNetDot.Location = new Point(494, 74);
            lblNetDot.Name = "lblNetDot";
            lblNetDot.Size = new Size(24, 30);
            lblNetDot.TabIndex = 4;
            lblNetDot.Text = "●";
            lblNetDot.TextAlign = ContentAlignment.MiddleCenter;

            // lblNetName
            lblNetName.Location = new Point(364, 74);
            lblNetName.Name = "lblNetName";
            lblNetName.Size = new Size(128, 30);
            lblNetName.TabIndex = 5;
            lblNetName.Text = "دات‌نت ۶ دسکتاپ";
            lblNetName.TextAlign = ContentAlignment.MiddleLeft;

            // lblNetState
            lblNetState.Location = new Point(112, 74);
            lblNetState.Name = "lblNetState";
            lblNetState.Size = new Size(250, 30);
            lblNetState.TabIndex = 6;
            lblNetState.Text = "-";
            lblNetState.TextAlign = ContentAlignment.MiddleLeft;

            // btn_downloadframework
            btn_downloadframework.Location = new Point(8, 75);
            btn_downloadframework.Name = "btn_downloadframework";
            btn_downloadframework.Size = new Size(98, 28);
            btn_downloadframework.TabIndex = 7;
            btn_downloadframework.Text = "دانلود و نصب";
            btn_downloadframework.UseVisualStyleBackColor = true;
            btn_downloadframework.Visible = false;
            btn_downloadframework.Click += btn_downloadframework_Click;

            // lblInternetDot
            lblInternetDot.Font = new Font("Segoe UI", 12f);
            lblInternetDot.ForeColor = Color.Gray;
            lblInternetDot.Location = new Point(494, 110);
            lblInternetDot.Name = "lblInternetDot";
            lblInternetDot.Size = new Size(24, 30);
            lblInternetDot.TabIndex = 8;
            lblInternetDot.Text = "●";
            lblInternetDot.TextAlign = ContentAlignment.MiddleCenter;

            // lblInternetName
            lblInternetName.Location = new Point(364, 110);
            lblInternetName.Name = "lblInternetName";
            lblInternetName.Size = new Size(128, 30);
            lblInternetName.TabIndex = 9;
            lblInternetName.Text = "اتصال اینترنت";
            lblInternetName.TextAlign = ContentAlignment.MiddleLeft;

            // lblInternetState
            lblInternetState.Location = new Point(112, 110);
            lblInternetState.Name = "lblInternetState";
            lblInternetState.Size = new Size(250, 30);
            lblInternetState.TabIndex = 10;
            lblInternetState.Text = "-";
            lblInternetState.TextAlign = ContentAlignment.MiddleLeft;

            // btn_checknet
            btn_checknet.Location = new Point(8, 111);
            btn_checknet.Name = "btn_checknet";
            btn_checknet.Size = new Size(98, 28);
            btn_checknet.TabIndex = 11;
            btn_checknet.Text = "بررسی مجدد";
            btn_checknet.UseVisualStyleBackColor = true;
            btn_checknet.Click += btn_checknet_Click;

            // btn_installer
            btn_installer.BackColor = Color.FromArgb(31, 78, 121);
            btn_installer.Cursor = Cursors.Hand;
            btn_installer.FlatAppearance.BorderSize = 0;
            btn_installer.FlatStyle = FlatStyle.Flat;
            btn_installer.Font = new Font("Benyamin", 11f, FontStyle.Bold, GraphicsUnit.Point, (byte)178);
            btn_installer.ForeColor = Color.White;
            btn_installer.Location = new Point(16, 304);
            btn_installer.Name = "btn_installer";
            btn_installer.Size = new Size(528, 44);
            btn_installer.TabIndex = 4;
            btn_installer.Text = "شروع نصب";
            btn_installer.UseVisualStyleBackColor = false;
            btn_installer.Click += btn_installer_Click;

            // pBarFileProgress
            pBarFileProgress.Location = new Point(16, 358);
            pBarFileProgress.Name = "pBarFileProgress";
            pBarFileProgress.Size = new Size(528, 10);
            pBarFileProgress.TabIndex = 5;
            pBarFileProgress.Visible = false;

            // lbl_downloadstatus
            lbl_downloadstatus.Location = new Point(16, 372);
            lbl_downloadstatus.Name = "lbl_downloadstatus";
            lbl_downloadstatus.Size = new Size(528, 28);
            lbl_downloadstatus.TabIndex = 6;
            lbl_downloadstatus.TextAlign = ContentAlignment.MiddleCenter;

            // pnlFooterLine
            pnlFooterLine.BackColor = Color.FromArgb(220, 224, 230);
            pnlFooterLine.Location = new Point(16, 408);
            pnlFooterLine.Name = "pnlFooterLine";
            pnlFooterLine.Size = new Size(528, 1);
            pnlFooterLine.TabIndex = 7;

            // linkLabelSite
            linkLabelSite.LinkBehavior = LinkBehavior.HoverUnderline;
            linkLabelSite.LinkColor = Color.FromArgb(31, 78, 121);
            linkLabelSite.Location = new Point(384, 414);
            linkLabelSite.Name = "linkLabelSite";
            linkLabelSite.Size = new Size(160, 26);
            linkLabelSite.TabIndex = 8;
            linkLabelSite.TabStop = true;
            linkLabelSite.Text = "سایت آسمان رایان";
            linkLabelSite.TextAlign = ContentAlignment.MiddleLeft;
            linkLabelSite.LinkClicked += linkLabelSite_LinkClicked;

            // linkLabelChat
            linkLabelChat.LinkBehavior = LinkBehavior.HoverUnderline;
            linkLabelChat.LinkColor = Color.FromArgb(31, 78, 121);
            linkLabelChat.Location = new Point(262, 414);
            linkLabelChat.Name = "linkLabelChat";
            linkLabelChat.Size = new Size(116, 26);
            linkLabelChat.TabIndex = 9;
            linkLabelChat.TabStop = true;
            linkLabelChat.Text = "پشتیبانی آنلاین";
            linkLabelChat.TextAlign = ContentAlignment.MiddleCenter;
            linkLabelChat.LinkClicked += linkLabelChat_LinkClicked;

            // linkLabelManual
            linkLabelManual.LinkBehavior = LinkBehavior.HoverUnderline;
            linkLabelManual.LinkColor = Color.FromArgb(31, 78, 121);
            linkLabelManual.Location = new Point(140, 414);
            linkLabelManual.Name = "linkLabelManual";
            linkLabelManual.Size = new Size(116, 26);
            linkLabelManual.TabIndex = 10;
            linkLabelManual.TabStop = true;
            linkLabelManual.Text = "راهنمای نصب";
            linkLabelManual.TextAlign = ContentAlignment.MiddleCenter;
            linkLabelManual.LinkClicked += linkLabelManual_LinkClicked;

            // linkLabelLog
            linkLabelLog.LinkBehavior = LinkBehavior.HoverUnderline;
            linkLabelLog.LinkColor = Color.Gray;
            linkLabelLog.Location = new Point(16, 414);
            linkLabelLog.Name = "linkLabelLog";
            linkLabelLog.Size = new Size(80, 26);
            linkLabelLog.TabIndex = 11;
            linkLabelLog.TabStop = true;
            linkLabelLog.Text = "گزارش";
            linkLabelLog.TextAlign = ContentAlignment.MiddleRight;
            linkLabelLog.LinkClicked += linkLabelLog_LinkClicked;

            // Form1
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(245, 247, 250);
            ClientSize = new Size(560, 448);
            Controls.Add(linkLabelLog);
            Controls.Add(linkLabelManual);
            Controls.Add(linkLabelChat);
            Controls.Add(linkLabelSite);
            Controls.Add(pnlFooterLine);
            Controls.Add(lbl_downloadstatus);
            Controls.Add(pBarFileProgress);
            Controls.Add(btn_installer);
            Controls.Add(pnlChecks);
            Controls.Add(cmb_software);
            Controls.Add(lbl_software);
            Controls.Add(pnlHeader);
            Font = new Font("Benyamin", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)178);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "Form1";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "بررسی و نصب آسمان رایان";
            Load += Form1_Load;
            pnlHeader.ResumeLayout(false);
            ((ISupportInitialize)pictureBox2).EndInit();
            pnlChecks.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
