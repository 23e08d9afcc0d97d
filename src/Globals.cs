using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ReaderUtils
{
    /// <summary>
    /// The program's settings, kept in one preferences file in dataDir.
    /// </summary>
    public static class Globals
    {
        const string PREFERENCES_FILE = "preferences.xml";

        public static string MySQLServer = string.Empty;
        public static string DatabaseName = string.Empty;
        public static string MySQLUserid = string.Empty;
        public static string MySQLPassword = string.Empty;
        public static string MySQLPort = "3306";

        public static string flowURL = string.Empty;

        public static string FtpUrl = string.Empty;
        public static string FtpUserid = string.Empty;
        public static string FtpPassword = string.Empty;
        public static string FtpDir = string.Empty;

        // Scheme and host of the lottery's next-draw service, and the address of the update catalogue.
        public static string nextDrawHost = "https://gba.ralrolix.example";
        public static string updateURL = "http://www.selvetra.example/updates/updates.xml";

        /// <summary>Minutes between reads, within the spinner's 2 to 60.</summary>
        public static int clockInterval = 5;
        /// <summary>Only the time of day is used: the hour and minute that stories expire.</summary>
        public static DateTime expire = DateTime.Today;
        public static bool enabled = true;

        public static string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);

        static string PreferencesPath
        {
            get { return Path.Combine(dataDir, PREFERENCES_FILE); }
        }

        /// <summary>
        /// A missing file, or a missing value, leaves the current value.
        /// </summary>
        public static void ReadPreferences()
        {
            if (!File.Exists(PreferencesPath))
            {
                return;
            }

            XElement root = XDocument.Load(PreferencesPath).Root;
            Func<string, string, string> read = (name, current) => (string)root.Element(name) ?? current;

            MySQLServer = read("MySQLServer", MySQLServer);
            DatabaseName = read("DatabaseName", DatabaseName);
            MySQLUserid = read("MySQLUserid", MySQLUserid);
            MySQLPassword = read("MySQLPassword", MySQLPassword);
            MySQLPort = read("MySQLPort", MySQLPort);
            flowURL = read("flowURL", flowURL);
            FtpUrl = read("FtpUrl", FtpUrl);
            FtpUserid = read("FtpUserid", FtpUserid);
            FtpPassword = read("FtpPassword", FtpPassword);
            FtpDir = read("FtpDir", FtpDir);
            nextDrawHost = read("nextDrawHost", nextDrawHost);
            updateURL = read("updateURL", updateURL);

            int interval;
            if (int.TryParse(read("clockInterval", string.Empty), out interval))
            {
                clockInterval = Math.Max(2, Math.Min(60, interval));
            }

            TimeSpan time;
            if (TimeSpan.TryParse(read("expire", string.Empty), out time))
            {
                expire = DateTime.Today.Add(time);
            }

            bool on;
            if (bool.TryParse(read("enabled", string.Empty), out on))
            {
                enabled = on;
            }
        }

        public static void WritePreferences()
        {
            Directory.CreateDirectory(dataDir);
            new XDocument(new XElement("Preferences",
                new XElement("MySQLServer", MySQLServer),
                new XElement("DatabaseName", DatabaseName),
                new XElement("MySQLUserid", MySQLUserid),
                new XElement("MySQLPassword", MySQLPassword),
                new XElement("MySQLPort", MySQLPort),
                new XElement("flowURL", flowURL),
                new XElement("FtpUrl", FtpUrl),
                new XElement("FtpUserid", FtpUserid),
                new XElement("FtpPassword", FtpPassword),
                new XElement("FtpDir", FtpDir),
                new XElement("nextDrawHost", nextDrawHost),
                new XElement("updateURL", updateURL),
                new XElement("clockInterval", clockInterval),
                new XElement("expire", expire.ToString("HH':'mm':'ss")),
                new XElement("enabled", enabled))).Save(PreferencesPath);
        }
    }
}
