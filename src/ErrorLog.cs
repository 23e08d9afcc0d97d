using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using ReaderUtils;

namespace BLSoft
{
    public enum ErrorLogType
    {
        Information,
        Error
    }

    /// <summary>
    /// One log file a day in the logs folder of the data directory. Called from worker threads too.
    /// </summary>
    public static class ErrorLog
    {
        const string DATE_FORMAT = "yyyy-MM-dd";
        static readonly object s_locker = new object();

        static string LogDir
        {
            get { return Path.Combine(Globals.dataDir, "logs"); }
        }

        static string CurrentLogPath
        {
            get { return Path.Combine(LogDir, DateTime.Now.ToString(DATE_FORMAT) + ".log"); }
        }

        public static void Log(string message)
        {
            Log(ErrorLogType.Information, message);
        }

        public static void Log(ErrorLogType type, string message)
        {
            lock (s_locker)
            {
                Directory.CreateDirectory(LogDir);
                File.AppendAllText(CurrentLogPath, string.Format("{0:HH:mm:ss} [{1}] {2}{3}", DateTime.Now, type, message, Environment.NewLine));
            }
        }

        /// <summary>
        /// Deletes the daily logs dated before the given day.
        /// </summary>
        public static void FlushOldLogs(DateTime before)
        {
            lock (s_locker)
            {
                if (!Directory.Exists(LogDir))
                {
                    return;
                }

                foreach (string file in Directory.GetFiles(LogDir, "*.log"))
                {
                    DateTime day;
                    if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(file), DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out day)
                        && day < before.Date)
                    {
                        File.Delete(file);
                    }
                }
            }
        }

        public static void ShowCurrentLog()
        {
            string text;
            lock (s_locker)
            {
                text = File.Exists(CurrentLogPath) ? File.ReadAllText(CurrentLogPath) : string.Empty;
            }

            Form form = new Form();
            form.Text = "Today's Log";
            form.Size = new Size(600, 400);
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Both;
            box.Dock = DockStyle.Fill;
            box.Text = text;
            form.Controls.Add(box);
            form.Show();
        }

        public static void ClearCurrentLog()
        {
            lock (s_locker)
            {
                if (File.Exists(CurrentLogPath))
                {
                    File.WriteAllText(CurrentLogPath, string.Empty);
                }
            }
        }
    }
}
