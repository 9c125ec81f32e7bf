/*
 * Maps Windows major and minor version numbers to a title and platform name, and compares dotted
 * version strings. GetCurrent fills a per-instance table through init and returns the first entry
 * matching both numbers, or an Unknown record. Compareversion normalises the old string before
 * parsing both strings with System.Version, and Checkversion feeds it a file's FileVersion.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ValdeNex
{
    public class OSInfo
    {

        public string Title { get; set; }
        public string PlatformID { get; set; }
        public double Major_version { get; set; }
        public double Minor_version { get; set; }

        /// <summary>
        /// Each instance, including each table entry, gets its own empty list; only an instance
        /// used for lookup ever fills it.
        /// </summary>
        List<OSInfo> list;
        /// <summary>
        /// Returns a fresh instance so a call can be chained, as in
        /// OSInfo.With().Compareversion(...).
        /// </summary>
        public static OSInfo With()
        {
            return new OSInfo();
        }
        public OSInfo()
        {
            list = new List<OSInfo>();
        }

        public int Checkversion(string path, string version)
        {
            // GetVersionInfo throws when the file is missing, outside the try in Compareversion,
            // so that error reaches the caller; a null FileVersion instead yields 100.
            var fOld = FileVersionInfo.GetVersionInfo(path);
            var vOld = fOld.FileVersion;
            return Compareversion(vOld, version);
        }


        public int Compareversion(string oldVer, string newVer)
        {
            int result = 0;
            try
            {
                oldVer = oldVer.Replace("-", ".");
                if (!oldVer.Contains("."))
                {
                    oldVer = oldVer + ".0";
                }
                Version o = new Version(oldVer);
                Version n = new Version(newVer);
                result = o.CompareTo(n);
            }
            catch
            {
                // Any parse error, or a null oldVer, gives 100, which is positive, so a caller
                // testing >= 0 treats it as new enough.
                result = 100;
            }
            return result;
        }

        public OSInfo GetCurrent(double major, double minor)
        {
            // init appends all 14 entries on every call without clearing, so repeated calls grow
            // the list; the first match still wins, so the result stays the same.
            init();
            OSInfo current = null;
            for (int i = 0; i < list.Count; i++)
            {
                // Several versions share numbers (4.0, 6.0, 6.1), so the earlier entry wins and
                // PlatformID is ignored, e.g. (6, 1) returns Windows 7, not Windows 2008 R2.
                if (list[i].Major_version == major && list[i].Minor_version == minor)
                {
                    current = list[i];
                    break;
                }
            }

            if (current != null)
            {
                return current;
            }
            return new OSInfo() { Title = "Unknown", PlatformID = "Unknown", Major_version = 0, Minor_version = 0 };

        }

        public void init()
        {
            list.Add(new OSInfo() { Title = "Windows 95", PlatformID = "Win32Windows", Major_version = 4, Minor_version = 0 });
            list.Add(new OSInfo() { Title = "Windows 98", PlatformID = "Win32Windows", Major_version = 4, Minor_version = 10 });
            list.Add(new OSInfo() { Title = "Windows Me", PlatformID = "Win32Windows", Major_version = 4, Minor_version = 90 });
            list.Add(new OSInfo() { Title = "Windows NT 4.0", PlatformID = "Win32NT", Major_version = 4, Minor_version = 0 });
            list.Add(new OSInfo() { Title = "Windows 2000", PlatformID = "Win32NT", Major_version = 5, Minor_version = 0 });
            list.Add(new OSInfo() { Title = "Windows XP", PlatformID = "Win32NT", Major_version = 5, Minor_version = 1 });
            list.Add(new OSInfo() { Title = "Windows 2003", PlatformID = "Win32NT", Major_version = 5, Minor_version = 2 });
            list.Add(new OSInfo() { Title = "Windows Vista", PlatformID = "Win32NT", Major_version = 6, Minor_version = 0 });
            list.Add(new OSInfo() { Title = "Windows 2008", PlatformID = "Win32NT", Major_version = 6, Minor_version = 0 });
            list.Add(new OSInfo() { Title = "Windows 7", PlatformID = "Win32NT", Major_version = 6, Minor_version = 1 });
            list.Add(new OSInfo() { Title = "Windows 2008 R2", PlatformID = "Win32NT", Major_version = 6, Minor_version = 1 });
            list.Add(new OSInfo() { Title = "Windows 8", PlatformID = "Win32NT", Major_version = 6, Minor_version = 2 });
            list.Add(new OSInfo() { Title = "Windows 8.1", PlatformID = "Win32NT", Major_version = 6, Minor_version = 3 });
            list.Add(new OSInfo() { Title = "Windows 10", PlatformID = "Win32NT", Major_version = 10, Minor_version = 0 });
        }

        public override string ToString()
        {
            // E.g. the Windows 7 entry gives "Windows 7 Ver=6.1".
            return Title + " Ver=" + this.Major_version.ToString() + "." + this.Minor_version.ToString();
        }
    }
}
