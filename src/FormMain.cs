/*
 * Polls an FTP directory for lottery-result XML files on a countdown, turns each file's draws into
 * formatted story rows in a MySQL database, and moves each processed file into an archive
 * subdirectory. Startup and the Setup tab's test buttons check the settings through the 2-suffixed
 * connection and FTP client, while the timed read uses the first pair from a background worker.
 * The two status flags, set through ToggleDBStatus and ToggleFTPStatus, together with
 * Globals.enabled decide whether the one-second countdown runs and whether Read Now can be
 * clicked. When the countdown reaches zero, the tick handler rebuilds the read pair and starts the
 * worker. The worker's completed handler reports the outcome through the agent heartbeat and the
 * status box, then restarts the countdown. Settings live in Globals; they are read at load and
 * written back after tests, after interval or expiry changes, and on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Globalization;

using System.Net.FtpClient;

using MySql.Data.MySqlClient;

using BLSoft;
using ReaderUtils;


namespace dummyReader
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Used both as the story_topic name that ReadFeed looks up or creates, and as the name and
        /// description passed to SourceTracking.GetSourceId.
        /// </summary>
        const string TOPIC_NAME = "Loto-Québec"; 
        /// <summary>
        /// Loaded from the process working directory at startup. ReadPokerCardsMap keeps the
        /// contents only when the file has exactly 52 lines, one per card number.
        /// </summary>
        const string POKER_CARDS_MAP_FILE = "pokercards.txt";
        /// <summary>
        /// Month names for the Astro case; ReadMonths keeps them only when the file has exactly 12
        /// lines.
        /// </summary>
        const string MONTHS_FILE = "months.txt";
        /// <summary>
        /// Sign names for the Astro case; ReadZodiac keeps them only when the file has exactly 12
        /// lines.
        /// </summary>
        const string ZODIAC_FILE = "zodiacs.txt";

        /// <summary>
        /// Paths appended to Globals.nextDrawHost by Get649NextDraw and GetLottoMaxNextDraw. Each
        /// returns an XML document whose first Tirage and ProchainGrosLot elements give the next
        /// draw date and the jackpot.
        /// </summary>
        const string URL_649_NEXT_DRAW = "/generateurbannieres/generer?style=loteries&type=xml&format=avis&noproduit=212&langue=fr";
        const string URL_LOTTOMAX_NEXT_DRAW = "/generateurbannieres/generer?style=loteries&type=xml&format=avis&noproduit=223&langue=fr";

        /// <summary>
        /// Hold the latest result of each of the three daily-draw variants across files and across
        /// reads, since each variant arrives in its own file. A combined row is written only when
        /// the last of the three arrives, and all three are then cleared.
        /// </summary>
        string LaQuotidienne2 = String.Empty;
        string LaQuotidienne3 = String.Empty;
        string LaQuotidienne4 = String.Empty;

        /// <summary>
        /// Filled once at load. An empty list, from a missing file or a wrong line count, makes the
        /// matching case in ReadFeed skip its records.
        /// </summary>
        List<string> m_pokerCardsMap = new List<string>();
        List<string> m_months = new List<string>();
        List<string> m_zodiac = new List<string>();

        /// <summary>
        /// Countdown in seconds. Setting it also redraws the clock as minutes and zero-padded
        /// seconds, so 300 shows "5:00" and 65 shows "1:05". Writing m_clockSeconds directly skips
        /// that redraw.
        /// </summary>
        int clockSeconds 
        {
            get
            {
                return m_clockSeconds;
            }
            set
            {
                textBoxClock.Text = String.Format("{0}:{1:00}", value / 60, value % 60);
                m_clockSeconds = value;
            }

        }
        /// <summary>
        /// Five minutes until FormMain_Load replaces it with Globals.clockInterval * 60.
        /// </summary>
        int m_clockSeconds = 300;

        /// <summary>
        /// Set by ToggleDBStatus from SourceTracking and written as sourceID on every story row. It
        /// stays 0 when the lookup throws.
        /// </summary>
        int m_dataSourceID = 0;

        /// <summary>
        /// Filled by the startup worker and read by its completed handler to choose the status-bar
        /// message.
        /// </summary>
        bool m_upToDate = true;
        string m_currentVersion = string.Empty;

        /// <summary>
        /// Replaced by ToggleDBStatus: a database-backed instance after a good connection, a
        /// parameterless one after a failure. Every HeartBeat call goes to whichever instance is
        /// current.
        /// </summary>
        AgentStatus m_agentStatus = new AgentStatus();
        /// <summary>
        /// True only while FormMain_Load pushes saved values into the interval and expiry controls.
        /// This keeps their ValueChanged handlers from resetting the countdown or rewriting
        /// preferences.
        /// </summary>
        bool m_ignoreEvents = false;

        /// <summary>
        /// One story row to write. result is the story text; description and date become story_tag
        /// rows when non-empty. Either disclaimer flag makes the header "disclaimer" and adds a
        /// disclaimer tag.
        /// </summary>
        public class Result
        {
            public bool isDisclaimer = false;
            public bool isBonusDisclaimer = false;

            public string result = string.Empty;
            public string description = string.Empty;
            public string date = string.Empty;
        }

        readonly object locker = new object();

        /// <summary>
        /// m_ftp, m_dbConn and m_dbCommand serve the feed read on the worker thread. The 2-suffixed
        /// client, connection and command serve the startup check and the Setup tab tests.
        /// </summary>
        FtpClient m_ftp;
        FtpClient m_ftp2;

        /// <summary>
        /// Status flags that gate the countdown and Read Now. m_dbOK is set only in ToggleDBStatus;
        /// m_ftpOK is set in ToggleFTPStatus and FTPConnect2.
        /// </summary>
        bool m_ftpOK = false;
        bool m_dbOK = false;

        MySqlConnection m_dbConn;
        MySqlConnection m_dbConn2;
        MySqlCommand m_dbCommand;
        MySqlCommand m_dbCommand2;
        /// <summary>
        /// Empty means success. The tick handler clears it before a read, and connection or read
        /// failures on the worker set it. The completed handler therefore reports either the last
        /// error set or a success message.
        /// </summary>
        string m_errMsg = string.Empty;


        //-------------------------- PROGRAM START UP STUFF GOES HERE --------------

        public FormMain()
        {
            InitializeComponent();
        }

        //-------------------------- PROGRAM START UP STUFF GOES HERE --------------
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Logs older than thirty days are removed before the launch entry is written.
            BLSoft.ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
            BLSoft.ErrorLog.Log("Application Launched");

            aboutToolStripMenuItem.Text += string.Format(" {0}...", Application.ProductName);
            // Preferences must be loaded before any control is filled below, since every value
            // comes from Globals.
            Globals.ReadPreferences();

            // Events are muted while the interval and expiry controls take saved values. The
            // interval control accepts only 2 to 60, so a saved interval outside that range makes
            // the NumericUpDown throw.
            m_ignoreEvents = true;
            clockSeconds = Globals.clockInterval * 60;
            numericUpDownDatafeedInterval.Value = Globals.clockInterval;
            dateTimePickerExpiry.Value = Globals.expire;
            m_ignoreEvents = false;

            // The loading panel is the first control in the form's collection, so it sits in
            // front. Growing it from 0×0 to 1000×1000 covers the whole 502×540 client area until
            // the startup worker's completed handler hides it.
            panelLoading.Size = new Size(1000, 1000);
            // Both clients wait up to 30 seconds (30000 ms) to connect; only the read client also
            // gets a 30-second read timeout.
            m_ftp = new FtpClient();
            m_ftp.ConnectTimeout = 30000;
            m_ftp.ReadTimeout = 30000;
            m_ftp2 = new FtpClient();
            m_ftp2.ConnectTimeout = 30000;


            // Starting objects only. DBInit and DBInit2 replace both connections before use and
            // point the reused commands at the new ones.
            m_dbConn = new MySqlConnection();
            m_dbCommand = new MySqlCommand();
            m_dbConn2 = new MySqlConnection();
            m_dbCommand2 = new MySqlCommand();


            // Filling these boxes raises their TextChanged handlers, which write the same values
            // back into Globals.
            textBoxMysqlServer.Text = Globals.MySQLServer;
            textBoxMysqlDatabase.Text = Globals.DatabaseName;
            textBoxMysqlUserid.Text = Globals.MySQLUserid;
            textBoxMysqlPassword.Text = Globals.MySQLPassword;

            textBoxFlowURL.Text = Globals.flowURL;

            textBoxFtpUrl.Text = Globals.FtpUrl;
            textBoxFtpUserid.Text = Globals.FtpUserid;
            textBoxFtpPassword.Text = Globals.FtpPassword;
            textBoxFtpDir.Text = Globals.FtpDir;

            // The lookup tables must be loaded before the first read, since ReadFeed checks their
            // counts.
            ReadPokerCardsMap();
            ReadMonths();
            ReadZodiac();

            // The database, FTP and update checks run on a worker so the form can paint the
            // loading panel. Their results are handled in bgWorkerLoading_RunWorkerCompleted on
            // the UI thread.
            bgWorkerLoading.RunWorkerAsync();
 
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the agent as stopped, with interval 0, before the preferences are saved.
            m_agentStatus.HeartBeat(false, "Application Closed", 0);
            Globals.WritePreferences();
        }

        void ReadMonths()
        {
            if (File.Exists(MONTHS_FILE))
            {
                string[] months = File.ReadAllLines(MONTHS_FILE, System.Text.Encoding.Default);
                if (months.Length == 12)
                {
                    for (int ii = 0; ii < 12; ii++)
                    {
                        m_months.Add(months[ii]);
                    }
                }
            }
        }

        void ReadZodiac()
        {
            // Same rule as ReadMonths: exactly 12 lines or nothing, with sign n at index n - 1.
            if (File.Exists(ZODIAC_FILE))
            {
                string[] zodiac = File.ReadAllLines(ZODIAC_FILE, System.Text.Encoding.Default);
                if (zodiac.Length == 12)
                {
                    for (int ii = 0; ii < 12; ii++)
                    {
                        m_zodiac.Add(zodiac[ii]);
                    }
                }
            }
        }

        void ReadPokerCardsMap()
        {
            // Read with File.ReadAllLines' default UTF-8 decoding, unlike the month and zodiac
            // files. Line k holds the text for card number k + 1, since the poker case subtracts
            // one from each drawn card number.
            if (File.Exists(POKER_CARDS_MAP_FILE))
            {
                string[] lines = File.ReadAllLines(POKER_CARDS_MAP_FILE);
                if (lines.Length == 52)
                {
                    for (int ii = 0; ii < 52; ii++)
                    {
                        m_pokerCardsMap.Add(lines[ii]);
                    }
                }
            }
        }

        void DBInit()
        {
            // Connections wait 30 seconds to open and commands 60 seconds to run. A new connection
            // is built for every read, so setting changes made since the last read take effect,
            // and the shared command is re-pointed at it.
            string connStr = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60",
                Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);

            m_dbConn = new MySqlConnection(connStr);
            m_dbCommand.CommandType = System.Data.CommandType.Text;
            m_dbCommand.Connection = m_dbConn;
        }

        bool DBConnect()
        {
            try
            {
                // Opening is skipped when the connection is already open. On failure the message
                // goes into m_errMsg so the read reports it, and the && in the worker's condition
                // means the FTP step is never tried.
                if (m_dbConn.State != System.Data.ConnectionState.Open)
                {
                    m_dbConn.Open();
                }
            }
            catch (Exception ee)
            {
                m_errMsg = "Error connecting to the database: " + ee.Message;
                ErrorLog.Log(ErrorLogType.Error, m_errMsg);
                return false;
            }

            return true;
        }

        public bool DBDisconnect()
        {
            try
            {
                // Failures are logged and returned as false; the callers here ignore the result.
                m_dbConn.Close();
            }
            catch (Exception ee)
            {
                ErrorLog.Log(ErrorLogType.Error, "Error disconnecting to the database: " + ee.Message);
                return false;
            }

            return true;
        }



        void DBInit2()
        {
            // Same connection string as DBInit, built fresh from Globals so the test button uses
            // the values just typed.
            string connStr = string.Format("data source={0};user id={1};password={2};database={3};port={4};Connect Timeout=30;Default Command Timeout=60",
                Globals.MySQLServer, Globals.MySQLUserid, Globals.MySQLPassword, Globals.DatabaseName, Globals.MySQLPort);

            m_dbConn2 = new MySqlConnection(connStr);
            m_dbCommand2.CommandType = System.Data.CommandType.Text;
            m_dbCommand2.Connection = m_dbConn2;
        }

        bool DBConnect2()
        {
            try
            {
                // Unlike DBConnect, a failure is only logged. Callers read the return value or the
                // connection State.
                if (m_dbConn2.State != System.Data.ConnectionState.Open)
                {
                    m_dbConn2.Open();
                }
            }
            catch (Exception ee)
            {
                ErrorLog.Log(ErrorLogType.Error, "Error connecting to the database: " + ee.Message); 
                return false;
            }

            return true;
        }

        public bool DBDisconnect2()
        {
            try
            {
                m_dbConn2.Close();
            }
            catch (Exception ee)
            {
                ErrorLog.Log(ErrorLogType.Error, "Error disconnecting to the database: " + ee.Message);
                return false;
            }

            return true;
        }

        void ToggleFTPStatus(bool ok)
        {
            m_ftpOK = ok;

            // A heartbeat is sent only when the database is up, since the agent status is
            // configured only after a good database connection. When both links are up, the
            // countdown restarts from the full interval, and runs unless the datafeed is paused.
            if (m_dbOK)
            {
                if (m_ftpOK)
                {
                    m_agentStatus.HeartBeat(true, "Datefeed Active", Globals.clockInterval);
                }
                else
                {
                    m_agentStatus.HeartBeat(false, "Datafeed Inactive", Globals.clockInterval);
                }
            }

            if (m_ftpOK && m_dbOK)
            {
                m_agentStatus.HeartBeat(true, "Datafeed Active", Globals.clockInterval);

                clockSeconds = Globals.clockInterval * 60;
                timerDatafeed.Enabled = Globals.enabled;
            }

            // The status picture follows only this call's argument: the first image of
            // imageListStatus when up, the second when down.
            pictureBoxFTPStatus.Image = ok ? imageListStatus.Images[0] : imageListStatus.Images[1];

            // Read Now needs both flags and an idle read worker. Unlike ToggleDBStatus, this check
            // leaves out Globals.enabled.
            buttonReadNow.Enabled = m_dbOK && m_ftpOK && !bgWorkerDatafeed.IsBusy;
        }

        void ToggleDBStatus(bool ok)
        {
            m_dbOK = ok;

            if (ok)
            {
                int port = 3306;
                int.TryParse(Globals.MySQLPort, out port);
                // The agent status is rebuilt from the current Globals settings every time the
                // database checks out, so heartbeats follow the database just tested.
                m_agentStatus = new AgentStatus(Globals.MySQLServer, port, Globals.DatabaseName,
                    Globals.MySQLUserid, Globals.MySQLPassword);

                m_agentStatus.ModuleName = "Story";

                // The first heartbeat reports whether the datafeed is paused; a paused agent
                // reports interval 0.
                if (Globals.enabled)
                {
                    m_agentStatus.HeartBeat(true, "Datafeed Active", Globals.clockInterval);
                }
                else
                {
                    m_agentStatus.HeartBeat(false, "Datafeed Inactive", 0); 
                }

                // The source id is looked up on m_dbConn2, which the callers here leave open until
                // this method returns. If the lookup throws, the id stays 0 and the error is only
                // logged.
                m_dataSourceID = 0;
                try
                {
                    SourceTracking source = new SourceTracking(m_dbConn2, "");
                    m_dataSourceID = source.GetSourceId(TOPIC_NAME, TOPIC_NAME, SourceTracking.SourceType.DataFile, "http://ralrolix.example/", null);
                }
                catch (Exception ee)
                {
                    ErrorLog.Log(ErrorLogType.Error, ee.Message);
                }

                pictureBoxDBStatus.Image = imageListStatus.Images[0];

                // If FTP was already up, the countdown restarts from the full interval and runs
                // unless the datafeed is paused, mirroring ToggleFTPStatus.
                if (m_ftpOK)
                {
                    m_agentStatus.HeartBeat(true, "Datafeed Active", Globals.clockInterval);

                    clockSeconds = Globals.clockInterval * 60;
                    timerDatafeed.Enabled = Globals.enabled;
                }
            }
            else
            {
                // A failed database check swaps in a parameterless agent status and stops the
                // countdown; the check below then disables Read Now.
                m_agentStatus = new AgentStatus();

                pictureBoxDBStatus.Image = imageListStatus.Images[1];

                timerDatafeed.Stop();
            }

            // Read Now needs both flags, an unpaused datafeed and an idle read worker.
            buttonReadNow.Enabled = m_dbOK && m_ftpOK && Globals.enabled && !bgWorkerDatafeed.IsBusy;

        }

        //-------------------------- PROGRAM SETUP STUFF -----------------------------
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the synchronous connection attempt, which can block the UI
            // thread for up to the 30-second connect timeout.
            this.Cursor = Cursors.WaitCursor;

            // The flow URL reaches Globals only here and in buttonURL_Click. The other fields were
            // already copied by their TextChanged handlers and are copied again here.
            Globals.flowURL = textBoxFlowURL.Text;
            Globals.MySQLServer = textBoxMysqlServer.Text;
            Globals.DatabaseName = textBoxMysqlDatabase.Text;
            Globals.MySQLUserid = textBoxMysqlUserid.Text;
            Globals.MySQLPassword = textBoxMysqlPassword.Text;

            // ToggleDBStatus(true) runs while the test connection is still open, and DBDisconnect2
            // waits until the message box is dismissed.
            DBInit2();
            if (!DBConnect2())
            {
                ToggleDBStatus(false);
                MessageBox.Show("Could not connect to database.");
            }
            else
            {
                ToggleDBStatus(true);
                MessageBox.Show("Successful connection to database.");
                DBDisconnect2();
            }

            // Settings are saved whether or not the connection worked.
            Globals.WritePreferences();
            this.Cursor = Cursors.Default;
        }

        private void textBoxMysqlServer_TextChanged(object sender, EventArgs e)
        {
            // These handlers keep Globals in step with each keystroke but don't save. Saving
            // happens on a test, an interval or expiry change, or on close.
            Globals.MySQLServer = textBoxMysqlServer.Text;

        }

        private void textBoxMysqlDatabase_TextChanged(object sender, EventArgs e)
        {
            Globals.DatabaseName = textBoxMysqlDatabase.Text;
        }

        private void textBoxMysqlUserid_TextChanged(object sender, EventArgs e)
        {
            Globals.MySQLUserid = textBoxMysqlUserid.Text;
        }

        private void textBoxMysqlPassword_TextChanged(object sender, EventArgs e)
        {
            Globals.MySQLPassword = textBoxMysqlPassword.Text;
        }

        //-------------------------- PROGRAM RUNNING STUFF -----------------------------
        //read timer
        private void timerDatafeed_Tick(object sender, EventArgs e)
        {
            // The timer fires once a second (Interval 1000). Read Now sets the backing field to 1
            // and calls this handler directly, so the decrement here lands on 0 at once.
            clockSeconds--;

            if (clockSeconds == 0)
            {
                // The timer stays stopped and Read Now stays disabled for the whole read; the
                // completed handler turns them back on.
                timerDatafeed.Stop();

                buttonReadNow.Enabled = false;

                m_errMsg = "Reading Feed";
                textBoxStatus.Text = String.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), m_errMsg);
                // The message is cleared after display, so an empty m_errMsg at completion means
                // no step of the read reported an error.
                m_errMsg = string.Empty;

                // Both the database connection and the FTP client are rebuilt from the current
                // Globals before the worker starts, so settings changed since the last read apply.
                DBInit();
                FTPInit();

                // BackgroundWorker.RunWorkerAsync throws InvalidOperationException if a previous
                // read is still running.
                bgWorkerDatafeed.RunWorkerAsync();
            }
        }


        //feed read finished, report status and restart the countdown
        private void backgroundWorkerDatafeed_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the worker ends. An empty m_errMsg leads to a success
            // message and heartbeat. Otherwise the last error set during the read is sent as a
            // failed heartbeat.
            if (m_errMsg.Length == 0)
            {
                m_errMsg = "Feed read successfully.";
                m_agentStatus.HeartBeat(true, m_errMsg, Globals.clockInterval);
            }
            else
            {
                m_agentStatus.HeartBeat(false, m_errMsg, Globals.clockInterval);
            }

            textBoxStatus.Text = String.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), m_errMsg);
            // Every outcome, success or error, goes to the log and to the status box, prefixed by
            // the local time.
            ErrorLog.Log(m_errMsg);

            // The countdown restarts only while both status flags are still true and the datafeed
            // is not paused. Otherwise it stays stopped until a toggle starts it again.
            if (m_dbOK && m_ftpOK)
            {
                clockSeconds = Globals.clockInterval * 60;
                timerDatafeed.Enabled = Globals.enabled;

                // Read Now follows only Globals.enabled here, because both flags were just checked
                // and the worker has finished.
                buttonReadNow.Enabled = Globals.enabled;
            }
        }


        //feed anchor ****** Process Feeds Here
        private void ReadFeed()
        {
            // Runs on the read worker, with m_dbConn open and m_ftp in the feed directory. An
            // error before the file loop, such as in the topic lookup or the listing, ends the
            // whole read and sets m_errMsg. An error inside one file is only logged, and that file
            // is still archived.
            try
            { 
                // Stories expire at the Globals.expire time of day on the next day, except that a
                // read before 07:00 uses the current day. With an expiry of 5:30, a read at 14:00
                // expires the next day at "5:30:00", with the hour not zero-padded. A read at
                // 06:45 expires the same day at that time.
                DateTime tomorrow = DateTime.Now;
                if (DateTime.Now.Hour > 6)
                {
                    tomorrow = DateTime.Now.AddDays(1);
                }

                string expireDate = string.Format("{0}-{1:00}-{2:00} {3}:{4:00}:00", tomorrow.Year, tomorrow.Month, tomorrow.Day, Globals.expire.Hour, Globals.expire.Minute);

                // The topic id is looked up by name, and the row is created when missing, so a
                // first run against an empty story_topic table works. LastInsertedId gives the new
                // id.
                int topicID = 0;
                m_dbCommand.CommandText = string.Format("SELECT id FROM story_topic WHERE name='{0}'", TOPIC_NAME);
                using (MySqlDataReader reader = m_dbCommand.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        reader.Read();
                        topicID = reader.GetInt32(0);
                    }
                }

                if (topicID == 0)
                {
                    m_dbCommand.CommandText = string.Format("INSERT INTO story_topic (name, broadcastName) VALUES ('{0}', '{0}')", TOPIC_NAME);
                    m_dbCommand.ExecuteNonQuery();
                    topicID = (int)m_dbCommand.LastInsertedId;
                }

                // Lists the working directory that FTPConnect set from Globals.FtpDir. Only plain
                // files are processed, so the archive subdirectory in the same place is passed
                // over.
                var items = m_ftp.GetListing(m_ftp.GetWorkingDirectory());
                foreach (FtpListItem item in items)
                {
                    // Priority belongs to the whole file. The cases below set it, and every row
                    // the file writes, disclaimers included, uses the last value. A file whose
                    // case sets nothing writes 0.
                    int priority = 0;

                    List<Result> results = new List<Result>();
                    if (item.Type == FtpFileSystemObjectType.File)
                    {
                        {
                            try
                            {
                                string disclaimer = string.Empty;
                                string bonusDisclaimer = string.Empty;
                                /* Get Stuff and put it in the results list */
                                XDocument doc;
                                // The file is copied into memory before parsing, so the FTP
                                // download stream is closed before the rename below sends more
                                // commands on the same client.
                                using (Stream st = m_ftp.OpenRead(item.Name))
                                {
                                    MemoryStream ms = new MemoryStream();
                                    st.CopyTo(ms);
                                    ms.Seek(0, SeekOrigin.Begin);

                                    doc = XDocument.Load(ms);
                                }



                                // The Loterie element's NomProduit picks the formatting case below
                                // and becomes the story header. A file without the
                                // xml/ResultatsDesLoteries/Loterie path throws here, and the file
                                // is then logged and archived.
                                string headerText = (string)doc.Element("xml").Element("ResultatsDesLoteries").Element("Loterie").Attribute("NomProduit");

                                string dateTirage = (string)doc.Element("xml").Element("ResultatsDesLoteries").Element("Loterie").Element("Tirage").Attribute("DateTirage");

                                // A year-month-day draw date is read as local midnight and
                                // rewritten in UTC with milliseconds and a zone marker. In a zone
                                // five hours behind UTC the time part becomes "T05:00:00.000Z". A
                                // date that doesn't split into three numbers is stored as given.
                                string[] dateParts = dateTirage.Split('-');
                                int ddd, mmm, yyy;
                                if (dateParts.Length == 3 && int.TryParse(dateParts[0], out yyy) && int.TryParse(dateParts[1], out mmm) && int.TryParse(dateParts[2], out ddd))
                                {
                                    DateTime tirage = new DateTime(yyy, mmm, ddd);
                                    tirage = tirage.ToUniversalTime();
                                    dateTirage = tirage.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffK");
                                }

                                int mediaID = 0;
                                // Every Quotidienne variant shares one media name. Colons and
                                // slashes are removed before the lookup, so "A:B/C" looks up
                                // "ABC". A mediaID of 0 means no icon, and no story_media row
                                // is written.
                                string iconKey = headerText;

                                if (headerText.StartsWith("La Quotidienne") || headerText.StartsWith("Quotidienne"))
                                {
                                    iconKey = "La Quotidienne";
                                }
                                iconKey = iconKey.Replace(":", string.Empty);
                                iconKey = iconKey.Replace("/", string.Empty);

                                m_dbCommand.CommandText = "SELECT id FROM media WHERE name=@name";
                                m_dbCommand.Parameters.Clear();
                                m_dbCommand.Parameters.AddWithValue("@name", iconKey);

                                using (MySqlDataReader reader = m_dbCommand.ExecuteReader())
                                {
                                    if (reader.HasRows)
                                    {
                                        reader.Read();
                                        mediaID = reader.GetInt32(0);
                                    }
                                }

                                string result = string.Empty;
                                bool jackpotFetched = false;

                                // Only the first French TexteReferenceLotSupp is kept. The null
                                // check looks at direct children, while the loop searches all
                                // descendants. The bonus reference below follows the same rule.
                                if (doc.Element("xml").Element("ResultatsDesLoteries").Element("Loterie").Element("TexteReferenceLotSupp") != null)
                                {
                                    foreach (XElement reference in doc.Element("xml").Element("ResultatsDesLoteries").Element("Loterie").Descendants("TexteReferenceLotSupp"))
                                    {
                                        if (reference.Attribute("lang") != null && (string)reference.Attribute("lang") == "fr")
                                        {
                                            disclaimer = (string)reference;
                                            break;
                                        }
                                    }
                                }

                                if (doc.Element("xml").Element("ResultatsDesLoteries").Element("Loterie").Element("TexteReferenceBoni") != null)
                                {
                                    foreach (XElement reference in doc.Element("xml").Element("ResultatsDesLoteries").Element("Loterie").Descendants("TexteReferenceBoni"))
                                    {
                                        if (reference.Attribute("lang") != null && (string)reference.Attribute("lang") == "fr")
                                        {
                                            bonusDisclaimer = (string)reference;
                                            break;
                                        }
                                    }
                                }



                                /* Display entry - Single Record Versions */
                                foreach (var record in doc.Element("xml").Element("ResultatsDesLoteries").Element("Loterie").Element("Tirage").Descendants("StructureLot"))
                                {


                                    // A TypeLotGaranti above zero marks a guaranteed-prize record,
                                    // and only the first case reads it, to choose its separator. A
                                    // missing or non-numeric value counts as not guaranteed.
                                    bool bGarantiLot = false;

                                    if (record.Attribute("TypeLotGaranti") != null)
                                    {
                                        int nGarantiLot = 0;

                                        if (int.TryParse((string)record.Attribute("TypeLotGaranti"), out nGarantiLot))
                                        {
                                            bGarantiLot = nGarantiLot > 0;
                                        }

                                    }
                                    
                                    string _description = string.Empty;
                                    if (record.Attribute("Description") != null)
                                    {
                                        _description = (string)record.Attribute("Description");
                                    }

                                    // Each case turns this record's Resultat text into one or more
                                    // Result rows. A continue inside the switch skips to the next
                                    // StructureLot. The default case does that for any header not
                                    // listed, so such a file writes only its disclaimers.
                                    switch (headerText)
                                    {
                                        case "Lotto 6/49":

                                            priority = 10;

                                            // Guaranteed-prize results already use hyphens, which
                                            // are widened to "  -  ". Other results are
                                            // space-separated, so "1 2 3 4 5 6 (7)" becomes "1  -
                                            // 2  -  3  -  4  -  5  -  6  (7)"; the second replace
                                            // keeps the bracketed number free of a hyphen.
                                            foreach (var tirages in record.Descendants("Resultat"))
                                            {
                                                result = tirages.FirstNode.ToString().Trim();
                                                if (bGarantiLot)
                                                {
                                                    result = result.Replace("-", "  -  ");
                                                }
                                                else
                                                {
                                                    result = result.Replace(" ", "  -  ");
                                                    result = result.Replace("  -  (", "  (");
                                                }

                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;
                                                results.Add(r);

                                                //Get Tomorrow's Prize Pool
                                                r = new Result();
                                                // The jackpot is fetched once per file, with the
                                                // first Resultat element. An empty result, from a
                                                // failed fetch or a missing ProchainGrosLot, adds
                                                // nothing.
                                                r.result = jackpotFetched ? string.Empty : Get649NextDraw(out r.date);
                                                jackpotFetched = true;
                                                if (r.result.Length > 0)
                                                {
                                                    r.description = "Prochain gros lot";
                                                    results.Add(r);
                                                }
                                            }
                                            break;

                                        case "Lotto MAX":
                                        case "Québec MAX":
                                        case "Québec 49":
                                        case "Triplex":
                                        case "Sprinto":

                                            if (headerText == "Québec MAX")
                                            {
                                                priority = 8;
                                            }
                                            else if (headerText == "Québec 49")
                                            {
                                                priority = 9;
                                            }

                                            // Only the first Resultat is used, spaced like the
                                            // non-guaranteed case above. Among these headers only
                                            // two set a priority, and only one adds a next-draw
                                            // jackpot row, which is fetched again for every
                                            // record.
                                            result = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim();

                                            result = result.Replace(" ", "  -  ");
                                            result = result.Replace("  -  (", "  (");

                                            {
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;
                                                results.Add(r);
                                            }

                                            if (headerText == "Lotto MAX")
                                            {
                                                //Get Tomorrow's Prize Pool
                                                Result r = new Result();
                                                r.result = GetLottoMaxNextDraw(out r.date);
                                                if (r.result.Length > 0)
                                                {
                                                    r.description = "Prochain gros lot";
                                                    results.Add(r);
                                                }
                                            }

                                            break;
                                        case "Extra":
                                        case "La Mini (JEF)":
                                        case "La Mini":

                                            if (headerText != "Extra")
                                            {
                                                priority = 6;
                                            }

                                            // Each character is followed by a space, so "1234567"
                                            // becomes "1 2 3 4 5 6 7". Every Resultat of the
                                            // record gives its own row.
                                            foreach (var tirages in record.Descendants("Resultat"))
                                            {
                                                result = tirages.FirstNode.ToString().Trim();
                                                var spaced = string.Empty;

                                                foreach (var c in result)
                                                    spaced += string.Format("{0} ", c);

                                                Result r = new Result();
                                                r.result = spaced.Trim();
                                                r.description = _description;
                                                results.Add(r);
                                            }
                                            break;


                                        case "Lotto :D":

                                            // Same character spacing as the previous case, but
                                            // only the first Resultat is used.
                                            result = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim();
                                            var spaced2 = string.Empty;

                                            foreach (var c in result)
                                                spaced2 += string.Format("{0} ", c);

                                            {
                                                Result r = new Result();
                                                r.description = _description;
                                                r.result = spaced2.Trim();
                                                results.Add(r);
                                            }
                                            break;


                                        case "Tout ou Rien":
                                            result = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim();
                                            // Exactly 12 space-separated numbers are required;
                                            // otherwise break leaves this record without rows.
                                            // Numbers 1 to 6 and 7 to 12 become two rows joined
                                            // with "  -  ".
                                            var tr1 = result.Split(' ');
                                            if (tr1.Length != 12)
                                            {
                                                break;
                                            }
                                            result = string.Empty;

                                            for (int ii = 0; ii < 6; ii++)
                                            {
                                                result += tr1[ii] + " ";
                                            }
                                            result = result.Trim();
                                            result = result.Replace(" ", "  -  ");

                                            {
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;

                                                results.Add(r);
                                            }

                                            result = string.Empty;

                                            for (int ii = 6; ii < 12; ii++)
                                            {
                                                result += tr1[ii] + " ";
                                            }
                                            result = result.Trim();
                                            result = result.Replace(" ", "  -  ");
                                            {
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;

                                                results.Add(r);
                                            }
                                            break;

                                        case "Banco":
                                            result = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim();
                                            // Exactly 20 numbers are required. They are written as
                                            // two rows of ten joined by " - " with single spaces,
                                            // followed by a third row of the Multiplicateur
                                            // attribute plus "x", so " 2 " gives "2x".
                                            var bc1 = result.Split(' ');
                                            if (bc1.Length != 20)
                                            {
                                                break;
                                            }
                                            result = string.Empty;

                                            for (int ii = 0; ii < 10; ii++)
                                            {
                                                result += bc1[ii] + " ";
                                            }
                                            result = result.Trim();
                                            result = result.Replace(" ", " - ");
                                            {
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;

                                                results.Add(r);
                                            }

                                            result = string.Empty;

                                            for (int ii = 10; ii < 20; ii++)
                                            {
                                                result += bc1[ii] + " ";
                                            }
                                            result = result.Trim();
                                            result = result.Replace(" ", " - ");
                                            {
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;

                                                results.Add(r);
                                            }

                                            result = (string)record.Attribute("Multiplicateur");
                                            result = result.Trim();
                                            result += "x";
                                            {
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;

                                                results.Add(r);
                                            }
                                            break;

                                        case "Quotidienne 2":
                                        case "La Quotidienne 2":

                                            // The merged row is written by whichever of the three
                                            // variants arrives last, with that record's
                                            // description, and the header becomes the shared name
                                            // set below. The earlier files add only their
                                            // disclaimers. Results "12", "345" and "6789" give "12
                                            // 345 6789".
                                            LaQuotidienne2 = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim();

                                            if (LaQuotidienne3.Length > 0 && LaQuotidienne4.Length > 0)
                                            {
                                                result = LaQuotidienne2 + " " + LaQuotidienne3 + " " + LaQuotidienne4;
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;
                                                results.Add(r);
                                                LaQuotidienne4 = LaQuotidienne3 = LaQuotidienne2 = String.Empty;
                                                headerText = "La Quotidienne";
                                            }

                                            break;

                                        case "La Quotidienne 3":
                                        case "Quotidienne 3":

                                            LaQuotidienne3 = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim();

                                            if (LaQuotidienne2.Length > 0 && LaQuotidienne4.Length > 0)
                                            {
                                                result = LaQuotidienne2 + " " + LaQuotidienne3 + " " + LaQuotidienne4;
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;
                                                results.Add(r);

                                                LaQuotidienne4 = LaQuotidienne3 = LaQuotidienne2 = String.Empty;
                                                headerText = "La Quotidienne";
                                            }
                                            break;

                                        case "La Quotidienne 4":
                                        case "Quotidienne 4":

                                            LaQuotidienne4 = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim();

                                            if (LaQuotidienne2.Length > 0 && LaQuotidienne3.Length > 0)
                                            {
                                                result = LaQuotidienne2 + " " + LaQuotidienne3 + " " + LaQuotidienne4;
                                                Result r = new Result();
                                                r.result = result;
                                                r.description = _description;
                                                results.Add(r);
                                                LaQuotidienne4 = LaQuotidienne3 = LaQuotidienne2 = String.Empty;
                                                headerText = "La Quotidienne";
                                            }
                                            break;


                                        case "Lotto Poker":
                                            //make sure we have it all loaded
                                            if (m_pokerCardsMap.Count != 52)
                                            {
                                                // continue skips this record when the card table
                                                // didn't load or the result isn't five numbers.
                                                continue;
                                            }

                                            var cards = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim().Split(' ');
                                            if (cards.Length != 5)
                                            {
                                                continue;
                                            }

                                            int[] cardIndexes = new int[5]; //default to zero
                                            bool outOfRange = false;
                                            for (int ii = 0; ii < 5; ii++)
                                            {

                                                // Card numbers 1 to 52 become indexes 0 to 51. A
                                                // number that fails to parse becomes 0 and then -1,
                                                // so it counts as out of range, and one bad card
                                                // drops the whole hand.
                                                int.TryParse(cards[ii], out cardIndexes[ii]);

                                                cardIndexes[ii]--;//we want 0-51

                                                 if (cardIndexes[ii] < 0 || cardIndexes[ii] >= 52)
                                                {
                                                    outOfRange = true;
                                                }
                                            }

                                            if (outOfRange)
                                            {
                                                break;
                                            }

                                            {
                                                Result r = new Result();
                                                // Each index picks its line from the card file, and
                                                // the five lines are joined by single spaces.
                                                r.result = string.Format("{0} {1} {2} {3} {4}", m_pokerCardsMap[cardIndexes[0]],
                                                    m_pokerCardsMap[cardIndexes[1]],
                                                    m_pokerCardsMap[cardIndexes[2]],
                                                    m_pokerCardsMap[cardIndexes[3]],
                                                    m_pokerCardsMap[cardIndexes[4]]);
                                                r.description = _description;
                                                results.Add(r);
                                            }

                                            break;

                                        case "Grande Vie":

                                            {
                                                priority = 11;

                                                // Six numbers are required. The first five are
                                                // joined with "  -  " and the sixth follows after
                                                // one space, so "1 2 3 4 5 6" gives "1  -  2  -  3
                                                // -  4  -  5 6".
                                                var numbers = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim().Split(' ');
                                                if (numbers.Length != 6)
                                                {
                                                    continue;
                                                }

                                                Result r = new Result();
                                                r.result = string.Format("{0}  -  {1}  -  {2}  -  {3}  -  {4} {5}", numbers[0], numbers[1], numbers[2], numbers[3],
                                                    numbers[4], numbers[5]);
                                                r.description = _description;
                                                results.Add(r);

                                            }
                                            break;

                                        case "Astro":
                                            if (m_months.Count != 12 || m_zodiac.Count != 12) continue;

                                            {
                                                var tokens = record.Element("Resultats").Element("Resultat").FirstNode.ToString().Trim().Split(' ');
                                            

                                                if (tokens.Length != 4) continue; 

                                                int imonth = -1; int izodiac = -1;
                                                if (!int.TryParse(tokens[1], out imonth) || !int.TryParse(tokens[3], out izodiac) || imonth < 1 || imonth > 12 || izodiac < 1 || izodiac > 12) continue;

                                                {
                                                    Result r = new Result();
                                                    r.result = string.Format("{0}  -  {1}  -  {3}  -  {2}", tokens[0], m_months[imonth - 1], m_zodiac[izodiac - 1], tokens[2]);
                                                    r.description = _description;

                                                    results.Add(r);
                                                }
                                            }
                                            break;




                                        default:
                                            continue;

                                    }

                                }

                                // Disclaimers are added after all draw rows, so they are written
                                // last. They are added even when no record matched a case.
                                if (disclaimer.Length > 0)
                                {
                                    Result r = new Result();
                                    r.result = disclaimer;
                                    r.isDisclaimer = true;
                                    results.Add(r);
                                }

                                if (bonusDisclaimer.Length > 0)
                                {
                                    Result r = new Result();
                                    r.result = bonusDisclaimer;
                                    r.isBonusDisclaimer = true;
                                    results.Add(r);
                                }


                                // A fixed French disclaimer is added for this header when the file
                                // supplies none.
                                if (headerText == "Québec MAX" && disclaimer.Length == 0)
                                {
                                    Result r = new Result();
                                    r.result = "Consultez les résultats du tirage des sélections additionnelles à ralrolix.example, avec l'application mobile ou chez votre détaillant.";
                                    r.isDisclaimer = true;
                                    results.Add(r);
                                }

                                // All rows of one file share one transaction. If any insert
                                // throws, the using block disposes the transaction without Commit,
                                // which rolls back every row of that file, and the catch below
                                // logs the error.
                                using (MySqlTransaction dbTransaction = m_dbConn.BeginTransaction())
                                {
                                    foreach (Result r in results)
                                    {
                                        m_dbCommand.Parameters.Clear();
                                        // Topic, expiry, source and priority are formatted into
                                        // the SQL text, while the story text and header go in as
                                        // parameters. LastInsertedId then gives the story id that
                                        // the media and tag inserts below need.
                                        m_dbCommand.CommandText = string.Format("INSERT INTO story (storyText, header, topicID, output, expires, sourceID, priority) VALUES (@storyText, @header, {0}, 1, '{1}', {2}, {3})", topicID, expireDate, m_dataSourceID, priority);
                                        m_dbCommand.Parameters.AddWithValue("@storyText", r.result);
                                        m_dbCommand.Parameters.AddWithValue("@header", r.isDisclaimer || r.isBonusDisclaimer ? "disclaimer" : headerText);
                                        m_dbCommand.ExecuteNonQuery();

                                        int storyID = (int)m_dbCommand.LastInsertedId;

                                        if (mediaID != 0)
                                        {
                                            m_dbCommand.Parameters.Clear();
                                            m_dbCommand.CommandText = string.Format("INSERT INTO story_media (storyID, mediaID) VALUES ({0}, {1})", storyID, mediaID);
                                            m_dbCommand.ExecuteNonQuery();
                                        }

                                        m_dbCommand.Parameters.Clear();
                                        m_dbCommand.CommandText = string.Format("INSERT INTO story_tag (storyID, `key`, `value`, `type`) VALUES ({0}, 'Date Tirage', @tagValue, 'date')", storyID);
                                        // The draw-date tag uses the row's own date when it has
                                        // one, which only the next-draw jackpot rows set, and the
                                        // file's draw date otherwise.
                                        m_dbCommand.Parameters.AddWithValue("@tagValue", r.date.Length > 0 ? r.date : dateTirage);
                                        m_dbCommand.ExecuteNonQuery();

                                        if (r.description.Length > 0)
                                        {
                                            m_dbCommand.Parameters.Clear();
                                            m_dbCommand.CommandText = string.Format("INSERT INTO story_tag (storyID, `key`, `value`, `type`) VALUES ({0}, 'description', @tagValue, 'text')", storyID);
                                            m_dbCommand.Parameters.AddWithValue("@tagValue", r.description);
                                            m_dbCommand.ExecuteNonQuery();
                                        }

                                        // Disclaimer rows also get a disclaimer tag repeating
                                        // their text; both kinds of disclaimer use the same tag
                                        // key.
                                        if (r.isDisclaimer)
                                        {
                                            m_dbCommand.Parameters.Clear();
                                            m_dbCommand.CommandText = string.Format("INSERT INTO story_tag (storyID, `key`, `value`, `type`) VALUES ({0}, 'disclaimer', @tagValue, 'text')", storyID);
                                            m_dbCommand.Parameters.AddWithValue("@tagValue", r.result);
                                            m_dbCommand.ExecuteNonQuery();
                                        }

                                        if (r.isBonusDisclaimer)
                                        {
                                            m_dbCommand.Parameters.Clear();
                                            m_dbCommand.CommandText = string.Format("INSERT INTO story_tag (storyID, `key`, `value`, `type`) VALUES ({0}, 'disclaimer', @tagValue, 'text')", storyID);
                                            m_dbCommand.Parameters.AddWithValue("@tagValue", r.result);
                                            m_dbCommand.ExecuteNonQuery();
                                        }
                                    }

                                    dbTransaction.Commit();
                                }

                            }
                            catch (Exception ee)
                            {
                                // A failed file is only logged here. m_errMsg is not set, so the
                                // read still reports success.
                                ErrorLog.Log(ErrorLogType.Error, ee.Message);
                            }


                            try
                            {
                                // make directory called "archive" if it doesn't exist

                                // perform rename on current working directory to archive/working directory

                                if (!m_ftp.DirectoryExists("archive"))
                                {
                                    m_ftp.CreateDirectory("archive");
                                }

                                // The file is moved into archive under the same name, so the next
                                // listing no longer sees it. If the rename fails, the file is
                                // deleted instead, and a failed delete is ignored.
                                m_ftp.Rename(item.Name, string.Format("archive/{0}", item.Name));

                            }
                            catch
                            {
                                try
                                {
                                    m_ftp.DeleteFile(item.Name);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // An error outside the per-file handling ends the loop, and its message becomes
                // the read's reported error.
                ErrorLog.Log(ErrorLogType.Error, ee.Message);
                m_errMsg = ee.Message;
            }
        }

        // A jackpot number is written in millions: "20000000" gives "20" and "12500000" gives
        // "12,5". Other text only loses its runs of six zeros.
        static string Millions(string value)
        {
            decimal amount;
            // Invariant parsing accepts group separators, so "20,000,000" also gives "20". The
            // "0.##" format drops trailing zeros and keeps at most two decimals, with the fr-CA
            // comma, so 12345678 gives "12,35".
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
            {
                return (amount / 1000000).ToString("0.##", CultureInfo.GetCultureInfo("fr-CA"));
            }

            return value.Replace("000000", string.Empty);
        }

        /// <summary>
        /// Fetches the next-draw document over HTTP from Globals.nextDrawHost. The date comes from
        /// the first Tirage and is converted to UTC like the draw date in ReadFeed; if it isn't
        /// three numbers, the attribute text is returned as is. The prize text is the first
        /// ProchainGrosLot in millions, plus its Approximatif attribute. On any error the prize
        /// stays empty, so ReadFeed adds no jackpot row, and m_errMsg is set, so the read reports
        /// that error.
        /// </summary>
        string GetLottoMaxNextDraw(out string date)
        {
            date = string.Empty;
            string prize = string.Empty;

            try
            {
                XDocument doc = XDocument.Load(Globals.nextDrawHost + URL_LOTTOMAX_NEXT_DRAW);

                foreach (var data in doc.Descendants("Tirage"))
                {
                    date = (string)data.Attribute("DateProchainTirage"); //2015-05-30

                    string[] dd = date.Split('-');

                    int day, month, year;

                    if (dd.Length != 3 || !int.TryParse(dd[0], out year) || !int.TryParse(dd[1], out month) || !int.TryParse(dd[2], out day))
                    {
                        break;
                    }

                    DateTime t1 = new DateTime(year, month, day);
                    t1 = t1.ToUniversalTime();
                    date = t1.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffK");

                    break;

                }

                foreach (var data in doc.Descendants("ProchainGrosLot"))
                {
                    string value = Millions(data.Value); //20000000 -> 20

                    prize = string.Format("{0} MILLION$  +  {1} MAXMILLIONS APPROX.", value, (string)data.Attribute("Approximatif"));

                    break;
                }

            }
            catch (Exception ee)
            {
                ErrorLog.Log(ErrorLogType.Error, ee.Message);
                m_errMsg = ee.Message;
            }

            return prize;
        }

        /// <summary>
        /// Same steps as GetLottoMaxNextDraw, with the other path and a different prize wording.
        /// ReadFeed calls it at most once per file.
        /// </summary>
        string Get649NextDraw(out string date)
        {
            date = string.Empty;
            string prize = string.Empty;

            try
            {
                XDocument doc = XDocument.Load(Globals.nextDrawHost + URL_649_NEXT_DRAW);

                foreach (var data in doc.Descendants("Tirage"))
                {
                    date = (string)data.Attribute("DateProchainTirage"); //2015-05-30

                    string[] dd = date.Split('-');

                    int day, month, year;

                    if (dd.Length != 3 || !int.TryParse(dd[0], out year) || !int.TryParse(dd[1], out month) || !int.TryParse(dd[2], out day))
                    {
                        break;
                    }

                    DateTime t1 = new DateTime(year, month, day);
                    t1 = t1.ToUniversalTime();
                    date = t1.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffK");
                    break;

                }

                foreach (var data in doc.Descendants("ProchainGrosLot"))
                {
                    string value = Millions(data.Value); //20000000 -> 20

                    prize = string.Format("{0} MILLION$  +  {1} MILLION GARANTI APPROX.", value, (string)data.Attribute("Approximatif"));

                    break;
                }

            }
            catch (Exception ee)
            {
                ErrorLog.Log(ErrorLogType.Error, ee.Message);
                m_errMsg = ee.Message;
            }

            return prize;
        }
        //feed loader start
        private void backgroundWorkerDatafeed_DoWork(object sender, DoWorkEventArgs e)
        {
            // The feed is read only when both connections open. The connect step that failed has
            // already put its message in m_errMsg, which the completed handler then reports.
            if (DBConnect() && FTPConnect())
            {
                ReadFeed();
                DBDisconnect();
                FTPDisconnect();
            }
        }

        //force read now
        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            // Writing the backing field skips the clock redraw. The tick's decrement then sets 0
            // through the property and starts the read at once.
            m_clockSeconds = 1;
            timerDatafeed_Tick(  null , null);
        }

        //app start up check data feed and ftp 
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            // The startup check uses the test connection and client, leaving the read pair
            // untouched until the first read. The results are inspected only in the completed
            // handler on the UI thread.
            DBInit2();
            DBConnect2();

            FTPInit2();
            FTPConnect2();

            // Check for program updates
            m_upToDate = CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion);
            // The latest version is fetched only when the check says this one is out of date. An
            // empty answer is later shown as the product not being listed.
            if (!m_upToDate)
            {
                m_currentVersion = CheckForUpdates.GetCurrentVersion(Application.ProductName);
            }
        }

        //start up ended...let's set things up
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ToggleDBStatus(true) runs before the connection closes because it passes m_dbConn2
            // to SourceTracking.
            if (m_dbConn2.State == System.Data.ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnect2();
            }
            else
            {
                ToggleDBStatus(false);
            }

            // On an FTP failure no toggle is made here; FTPConnect2 has already cleared m_ftpOK.
            if (m_ftp2.IsConnected)
            {
                ToggleFTPStatus(true);
                FTPDisconnect2();
            }

            // Applies the saved paused state, which also sets the countdown timer and Read Now
            // from the database flag.
            ToggleEnabledStatus(Globals.enabled);
            
            // Hiding the loading panel reveals the form once all checks are done.
            panelLoading.Visible = false;

            // Tell the user if there are updates to the program
            toolStripStatusLabel1.IsLink = false;
            // The status label becomes a link only when a newer version is known; clicking it then
            // opens the installer.
            if (!m_upToDate)
            {
                if (m_currentVersion.Length == 0)
                {
                    toolStripStatusLabel1.Text = string.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    toolStripStatusLabel1.IsLink = true;
                    toolStripStatusLabel1.Text = string.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                toolStripStatusLabel1.Text = string.Format("{0} is up-to-date", Application.ProductName);
            }
        }

        //in case someone changes the refresh time
        private void numericUpDownDatafeedInterval_ValueChanged(object sender, EventArgs e)
        {
            
            // A new interval restarts the countdown at once and is saved. Choosing 10 minutes sets
            // 600 seconds and shows "10:00".
            if (!m_ignoreEvents)
            {
                Globals.clockInterval = (int)numericUpDownDatafeedInterval.Value;
                clockSeconds = Globals.clockInterval * 60;
                Globals.WritePreferences();
            }
        }


        private void timerDaily_Tick(object sender, EventArgs e)
        {
        }

        private void readTodaysLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorLog.ShowCurrentLog();
        }

        private void reportABugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://support.selvetra.example");
        }

        private void contactSelveTraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.selvetra.example/contact/");
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout f = new FormAbout();
            f.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }



        //-------------------------- PROGRAM FTP STUFF -----------------------------
        void FTPInit()
        {
            // A client left connected is closed first, so the new host and credentials apply on
            // the next Connect. Names are decoded as UTF-8.
            if (m_ftp.IsConnected)
            {
                m_ftp.Disconnect();
            }
            m_ftp.Host = Globals.FtpUrl;
            m_ftp.Credentials = new NetworkCredential(Globals.FtpUserid, Globals.FtpPassword);
            m_ftp.Encoding = Encoding.GetEncoding("utf-8");
        }

        bool FTPConnect()
        {
            try
            {
                // The working directory is changed only when Globals.FtpDir is non-empty;
                // otherwise the server's login directory is listed. Success is judged by
                // IsConnected, not by the absence of an exception.
                m_ftp.Connect();

                if (Globals.FtpDir.Length > 0)
                {
                    m_ftp.SetWorkingDirectory(Globals.FtpDir);
                }
            }
            catch (Exception ee)
            {
                // The message goes into m_errMsg so the read reports it, and the client is
                // disconnected before the error is logged.
                m_errMsg = "FTP Error" + ee.Message;
                FTPDisconnect();

                ErrorLog.Log(ErrorLogType.Error, m_errMsg);
            }

            return m_ftp.IsConnected;
        }

        void FTPDisconnect()
        {
            try
            {
                if (m_ftp.IsConnected)
                {
                    m_ftp.Disconnect();
                }
            }
            catch
            { }
        }
        void FTPInit2()
        {
            // Unlike FTPInit, no text encoding is set on the test client.
            if (m_ftp2.IsConnected)
            {
                m_ftp2.Disconnect();
            }

            m_ftp2.Host = Globals.FtpUrl;
            m_ftp2.Credentials = new NetworkCredential(Globals.FtpUserid, Globals.FtpPassword);
        }


        bool FTPConnect2()
        {
            try
            {
                m_ftp2.Connect();

                if (Globals.FtpDir.Length > 0)
                {
                    m_ftp2.SetWorkingDirectory(Globals.FtpDir);
                }

                // This sets m_ftpOK directly, so a failed test clears the flag even before
                // ToggleFTPStatus runs.
                m_ftpOK = true;
            }
            catch (Exception ee)
            {
                FTPDisconnect2();

                ErrorLog.Log(ErrorLogType.Error, ee.Message);
                m_ftpOK = false;
            }

            return m_ftpOK;
        }


        void FTPDisconnect2()
        {
            try
            {
                if (m_ftp2.IsConnected)
                {
                    m_ftp2.Disconnect();
                }
            }
            catch
            { }

        }

        //test it  
        private void buttonTestFTPConnect_Click(object sender, EventArgs e)
        {
            // The directory is trimmed as in its TextChanged handler, and all four FTP fields are
            // copied into Globals before the test.
            this.Cursor = Cursors.WaitCursor;

            Globals.FtpUrl = textBoxFtpUrl.Text;
            Globals.FtpUserid = textBoxFtpUserid.Text;
            Globals.FtpPassword = textBoxFtpPassword.Text;
            Globals.FtpDir = textBoxFtpDir.Text.Trim();

            // A successful test leaves the test client connected; the next FTPInit2 closes it
            // first.
            FTPInit2();
            if (!FTPConnect2())
            {
                MessageBox.Show("Could not connect to ftp or Directory is incorrect - see logs");
                ToggleFTPStatus(false);

            }
            else
            {
                MessageBox.Show("Successful connection to ftp or Directory");
                ToggleFTPStatus(true);
            }

            Globals.WritePreferences();
            this.Cursor = Cursors.Default;
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            if (toolStripStatusLabel1.IsLink)
            {
                Process.Start(CheckForUpdates.GetInstallerURL(Application.ProductName));
            }
        }



        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same update checks as the startup worker, but on the UI thread, and then
            // shows the result in a message box.
            toolStripStatusLabel1.IsLink = false;
            if (!CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion))
            {
                if (CheckForUpdates.GetCurrentVersion(Application.ProductName).Length == 0)
                {
                    toolStripStatusLabel1.Text = string.Format("{0} is not in the Check For Updates database", Application.ProductName);
                }
                else
                {
                    toolStripStatusLabel1.IsLink = true;
                    toolStripStatusLabel1.Text = string.Format("An update is available for {0}", Application.ProductName);
                }
            }
            else
            {
                toolStripStatusLabel1.Text = String.Format("{0} is up-to-date", Application.ProductName);
            }

            MessageBox.Show(toolStripStatusLabel1.Text);
        }


        private void buttonPlayPause_Click(object sender, EventArgs e)
        {
            // Flips Globals.enabled. The new value is saved only when preferences are next
            // written, at the latest on close.
            ToggleEnabledStatus(!Globals.enabled);
        }

        private void ToggleEnabledStatus(bool ok)
        {
            Globals.enabled = ok;

            // A heartbeat is sent only while the database flag is set, active with the interval or
            // inactive with 0. The button image index changes with the state.
            if (ok)
            {
                buttonPlayPause.ImageIndex = 3;

                if (m_dbOK)
                {
                    m_agentStatus.HeartBeat(true, "Datafeed Active", Globals.clockInterval);
                }
            }
            else
            {
                buttonPlayPause.ImageIndex = 0;

                if (m_dbOK)
                {
                    m_agentStatus.HeartBeat(false, "Datafeed Inactive", 0);
                }
            }

            // Both the countdown timer and Read Now follow the database flag and the enabled flag.
            // While a read runs they stay off; its completed handler starts them again.
            timerDatafeed.Enabled = buttonReadNow.Enabled = m_dbOK && Globals.enabled && !bgWorkerDatafeed.IsBusy;
        }

        private void buttonURL_Click(object sender, EventArgs e)
        {
            // An empty URL stops here with a prompt.
            if (textBoxFlowURL.Text.Length == 0)
            {
                MessageBox.Show("Please enter a Flow URL");
                return;
            }

            Globals.flowURL = textBoxFlowURL.Text;

            // The Flow preferences must supply both DBLocation and DBName. Filling the boxes
            // updates Globals through TextChanged, and PerformClick then runs the database test,
            // which also saves the settings.
            var flow = new FlowConnect(Globals.flowURL);
            if (flow != null)
            {
                var attribs = flow.GetPreferences();
                var mysqlIP = attribs.GetValue("DBLocation");
                var dbName = attribs.GetValue("DBName");

                if (mysqlIP.Length > 0 && dbName.Length > 0)
                {
                    textBoxMysqlServer.Text = mysqlIP;
                    textBoxMysqlDatabase.Text = dbName;
                           
                    //test the connection, which also saves the settings
                    buttonTestDBConnect.PerformClick();
                    return;
                }
            }
            MessageBox.Show("Couldn't get attributes from that url");

        }

        private void clearTodaysLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorLog.ClearCurrentLog();
        }

        private void openLogsDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the logs folder under Globals.dataDir in the shell.
            System.Diagnostics.Process.Start("explorer.exe", Globals.dataDir + "\\logs");
        }

        private void textBoxFtpUrl_TextChanged(object sender, EventArgs e)
        {
            Globals.FtpUrl = textBoxFtpUrl.Text;
        }

        private void textBoxFtpUserid_TextChanged(object sender, EventArgs e)
        {
            Globals.FtpUserid = textBoxFtpUserid.Text;
        }

        private void textBoxFtpPassword_TextChanged(object sender, EventArgs e)
        {
            Globals.FtpPassword = textBoxFtpPassword.Text;
        }

        private void textBoxFtpDir_TextChanged(object sender, EventArgs e)
        {
            // Trimmed so stray spaces don't reach SetWorkingDirectory. An empty value leaves the
            // login directory in use.
            Globals.FtpDir = textBoxFtpDir.Text.Trim();
        }

        private void dateTimePickerExpiry_ValueChanged(object sender, EventArgs e)
        {
            // Only the hour and minute are used, by ReadFeed to build each story's expiry.
            if (!m_ignoreEvents)
            {
                Globals.expire = dateTimePickerExpiry.Value;
                Globals.WritePreferences();
            }
        }
    }
}
