/*
 * Holds a fixed catalog of supported applications, each with display texts, links, an optional
 * logo and an install folder. The list is built on the first read of All and reused afterwards.
 * Find looks an entry up by key, ignoring case; Default returns the first entry; and ExePath joins
 * an entry's folder with its executable name. Depending on the entry, the install folder is a
 * fixed Program Files path, a folder in machine-wide common application data, or a folder in the
 * user's local application data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using JalveTia.Properties;

namespace ValdeNex
{
    // هر نرم‌افزاری که آپدیتگر پشتیبانی می‌کند یک مدخل دارد
    public sealed class CheckerSoftware
    {
        /// <summary>
        /// Find compares keys without regard to case, and no two entries share a key, so it matches
        /// at most one entry.
        /// </summary>
        public string Key;
        public string DisplayName;
        public string Title;
        public string WindowText;
        public string NotFoundMessage;
        public string ExeName;
        public string SiteUrl;
        public string ChatUrl;
        public string ManualUrl;
        /// <summary>
        /// Only two entries set a logo, so the rest leave it null.
        /// </summary>
        public Image Logo;
        /// <summary>
        /// Only the first entry sets this; it stays null on the others.
        /// </summary>
        public string MinimumVersion;

        /// <summary>
        /// Set only inside this class, through the object initializers in All, so outside code can
        /// read the install folder but never change it.
        /// </summary>
        string _installDir;

        public string InstallDir { get { return _installDir; } }
        /// <summary>
        /// Recomputed on every read by joining the install folder with ExeName.
        /// </summary>
        public string ExePath { get { return Path.Combine(_installDir, ExeName); } }

        /// <summary>
        /// Lets anything that turns an entry into text, such as a list control, show the display
        /// name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Builds common application data\company\product, a machine-wide folder rather than a
        /// per-user one.
        /// </summary>
        static string CommonData(string company, string product)
        {
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), company), product);
        }

        static List<CheckerSoftware> _all;
        public static List<CheckerSoftware> All
        {
            get
            {
                // After the first build every caller gets the same list and the same entry
                // objects, so a change made by one caller is seen by all.
                if (_all != null)
                    return _all;
                // Building the list reads two embedded bitmaps through the resource class, so the
                // first access pays for loading them.
                _all = new List<CheckerSoftware>();
                _all.Add(new CheckerSoftware
                {
                    Key = "SolrirexAndroid",
                    DisplayName = "نمونه اندروید",
                    Title = "نمونه اندروید - همراه همیشگی شما",
                    WindowText = "بررسی و نصب نمونه اندروید",
                    NotFoundMessage = "نمونه اندروید پیدا نشد؛ برای نصب «شروع نصب» را بزنید",
                    ExeName = "SolrirexAndroid.exe",
                    _installDir = @"C:\Program Files (x86)\Solrirex\SolrirexAndroid",
                    SiteUrl = "http://main-product.example/",
                    ChatUrl = "https://goftino.com/c/CHAT_ID_MAIN",
                    ManualUrl = "http://main-product.example/manual/install",
                    MinimumVersion = "9.0.0.0"
                });
                _all.Add(new CheckerSoftware
                {
                    Key = "EMeno",
                    DisplayName = "منوی آنلاین",
                    Title = "منوی آنلاین نمونه اندروید - کسب و کار شما در یک نگاه",
                    WindowText = "بررسی و نصب منوی آنلاین",
                    NotFoundMessage = "منوی آنلاین پیدا نشد؛ برای نصب «شروع نصب» را بزنید",
                    ExeName = "EMeno.exe",
                    _installDir = CommonData("SolrirexAndroid", "EMeno"),
                    SiteUrl = "https://menu-product.example/",
                    ChatUrl = "https://goftino.com/c/CHAT_ID_MAIN",
                    ManualUrl = "http://main-product.example/manual/install",
                    Logo = Resources.emeno1
                });
                _all.Add(new CheckerSoftware
                {
                    Key = "SolrirexCRMAgent",
                    DisplayName = "نمونه سی آر ام",
                    Title = "نرم افزار واسط اتصال حسابداری به سی آر ام نمونه",
                    WindowText = "بررسی و نصب اتصال دهنده نمونه سی آر ام",
                    NotFoundMessage = "اتصال دهنده نمونه CRM پیدا نشد؛ برای نصب «شروع نصب» را بزنید",
                    ExeName = "SolrirexCRMAgent.exe",
                    _installDir = CommonData("SolrirexCRM", "SolrirexCRMAgent"),
                    SiteUrl = "https://agent-product.example/",
                    ChatUrl = "https://goftino.com/c/CHAT_ID_MAIN",
                    ManualUrl = "https://agent-product.example/manual/install"
                });
                // Unlike the other entries, this one installs per user under local application
                // data.
                _all.Add(new CheckerSoftware
                {
                    Key = "ZireBazar",
                    DisplayName = "زیر بازار",
                    Title = "زیر بازار - فروشگاه\u200Cساز آنلاین شما",
                    WindowText = "بررسی و نصب زیر بازار",
                    NotFoundMessage = "زیر بازار پیدا نشد؛ برای نصب «شروع نصب» را بزنید",
                    ExeName = "ZireBazar.exe",
                    _installDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZireBazar"), "AppRunner"),
                    SiteUrl = "https://store-product.example/",
                    ChatUrl = "https://www.goftino.com/c/CHAT_ID_STORE",
                    ManualUrl = "http://main-product.example/manual/install",
                    Logo = Resources.zirebazar1
                });
                _all.Add(new CheckerSoftware
                {
                    Key = "SolrirexAndroidAgentPanel",
                    DisplayName = "پنل نمایندگان",
                    Title = "پنل نمایندگان نمونه اندروید",
                    WindowText = "بررسی و نصب پنل نمایندگان",
                    NotFoundMessage = "پنل نمایندگان پیدا نشد؛ برای نصب «شروع نصب» را بزنید",
                    ExeName = "SolrirexAndroidAgentPanel.exe",
                    _installDir = CommonData("SolrirexAndroid", "SolrirexAndroidAgentPanel"),
                    SiteUrl = "http://main-product.example/",
                    ChatUrl = "https://goftino.com/c/CHAT_ID_MAIN",
                    ManualUrl = "http://main-product.example/manual/install"
                });
                return _all;
            }
        }

        public static CheckerSoftware Find(string key)
        {
            // Null and empty keys return null without scanning the list.
            if (string.IsNullOrEmpty(key))
                return null;
            foreach (CheckerSoftware s in All)
            {
                if (string.Equals(s.Key, key, StringComparison.OrdinalIgnoreCase))
                    return s;
            }
            // An unknown key returns null, so callers must check the result before using it.
            return null;
        }

        public static CheckerSoftware Default
        {
            // The default is the first entry added; reordering the Add calls changes it.
            get { return All[0]; }
        }
    }
}
