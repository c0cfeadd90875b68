using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using china_touch_type;
using Xunit;

namespace ChTT.Tests
{
    /// <summary>
    /// The update chain against stubs/ftp-server, which CHINA_TYPE_FTP_URL points at.
    /// </summary>
    public class FtpWorkTests
    {
        /// <summary>
        /// Runs the action and closes the message box it shows, returning the box's caption, or
        /// null when it shows none.
        /// </summary>
        static string CaptionOfMessageBox(Action action)
        {
            string caption = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (box != null) { caption = box.Text; box.Close(); }
                };
                timer.Start();
                action();
            }
            return caption;
        }

        [Fact]
        public void UpdateChainDownloadsTheCsvAndRewritesTheDatabase()
        {
            FtpWork ftpWork = new FtpWork();
            Assert.Equal(File.GetLastWriteTimeUtc("/tmp/chtt-ftp/files/GlyphNew.csv").ToString("s"), ftpWork.GetFileTimeStampFtp().ToString("s"));
            string csv = ftpWork.DownloadFromFtp();
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GlyphNew.csv")), csv);

            string folder = Path.Combine(KeyboardTests.NewAppData(), "ChTT Keyboard");
            string databaseFile = Path.Combine(folder, "ChiTTDb.db");
            File.WriteAllBytes(databaseFile, new byte[0]);
            // The downloaded file is larger than the empty one it replaces.
            Assert.Equal("Update sucess!", CaptionOfMessageBox(ftpWork.DownloadFileFromFtp));
            Assert.Equal(csv, File.ReadAllText(databaseFile));
            File.WriteAllBytes(databaseFile, new byte[0]);
            Database database = new Database();
            database.BackUpDatabase();
            database.WriteToSQLiteDatabase(database.CheckDatabaseIntegrity(database.ReadCSVFile(csv)));

            List<Database.Glyph> ReadBack()
            {
                Database reread = new Database();
                reread.InitializationDb();
                return reread.glyph;
            }
            List<Database.Glyph> written = ReadBack();
            Assert.Equal(database.ReadCSVFile(csv), written);
            Assert.Equal(0, new FileInfo(Path.Combine(folder, "ChiTTDb_old.db")).Length);

            // A repeated symbol fails the write and leaves the glyphs as they were.
            Assert.Equal("Warning!", CaptionOfMessageBox(() => database.WriteToSQLiteDatabase(new List<Database.Glyph> { written[0], written[0] })));
            Assert.Equal(written, ReadBack());

            // NULL marks, as the database reads them back, are written as NULL.
            List<Database.Glyph> withNullMarks = new List<Database.Glyph> { new Database.Glyph("木", "木", 1, "木", 1, "木", null, null) };
            Assert.Null(CaptionOfMessageBox(() => database.WriteToSQLiteDatabase(withNullMarks)));
            Assert.Equal(withNullMarks, ReadBack());
        }

        [Fact]
        public void WithNoServerTheTimeStampIsMinValueAndTheDownloadThrows()
        {
            FieldInfo url = typeof(FtpWork).GetField("ftpURL", BindingFlags.NonPublic | BindingFlags.Static);
            object served = url.GetValue(null);
            url.SetValue(null, "ftp://127.0.0.1:1/GlyphNew.csv");
            try
            {
                Assert.Equal(new DateTime(1, 1, 1), new FtpWork().GetFileTimeStampFtp());
                Assert.Throws<WebException>(() => new FtpWork().DownloadFromFtp());
            }
            finally
            {
                url.SetValue(null, served);
            }
        }

        [Fact]
        public void FtpDateAndCsvLinesAreParsedAndCountsMended()
        {
            Assert.Equal(new DateTime(2021, 4, 15, 13, 34, 52), new FtpWork().parseDateTimeFromFtpResponse("213 20210415133452\r\n"));

            Database database = new Database();
            Database.Glyph glyph = database.ParseCSVLine("7,\"相\",木目,9,木目,0,木,目,");
            Assert.Equal(new Database.Glyph("相", "木目", 9, "木目", 0, "木", "目", "None"), glyph);
            Assert.Throws<IndexOutOfRangeException>(() => database.ParseCSVLine("7,相,木目,2,木目"));

            List<Database.Glyph> mended = database.CheckDatabaseIntegrity(new List<Database.Glyph>
            {
                database.ParseCSVLine("1,木,木,0,木,0,木,,"),
                glyph,
                database.ParseCSVLine("3,器,口口犬口口,1,口犬口,1,口,犬,口"),
            });
            Assert.Equal(new[] { 1, 2, 5 }, mended.Select(g => g.graphNum));
            Assert.Equal(new[] { 1, 2, 3 }, mended.Select(g => g.markNum));
        }
    }
}
