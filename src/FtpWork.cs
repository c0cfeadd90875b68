using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Collections.Generic;

namespace china_touch_type
{
    /// <summary>
    /// Keeps the FTP source and the names of per-user environment variables that carry update state
    /// between runs, and drives the periodic database update: check the interval, compare the
    /// server file's timestamp, then download and write.
    /// </summary>
    public class FtpWork
    {
        /// <summary>
        /// Read once when the type is initialised. Every request in the class uses this one URL, so
        /// the timestamp check and the download always refer to the same remote file.
        /// </summary>
        static string ftpURL = Environment.GetEnvironmentVariable("CHINA_TYPE_FTP_URL") ?? "ftp://203.0.113.10/GlyphNew.csv";
        static string ftpLogin = "FTP_LOGIN";
        static string ftpPassword = "FTP_PASSWORD";

        /// <summary>
        /// Per-user environment variables: the day of the last check, the interval in days, and the
        /// server timestamp of the last file that was applied.
        /// </summary>
        static string envUpdateDate = "CHINA_TYPE_UPDATE_TIME";
        static string envDaysToUpdate = "CHINA_TYPE_DAYS_TO_UPDATE";
        static string envUpdateFileDateStamp = "CHINA_TYPE_UPDATE_FILE_TIMESTAMP";
        
        /// <summary>
        /// Downloads into the _new file and compares it with the current database. If the download
        /// is larger, File.Replace moves it into place and keeps the previous file as _old. Any
        /// failure shows the warning box, including a missing current file, because FileInfo.Length
        /// throws FileNotFoundException.
        /// </summary>
        public void DownloadFileFromFtp()
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpURL);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(ftpLogin, ftpPassword);

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();

                string localFileNew = Environment.ExpandEnvironmentVariables("%AppData%\\ChTT Keyboard\\ChiTTDb_new.db");
                string localFileOld = Environment.ExpandEnvironmentVariables("%AppData%\\ChTT Keyboard\\ChiTTDb_old.db");
                string localFile = Environment.ExpandEnvironmentVariables("%AppData%\\ChTT Keyboard\\ChiTTDb.db");

                FileStream writer = new FileStream(localFileNew, FileMode.Create);
                responseStream.CopyTo(writer);
                writer.Close();
                response.Close();

                FileInfo downloadedfile = new FileInfo(localFileNew);
                FileInfo currentfile = new FileInfo(localFile);                

