/*
 * End-to-end tests of the Setup tab, the menus, the countdown and play/pause. Each test starts
 * with SaveGoodSettings, so it gets a new data folder and settings that reach the local services.
 * It then opens a Reader, drives controls through it on the UI thread, and checks what the form
 * shows, what is saved in preferences, the colours of the status icons and the rows in the
 * database. Message boxes are read and closed through ClickForMessage, and the database is read
 * directly through Reader.Sql, Scalar and Heartbeat.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ReaderUtils;
using Xunit;

namespace dummyReader.Tests
{
    public class SetupTests
    {
        /// <summary>
        /// Colours are compared as ARGB integers, because Color equality also compares names and a
        /// known colour would not equal its FromArgb twin.
        /// </summary>
        static readonly int Green = System.Drawing.Color.FromArgb(0, 128, 0).ToArgb();
        static readonly int Red = System.Drawing.Color.FromArgb(255, 0, 0).ToArgb();

        [Fact]
        public void SettingsTypedInSetupComeBackAfterRestart()
        {
            Reader.SaveGoodSettings();
            using (Reader reader = Reader.Open())
            {
                reader.ShowTab("tabPageSetup");
                reader.Type("textBoxMysqlServer", "127.0.0.2");
                reader.Type("textBoxMysqlDatabase", "otherdb");
                reader.Type("textBoxMysqlUserid", "someone");
                reader.Type("textBoxMysqlPassword", "secret");
                reader.Type("textBoxFlowURL", Reader.Web + "/other.xml");
                reader.Type("textBoxFtpUrl", "127.0.0.3");
                reader.Type("textBoxFtpUserid", "ftpuser");
                reader.Type("textBoxFtpPassword", "ftppass");
                // The spaces around the folder name are typed on purpose; after the restart the
                // test expects the trimmed "incoming".
                reader.Type("textBoxFtpDir", " incoming ");
                // The altered database values fail the connection test, yet the test still expects
                // every typed value to survive the restart below.
                Assert.Equal("Could not connect to database.", reader.ClickForMessage("buttonTestDBConnect"));
                reader.On(() => reader.Get<NumericUpDown>("numericUpDownDatafeedInterval").Value = 7);
                reader.On(() => reader.Get<DateTimePicker>("dateTimePickerExpiry").Value = DateTime.Today.AddHours(3.75));
                reader.ShowTab("tabPageRun");
                // Pausing is expected to persist: after the restart, Globals.enabled is false and
                // the button shows image 0.
                reader.On(() => reader.Get<Button>("buttonPlayPause").PerformClick());
            }

            // Clearing the in-memory settings means the second form can only get these values from
            // the preferences saved in the same data folder.
            Reader.ForgetSettings();
            using (Reader reader = Reader.Open())
            {
                // Values and control names match by position; Select reads each control's Text on
                // the UI thread.
                Assert.Equal(new[] { "127.0.0.2", "otherdb", "someone", "secret", Reader.Web + "/other.xml", "127.0.0.3", "ftpuser", "ftppass", "incoming" },
                    new[] { "textBoxMysqlServer", "textBoxMysqlDatabase", "textBoxMysqlUserid", "textBoxMysqlPassword", "textBoxFlowURL",
                        "textBoxFtpUrl", "textBoxFtpUserid", "textBoxFtpPassword", "textBoxFtpDir" }.Select(reader.Text).ToArray());
                Assert.Equal(7, reader.On(() => reader.Get<NumericUpDown>("numericUpDownDatafeedInterval").Value));
                // The expiry set at 3.75 hours past midnight is expected back as "3:45".
                Assert.Equal("3:45", reader.On(() => reader.Get<DateTimePicker>("dateTimePickerExpiry").Value.ToString("H:mm")));
                Assert.False(Globals.enabled);
                Assert.Equal(0, reader.On(() => reader.Get<Button>("buttonPlayPause").ImageIndex));
            }
        }

        [Fact]
        public void LogsAreFlushedShownClearedAndOpened()
        {
            Reader.SaveGoodSettings();
            string logs = Path.Combine(Globals.dataDir, "logs");
            Directory.CreateDirectory(logs);
            // A log 31 days old is expected to be deleted at start and one 29 days old to be kept,
            // so the age limit falls between the two.
            string old = Path.Combine(logs, DateTime.Now.AddDays(-31).ToString("yyyy-MM-dd") + ".log");
            string recent = Path.Combine(logs, DateTime.Now.AddDays(-29).ToString("yyyy-MM-dd") + ".log");
            File.WriteAllText(old, "old");
            File.WriteAllText(recent, "recent");
            string opened = Path.Combine(Globals.dataDir, "opened.txt");
            // The test expects Open Logs Directory to write the logs folder path into this file.
            Environment.SetEnvironmentVariable("EXPLORER_STANDIN_LOG", opened);

            using (Reader reader = Reader.Open())
            {
                Assert.False(File.Exists(old));
                Assert.True(File.Exists(recent));

                reader.On(() => reader.Get<ToolStripMenuItem>("readTodaysLogToolStripMenuItem").PerformClick());
                string shown = reader.On(() =>
                {
                    // Single throws unless exactly one window has this title.
                    Form window = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Today's Log");
                    string text = window.Controls[0].Text;
                    window.Close();
                    return text;
                });
                Assert.Contains("Application Launched", shown);

                reader.On(() => reader.Get<ToolStripMenuItem>("clearTodaysLogToolStripMenuItem").PerformClick());
                // An empty string passes whether the log was emptied or deleted.
                Assert.Equal(string.Empty, Reader.TodaysLog());

                reader.On(() => reader.Get<ToolStripMenuItem>("openLogsDirectoryToolStripMenuItem").PerformClick());
                // The folder is opened in the background, so the test polls for up to 10 seconds.
                reader.WaitUntil(() => File.Exists(opened), 10);
                Assert.Equal(logs, File.ReadAllText(opened).Trim());
            }
        }

        [Fact]
        public void TestDatabaseConnectionStoresSourceOnceAndSendsHeartbeat()
        {
            Reader.SaveGoodSettings();
            // Both tables are emptied so that the count and heartbeat below come only from this
            // run.
            Reader.Sql("DELETE FROM source; DELETE FROM agent_status");
            using (Reader reader = Reader.Open())
            {
                // Emptied again after Open, so any heartbeat below comes from the test connection
                // and not from start-up.
                Reader.Sql("DELETE FROM agent_status");
                reader.ShowTab("tabPageSetup");
                Assert.Equal("Successful connection to database.", reader.ClickForMessage("buttonTestDBConnect"));
                // A second successful test is expected to add no second source row, as the count
                // of 1 shows.
                Assert.Equal("Successful connection to database.", reader.ClickForMessage("buttonTestDBConnect"));
                Assert.Equal(1L, Convert.ToInt64(Reader.Scalar("SELECT COUNT(*) FROM source WHERE name = 'Loto-Québec'")));
                Assert.Equal("1|Datafeed Active", Reader.Heartbeat());
                Assert.Equal(Green, reader.Light("pictureBoxDBStatus").ToArgb());

                reader.ShowTab("tabPageRun");
                // Pause before testing again: a successful connection is expected to leave the
                // datafeed timer off.
                reader.On(() => reader.Get<Button>("buttonPlayPause").PerformClick());
                reader.ShowTab("tabPageSetup");
                Assert.Equal("Successful connection to database.", reader.ClickForMessage("buttonTestDBConnect"));
                Assert.False(reader.On(() => reader.Get<Timer>("timerDatafeed").Enabled));
            }
        }

        [Fact]
        public void TestDatabaseConnectionWithWrongPasswordFails()
        {
            Reader.SaveGoodSettings();
            using (Reader reader = Reader.Open())
            {
                // Cleared after start-up so that the null heartbeat shows the failed test wrote
                // none.
                Reader.Sql("DELETE FROM agent_status");
                reader.ShowTab("tabPageSetup");
                reader.Type("textBoxMysqlPassword", "wrong");
                Assert.Equal("Could not connect to database.", reader.ClickForMessage("buttonTestDBConnect"));
                Assert.Null(Reader.Heartbeat());
                Assert.Equal(Red, reader.Light("pictureBoxDBStatus").ToArgb());
                // A failed test is also expected to disable Read Now.
                Assert.False(reader.On(() => reader.Get<Button>("buttonReadNow").Enabled));
            }
        }

        [Fact]
        public void GetDbInfoFromFlowUrl()
        {
            Reader.SaveGoodSettings();
            // The flow file gives the database host and name in DBLocation and DBName.
            Reader.WriteWeb("flow-test.xml", "<preferences><DBLocation>127.0.0.1</DBLocation><DBName>lotoreader</DBName></preferences>");
            using (Reader reader = Reader.Open())
            {
                reader.ShowTab("tabPageSetup");
                reader.Type("textBoxFlowURL", string.Empty);
                Assert.Equal("Please enter a Flow URL", reader.ClickForMessage("buttonURL"));
                reader.Type("textBoxFlowURL", Reader.Web + "/nothing-here.xml");
                Assert.Equal("Couldn't get attributes from that url", reader.ClickForMessage("buttonURL"));

                // Emptying both boxes first shows that the values checked below come from the flow
                // file.
                reader.Type("textBoxMysqlServer", string.Empty);
                reader.Type("textBoxMysqlDatabase", string.Empty);
                reader.Type("textBoxFlowURL", Reader.Web + "/flow-test.xml");
                Assert.Equal("Successful connection to database.", reader.ClickForMessage("buttonURL"));
                Assert.Equal("127.0.0.1", reader.Text("textBoxMysqlServer"));
                Assert.Equal("lotoreader", reader.Text("textBoxMysqlDatabase"));
            }
        }

        [Fact]
        public void TestFtpConnection()
        {
            Reader.SaveGoodSettings();
            using (Reader reader = Reader.Open())
            {
                // Paused first, so the test can show that a successful FTP check leaves the timer
                // off.
                reader.On(() => reader.Get<Button>("buttonPlayPause").PerformClick());
                reader.ShowTab("tabPageSetup");
                Assert.Equal("Successful connection to ftp or Directory", reader.ClickForMessage("buttonTestFTPConnect"));
                Assert.Equal(Green, reader.Light("pictureBoxFTPStatus").ToArgb());
                Assert.False(reader.On(() => reader.Get<Timer>("timerDatafeed").Enabled));

                // A folder that does not exist on the FTP side is expected to fail the check and
                // turn the light red.
                reader.Type("textBoxFtpDir", "no-such-folder");
                Assert.Equal("Could not connect to ftp or Directory is incorrect - see logs", reader.ClickForMessage("buttonTestFTPConnect"));
                Assert.Equal(Red, reader.Light("pictureBoxFTPStatus").ToArgb());
                Assert.False(reader.On(() => reader.Get<Button>("buttonReadNow").Enabled));
            }
        }

        [Fact]
        public void CheckForUpdatesShowsEachOutcome()
        {
            Reader.SaveGoodSettings();
            using (Reader reader = Reader.Open())
            {
                Func<string> check = () => reader.ClickForMessage(() => reader.Get<ToolStripMenuItem>("checkForUpdatesToolStripMenuItem").PerformClick());
                Func<bool> isLink = () => reader.On(() => reader.Get<ToolStripStatusLabel>("toolStripStatusLabel1").IsLink);
                // Catalogue template: {0} is the product name and {1} its version; the installer
                // points at the local web server.
                string catalogue = "<products><product name=\"{0}\" version=\"{1}\" installer=\"" + Reader.Web + "/setup.exe\" /></products>";

                Reader.WriteWeb("updates-test.xml", string.Format(catalogue, Reader.Product, Reader.Version));
                Assert.Equal(Reader.Product + " is up-to-date", check());

                // A version the test treats as newer than the running one, which also turns the
                // status label into a link.
                Reader.WriteWeb("updates-test.xml", string.Format(catalogue, Reader.Product, "99.0.0.0"));
                Assert.Equal("An update is available for " + Reader.Product, check());
                Assert.True(isLink());

                // With only another product listed, the message says the product is missing and
                // the link is taken away.
                Reader.WriteWeb("updates-test.xml", string.Format(catalogue, "Another Product", "1.0.0.0"));
                Assert.Equal(Reader.Product + " is not in the Check For Updates database", check());
                Assert.False(isLink());
            }
        }

        [Fact]
        public void AboutShowsProductNameAndVersion()
        {
            Reader.SaveGoodSettings();
            using (Reader reader = Reader.Open())
            {
                Assert.Equal("About " + Reader.Product + "...", reader.On(() => reader.Get<ToolStripMenuItem>("aboutToolStripMenuItem").Text));
                // Posted, not invoked, so the polling below can find and close the About form even
                // if the click blocks in a dialog.
                Ui.Post(() => reader.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick());
                string text = null;
                reader.WaitUntil(() =>
                {
                    Form about = Application.OpenForms.OfType<FormAbout>().FirstOrDefault();
                    if (about == null) return false;
                    // Joins the text of the About form's top-level controls so that name and
                    // version can be searched together.
                    text = string.Join(" ", about.Controls.Cast<Control>().Select(c => c.Text));
                    about.Close();
                    return true;
                });
                Assert.Contains(Reader.Product, text);
                Assert.Contains(Reader.Version, text);
            }
        }

        [Fact]
        public void CountdownShowsMinutesAndSecondsAndRestartsOnNewInterval()
        {
            Reader.SaveGoodSettings();
            using (Reader reader = Reader.Open())
            {
                // With clockInterval 5 the countdown starts near 5:00, so within 10 seconds of
                // opening it should read 4:5x.
                reader.WaitUntil(() => reader.Get<TextBox>("textBoxClock").Text.StartsWith("4:5"), 10);
                Assert.Matches(@"^4:5\d$", reader.Text("textBoxClock"));

                reader.ShowTab("tabPageSetup");
                // The value is set and the clock read in one UI call, so the countdown is expected
                // to restart at 3:00 at once, and the preference to be saved at once.
                Assert.Equal("3:00", reader.On(() =>
                {
                    reader.Get<NumericUpDown>("numericUpDownDatafeedInterval").Value = 3;
                    return reader.Get<TextBox>("textBoxClock").Text;
                }));
                Assert.Contains("<clockInterval>3</clockInterval>", File.ReadAllText(Path.Combine(Globals.dataDir, "preferences.xml")));
            }
        }

        [Fact]
        public void PlayPauseAndCloseSendHeartbeats()
        {
            Reader.SaveGoodSettings();
            using (Reader reader = Reader.Open())
            {
                // Pairs the datafeed timer state with the Read Now state, in that order.
                Func<bool[]> state = () => reader.On(() => new[] { reader.Get<Timer>("timerDatafeed").Enabled, reader.Get<Button>("buttonReadNow").Enabled });

                reader.On(() => reader.Get<Button>("buttonPlayPause").PerformClick());
                // Each play/pause click is expected to write a heartbeat; image 0 shows paused and
                // image 3 running.
                Assert.Equal("0|Datafeed Inactive", Reader.Heartbeat());
                Assert.Equal(new[] { false, false }, state());
                Assert.Equal(0, reader.On(() => reader.Get<Button>("buttonPlayPause").ImageIndex));

                reader.On(() => reader.Get<Button>("buttonPlayPause").PerformClick());
                Assert.Equal("1|Datafeed Active", Reader.Heartbeat());
                Assert.Equal(new[] { true, true }, state());
                Assert.Equal(3, reader.On(() => reader.Get<Button>("buttonPlayPause").ImageIndex));

                // Paused during a read: nothing starts again when the read ends.
                Reader.PutFiles();
                Func<bool> busy = () => reader.Get<System.ComponentModel.BackgroundWorker>("bgWorkerDatafeed").IsBusy;
                // Both clicks go in one UI call, so the pause lands while the background worker is
                // still busy.
                reader.On(() => { reader.Get<Button>("buttonReadNow").PerformClick(); reader.Get<Button>("buttonPlayPause").PerformClick(); });
                reader.WaitUntil(() => !busy());
                Assert.Equal(new[] { false, false }, state());

                // Resumed during a read: Read Now and the countdown wait for the read to end.
                reader.On(() => reader.Get<Button>("buttonPlayPause").PerformClick());
                // Read Now, pause and play all happen in one UI call while the worker runs; the
                // timer and Read Now must stay off until the read ends.
                Assert.Equal(new[] { false, false }, reader.On(() =>
                {
                    reader.Get<Button>("buttonReadNow").PerformClick();
                    reader.Get<Button>("buttonPlayPause").PerformClick();
                    reader.Get<Button>("buttonPlayPause").PerformClick();
                    return new[] { reader.Get<Timer>("timerDatafeed").Enabled, reader.Get<Button>("buttonReadNow").Enabled };
                }));
                reader.WaitUntil(() => !busy());
                Assert.Equal(new[] { true, true }, state());
            }
            // Closing the form in Dispose is expected to leave the Application Closed heartbeat.
            Assert.Equal("0|Application Closed", Reader.Heartbeat());
        }
    }
}
