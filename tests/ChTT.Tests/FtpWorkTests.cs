using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using china_touch_type;
using Xunit;

namespace ChTT.Tests
{
    /// <summary>
    /// The update chain against stubs/ftp-server, which CHINA_TYPE_FTP_URL points at.
    /// </summary>
    public class FtpWorkTests
    {
        [Fact]
        public void UpdateChainDownloadsTheCsvAndRewritesTheDatabase()
        {
            FtpWork ftpWork = new FtpWork();
            Assert.Equal(File.GetLastWriteTimeUtc("/tmp/chtt-ftp/files/GlyphNew.csv").ToString("s"), ftpWork.GetFileTimeStampFtp().ToString("s"));
            string csv = ftpWork.DownloadFromFtp();
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GlyphNew.csv")), csv);

            string folder = Path.Combine(KeyboardTests.NewAppData(), "ChTT Keyboard");
            File.WriteAllBytes(Path.Combine(folder, "ChiTTDb.db"), new byte[0]);
            Database database = new Database();
            database.BackUpDatabase();
            database.WriteToSQLiteDatabase(database.CheckDatabaseIntegrity(database.ReadCSVFile(csv)));

            Database reread = new Database();
            reread.InitializationDb();
            Assert.Equal(database.ReadCSVFile(csv), reread.glyph);
            Assert.Equal(0, new FileInfo(Path.Combine(folder, "ChiTTDb_old.db")).Length);
        }

        [Fact]
        public void WithNoServerTheTimeStampIsMinValueAndTheDownloadEmpty()
        {
            FieldInfo url = typeof(FtpWork).GetField("ftpURL", BindingFlags.NonPublic | BindingFlags.Static);
            object served = url.GetValue(null);
            url.SetValue(null, "ftp://127.0.0.1:1/GlyphNew.csv");
            try
            {
                Assert.Equal(new DateTime(1, 1, 1), new FtpWork().GetFileTimeStampFtp());
                Assert.Equal("", new FtpWork().DownloadFromFtp());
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