                // File size is the only test for newer content. An equal or smaller download is
                // left in the _new file and the current database stays unchanged.
                if (downloadedfile.Length > currentfile.Length)
                {
                    File.Replace(localFileNew, localFile, localFileOld);

                    MessageBox.Show("Database updated", "Update sucess!", MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
                else 
                {
                    MessageBox.Show("No updates" ,"No updates!",MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch
            {
                MessageBox.Show("Can't download new version of database", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Returns DateTime.MinValue on any exception or on a status other than FileStatus.
        /// IsNewUpdate then returns false, because MinValue is never later than a stored stamp.
        /// </summary>
        public DateTime GetFileTimeStampFtp()
        {
            try
            {
              
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpURL);
                request.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                request.Credentials = new NetworkCredential(ftpLogin, ftpPassword);

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();

                if (response.StatusCode == FtpStatusCode.FileStatus)
                {
                    // The description is copied before the response is closed. Parsing only needs
                    // this string.
                    string RawDateTime = response.StatusDescription; 
                    response.Close();

                    // 213 20210415133452
                    return parseDateTimeFromFtpResponse(RawDateTime);
                }

            }
            catch
            {
                return DateTime.MinValue;
            }

            return DateTime.MinValue;

        }
        /// <summary>
        /// Skips past the first space and reads the fixed-width digits as year (4), month, day,
        /// hour, minute and second (2 each). If there is no space, IndexOf gives -1 and start
        /// becomes 0. Short or non-numeric text throws, and GetFileTimeStampFtp turns that into
        /// MinValue.
        /// </summary>
        public DateTime parseDateTimeFromFtpResponse(string info)
        {
            int start = info.IndexOf(' ') + 1;
            int Year = int.Parse(info.Substring(start, 4));
            int Month = int.Parse(info.Substring(start + 4, 2));
            int Day = int.Parse(info.Substring(start + 6, 2));
            int Hour = int.Parse(info.Substring(start + 8, 2));
            int Minute = int.Parse(info.Substring(start + 10, 2));
            int Second = int.Parse(info.Substring(start + 12, 2));

            return new DateTime(Year, Month, Day, Hour, Minute, Second);


        }

        /// <summary>
        /// Returns the whole remote file as one string, or an empty string when the status is not
        /// OpeningData. UpdateWork passes this text, not a file path, to ReadCSVFile.
        /// </summary>
        public string DownloadFromFtp()
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpURL);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(ftpLogin, ftpPassword);
                request.EnableSsl = false;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                string output="";
                if (response.StatusCode == FtpStatusCode.OpeningData)
                {
                    using (Stream stream = request.GetResponse().GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(stream))
                        {
                            output = sr.ReadToEnd();
                        }
                    }
                }
                return output;
            }
            catch
            {
                // The error reaches UpdateWork, which then leaves the database as it is.
                throw;
            }
        }

        public DateTime GetComputerDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Uses current-culture formatting, so a stored value must be read back under the same
        /// culture settings for DeserializeDateTime to parse it correctly.
        /// </summary>
        public string SerializeDateTime(DateTime date)
        {
            return date.ToString();
        }

        public DateTime DeserializeDateTime(string date)
        {
            return DateTime.Parse(date);
        }

        /// <summary>
        /// Creates the stored defaults if they are missing, then counts whole days since the last
        /// check. It returns true only when that count is strictly greater than the interval. For
        /// example, with 7: after 8 days, Days is 8 and the result is true; after exactly 7 days,
        /// the result is false.
        /// </summary>
        public bool IsTimeToCheckUpdate()
        {
            DateTime currentDateTime = GetComputerDateTime();

            if (Environment.GetEnvironmentVariable(envUpdateDate, EnvironmentVariableTarget.User) == null)
            {              
                Environment.SetEnvironmentVariable(envUpdateDate, SerializeDateTime(new DateTime(2021, 1, 1)), EnvironmentVariableTarget.User);
            }

            DateTime lastUpdateDateTime = DeserializeDateTime(Environment.GetEnvironmentVariable(envUpdateDate, EnvironmentVariableTarget.User));

            TimeSpan timeFromLastUpdate = currentDateTime.Subtract(lastUpdateDateTime);

            if (Environment.GetEnvironmentVariable(envDaysToUpdate, EnvironmentVariableTarget.User) == null)
            {                
                Environment.SetEnvironmentVariable(envDaysToUpdate, "7", EnvironmentVariableTarget.User);
            }

            // int.Parse throws if the user changed the variable to a non-number. Nothing in this
            // method catches that.
            int daysToUpdate = int.Parse(Environment.GetEnvironmentVariable(envDaysToUpdate, EnvironmentVariableTarget.User));
            
            if (timeFromLastUpdate.Days > daysToUpdate)
            {                
                // Stores today's date at midnight before any download is tried. A failed update
                // therefore waits a full interval before the next attempt.
                Environment.SetEnvironmentVariable(envUpdateDate, SerializeDateTime(currentDateTime.Date), EnvironmentVariableTarget.User);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Builds the per-user path of the update CSV under AppData.
        /// </summary>
        public string GetUpdatePath()
        {
            return Environment.ExpandEnvironmentVariables("%AppData%\\ChTT Keyboard\\ChiTTDb_Update.csv");
        }
        /// <summary>
        /// Creates the stored stamp if it is missing, then asks the server for the current file's
        /// timestamp and reports whether it is later than the stored one.
        /// </summary>
        public bool IsNewUpdate()
        {
            if (Environment.GetEnvironmentVariable(envUpdateFileDateStamp, EnvironmentVariableTarget.User) == null)
            {
                Environment.SetEnvironmentVariable(envUpdateFileDateStamp, SerializeDateTime(new DateTime(2021, 1, 1)), EnvironmentVariableTarget.User);
            }

            DateTime lastFileTimeStamp = DeserializeDateTime(Environment.GetEnvironmentVariable(envUpdateFileDateStamp, EnvironmentVariableTarget.User));

            return GetFileTimeStampFtp() > lastFileTimeStamp;
        }
        /// <summary>
        /// Runs in this order: interval gate, timestamp gate, download, backup, parse, integrity
        /// check, write. Every error in the update block is swallowed without a message.
        /// </summary>
        public void UpdateWork()
        {

            if (IsTimeToCheckUpdate())                
            {
                if (IsNewUpdate())
                {
                    try
                    {
                        Database dataBase = new Database();
                        
                       string localFile = DownloadFromFtp();                        
                       // The backup is taken only after the download has succeeded and before
                       // anything is written.
                       dataBase.BackUpDatabase();
                       
                        List<Database.Glyph> glyphs = dataBase.ReadCSVFile(localFile);
                        
                        glyphs = dataBase.CheckDatabaseIntegrity(glyphs);
                        dataBase.WriteToSQLiteDatabase(glyphs);
                        // Runs only after the write has succeeded. If an earlier step fails, the
                        // old stamp stays and the same server file is tried again at the next due
                        // check.
                        Environment.SetEnvironmentVariable(envUpdateFileDateStamp, SerializeDateTime(GetFileTimeStampFtp()), EnvironmentVariableTarget.User);
                       
                    }
                    catch
                    {
                    }

                }
            }
        }
      
    }
}
