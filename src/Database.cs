/*
 * Loads glyph records from a password-protected SQLite file under the user's AppData folder into
 * the shared glyph list, and can rebuild that file from CSV text. Reading runs column by column:
 * InitializationDb issues one ordered SELECT per column, then joins the eight resulting lists by
 * index into Glyph values. Writing goes the other way: ReadCSVFile turns text into Glyph values
 * through ParseCSVLine, CheckDatabaseIntegrity recomputes the two count fields, BackUpDatabase
 * copies the current file aside, and WriteToSQLiteDatabase drops, recreates and refills the table
 * inside one transaction. Missing or unreadable files and failed writes are reported with a
 * message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;

namespace china_touch_type
{
    public class Database
    {
        /// <summary>
        /// One row of the Glyph table. graphNum is expected to equal graph.Length, and markNum is
        /// expected to count the marks that are not "None", as CheckDatabaseIntegrity enforces.
        /// </summary>
        public struct Glyph
        {
            public string symbol;
            public string graph;
            public int graphNum;
            public string mark;
            public int markNum;
            public string mark1;
            public string mark2;
            public string mark3;
            public Glyph(string symbol, string graph, int graphNum, string mark, int markNum, string mark1, string mark2, string mark3)
            {
                this.symbol = symbol;
                this.graph = graph;
                this.graphNum = graphNum;
                this.mark = mark;
                this.markNum = markNum;
                this.mark1 = mark1;
                this.mark2 = mark2;
                this.mark3 = mark3;
            }
        }

        public DateTime DateTimeUpdate = DateTime.MinValue;

        const string dbPassword = "<database-password>";

        /// <summary>
        /// InitializationDb appends to this list without clearing it, so entries accumulate if it
        /// runs more than once.
        /// </summary>
        public List<Glyph> glyph = new List<Glyph>();
        public void InitializationDb()
        {
            string path = GetPathToDatabase();
            // When the file is missing, IsDatabaseFileValid has already shown the warning, and the
            // list is left as it was.
            if (IsDatabaseFileValid(path))
            {
                SqliteConnection connection = CreateConnectionToDatabase(path);

                connection.Open();
                try
                {
                    // Each column comes from its own query, and every query sorts by Id, so index
                    // i in all eight lists refers to the same row.
                    var symbolList = ReadStringByCommandFromConnectionToList(CreateSQLSelectTask("Symbol"), connection);
                    var graphList = ReadStringByCommandFromConnectionToList(CreateSQLSelectTask("Graph"), connection);
                    var graphNumList = ReadIntByCommandFromConnectionToList(CreateSQLSelectTask("GraphNum"), connection);
                    var markList = ReadStringByCommandFromConnectionToList(CreateSQLSelectTask("Mark"), connection);
                    var markNumList = ReadIntByCommandFromConnectionToList(CreateSQLSelectTask("MarkNum"), connection);
                    var mark1List = ReadStringByCommandFromConnectionToList(CreateSQLSelectTask("Mark1"), connection);
                    var mark2List = ReadStringByCommandFromConnectionToList(CreateSQLSelectTask("Mark2"), connection);
                    var mark3List = ReadStringByCommandFromConnectionToList(CreateSQLSelectTask("Mark3"), connection);
                    
                    connection.Close();

                    // The row count is taken from the symbol list. The other lists come from the
                    // same table in the same order.
                    for (int i = 0; i < symbolList.Count; i++)
                    {
                        glyph.Add(new Glyph(symbolList[i], graphList[i], graphNumList[i], markList[i], markNumList[i], mark1List[i], mark2List[i], mark3List[i]));
                    }
                }
                catch
                {
                    // Any exception from opening the table, reading it or building the glyphs
                    // lands here. The connection is closed on this path as well as after a
                    // successful read.
                    MessageBox.Show("Can't read the database! Please download new database!", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    connection.Close();
                }
            }
        }

        private string CreateSQLSelectTask(string item)
        {
            // The column name is pasted directly into the SQL, so "Mark1" yields "SELECT Mark1
            // FROM Glyph ORDER BY Id".
            return "SELECT " + item + " FROM Glyph ORDER BY Id";
        }

        private List<int> ReadIntByCommandFromConnectionToList(string command, SqliteConnection connection)
        {
            SqliteCommand commandObj = connection.CreateCommand();
            List<int> list = new List<int>();
            commandObj.CommandText = command;
            using (SqliteDataReader reader = commandObj.ExecuteReader())
            {
                while (reader.Read())
                {
                    // A NULL integer is read as 0, so such a row still gets a value in the list.
                    list.Add(reader.IsDBNull(0) ? 0 : reader.GetInt32(0));
                }
            }
            return list;
        }

        private List<string> ReadStringByCommandFromConnectionToList(string command, SqliteConnection connection)
        {
            SqliteCommand commandObj = connection.CreateCommand();
            List<string> list = new List<string>();
            commandObj.CommandText = command;
            using (var reader = commandObj.ExecuteReader())
            {
                while (reader.Read())
                {
                    // A NULL text value stays null. Mark2 and Mark3 are nullable in the schema,
                    // and InsertGlyphIntoCommand writes a null back as NULL.
                    list.Add(reader.IsDBNull(0) ? null : reader.GetString(0));
                }
            }
            return list;
        }

        private string GetPathToDatabase()
        {
            // SQLite opens this path in native code, where Mono's MONO_IOMAP maps no backslashes.
            return Environment.ExpandEnvironmentVariables("%AppData%\\ChTT Keyboard\\ChiTTDb.db").Replace('\\', Path.DirectorySeparatorChar);
        }

        private bool IsDatabaseFileValid(string path)
        {
            // Only the file's existence is checked here. A wrong password or a missing table shows
            // up later, as the read error in InitializationDb.
            if (File.Exists(path) == false)
            {
                MessageBox.Show("Can't open the database! Please download new database!", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private SqliteConnection CreateConnectionToDatabase(string path)
        {
            // The builder formats the path and password into a valid connection string, including
            // any characters that need quoting.
            SqliteConnectionStringBuilder connectionString = new SqliteConnectionStringBuilder();
            connectionString.DataSource = path;
            connectionString.Password = dbPassword;
            return new SqliteConnection(connectionString.ConnectionString);
        }

        /// <summary>
        /// The mark count depends only on the text "None": mark2 "None" gives 1, otherwise mark3
        /// "None" gives 2, otherwise 3. For example, marks "a", "b", "None" give 2. A null mark is
        /// not "None", so it is counted as present. The list is changed in place, and the same
        /// instance is returned.
        /// </summary>
        public List<Glyph> CheckDatabaseIntegrity(List<Glyph> database)
        {
            for (int i = 0; i < database.Count; i++)
            {
                int markNum = 0;
                if (database[i].mark2 == "None")
                {
                    markNum = 1;
                }
                else if (database[i].mark3 == "None")
                {
                    markNum = 2;
                }
                else
                {
                    markNum = 3;
                }

                // graph.Length counts UTF-16 code units. If graph is "abcd" and graphNum is 3, the
                // row is rewritten with 4. A null graph throws here.
                if (database[i].graphNum != database[i].graph.Length || database[i].markNum != markNum)
                {
                    // Glyph is a struct, and the indexer returns a copy, so the element is
                    // replaced with a new value instead of having its fields set.
                    database[i] = new Glyph(database[i].symbol, database[i].graph, database[i].graph.Length, database[i].mark, markNum, database[i].mark1, database[i].mark2, database[i].mark3);
                }
            }
            return database;
        }

        public List<Glyph> ReadCSVFile(string file)
        {
            StringReader csvStringReader = new StringReader(file);
            // The first line is discarded as the CSV header. StringReader.ReadLine strips both
            // "\r\n" and "\n" endings.
            csvStringReader.ReadLine();
            string line = "";

            List<Glyph> database = new List<Glyph>();
            while ((line = csvStringReader.ReadLine()) != null)
            {
                database.Add(ParseCSVLine(line));
            }
            return database;
        }

        public Glyph ParseCSVLine(string line)
        {
            // Quotes are removed before splitting, so a quoted field that contains a comma breaks
            // into extra fields. words[0] is never read, and Id is reassigned on insert.
            line = line.Replace("\"", "");
            line = line.Replace("\n", "");
            string[] words = line.Split(',');
            var symbolString = words[1];
            var graphString = words[2];
            var graphNumInt = int.Parse(words[3]);
            var markString = words[4];
            var markNumInt = int.Parse(words[5]);
            var mark1String = words[6];
            var mark2String = words[7];
            var mark3String = words[8];
            // Empty marks become the text "None", which is what CheckDatabaseIntegrity counts on.
            // Because it is not null, it is stored as text and not as NULL.
            if (mark1String == "")
            {
                mark1String = "None";
            }

            if (mark2String == "")
            {
                mark2String = "None";
            }

            if (mark3String == "")
            {
                mark3String = "None";
            }

            return new Glyph(symbolString, graphString, graphNumInt, markString, markNumInt, mark1String, mark2String, mark3String);
        }

        private List<Glyph> GetUniqueGlyphs(List<Glyph> list1, List<Glyph> list2)
        {
            List<Glyph> list = new List<Glyph>();
            foreach (Glyph i in list1)
            {
                if (!list2.Contains(i))
                {
                    list.Add(i);
                }
            }
            return list;
        }

        private string GetPathToNewDatabase()
        {
            return Environment.ExpandEnvironmentVariables("%AppData%\\ChTT Keyboard\\ChiTTDb_new.db");
        }

        private string GetPathToOldDatabase()
        {
            return Environment.ExpandEnvironmentVariables("%AppData%\\ChTT Keyboard\\ChiTTDb_old.db");
        }

        /// <summary>
        /// The current file overwrites any earlier backup at the _old path. FileInfo.CopyTo throws
        /// if the current database does not exist, and nothing here catches that.
        /// </summary>
        public void BackUpDatabase()
        {
            FileInfo fileInf = new FileInfo(GetPathToDatabase());
            fileInf.CopyTo(GetPathToOldDatabase(), true);
        }

        /// <summary>
        /// The connection is built the same way as in CreateConnectionToDatabase. Open sits outside
        /// the try, so a failure to open propagates to the caller.
        /// </summary>
        public void WriteToSQLiteDatabase(List<Glyph> databaseToWrite)
        {
            SqliteConnectionStringBuilder connectionString = new SqliteConnectionStringBuilder();
            connectionString.DataSource = GetPathToDatabase();
            connectionString.Password = dbPassword;

            SqliteConnection connection = new SqliteConnection(connectionString.ConnectionString);
            connection.Open();

            //clear the database
            try
            {
                using (SqliteTransaction transaction = connection.BeginTransaction()) //using - для освобождения ресурсов
                {
                using (SqliteCommand cmdClearDatabase = connection.CreateCommand())
                {
                    // Dropping and recreating the table happen inside the transaction, so they
                    // commit or roll back together with the inserts below.
                    cmdClearDatabase.CommandText = "DROP TABLE IF EXISTS Glyph;";
                    cmdClearDatabase.ExecuteNonQuery();

                    // Symbol is UNIQUE and Mark1 is NOT NULL. A duplicate symbol or a null mark1
                    // in the input makes its insert throw, which rolls back the whole rewrite.
                    cmdClearDatabase.CommandText = "CREATE TABLE Glyph (" +
                                                    "Id    INTEGER NOT NULL UNIQUE," +
                                                    "Symbol    TEXT NOT NULL UNIQUE," +
                                                    "Graph TEXT NOT NULL," +
                                                    "GraphNum  INTEGER NOT NULL," +
                                                    "Mark  TEXT NOT NULL," +
                                                    "MarkNum   INTEGER NOT NULL," +
                                                    "Mark1 TEXT NOT NULL," +
                                                    "Mark2 TEXT," +
                                                    "Mark3 TEXT," +
                                                    "PRIMARY KEY(Id AUTOINCREMENT));";
                    cmdClearDatabase.ExecuteNonQuery();
                    cmdClearDatabase.Dispose();
                }

                using (SqliteCommand cmdWriteToDataBase = connection.CreateCommand())
                {
                    cmdWriteToDataBase.CommandText = CreateWriteDefaultCommand();
                    // The parameters are created once, with placeholder values and fixed types.
                    // Each loop pass only overwrites their values, so one command is reused for
                    // every row.
                    cmdWriteToDataBase.Parameters.AddWithValue("@Symbol", "").SqliteType = SqliteType.Text;
                    cmdWriteToDataBase.Parameters.AddWithValue("@Graph", "").SqliteType = SqliteType.Text;
                    cmdWriteToDataBase.Parameters.AddWithValue("@GraphNum", 0).SqliteType = SqliteType.Integer;
                    cmdWriteToDataBase.Parameters.AddWithValue("@Mark", "").SqliteType = SqliteType.Text;
                    cmdWriteToDataBase.Parameters.AddWithValue("@MarkNum", 0).SqliteType = SqliteType.Integer;
                    cmdWriteToDataBase.Parameters.AddWithValue("@Mark1", "").SqliteType = SqliteType.Text;
                    cmdWriteToDataBase.Parameters.AddWithValue("@Mark2", "").SqliteType = SqliteType.Text;
                    cmdWriteToDataBase.Parameters.AddWithValue("@Mark3", "").SqliteType = SqliteType.Text;

                    foreach (Glyph g in databaseToWrite)
                    {
                        // InsertGlyphIntoCommand returns the same command it was given, so the
                        // call can be chained straight into ExecuteNonQuery.
                        InsertGlyphIntoCommand(cmdWriteToDataBase, g).ExecuteNonQuery();
                    }
                    // If any insert throws, control jumps past Commit and disposing the
                    // transaction rolls back the new table and every row written so far.
                    transaction.Commit();
                    cmdWriteToDataBase.Dispose();
                }
                }
            }
            catch
            {
                MessageBox.Show("Can't write to database", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // This line is reached after both a commit and a reported failure, so the connection
            // is closed either way.
            connection.Close();
        }

        public string CreateWriteDefaultCommand()
        {
            // Id is left out, so AUTOINCREMENT numbers the rows in list order. ORDER BY Id in
            // CreateSQLSelectTask then reads them back in that order.
            return "INSERT INTO Glyph (Symbol, Graph, GraphNum, Mark, MarkNum, Mark1, Mark2, Mark3) VALUES(@Symbol, @Graph, @GraphNum, @Mark, @MarkNum, @Mark1, @Mark2, @Mark3);";
        }

        public SqliteCommand InsertGlyphIntoCommand(SqliteCommand command, Glyph glyph) 
        {
            command.Parameters["@Symbol"].Value = glyph.symbol;
            command.Parameters["@Graph"].Value = glyph.graph;
            command.Parameters["@GraphNum"].Value = glyph.graphNum;
            command.Parameters["@Mark"].Value = glyph.mark;
            command.Parameters["@MarkNum"].Value = glyph.markNum;
            command.Parameters["@Mark1"].Value = glyph.mark1;
            // The cast to object lets ?? combine a string with DBNull.Value, so a null mark is
            // stored as SQL NULL.
            command.Parameters["@Mark2"].Value = (object)glyph.mark2 ?? DBNull.Value;
            command.Parameters["@Mark3"].Value = (object)glyph.mark3 ?? DBNull.Value;
            return command;
        }
    }
}
