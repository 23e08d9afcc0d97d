/*
 * Test harness that runs the program's main form on one shared Windows Forms thread and checks it
 * against local database, FTP and web services. Ui starts that thread once and marshals every call
 * onto it. Reader opens FormMain there, reads its private fields by reflection, polls for
 * conditions and closes the message boxes that clicks open. Static helpers write the preferences
 * held in Globals, fill the FTP and web folders, read today's log and query MySQL directly. The
 * assembly attribute makes tests run one at a time, because they all share Globals, these folders
 * and the database.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using ReaderUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dummyReader.Tests
{
    /// <summary>One UI thread for the whole run, as Program.Main has; tests hand work to it.</summary>
    static class Ui
    {
        /// <summary>
        /// The static initializer calls Start once, on first use of Ui, so every test in the run
        /// shares one thread and one message loop.
        /// </summary>
        static readonly Control s_invoker = Start();

        static Control Start()
        {
            Control invoker = null;
            // Start blocks on this event until the control exists, so s_invoker is never returned
            // as null.
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                invoker = new Control();
                // CreateControl makes the window handle on this thread; Invoke and BeginInvoke
                // then send work here, and calling them on a control without a handle throws.
                invoker.CreateControl();
                ready.Set();
                // Application.Run with no form keeps pumping messages for as long as the thread
                // lives.
                Application.Run();
            });
            // Windows Forms controls and dialogs expect a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the test process alive once the tests end.
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return invoker;
        }

        /// <summary>
        /// Invoke blocks until f has run on the UI thread, returns its result as object, and
        /// rethrows in the caller any exception f throws.
        /// </summary>
        public static T Run<T>(Func<T> f) { return (T)s_invoker.Invoke(f); }
        public static void Run(Action a) { s_invoker.Invoke(a); }
        /// <summary>
        /// Post returns at once, so the caller can keep polling while the posted action sits in a
        /// modal dialog.
        /// </summary>
        public static void Post(Action a) { s_invoker.BeginInvoke(a); }
    }

    /// <summary>Drives one FormMain, started the way Program starts it, against the running services.</summary>
    sealed class Reader : IDisposable
    {
        /// <summary>
        /// The LOTO_RUN environment variable sets the folder shared with the services;
        /// /tmp/loto-reader is the default.
        /// </summary>
        public static readonly string RunDir = Environment.GetEnvironmentVariable("LOTO_RUN") ?? "/tmp/loto-reader";
        public static readonly string FtpFolder = Path.Combine(RunDir, "ftp", "resultats");
        public static readonly string WebFolder = Path.Combine(RunDir, "web");
        public const string Web = "http://127.0.0.1:8089";
        /// <summary>
        /// Sql and Scalar use this connection to read and change the database directly, without
        /// going through the form.
        /// </summary>
        const string ConnStr = "server=127.0.0.1;user id=reader;password=reader;database=lotoreader";

        /// <summary>Application.ProductName and ProductVersion as the program itself sees them.</summary>
        public static readonly string Product = typeof(FormMain).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
        public static readonly string Version = typeof(FormMain).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

        /// <summary>
        /// Set on the UI thread by Open; its controls should only be touched inside On.
        /// </summary>
        public FormMain Form;

        /// <summary>Saved settings that reach the services, in a new data folder.</summary>
        public static void SaveGoodSettings()
        {
            // A new GUID folder for each call keeps one test's preferences and logs apart from
            // another's.
            Globals.dataDir = Path.Combine(Path.GetTempPath(), "loto-tests", Guid.NewGuid().ToString("N"));
            Globals.MySQLServer = "127.0.0.1"; Globals.DatabaseName = "lotoreader";
            Globals.MySQLUserid = "reader"; Globals.MySQLPassword = "reader"; Globals.MySQLPort = "3306";
            Globals.FtpUrl = "127.0.0.1"; Globals.FtpUserid = "reader"; Globals.FtpPassword = "reader"; Globals.FtpDir = "resultats";
            Globals.flowURL = string.Empty;
            Globals.nextDrawHost = Web; Globals.updateURL = Web + "/updates-test.xml";
            Globals.clockInterval = 5; Globals.enabled = true; Globals.expire = DateTime.Today.AddHours(2.5);
            // Stores these values under dataDir, where the restart test expects the next FormMain
            // to find them.
            Globals.WritePreferences();
        }

        /// <summary>As in a new process: every setting back to its default, the data folder kept.</summary>
        public static void ForgetSettings()
        {
            // dataDir, MySQLPort, nextDrawHost and updateURL are not reset, so a following Open
            // reads the preferences saved in the same folder.
            Globals.MySQLServer = Globals.DatabaseName = Globals.MySQLUserid = Globals.MySQLPassword = string.Empty;
            Globals.FtpUrl = Globals.FtpUserid = Globals.FtpPassword = Globals.FtpDir = Globals.flowURL = string.Empty;
            Globals.clockInterval = 5; Globals.enabled = true; Globals.expire = DateTime.Today;
        }

        /// <summary>Empties the FTP folder and its archive, then puts these result files in it.</summary>
        public static void PutFiles(params string[] nameAndXml)
        {
            // The recursive delete also removes subfolders. Calling PutFiles with no arguments
            // leaves an empty folder.
            if (Directory.Exists(FtpFolder)) Directory.Delete(FtpFolder, true);
            Directory.CreateDirectory(FtpFolder);
            // Arguments come in name and content pairs: PutFiles("a.xml", "<r/>") writes one file,
            // a.xml. With an odd count the last index is out of range.
            for (int i = 0; i < nameAndXml.Length; i += 2)
                File.WriteAllText(Path.Combine(FtpFolder, nameAndXml[i]), nameAndXml[i + 1]);
        }

        public static void WriteWeb(string name, string xml)
        {
            // Overwrites any earlier file of the same name, which lets a test change the update
            // catalogue between checks.
            File.WriteAllText(Path.Combine(WebFolder, name), xml);
        }

        public static Reader Open()
        {
            // The program runs from its own folder, where its data files lie.
            System.Environment.CurrentDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            var reader = new Reader();
            // The form is built and shown on the UI thread so that its handle and timers belong to
            // that thread.
            Ui.Run(() => { reader.Form = new FormMain(); reader.Form.Show(); });
            // Open returns only after the loading panel is hidden, with WaitUntil's default limit
            // of 60 seconds.
            reader.WaitUntil(() => !reader.Get<Panel>("panelLoading").Visible);
            return reader;
        }

        public T Get<T>(string field)
        {
            // Looks the field up on FormMain by name. A wrong name makes GetField return null and
            // GetValue throw; a wrong T makes the cast throw.
            return (T)typeof(FormMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(Form);
        }

        public T On<T>(Func<T> f) { return Ui.Run(f); }
        public void On(Action a) { Ui.Run(a); }

        public string Text(string control) { return On(() => Get<Control>(control).Text); }
        /// <summary>
        /// Sets Text directly, so TextChanged handlers run but no key events are raised.
        /// </summary>
        public void Type(string textBox, string text) { On(() => Get<TextBox>(textBox).Text = text); }
        public void ShowTab(string tab) { On(() => Get<TabControl>("tabControl").SelectedTab = Get<TabPage>(tab)); }

        public void WaitUntil(Func<bool> condition, int seconds = 60)
        {
            // The condition runs on the UI thread about every 100 ms; with the default 60 seconds
            // that is roughly 600 checks before the TimeoutException.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!On(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Thread.Sleep(100);
            }
        }

        /// <summary>The colour at the middle of a status icon.</summary>
        public Color Light(string pictureBox)
        {
            // The cast needs Image to be a Bitmap.
            return On(() => ((Bitmap)Get<PictureBox>(pictureBox).Image).GetPixel(8, 8));
        }

        /// <summary>Clicks and closes the message box that the click shows, returning its text.</summary>
        public string ClickForMessage(Action click)
        {
            var done = new ManualResetEventSlim();
            // The click is posted rather than invoked, because the message box runs a modal loop
            // and Invoke would block until the box closed. The polling below still runs, because
            // that modal loop dispatches the Invoke calls.
            Ui.Post(() => { try { click(); } finally { done.Set(); } });
            string text = null;
            WaitUntil(() =>
            {
                // The box is found by its type name and its text by a private field, because
                // neither is public.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // Until a box appears, waiting ends only once the handler has finished; a click
                // that shows no box gives null.
                if (box == null) return done.IsSet;
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
                return true;
            });
            // After the box is closed, the posted handler must still return within 60 seconds.
            Assert.True(done.Wait(60000), "the handler did not return");
            return text;
        }

        public string ClickForMessage(string button)
        {
            return ClickForMessage(() => Get<Button>(button).PerformClick());
        }

        /// <summary>Read Now, then waits until the run has reported.</summary>
        public string ReadNow()
        {
            // Clearing the status first means old text from an earlier run cannot end the wait.
            On(() => { Get<TextBox>("textBoxStatus").Text = string.Empty; Get<Button>("buttonReadNow").PerformClick(); });
            // The "Reading Feed" progress text is skipped, so the wait ends on the final report.
            WaitUntil(() => Get<TextBox>("textBoxStatus").Text.Length > 0 && !Get<TextBox>("textBoxStatus").Text.Contains("Reading Feed"));
            return Text("textBoxStatus");
        }

        public void Dispose()
        {
            // Closing the form is the last step of each test; PlayPauseAndCloseSendHeartbeats
            // checks what is written after it.
            On(() => Form.Close());
        }

        public static string TodaysLog()
        {
            // Log files are named after today's date, such as 2024-03-05.log. An empty string
            // means the file is missing or empty.
            string path = Path.Combine(Globals.dataDir, "logs", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        public static void Sql(string sql)
        {
            // Each call opens its own connection, and both objects are disposed when the block
            // ends.
            using (var conn = new MySqlConnection(ConnStr))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql)
        {
            using (var conn = new MySqlConnection(ConnStr))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                // ExecuteScalar returns the first column of the first row, or null when there are
                // no rows.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>The Story module's heartbeat: "active|message", or null when none was written.</summary>
        public static string Heartbeat()
        {
            return (string)Scalar("SELECT CONCAT(active, '|', message) FROM agent_status WHERE module = 'Story'");
        }
    }
}
