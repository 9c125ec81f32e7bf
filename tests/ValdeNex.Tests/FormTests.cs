/*
 * UI tests that show Form1 and FrmBanner without a user and read their private controls through
 * Helpers.Field, plus a test of the file rotation in CheckerLog. The Form1 test checks that the
 * title, window text, logo and status follow the selected CheckerSoftware, both at load and after
 * the combo box selection changes. The banner test toggles its checkbox and then restores the
 * static flag it changes.
 */
using System.IO;
using System.Windows.Forms;
using JalveTia;
using Xunit;

namespace ValdeNex.Tests
{
    public class FormTests
    {
        [Fact]
        public void Form1ShowsTheAppAndItsChecksAndFollowsTheList()
        {
            // The form reads the chosen app when it is built, so this must be set before the
            // constructor runs.
            Program.SoftName = "ZireBazar";
            CheckerSoftware zire = CheckerSoftware.Find("ZireBazar"), emeno = CheckerSoftware.Find("EMeno");
            using (var form = new Form1("پیام"))
            {
                form.Show();
                Label internet = Helpers.Field<Label>(form, "lblInternetState");
                // The internet label is filled in later, so the test pumps messages until it shows
                // the expected text.
                Assert.True(Helpers.Pump(() => internet.Text == "دستگاه به اینترنت دسترسی دارد"));
                Assert.Equal(zire.Title, Helpers.Field<Label>(form, "lblTitle").Text);
                Assert.Equal(zire.WindowText, form.Text);
                // Assert.Same requires the very Image instance held by the catalogue entry.
                Assert.Same(zire.Logo, Helpers.Field<PictureBox>(form, "pictureBox2").Image);
                // The constructor argument appears as the initial download status.
                Assert.Equal("پیام", Helpers.Field<Label>(form, "lbl_downloadstatus").Text);
                // The expected texts depend on what Prerequisites finds on the machine running the
                // test.
                Assert.Equal(Prerequisites.WindowsOk ? "ویندوز ۷ یا بالاتر؛ قابل نصب است" : "این نسخهٔ ویندوز پشتیبانی نمی‌شود",
                    Helpers.Field<Label>(form, "lblWinState").Text);
                Assert.Equal(Prerequisites.DesktopRuntimeOk ? "دات‌نت ۶ دسکتاپ نصب است" : "دات‌نت ۶ نصب نیست؛ «دانلود و نصب» را بزنید",
                    Helpers.Field<Label>(form, "lblNetState").Text);

                // Setting SelectedItem raises the selection change synchronously, so the checks
                // below need no pumping.
                Helpers.Field<ComboBox>(form, "cmb_software").SelectedItem = emeno;

                Assert.Equal("EMeno", Program.SoftName);
                Assert.Equal(emeno.Title, Helpers.Field<Label>(form, "lblTitle").Text);
                Assert.Equal(emeno.WindowText, form.Text);
                Assert.Same(emeno.Logo, Helpers.Field<PictureBox>(form, "pictureBox2").Image);
                Assert.Equal(emeno.NotFoundMessage, Helpers.Field<Label>(form, "lbl_downloadstatus").Text);
            }
        }

        [Fact]
        public void TheBannerCheckboxKeepsTheDontShowFlag()
        {
            // No app chosen: the banner loads no image.
            Program.SoftName = null;
            // ShowBanner is static and shared with other tests, so its value is saved here and
            // restored in finally.
            bool before = FrmBanner.ShowBanner;
            try
            {
                using (var banner = new FrmBanner())
                {
                    banner.Show();
                    Application.DoEvents();
                    CheckBox box = Helpers.Field<CheckBox>(banner, "checkBox1");
                    // The checkbox shows the inverse of ShowBanner.
                    Assert.Equal(!before, box.Checked);

                    box.Checked = true;
                    Assert.False(FrmBanner.ShowBanner);
                    // Checking the box also sets DialogResult to OK.
                    Assert.Equal(DialogResult.OK, banner.DialogResult);
                    box.Checked = false;
                    Assert.True(FrmBanner.ShowBanner);
                }
            }
            finally
            {
                // The new form's box starts as the inverse of the current flag, so setting it to
                // !before leaves ShowBanner equal to before in both cases.
                using (var banner = new FrmBanner())
                {
                    banner.Show();
                    Helpers.Field<CheckBox>(banner, "checkBox1").Checked = !before;
                }
            }
        }

        [Fact]
        public void TheLogAppendsAndStartsOverPastHalfAMegabyte()
        {
            CheckerLog.Write("first line");
            CheckerLog.Write("second line");
            string text = File.ReadAllText(CheckerLog.FilePath);
            Assert.True(text.IndexOf("first line") < text.LastIndexOf("second line"));

            // This pushes the log past 512 KiB. The next Write starts the file over, leaving a
            // single short line that ends with two spaces, the message and a newline.
            File.AppendAllText(CheckerLog.FilePath, new string('x', 512 * 1024 + 1));
            CheckerLog.Write("after restart");
            Assert.EndsWith("  after restart" + System.Environment.NewLine, File.ReadAllText(CheckerLog.FilePath));
            Assert.True(new FileInfo(CheckerLog.FilePath).Length < 100);
        }
    }
}
