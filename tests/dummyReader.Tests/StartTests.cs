/*
 * Starts the form with good settings and a catalogue that lists the running product and version,
 * then checks the start-up state: title, tab names, Read Now enabled, green database and FTP
 * lights, the up-to-date status text and the launch entry in today's log.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Xunit;

namespace dummyReader.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartChecksDatabaseFtpAndUpdates()
        {
            Reader.SaveGoodSettings();
            // The catalogue matches the running product and version, so the check at start-up
            // should report up-to-date.
            Reader.WriteWeb("updates-test.xml", string.Format(
                "<products><product name=\"{0}\" version=\"{1}\" installer=\"{2}/setup.exe\" /></products>",
                Reader.Product, Reader.Version, Reader.Web));

            using (Reader reader = Reader.Open())
            {
                Assert.Equal("Loto Québec Reader", reader.On(() => reader.Form.Text));
                Assert.Equal(new[] { "Run", "Setup" }, reader.On(() => new[] { reader.Get<TabPage>("tabPageRun").Text, reader.Get<TabPage>("tabPageSetup").Text }));
                Assert.True(reader.On(() => reader.Get<Button>("buttonReadNow").Enabled));
                Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), reader.Light("pictureBoxDBStatus").ToArgb());
                Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), reader.Light("pictureBoxFTPStatus").ToArgb());
                Assert.Equal(Reader.Product + " is up-to-date", reader.On(() => reader.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text));
                Assert.Contains("Application Launched", Reader.TodaysLog());
            }
        }
    }
}
