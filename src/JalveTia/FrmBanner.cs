/*
 * Shows a banner picture chosen by ValdeNex.Program.SoftName, plus a check box that saves a
 * per-user "don't show again" choice. The choice is kept only as whether a flag file exists:
 * ShowBanner reads it and SetShowBanner creates or deletes it. Load first copies that state into
 * the check box, then fetches the picture over the network and uses an embedded bitmap if the
 * request fails. Changing the box after Load saves the choice and sets DialogResult to OK, which
 * closes a modal window.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace JalveTia
{
    public partial class FrmBanner : Form
    {
        /// <summary>
        /// This path is per user, and only the file's existence matters; its contents are never
        /// read.
        /// </summary>
        static string DontShowFlagPath
        {
            get
            {
                return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SolrirexAndroid"), "Checker"), "banner.flag");
            }
        }

        public static bool ShowBanner
        {
            get { return !System.IO.File.Exists(DontShowFlagPath); }
        }

        /// <summary>
        /// Any IO error is swallowed, so a failed write leaves the earlier choice in force.
        /// </summary>
        static void SetShowBanner(bool show)
        {
            try
            {
                if (show)
                {
                    if (File.Exists(DontShowFlagPath))
                        File.Delete(DontShowFlagPath);
                }
                else
                {
                    // The folder may not exist on first use, and WriteAllText does not create it.
                    string dir = Path.GetDirectoryName(DontShowFlagPath);
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    File.WriteAllText(DontShowFlagPath, "0");
                }
            }
            catch { }
        }

        public FrmBanner()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This stays false while Load sets the check box, so that programmatic change neither
        /// writes the flag nor closes the window.
        /// </summary>
        bool loadComplete = false;
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (loadComplete)
            {
                SetShowBanner(!checkBox1.Checked);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void FrmBanner_Load(object sender, EventArgs e)
        {
            // The box is ticked exactly when the flag file exists, for example after a user ticked
            // it in an earlier session.
            checkBox1.Checked = !ShowBanner;
            // The request runs on the UI thread, so Load waits for each response or failure before
            // loadComplete is set. Any other SoftName leaves the picture box empty.
            switch (ValdeNex.Program.SoftName)
            {
                case "SolrirexAndroid":
                    pictureBox1.Image = LoadImageFromUrl(@"http://main-product.example/img/checkerImages/SolrirexAndroidBanner.png");
                    break;
                case "EMeno":
                    pictureBox1.Image = LoadImageFromUrl(@"http://main-product.example/img/checkerImages/EMenoBanner.png");
                    break;
                case "SolrirexCRMAgent":
                    pictureBox1.Image = LoadImageFromUrl(@"http://main-product.example/img/checkerImages/SolrirexCRMAgentBanner.png");
                    break;
                case "ZireBazar":
                    pictureBox1.Image = LoadImageFromUrl(@"https://store-product.example/img/checkerImages/ZireBazarBanner.png");
                    break;
                default:
                    break;
            }
            loadComplete = true;
        }

        /// <summary>
        /// Any exception from the request or from decoding falls back to the embedded bitmap for
        /// the current SoftName. The CRM agent key and unknown names get null.
        /// </summary>
        private Image LoadImageFromUrl(string url)
        {
            try
            {
                using (var response = System.Net.WebRequest.Create(url).GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        return System.Drawing.Image.FromStream(stream);
                    }
                }
            }
            catch (Exception)
            {
                switch (ValdeNex.Program.SoftName)
                {
                    case "SolrirexAndroid":
                        return JalveTia.Properties.Resources.SolrirexAndroidBanner;
                    case "EMeno":
                        return JalveTia.Properties.Resources.EMenoBanner;
                    case "ZireBazar":
                        return JalveTia.Properties.Resources.ZireBazarBanner;
                    default:
                        break;
                }
                return null;
            }
        }
    }
}
