/*
 * Offers Windows 7 workarounds for .NET Framework install errors: Load shows whether the OS is 32-
 * or 64-bit, one button writes a registry value, and two buttons open a modal downloader for the
 * matching security update package.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace ValdeNex
{
    public partial class FrmWin7 : Form
    {
        public FrmWin7()
        {
            InitializeComponent();
        }
        private void FrmWin7_Load(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder text with the OS bitness reported by the
            // runtime.
            if (Environment.Is64BitOperatingSystem)
            {
                lbl_art.Text = "ویندوز شما 64 بیتی است";
            }
            else
            {
                lbl_art.Text = "ویندوز شما 32 بیتی است";
            }
        }
        private void btn_registryfix_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening HKLM for writing needs administrator rights; a denied open throws, and a
                // missing key returns null so SetValue throws, and in either case the catch shows
                // the error text.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Windows", true);
                key.SetValue("CSDVersion", 0x100, RegistryValueKind.DWord);
                key.Close();
                MessageBox.Show("تغییرات در رجیستری با موفقیت اعمال شد سیستم را مجددا راه اندازی کنید سپس برای نصب اقدام فرمایید");
            }
            catch (Exception ex)
            {
                MessageBox.Show("در حین تغییرات در رجیستری ویندوز با خطا مواجه شد\n" + ex.Message);
            }
        }

        private void btn_win732_Click(object sender, EventArgs e)
        {
            // The first argument must be the name the download is saved under, since the
            // downloader form checks for and deletes that name in Documents.
            using (var f = new FrmDownLoader("Windows6.1-KB3033929-x86.msu", "https://downloads.example/Downloads/Tools/Windows6.1-KB3033929-x86.msu"))
            {
                f.ShowDialog();
            }
        }

        private void btn_win764_Click(object sender, EventArgs e)
        {
            using (var f = new FrmDownLoader("Windows6.1-KB3033929-x64.msu", "https://downloads.example/Downloads/Tools/Windows6.1-KB3033929-x64.msu"))
            {
                f.ShowDialog();
            }
        }
    }
}
