using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using MySql.Data.MySqlClient;
using ReaderUtils;
using Xunit;

namespace dummyReader.Tests
{
    public class FeedTests
    {
        const string Date = "2026-12-16";

        static string Draw(string day)
        {
            string[] p = day.Split('-');
            return new DateTime(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2])).ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffK");
        }

        /// <summary>A result file of one game with these StructureLot records.</summary>
        static string File(string product, string records, string texts = "")
        {
            return string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><xml><ResultatsDesLoteries><Loterie NomProduit=\"{0}\"><Tirage DateTirage=\"{1}\">{2}</Tirage>{3}</Loterie></ResultatsDesLoteries></xml>",
                product, Date, records, texts);
        }

        static string Lot(string result, string attributes = "")
        {
            return string.Format("<StructureLot Description=\"Gros lot\" {1}><Resultats><Resultat>{0}</Resultat></Resultats></StructureLot>", result, attributes);
        }

        /// <summary>Every story as "header|text|priority", in the order stored.</summary>
        static List<string> Stories()
        {
            var stories = new List<string>();
            using (var conn = new MySqlConnection("server=127.0.0.1;user id=reader;password=reader;database=lotoreader"))
            using (var cmd = new MySqlCommand("SELECT header, storyText, priority FROM story ORDER BY id", conn))
            {
                conn.Open();
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) stories.Add(r.GetString(0) + "|" + r.GetString(1) + "|" + r.GetInt32(2));
            }
            return stories;
        }

        static string Tags(string storyText)
        {
            return (string)Reader.Scalar("SELECT GROUP_CONCAT(CONCAT(t.`key`, '=', t.`value`) ORDER BY t.`key` SEPARATOR ';') FROM story_tag t JOIN story s ON s.id = t.storyID WHERE s.storyText = '" + storyText + "'");
        }

        static void CleanStories()
        {
            Reader.Sql("DELETE FROM story; DELETE FROM story_tag; DELETE FROM story_media; DELETE FROM media; INSERT INTO media (name) VALUES ('Lotto 649')");
        }

        static void WriteNextDraws()
        {
            Reader.WriteWeb("nextdraw-212.xml", "<xml><Tirage DateProchainTirage=\"2026-12-19\" /><ProchainGrosLot Approximatif=\"5\">20000000</ProchainGrosLot></xml>");
            Reader.WriteWeb("nextdraw-223.xml", "<xml><Tirage DateProchainTirage=\"2026-12-18\" /><ProchainGrosLot Approximatif=\"10\">12500000</ProchainGrosLot></xml>");
        }

        [Fact]
        public void ReadNowStoresEveryGameAndArchivesTheFiles()
        {
            Reader.SaveGoodSettings();
            CleanStories();
            WriteNextDraws();
            Reader.PutFiles(
                "01.xml", File("Lotto 6/49", Lot("01 05 12 23 34 45 (07)"),
                    "<TexteReferenceLotSupp lang=\"en\">English extra</TexteReferenceLotSupp><TexteReferenceLotSupp lang=\"fr\">Texte extra</TexteReferenceLotSupp>" +
                    "<TexteReferenceBoni lang=\"en\">English bonus</TexteReferenceBoni><TexteReferenceBoni lang=\"fr\">Texte boni</TexteReferenceBoni>"),
                "02.xml", File("Lotto MAX", Lot("03 11 19 25 33 41 47 (12)")),
                "03.xml", File("Québec MAX", Lot("02 04 06 08 10 12 14")),
                "04.xml", File("Québec 49", Lot("09 18 27 36 45 49")),
                "05.xml", File("Triplex", Lot("1 2 3 (4)")),
                "06.xml", File("Sprinto", Lot("5 6 7")),
                "07.xml", File("Extra", Lot("1234567")),
                "08.xml", File("La Mini", Lot("12345")),
                "09.xml", File("La Mini (JEF)", Lot("54321")),
                "10.xml", File("Lotto :D", Lot("987")),
                "11.xml", File("Tout ou Rien", Lot("01 02 03 04 05 06 07 08 09 10 11 12")),
                "12.xml", File("Banco", Lot("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16 17 18 19 20", "Multiplicateur=\" 2 \"")),
                "13.xml", File("La Quotidienne 2", Lot("12")),
                "14.xml", File("La Quotidienne 3", Lot("345")),
                "15.xml", File("La Quotidienne 4", Lot("6789")),
                "16.xml", File("Lotto Poker", Lot("1 14 27 40 52")),
                "17.xml", File("Grande Vie", Lot("03 14 22 37 45 07")),
                "18.xml", File("Astro", Lot("15 2 A 1")));

            using (Reader reader = Reader.Open())
            {
                string status = reader.ReadNow();
                Assert.EndsWith("Feed read successfully.", status);
                Assert.Equal("1|Feed read successfully.", Reader.Heartbeat());
                Assert.Matches(@"^(5:00|4:5\d)$", reader.Text("textBoxClock"));
            }

            var expected = new[]
            {
                "Lotto 6/49|01  -  05  -  12  -  23  -  34  -  45  (07)|10", "Lotto 6/49|20 MILLION$  +  5 MILLION GARANTI APPROX.|10",
                "disclaimer|Texte extra|10", "disclaimer|Texte boni|10",
                "Lotto MAX|03  -  11  -  19  -  25  -  33  -  41  -  47  (12)|0", "Lotto MAX|12,5 MILLION$  +  10 MAXMILLIONS APPROX.|0",
                "Québec MAX|02  -  04  -  06  -  08  -  10  -  12  -  14|8",
                "disclaimer|Consultez les résultats du tirage des sélections additionnelles à ralrolix.example, avec l'application mobile ou chez votre détaillant.|8",
                "Québec 49|09  -  18  -  27  -  36  -  45  -  49|9", "Triplex|1  -  2  -  3  (4)|0", "Sprinto|5  -  6  -  7|0",
                "Extra|1 2 3 4 5 6 7|0", "La Mini|1 2 3 4 5|6", "La Mini (JEF)|5 4 3 2 1|6", "Lotto :D|9 8 7|0",
                "Tout ou Rien|01  -  02  -  03  -  04  -  05  -  06|0", "Tout ou Rien|07  -  08  -  09  -  10  -  11  -  12|0",
                "Banco|01 - 02 - 03 - 04 - 05 - 06 - 07 - 08 - 09 - 10|0", "Banco|11 - 12 - 13 - 14 - 15 - 16 - 17 - 18 - 19 - 20|0", "Banco|2x|0",
                "La Quotidienne|12 345 6789|0", "Lotto Poker|AC AD AH AS KS|0",
                "Grande Vie|03  -  14  -  22  -  37  -  45 07|11", "Astro|15  -  février  -  A  -  Bélier|0",
            };
            Assert.Equal(expected.OrderBy(s => s), Stories().OrderBy(s => s));

            Assert.Equal("Date Tirage=" + Draw(Date) + ";description=Gros lot", Tags("01  -  05  -  12  -  23  -  34  -  45  (07)"));
            Assert.Equal("Date Tirage=" + Draw("2026-12-19") + ";description=Prochain gros lot", Tags("20 MILLION$  +  5 MILLION GARANTI APPROX."));
            Assert.Equal("Date Tirage=" + Draw(Date) + ";disclaimer=Texte extra", Tags("Texte extra"));

            DateTime day = DateTime.Now.Hour > 6 ? DateTime.Now.AddDays(1) : DateTime.Now;
            Assert.Equal(1L, Convert.ToInt64(Reader.Scalar("SELECT COUNT(DISTINCT CONCAT(expires, '/', sourceID, '/', topicID, '/', output)) FROM story")));
            Assert.Equal(day.ToString("yyyy-MM-dd") + " 02:30:00", Convert.ToDateTime(Reader.Scalar("SELECT expires FROM story LIMIT 1")).ToString("yyyy-MM-dd HH:mm:ss"));
            Assert.Equal(Reader.Scalar("SELECT id FROM source WHERE name = 'Loto-Québec'"), Reader.Scalar("SELECT sourceID FROM story LIMIT 1"));
            Assert.Equal(Reader.Scalar("SELECT id FROM story_topic WHERE name = 'Loto-Québec'"), Reader.Scalar("SELECT topicID FROM story LIMIT 1"));
            Assert.Equal(4L, Convert.ToInt64(Reader.Scalar("SELECT COUNT(*) FROM story_media m JOIN media d ON d.id = m.mediaID WHERE d.name = 'Lotto 649'")));

            Assert.Equal(new[] { "archive" }, Directory.GetFileSystemEntries(Reader.FtpFolder).Select(Path.GetFileName));
            Assert.Equal(18, Directory.GetFiles(Path.Combine(Reader.FtpFolder, "archive")).Length);
        }

        [Fact]
        public void RulesSkipBadRecords()
        {
            Reader.SaveGoodSettings();
            CleanStories();
            Reader.PutFiles(
                "a.xml", File("Tout ou Rien", Lot("01 02 03 04 05 06 07 08 09 10 11") + Lot("01 02 03 04 05 06 07 08 09 10 11 12")),
                "b.xml", File("Banco", Lot("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16 17 18 19", "Multiplicateur=\"3\"") +
                    Lot("01 02 03 04 05 06 07 08 09 10 11 12 13 14 15 16 17 18 19 20", "Multiplicateur=\"3\"")),
                "c.xml", File("Banco", Lot("21 22 23 24 25 26 27 28 29 30 31 32 33 34 35 36 37 38 39 40")),
                "d.xml", File("Grande Vie", Lot("03 14 22 37 45") + Lot("03 14 22 37 45 08")),
                "e.xml", File("Astro", Lot("15 13 A 1") + Lot("15 2 A 0") + Lot("15 12 B 12")),
                "f.xml", File("Lotto Poker", Lot("1 14 27 40 53")),
                "g.xml", File("Lotto Poker", Lot("0 14 27 40 52")),
                "h.xml", "this is not XML");

            using (Reader reader = Reader.Open())
            {
                Assert.EndsWith("Feed read successfully.", reader.ReadNow());
            }

            Assert.Equal(new[]
            {
                "Astro|15  -  décembre  -  B  -  Poissons|0",
                "Banco|01 - 02 - 03 - 04 - 05 - 06 - 07 - 08 - 09 - 10|0", "Banco|11 - 12 - 13 - 14 - 15 - 16 - 17 - 18 - 19 - 20|0", "Banco|3x|0",
                "Grande Vie|03  -  14  -  22  -  37  -  45 08|11",
                "Tout ou Rien|01  -  02  -  03  -  04  -  05  -  06|0", "Tout ou Rien|07  -  08  -  09  -  10  -  11  -  12|0",
            }, Stories().OrderBy(s => s));
            Assert.Equal(8, Directory.GetFiles(Path.Combine(Reader.FtpFolder, "archive")).Length);
            Assert.Contains("[Error]", Reader.TodaysLog());
        }

        [Fact]
        public void QuotidiennePartsCarryAcrossRuns()
        {
            Reader.SaveGoodSettings();
            CleanStories();
            using (Reader reader = Reader.Open())
            {
                Reader.PutFiles("q4.xml", File("Quotidienne 4", Lot("1234")), "q2.xml", File("La Quotidienne 2", Lot("56")));
                reader.ReadNow();
                Assert.Empty(Stories());

                Reader.PutFiles("q3.xml", File("Quotidienne 3", Lot("789")));
                reader.ReadNow();
                Assert.Equal(new[] { "La Quotidienne|56 789 1234|0" }, Stories());
            }
        }

        [Fact]
        public void JackpotServiceDownStillStoresResultsAndReportsError()
        {
            Reader.SaveGoodSettings();
            CleanStories();
            Reader.PutFiles("649.xml", File("Lotto 6/49", Lot("01 05 12 23 34 45 (07)")));
            using (Reader reader = Reader.Open())
            {
                Globals.nextDrawHost = "http://127.0.0.1:9";
                string status = reader.ReadNow();
                Assert.DoesNotContain("Feed read successfully.", status);
                Assert.StartsWith("0|", Reader.Heartbeat());
            }
            Assert.Equal(new[] { "Lotto 6/49|01  -  05  -  12  -  23  -  34  -  45  (07)|10" }, Stories());
        }

        [Fact]
        public void ReadNowWithDatabaseDownReportsConnectionErrorAndLeavesFiles()
        {
            Reader.SaveGoodSettings();
            Reader.PutFiles("649.xml", File("Lotto 6/49", Lot("01 05 12 23 34 45 (07)")));
            using (Reader reader = Reader.Open())
            {
                reader.ShowTab("tabPageSetup");
                reader.Type("textBoxMysqlPassword", "wrong");
                reader.ShowTab("tabPageRun");
                Assert.Contains("Error connecting to the database: ", reader.ReadNow());
                Assert.StartsWith("0|Error connecting to the database: ", Reader.Heartbeat());
            }
            Assert.Equal(new[] { "649.xml" }, Directory.GetFileSystemEntries(Reader.FtpFolder).Select(Path.GetFileName));
        }
    }
}
