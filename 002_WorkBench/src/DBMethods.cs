/*
 * All access goes through Open, which makes a new SQLite connection to one database file on every
 * call. Execute and Read open a connection, optionally create a listed settings table, run one
 * parameterised command and close it again. Ensure creates and first-fills each settings table
 * named in tableColumns, and remembers under a lock that it has done so. Public methods run their
 * work inside Try, which logs any exception to debug output and turns it into false, or leaves the
 * default result. Values are bound positionally as @p0, @p1 and so on through Command. Dynamic
 * table and column names go through Quote, while fixed settings table names are written into the
 * SQL directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WorkBench.DataClasses;
using WorkBench.DataLogReader;
using WorkBench.Helpers;
using WorkBench.UserControls.Configurator.DataViewer;

namespace WorkBench
{
    /// <summary>
    /// The SQLite data layer. The database is one file in Statix.appDataDir; each table is created
    /// the first time it is used. Sample tables hold ID (1..N), TimeStamp (Julian day, read back
    /// with SQLite DateTime()), Trigger and the values as text: V1..V16 for tbData_serial,
    /// tbDataSD_name and the temp tables, Ch/DI/Tot/Aux columns for the data source tables
    /// (dataTablePrefix + data source ID). Methods return false, 0 or empty results when a table
    /// or row does not exist.
    /// </summary>
    static partial class DBMethods
    {
        /// <summary>
        /// A data source's sample table is named from this prefix plus its tbDVSett ID.
        /// GetAllDataSources uses the same rule to count each source's samples.
        /// </summary>
        public static string dataTablePrefix = "tbSourceData_";
        const string dbFileName = "WorkBench.db";
        /// <summary>
        /// Polled samples of a device go to the table named from this prefix plus its serial.
        /// </summary>
        const string onlinePrefix = "tbData_";

        /// <summary>
        /// Serialises access to ensuredTables, because several threads may call Ensure and HashSet
        /// is not thread-safe.
        /// </summary>
        static readonly object ensureLock = new object();
        /// <summary>
        /// Keys have the form "database file|table". Once a key is present, Ensure runs no SQL for
        /// that table for the rest of the process.
        /// </summary>
        static readonly HashSet<string> ensuredTables = new HashSet<string>();

        // Label groups of the viewer settings, in the order DVSettClass reads them (title, x, y)
        static readonly string[] dvLabelGroups = new[] { "Ch_Main", "Ch_Dist" }
            .Concat(Enumerable.Range(1, 16).Select(i => "Ch_Sub" + i))
            .Concat(new[] { "DITot_Main", "DITot_Dist" })
            .Concat(Enumerable.Range(1, 4).Select(i => "DI_Sub" + i))
            .Concat(Enumerable.Range(1, 10).Select(i => "Tot_Sub" + i))
            .Concat(new[] { "Aux_Main", "Aux_Dist" })
            .Concat(Enumerable.Range(1, 16).Select(i => "Aux_Sub" + i)).ToArray();

        // Settings tables: column definitions, and the rows a new table starts with
        static readonly Dictionary<string, string> tableColumns = new Dictionary<string, string>
        {
            { "tbGraphSett", "AutoScroll INTEGER, AutoScrollRange INTEGER, LineBreak INTEGER, LineBreakRange INTEGER, ShowCursor INTEGER, " +
                             "PrefMain TEXT, PrefSub TEXT, AutoFollowRange INTEGER, CounterReset INTEGER, TotReset INTEGER, " +
                             "ExcludeUnderEn INTEGER, ExcludeUnderVal INTEGER, ExcludeOverEn INTEGER, ExcludeOverVal INTEGER, " +
                             "AutoDownload INTEGER, DownloadPreview INTEGER, PreviewSamples INTEGER" },
            { "tbGraphLabels", "ID INTEGER PRIMARY KEY, Title TEXT, XAxis TEXT, YAxis TEXT" },
            { "tbConSett", "RTUStatID INTEGER, RTUTimeout INTEGER, COMPort TEXT, LastBaud INTEGER, TCPStatID INTEGER, TCPTimeout INTEGER, " +
                           "TCPIP TEXT, TCPPort INTEGER, MobileStatID INTEGER, MobileIP TEXT, MobilePort INTEGER, ConType INTEGER" },
            { "tbDevices", "Serial TEXT PRIMARY KEY, Name TEXT, " + string.Join(", ", Enumerable.Range(1, 16).Select(i => "ChName" + i + " TEXT")) + ", " +
                           string.Join(", ", Enumerable.Range(1, 16).Select(i => "ChUnit" + i + " TEXT")) + ", RP INTEGER DEFAULT -1, RPTime REAL DEFAULT 0" },
            { "tbDVSett", "ID INTEGER PRIMARY KEY AUTOINCREMENT, IsOnline INTEGER, Serial TEXT, Name TEXT, AutoScroll INTEGER DEFAULT 0, " +
                          "AutoScrollRange INTEGER DEFAULT 120, LineBreak INTEGER DEFAULT 0, LineBreakRange INTEGER DEFAULT 0, ShowCursor INTEGER DEFAULT 1, " +
                          "PrefMain TEXT DEFAULT '1111111111111111', PrefSub TEXT DEFAULT '1111111111111111', AutoFollowRange INTEGER DEFAULT 120, " +
                          "ExcludeUnderEn INTEGER DEFAULT 0, ExcludeUnderVal INTEGER DEFAULT 0, ExcludeOverEn INTEGER DEFAULT 0, ExcludeOverVal INTEGER DEFAULT 0, " +
                          "AutoDownload INTEGER DEFAULT 0, DownloadPreview INTEGER DEFAULT 0, PreviewSamples INTEGER DEFAULT 100, DateStart DATETIME, DateEnd DATETIME, " +
                          string.Join(", ", dvLabelGroups.Select(g => string.Join(", ", DefaultLabels(g).Select((d, k) => g + LabelSuffix(k) + " TEXT DEFAULT '" + d + "'")))) },
            { "tbDBranges", "ID INTEGER PRIMARY KEY AUTOINCREMENT, TableName TEXT, Serial TEXT, ViewLatest INTEGER, LatestVal INTEGER, LatestUnit INTEGER, " +
                            "FromDate DATETIME, ToDate DATETIME" },
            { "tbLinTables", "Name TEXT, Pos INTEGER, Value INTEGER, PRIMARY KEY (Name, Pos)" },
            { "tbCertDetails", "CustName TEXT, CustPh TEXT, CustContact TEXT, CustPO TEXT, DistName TEXT, DistPh TEXT, DistContact TEXT, DistInv TEXT" },
            { "tbLock", "ViewMode INTEGER, Pass TEXT" },
            { "tbKey", "Key TEXT" },
        };

        /// <summary>
        /// The statements run only when a table is found empty after creation. Both tbGraphSett and
        /// tbConSett start with one row, which the UPDATE statements without WHERE rely on. The
        /// tbGraphLabels seed joins 18 inserts into one command, with IDs 0 to 17: the main graph,
        /// channels 1 to 16, then the distribution.
        /// </summary>
        static readonly Dictionary<string, string> tableSeeds = new Dictionary<string, string>
        {
            { "tbGraphSett", "INSERT INTO tbGraphSett VALUES (0, 120, 0, 0, 1, '1111111111111111', '1111111111111111', 120, 0, 0, 0, 0, 0, 0, 0, 0, 100)" },
            { "tbGraphLabels", string.Join("; ", new[] { "Ch_Main" }.Concat(Enumerable.Range(1, 16).Select(i => "Ch_Sub" + i)).Concat(new[] { "Ch_Dist" })
                                   .Select((g, i) => "INSERT INTO tbGraphLabels VALUES (" + i + ", '" + string.Join("', '", DefaultLabels(g)) + "')")) },
            { "tbConSett", "INSERT INTO tbConSett VALUES (1, 500, '', NULL, 1, 500, '127.0.0.1', 502, 1, '127.0.0.1', 502, 0)" },
        };

        /// <summary>
        /// Returns title, x and y defaults for a label group. "_Main" gives ("", "Time", "Value"),
        /// "_Dist" gives ("", "Value", "Samples"), and any other group gets the $CH_NAME and
        /// $CH_UNIT texts literally. These strings become tbDVSett column defaults and
        /// tbGraphLabels seeds.
        /// </summary>
        static string[] DefaultLabels(string group)
        {
            if (group.EndsWith("_Main"))
                return new[] { "", "Time", "Value" };
            if (group.EndsWith("_Dist"))
                return new[] { "", "Value", "Samples" };
            return new[] { "$CH_NAME", "Time", "$CH_UNIT" };
        }

        /// <summary>
        /// Maps a label's position to its column suffix. For example, group "Ch_Sub3" with k = 2
        /// gives the column "Ch_Sub3_Y".
        /// </summary>
        static string LabelSuffix(int k)
        {
            return k == 0 ? "_Title" : (k == 1 ? "_X" : "_Y");
        }

        #region Connection and helpers

        static string DatabasePath
        {
            // Backslashes in appDataDir are replaced with the platform's separator, so a path
            // stored with backslashes still resolves where the separator is '/'.
            get { return Path.Combine(Statix.appDataDir.Replace('\\', Path.DirectorySeparatorChar), dbFileName); }
        }

        static SQLiteConnection Open()
        {
            string path = DatabasePath;
            // Makes any missing folders. It does nothing when they already exist.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // With Default Timeout=30, a command waits on a locked database up to that limit
            // before failing. The caller owns the returned connection and disposes it.
            SQLiteConnection con = new SQLiteConnection("Data Source=" + path + ";Version=3;Default Timeout=30");
            con.Open();
            return con;
        }

        static string Quote(string name)
        {
            // Wraps the name in double quotes and doubles any inner ones. For example, a"b becomes
            // "a""b", so names with spaces or quotes are valid identifiers.
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        static SQLiteCommand Command(SQLiteConnection con, string sql, params object[] values)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, con);
            // Binds each value to @p plus its index. A null is bound as DBNull, so it is stored as
            // SQL NULL.
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Creates a settings table (with its first rows) the first time it is used.
        /// </summary>
        static void Ensure(SQLiteConnection con, string table)
        {
            lock (ensureLock)
            {
                // The key includes the connection's file name, so each database file is tracked on
                // its own.
                string key = con.FileName + "|" + table;
                if (ensuredTables.Contains(key))
                    return;
                // The table name is taken from tableColumns and written in unquoted. Callers pass
                // only names listed there, or skip Ensure with null through TableToEnsure.
                using (SQLiteCommand cmd = Command(con, "CREATE TABLE IF NOT EXISTS " + table + " (" + tableColumns[table] + ")"))
                    cmd.ExecuteNonQuery();
                string seed;
                // Seeds only an empty table, so rows already present are never duplicated. Tables
                // without a seed start empty.
                if (tableSeeds.TryGetValue(table, out seed) && Convert.ToInt32(Scalar(con, "SELECT COUNT(*) FROM " + table)) == 0)
                    using (SQLiteCommand cmd = Command(con, seed))
                        cmd.ExecuteNonQuery();
                // The table is marked only after creation and seeding succeed. If either throws,
                // the next call tries again.
                ensuredTables.Add(key);
            }
        }

        static object Scalar(SQLiteConnection con, string sql, params object[] values)
        {
            // Runs on the caller's open connection and returns the first column of the first row.
            using (SQLiteCommand cmd = Command(con, sql, values))
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Returns the number of affected rows. The upserts for tbDBranges depend on this count. A
        /// null table skips Ensure.
        /// </summary>
        static int Execute(string table, string sql, params object[] values)
        {
            using (SQLiteConnection con = Open())
            {
                if (table != null)
                    Ensure(con, table);
                using (SQLiteCommand cmd = Command(con, sql, values))
                    return cmd.ExecuteNonQuery();
            }
        }

        static DataTable Read(string table, string sql, params object[] values)
        {
            using (SQLiteConnection con = Open())
            {
                if (table != null)
                    Ensure(con, table);
                // The whole result is copied into the DataTable, so it stays usable after the
                // connection is closed.
                DataTable dt = new DataTable();
                using (SQLiteCommand cmd = Command(con, sql, values))
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                    da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Exceptions are written to debug output tagged "DBMethods." plus the operation name, and
        /// are not rethrown. Callers see only the boolean.
        /// </summary>
        static bool Try(string what, Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("DBMethods." + what + ": " + ex.Message);
                return false;
            }
        }

        static string Flags(bool[] flags)
        {
            // Writes one character per flag, for example {true, false, true} becomes "101".
            return new string(flags.Select(b => b ? '1' : '0').ToArray());
        }

        static bool[] Flags(string text, int length)
        {
            // The length argument sets the result size. Text shorter than that leaves the
            // remaining flags false, characters other than '1' read as false, and extra characters
            // are ignored. For example, "11" with length 4 gives true, true, false, false.
            bool[] flags = new bool[length];
            for (int i = 0; i < length && i < text.Length; i++)
                flags[i] = text[i] == '1';
            return flags;
        }

        #endregion

        #region Generic

        public static bool GenericDBread(string sql, ref DataTable dt, params object[] values)
        {
            DataTable result = null;
            // dt is replaced only on success. The SQL and values are passed through as given, and
            // no table is created.
            if (!Try("GenericDBread", () => result = Read(null, sql, values)))
                return false;
            dt = result;
            return true;
        }

        public static bool GenericNonQuery(string sql)
        {
            // Runs the SQL with no parameters and reports only success or failure.
            return Try("GenericNonQuery", () => Execute(null, sql));
        }

        public static bool GenericSelect(string table, string column, ref string value)
        {
            object result = null;
            // Reads the first row. An empty table throws inside Try, so the method returns false
            // and leaves value unchanged.
            if (!Try("GenericSelect", () => result = Read(TableToEnsure(table), "SELECT " + Quote(column) + " FROM " + Quote(table) + " LIMIT 1").Rows[0][0]))
                return false;
            // A NULL field comes back as DBNull, whose ToString gives an empty string.
            value = result.ToString();
            return true;
        }

        public static bool GenericUpdate(string table, string column, string value)
        {
            // There is no WHERE clause, so every row of the table gets the value.
            return Try("GenericUpdate", () => Execute(TableToEnsure(table), "UPDATE " + Quote(table) + " SET " + Quote(column) + " = @p0", value));
        }

        public static bool GetEverythingFromTable(string table, ref DataTable dt)
        {
            DataTable result = null;
            if (!Try("GetEverythingFromTable", () => result = Read(TableToEnsure(table), "SELECT * FROM " + Quote(table))))
                return false;
            dt = result;
            return true;
        }

        static string TableToEnsure(string table)
        {
            // Only tables listed in tableColumns are created on demand. Any other name returns
            // null, so Ensure is skipped.
            return tableColumns.ContainsKey(table) ? table : null;
        }

        public static void PrintTableContents(DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
                Debug.WriteLine(string.Join(", ", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + row[c])));
        }

        public static bool DoesTableExist(string table)
        {
            long count = 0;
            Try("DoesTableExist", () =>
            {
                using (SQLiteConnection con = Open())
                    count = Convert.ToInt64(Scalar(con, "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @p0", table));
            });
            return count > 0;
        }

        /// <summary>
        /// Returns 0 when the table does not exist.
        /// </summary>
        public static int GetNumRowsInTable(string table)
        {
            int count = 0;
            // A missing table makes the query throw inside Try, which is how the 0 result arises.
            Try("GetNumRowsInTable", () => count = Convert.ToInt32(Read(null, "SELECT COUNT(*) FROM " + Quote(table)).Rows[0][0]));
            return count;
        }

        /// <summary>
        /// Counts the rows whose TimeStamp (Julian day) lies between the two values, both included.
        /// </summary>
        public static int GetNumRowsInTable(string table, double fromJulian, double thruJulian)
        {
            int count = 0;
            // Compares the REAL TimeStamp values directly, so the bounds must be in the same
            // Julian numbering as the stored samples.
            Try("GetNumRowsInTable", () => count = Convert.ToInt32(Read(null, "SELECT COUNT(*) FROM " + Quote(table) + " WHERE TimeStamp >= @p0 AND TimeStamp <= @p1", fromJulian, thruJulian).Rows[0][0]));
            return count;
        }

        public static bool ClearTable(string table)
        {
            return Try("ClearTable", () => Execute(null, "DELETE FROM " + Quote(table)));
        }

        /// <summary>
        /// The next row inserted gets ID 1 again.
        /// </summary>
        public static bool ResetAutoIncrement(string table)
        {
            // Removes the table's counter from sqlite_sequence. CloneTableSortingByTimeStamp calls
            // this right after ClearTable, so the table is empty and numbering restarts at 1.
            return Try("ResetAutoIncrement", () => Execute(null, "DELETE FROM sqlite_sequence WHERE name = @p0", table));
        }

        public static bool DropTable(string table)
        {
            return Try("DropTable", () => Execute(null, "DROP TABLE IF EXISTS " + Quote(table)));
        }

        /// <summary>
        /// Tables and their definitions (name in column 1) of the sample tables tbData_serial and
        /// tbDataSD_name.
        /// </summary>
        public static DataTable GetTablesList()
        {
            DataTable dt = new DataTable();
            // SQLite's LIKE ignores ASCII case, and the pattern matches any table whose name
            // starts with tbData. The tbSourceData_ data source tables do not match.
            Try("GetTablesList", () => dt = Read(null, "SELECT * FROM sqlite_master WHERE type = 'table' AND name LIKE 'tbData%' ORDER BY name"));
            return dt;
        }

        public static double ConvertDateToJulian(int year, int month, int day, int hour, int minute, int second)
        {
            // Julian numbers are made with ZedGraph's XDate conversion, so every TimeStamp this
            // class writes uses that numbering.
            return ZedGraph.XDate.CalendarDateToJulianDay(year, month, day, hour, minute, second);
        }

        #endregion

        #region Sample tables

        static string SampleColumns(string valueType)
        {
            // ID is an AUTOINCREMENT key, so it follows insertion order and is never supplied by
            // the inserts below.
            return "ID INTEGER PRIMARY KEY AUTOINCREMENT, TimeStamp REAL, Trigger INTEGER, " + valueType;
        }

        static string VColumns
        {
            // Gives "V1, V2, ..., V16" unquoted, for use as a column list in INSERT and SELECT
            // statements.
            get { return string.Join(", ", Enumerable.Range(1, 16).Select(i => "V" + i)); }
        }

        static bool CreateTable(string table, string columns)
        {
            // IF NOT EXISTS leaves an existing table as it is, even when its columns differ from
            // the ones given.
            return Try("CreateTable", () => Execute(null, "CREATE TABLE IF NOT EXISTS " + Quote(table) + " (" + columns + ")"));
        }

        /// <summary>
        /// A sample table: ID, TimeStamp, Trigger, V1..V16.
        /// </summary>
        public static bool CreateTempTable(string table)
        {
            return CreateTable(table, SampleColumns(string.Join(", ", Enumerable.Range(1, 16).Select(i => "V" + i + " TEXT"))));
        }

        /// <summary>
        /// A sample table for one channel: ID, TimeStamp, Trigger, Value.
        /// </summary>
        public static bool CreateTempSubTable(string table)
        {
            return CreateTable(table, SampleColumns("Value TEXT"));
        }

        /// <summary>
        /// The array order fixes the column order: 16 inputs, 4 DI, 10 totalisers, then 16 aux,
        /// making 46 value columns after Trigger.
        /// </summary>
        static readonly KeyValuePair<DataLogType, int>[] dataLogColumns = new[]
        {
            new KeyValuePair<DataLogType, int>(DataLogType.INPUT, 16), new KeyValuePair<DataLogType, int>(DataLogType.DI, 4),
            new KeyValuePair<DataLogType, int>(DataLogType.TOT, 10), new KeyValuePair<DataLogType, int>(DataLogType.AUX, 16)
        };

        /// <summary>
        /// The column of a logged value: Ch1..16, DI1..4, Tot1..10, Aux1..16.
        /// </summary>
        static string DataLogColumn(DataLogType type, int channelNumber)
        {
            // Inputs, DI and aux pass their own number to the lookup.
            if (type == DataLogType.INPUT)
                return DVHelper.GetChannelInitalTextInDatabase(DVSectionType.CHANNELS, channelNumber) + channelNumber;
            if (type == DataLogType.DI)
                return DVHelper.GetChannelInitalTextInDatabase(DVSectionType.DI_TOT, channelNumber) + channelNumber;
            // Totalisers look up position channelNumber + 4, after the four DI, but the column
            // still ends in the plain number. For example, totaliser 1 looks up position 5 and
            // ends in 1.
            if (type == DataLogType.TOT)
                return DVHelper.GetChannelInitalTextInDatabase(DVSectionType.DI_TOT, channelNumber + 4) + channelNumber;
            return DVHelper.GetChannelInitalTextInDatabase(DVSectionType.AUX, channelNumber) + channelNumber;
        }

        /// <summary>
        /// A data source table: ID, TimeStamp, Trigger, then one column per logged channel.
        /// </summary>
        public static bool CreateNewDeviceDataTable(string table)
        {
            // Each pair in dataLogColumns expands to its count of TEXT columns, named by
            // DataLogColumn.
            return CreateTable(table, SampleColumns(string.Join(", ", dataLogColumns.SelectMany(c => Enumerable.Range(1, c.Value).Select(n => DataLogColumn(c.Key, n) + " TEXT")))));
        }

        public static bool InsertDataLogCollectionIntoTable(string table, DataLogCollection collection)
        {
            return Try("InsertDataLogCollectionIntoTable", () =>
            {
                // All entries go in one transaction. If an insert throws before Commit, the
                // transaction is disposed uncommitted and none of the batch is stored.
                using (SQLiteConnection con = Open())
                using (SQLiteTransaction tr = con.BeginTransaction())
                {
                    foreach (SingleDataLogEntry entry in collection.listLogEntries)
                    {
                        // The column list is rebuilt for each entry, so entries can carry
                        // different channel sets. Columns an entry does not name stay NULL.
                        List<object> values = new List<object> { ToJulian(entry.timestamp), entry.trigger };
                        List<string> columns = new List<string> { "TimeStamp", "Trigger" };
                        foreach (DataLogValue v in entry.listLogValues)
                        {
                            columns.Add(Quote(DataLogColumn(v.dataLogTypeInfo.dataLogType, v.dataLogTypeInfo.channelNumber)));
                            values.Add(v.value);
                        }
                        using (SQLiteCommand cmd = Command(con, "INSERT INTO " + Quote(table) + " (" + string.Join(",", columns) + ") VALUES (" +
                                                          string.Join(",", values.Select((o, i) => "@p" + i)) + ")", values.ToArray()))
                            cmd.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
            });
        }

        static double ToJulian(DateTime dt)
        {
            // Only whole seconds are passed on, so milliseconds are dropped from the stored time.
            return ConvertDateToJulian(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }

        /// <summary>
        /// Adds one sample; the time stamp is a Julian day written as text in the current culture.
        /// With createTable the table is made first when it does not exist.
        /// </summary>
        public static bool InsertSampleToDB(string table, string julianTimeStamp, string trigger, string[] values, bool createTable)
        {
            // Creates the table only on request and only when it is missing. A failed create is
            // not checked here, and then the insert fails.
            if (createTable && !DoesTableExist(table))
                CreateTempTable(table);
            // @p0 is the time, @p1 the trigger, and @p2 to @p17 map to V1 to V16. Fewer than 16
            // values leave the rest NULL, and values past 16 are ignored. double.Parse throws on
            // text it cannot read in the current culture, and that error is not caught by Try.
            return Try("InsertSampleToDB", () => Execute(null, "INSERT INTO " + Quote(table) + " (TimeStamp, Trigger, " + VColumns + ") VALUES (@p0, @p1, " +
                string.Join(", ", Enumerable.Range(2, 16).Select(i => "@p" + i)) + ")",
                new object[] { double.Parse(julianTimeStamp), trigger }.Concat(Enumerable.Range(0, 16).Select(i => (object)(i < values.Length ? values[i] : null))).ToArray()));
        }

        /// <summary>
        /// Copies the rows of source into target in time order; target is created, or emptied with
        /// its IDs restarted, first.
        /// </summary>
        public static bool CloneTableSortingByTimeStamp(string source, string target)
        {
            // An existing target is emptied and its numbering reset, so the copied rows get IDs 1
            // to N in time order.
            if (DoesTableExist(target))
            {
                ClearTable(target);
                ResetAutoIncrement(target);
            }
            else
                CreateTempTable(target);
            // Source IDs are not copied, and the result reflects only this insert.
            return GenericNonQuery("INSERT INTO " + Quote(target) + " (TimeStamp, Trigger, " + VColumns + ") SELECT TimeStamp, Trigger, " + VColumns +
                                   " FROM " + Quote(source) + " ORDER BY TimeStamp ASC");
        }

        /// <summary>
        /// Inserts the rows of a poll table (Date, Trigger, Channel1..16) in the given order, or
        /// last row first; the table is created when it does not exist.
        /// </summary>
        static bool InsertPollTable(string table, DataTable dt, bool lastRowFirst)
        {
            // A null DataTable returns false before any table is made.
            if (dt == null)
                return false;
            if (!DoesTableExist(table))
                CreateTempTable(table);
            return Try("InsertPollTable", () =>
            {
                using (SQLiteConnection con = Open())
                using (SQLiteTransaction tr = con.BeginTransaction())
                using (SQLiteCommand cmd = Command(con, "INSERT INTO " + Quote(table) + " (TimeStamp, Trigger, " + VColumns + ") VALUES (" +
                                                  string.Join(", ", Enumerable.Range(0, 18).Select(i => "@p" + i)) + ")", new object[18]))
                {
                    for (int n = 0; n < dt.Rows.Count; n++)
                    {
                        // With lastRowFirst, rows are read from the end. For 3 rows, n = 0, 1, 2
                        // reads rows 2, 1, 0.
                        DataRow row = dt.Rows[lastRowFirst ? dt.Rows.Count - 1 - n : n];
                        // The Date column is converted to the same XDate Julian numbering as the
                        // other inserts.
                        cmd.Parameters[0].Value = ToJulian(Convert.ToDateTime(row["Date"]));
                        cmd.Parameters[1].Value = row["Trigger"];
                        for (int i = 1; i <= 16; i++)
                            cmd.Parameters[i + 1].Value = row["Channel" + i];
                        cmd.ExecuteNonQuery();
                    }
                    // All rows are committed together, or none are if a row throws.
                    tr.Commit();
                }
            });
        }

        public static bool monitorInsertDataToDatabase(string serial, DataTable dt)
        {
            return InsertPollTable(onlinePrefix + serial, dt, false);
        }

        /// <summary>
        /// The table holds samples read newest first, so its last row goes in first.
        /// </summary>
        public static bool InsertDataToDatabaseBackwards(string serial, DataTable dt)
        {
            return InsertPollTable(onlinePrefix + serial, dt, true);
        }

        /// <summary>
        /// Adds the rows to the display table Statix.stTempTableName.
        /// </summary>
        public static bool InsertDTintoDisplaySourceTbl(DataTable dt)
        {
            return InsertPollTable(Statix.stTempTableName, dt, false);
        }

        public static bool GetLastEnteredTimeInDB(string serial, ref DateTime lastTime)
        {
            DataTable dt = null;
            // SQLite's DateTime() turns the largest Julian TimeStamp into date-time text. An empty
            // table gives NULL and a missing table fails the read, and both return false with
            // lastTime unchanged.
            if (!GenericDBread("SELECT DateTime(MAX(TimeStamp)) FROM " + Quote(onlinePrefix + serial), ref dt) || dt.Rows[0][0] == DBNull.Value)
                return false;
            lastTime = Convert.ToDateTime(dt.Rows[0][0]);
            return true;
        }

        #endregion

        #region Devices

        public static bool checkIfDeviceExists(string serial)
        {
            long count = 0;
            // An unreadable table leaves count at 0, so it reads as "not found".
            Try("checkIfDeviceExists", () => count = Convert.ToInt64(Read("tbDevices", "SELECT COUNT(*) FROM tbDevices WHERE Serial = @p0", serial).Rows[0][0]));
            return count > 0;
        }

        public static bool InsertNewDeviceToDB(string serial, string name, string[] channelNames, string[] channelUnits)
        {
            // && stops at the first failure. A second insert for the same Serial breaks its
            // primary key and returns false without touching the existing row. Null name or unit
            // arrays make the result false even though the device row was added.
            return Try("InsertNewDeviceToDB", () => Execute("tbDevices", "INSERT INTO tbDevices (Serial, Name) VALUES (@p0, @p1)", serial, name))
                && UpdateChannelNamesInDB(serial, channelNames) && UpdateChannelUnitsInDB(serial, channelUnits);
        }

        public static bool UpdateName(string name, string serial)
        {
            return Try("UpdateName", () => Execute("tbDevices", "UPDATE tbDevices SET Name = @p0 WHERE Serial = @p1", name, serial));
        }

        static bool UpdateChannelTexts(string column, string serial, string[] texts)
        {
            // A null array returns false before the database is touched.
            if (texts == null)
                return false;
            // @p0 is the serial and @pN fills columnN. For example, "ChName" with i = 3 gives
            // "ChName3 = @p3". Texts shorter than 16 entries set the rest to NULL.
            return Try("Update" + column, () => Execute("tbDevices", "UPDATE tbDevices SET " +
                string.Join(", ", Enumerable.Range(1, 16).Select(i => column + i + " = @p" + i)) + " WHERE Serial = @p0",
                new object[] { serial }.Concat(Enumerable.Range(0, 16).Select(i => (object)(i < texts.Length ? texts[i] : null))).ToArray()));
        }

        public static bool UpdateChannelNamesInDB(string serial, string[] channelNames)
        {
            return UpdateChannelTexts("ChName", serial, channelNames);
        }

        public static bool UpdateChannelUnitsInDB(string serial, string[] channelUnits)
        {
            return UpdateChannelTexts("ChUnit", serial, channelUnits);
        }

        /// <summary>
        /// 16 entries; an entry is null where nothing is stored.
        /// </summary>
        static string[] GetChannelTexts(string column, string serial)
        {
            // Stays all null when the serial has no row or the read fails.
            string[] texts = new string[16];
            Try("Get" + column, () =>
            {
                DataTable dt = Read("tbDevices", "SELECT " + string.Join(", ", Enumerable.Range(1, 16).Select(i => column + i)) + " FROM tbDevices WHERE Serial = @p0", serial);
                if (dt.Rows.Count > 0)
                    for (int i = 0; i < 16; i++)
                        texts[i] = dt.Rows[0][i] == DBNull.Value ? null : dt.Rows[0][i].ToString();
            });
            return texts;
        }

        public static string[] GetChannelNamesFromDB(string serial)
        {
            return GetChannelTexts("ChName", serial);
        }

        public static string[] GetChannelUnitsFromDB(string serial)
        {
            return GetChannelTexts("ChUnit", serial);
        }

        public static DataTable GetAllDevicesInTbDevices()
        {
            DataTable dt = new DataTable();
            Try("GetAllDevicesInTbDevices", () => dt = Read("tbDevices", "SELECT * FROM tbDevices"));
            return dt;
        }

        /// <summary>
        /// The stored read pointer of the device's log; -1 when none is stored.
        /// </summary>
        public static int ReadRPFromDB(string serial)
        {
            int rp = -1;
            // This overload drops the success flag, so a failed read and a missing value both give
            // -1.
            ReadRPFromDB(serial, ref rp);
            return rp;
        }

        public static bool ReadRPFromDB(string serial, ref int rp)
        {
            // rp is reset first. When no row exists, FirstOrDefault gives null, so the method
            // returns true with rp left at -1.
            rp = -1;
            object value = null;
            if (!Try("ReadRPFromDB", () => value = Read("tbDevices", "SELECT RP FROM tbDevices WHERE Serial = @p0", serial).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault()))
                return false;
            if (value != null && value != DBNull.Value)
                rp = Convert.ToInt32(value);
            return true;
        }

        /// <summary>
        /// The XDate stored with the read pointer; 0 when none is stored.
        /// </summary>
        public static double ReadRPTimeFromDB(string serial)
        {
            double time = 0;
            Try("ReadRPTimeFromDB", () =>
            {
                DataTable dt = Read("tbDevices", "SELECT RPTime FROM tbDevices WHERE Serial = @p0", serial);
                // A missing row or NULL leaves 0, which matches the column default.
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
                    time = Convert.ToDouble(dt.Rows[0][0]);
            });
            return time;
        }

        /// <summary>
        /// Stores the read pointer and the XDate of its sample; the device row is added if missing.
        /// </summary>
        public static bool WriteRPtoDatabaseWithXDate(string serial, int rp, double xDate)
        {
            return Try("WriteRPtoDatabaseWithXDate", () =>
            {
                // Adds a bare device row only when the serial is new. The UPDATE then always finds
                // a row, but the two commands run on separate connections rather than in one
                // transaction.
                Execute("tbDevices", "INSERT OR IGNORE INTO tbDevices (Serial) VALUES (@p0)", serial);
                Execute("tbDevices", "UPDATE tbDevices SET RP = @p1, RPTime = @p2 WHERE Serial = @p0", serial, rp, xDate);
            });
        }

        #endregion

        #region Graph settings (tbGraphSett, tbGraphLabels)

        /// <summary>
        /// Stores the GraphSettClass values: ranges in seconds (auto scroll) and minutes (line break).
        /// </summary>
        public static bool SaveGraphSett()
        {
            // There is no WHERE clause, so the single seeded row is updated. The int casts
            // truncate, so a 90.7 s range is stored as 90. ShowCursor, PrefMain, PrefSub and the
            // reset counters are not written here.
            return Try("SaveGraphSett", () => Execute("tbGraphSett", "UPDATE tbGraphSett SET AutoScroll = @p0, AutoScrollRange = @p1, LineBreak = @p2, LineBreakRange = @p3, " +
                "ExcludeUnderEn = @p4, ExcludeUnderVal = @p5, ExcludeOverEn = @p6, ExcludeOverVal = @p7, AutoDownload = @p8, DownloadPreview = @p9, PreviewSamples = @p10",
                GraphSettClass.autoScroll ? 1 : 0, (int)GraphSettClass.autoScrollRange.TotalSeconds, GraphSettClass.lineBreakEnabled ? 1 : 0,
                (int)GraphSettClass.lineBreakRange.TotalMinutes, GraphSettClass.excludeUnderEnabled ? 1 : 0, GraphSettClass.excludeUnderVal,
                GraphSettClass.excludeOverEnabled ? 1 : 0, GraphSettClass.excludeOverVal, GraphSettClass.autoDownload ? 1 : 0,
                GraphSettClass.downloadPreview ? 1 : 0, GraphSettClass.previewSamples));
        }

        public static bool WriteShowCursorToDB(int showCursor)
        {
            return Try("WriteShowCursorToDB", () => Execute("tbGraphSett", "UPDATE tbGraphSett SET ShowCursor = @p0", showCursor));
        }

        public static bool GetPrefUIFromDB(ref bool[] prefMain, ref bool[] prefSub)
        {
            DataTable dt = null;
            // The incoming arrays must be non-null, because their lengths size the parsed results.
            if (!Try("GetPrefUIFromDB", () => dt = Read("tbGraphSett", "SELECT PrefMain, PrefSub FROM tbGraphSett")) || dt.Rows.Count == 0)
                return false;
            prefMain = Flags(dt.Rows[0][0].ToString(), prefMain.Length);
            prefSub = Flags(dt.Rows[0][1].ToString(), prefSub.Length);
            return true;
        }

        public static bool UpdatePrefUI(bool[] prefMain, bool[] prefSub)
        {
            return Try("UpdatePrefUI", () => Execute("tbGraphSett", "UPDATE tbGraphSett SET PrefMain = @p0, PrefSub = @p1", Flags(prefMain), Flags(prefSub)));
        }

        /// <summary>
        /// [0] counter reset, [1] totaliser reset.
        /// </summary>
        public static bool GetCounterAndTotResets(ref int[] resets)
        {
            DataTable dt = null;
            if (!Try("GetCounterAndTotResets", () => dt = Read("tbGraphSett", "SELECT CounterReset, TotReset FROM tbGraphSett")) || dt.Rows.Count == 0)
                return false;
            // Replaces the array with two entries taken in column order.
            resets = new[] { Convert.ToInt32(dt.Rows[0][0]), Convert.ToInt32(dt.Rows[0][1]) };
            return true;
        }

        /// <summary>
        /// 54 labels, title, x and y of: the main graph, the 16 channel graphs, the distribution.
        /// </summary>
        public static string[] GetGraphLabelsFromDB()
        {
            string[] labels = new string[54];
            Try("GetGraphLabelsFromDB", () =>
            {
                DataTable dt = Read("tbGraphLabels", "SELECT Title, XAxis, YAxis FROM tbGraphLabels ORDER BY ID");
                // Index i maps to row i / 3 and column i % 3. For example, i = 4 is row 1's XAxis,
                // the first channel graph's x label. Fewer rows leave the remaining entries null.
                for (int i = 0; i < dt.Rows.Count * 3 && i < labels.Length; i++)
                    labels[i] = dt.Rows[i / 3][i % 3].ToString();
            });
            return labels;
        }

        /// <summary>
        /// Stores the 54 labels in the GetGraphLabelsFromDB order.
        /// </summary>
        public static bool UpdateGraphLabels(string[] labels)
        {
            return Try("UpdateGraphLabels", () =>
            {
                // Each triple updates the row whose ID is its position, one command and connection
                // at a time. If one update throws, the loop stops and earlier rows stay updated.
                for (int id = 0; id * 3 < labels.Length; id++)
                    Execute("tbGraphLabels", "UPDATE tbGraphLabels SET Title = @p0, XAxis = @p1, YAxis = @p2 WHERE ID = @p3",
                            labels[id * 3], labels[id * 3 + 1], labels[id * 3 + 2], id);
            });
        }

        #endregion

        #region Viewer settings per data source (tbDVSett)

        public static bool InsertNewRowIntoDataViewerSettingsTable(bool isOnline, string serial, string name)
        {
            // Only the identity columns are given, so every other setting starts from its column
            // default.
            return Try("InsertNewRowIntoDataViewerSettingsTable", () => Execute("tbDVSett", "INSERT INTO tbDVSett (IsOnline, Serial, Name) VALUES (@p0, @p1, @p2)", isOnline ? 1 : 0, serial, name));
        }

        /// <summary>
        /// The ID of the newest SD card data source with this name.
        /// </summary>
        public static bool GetDataSourceIDForSDCard(string name, ref int id)
        {
            DataTable dt = null;
            // The highest ID is the most recently added source with this name.
            if (!Try("GetDataSourceIDForSDCard", () => dt = Read("tbDVSett", "SELECT ID FROM tbDVSett WHERE IsOnline = 0 AND Name = @p0 ORDER BY ID DESC LIMIT 1", name)) || dt.Rows.Count == 0)
                return false;
            id = Convert.ToInt32(dt.Rows[0][0]);
            return true;
        }

        public static bool GetDVSettRow(int id, ref DataRow row)
        {
            DataTable dt = null;
            if (!Try("GetDVSettRow", () => dt = Read("tbDVSett", "SELECT * FROM tbDVSett WHERE ID = @p0", id)) || dt.Rows.Count == 0)
                return false;
            row = dt.Rows[0];
            return true;
        }

        public static bool SaveDVSett(DVSettClass s)
        {
            // This order must match dvLabelGroups, which has 52 groups. The loop below pairs
            // labels[g] with dvLabelGroups[g], so the label arrays must give at least that many
            // entries.
            GraphLabels[] labels = new[] { s.ch_Main_Labels, s.ch_Dist_Labels }.Concat(s.ch_SubGraph_Labels).Concat(new[] { s.di_Tot_Main_Labels, s.di_Tot_Dist_Labels })
                .Concat(s.di_SubGraph_Labels).Concat(s.tot_SubGraph_Labels).Concat(new[] { s.aux_Main_Labels, s.aux_Dist_Labels }).Concat(s.aux_SubGraph_Labels).ToArray();
            // PrefMain is not in this list. Only PrefSub is written, from s.PrefUI.
            List<string> columns = new List<string> { "AutoScroll", "AutoScrollRange", "LineBreak", "LineBreakRange", "ShowCursor", "PrefSub", "ExcludeUnderEn",
                "ExcludeUnderVal", "ExcludeOverEn", "ExcludeOverVal", "AutoDownload", "DownloadPreview", "PreviewSamples", "DateStart", "DateEnd" };
            List<object> values = new List<object> { s.autoScroll ? 1 : 0, (int)s.autoScrollRange.TotalSeconds, s.lineBreakEnabled ? 1 : 0, (int)s.lineBreakRange.TotalMinutes,
                s.showCursor ? 1 : 0, Flags(s.PrefUI), s.excludeUnderEnabled ? 1 : 0, s.excludeUnderVal, s.excludeOverEnabled ? 1 : 0, s.excludeOverVal,
                s.autoDownload ? 1 : 0, s.downloadPreview ? 1 : 0, s.previewSamples, s.dtStart, s.dtEnd };
            for (int g = 0; g < dvLabelGroups.Length; g++)
            {
                // A null group is left out of the UPDATE, so its stored labels remain as they
                // were.
                if (labels[g] == null)
                    continue;
                columns.AddRange(Enumerable.Range(0, 3).Select(k => dvLabelGroups[g] + LabelSuffix(k)));
                values.AddRange(new object[] { labels[g].title, labels[g].x_axis, labels[g].y_axis });
            }
            // The ID is bound last, numbered after the columns. For example, with no label groups
            // 15 columns use @p0 to @p14, and the WHERE uses @p15.
            values.Add(s.dataSourceID);
            return Try("SaveDVSett", () => Execute("tbDVSett", "UPDATE tbDVSett SET " + string.Join(", ", columns.Select((c, i) => c + " = @p" + i)) +
                                                               " WHERE ID = @p" + columns.Count, values.ToArray()));
        }

        /// <summary>
        /// Every data source with the sample count of its table (0 when it has none).
        /// </summary>
        public static List<DataSource> GetAllDataSources()
        {
            List<DataSource> list = new List<DataSource>();
            DataTable dt = null;
            if (!Try("GetAllDataSources", () => dt = Read("tbDVSett", "SELECT ID, IsOnline, Serial, Name FROM tbDVSett ORDER BY ID")))
                return list;
            foreach (DataRow row in dt.Rows)
            {
                // IsOnline is read as online when its text is "1". The sample count runs a
                // separate query for each source, and a source without a table counts 0.
                DataSource ds = new DataSource(Convert.ToInt32(row[0]), row[3].ToString(), row[1].ToString() == "1", row[2].ToString());
                ds.sampleCount = GetNumRowsInTable(dataTablePrefix + ds.dataSourceID);
                list.Add(ds);
            }
            return list;
        }

        public static bool RemoveFromDVSettTable(int id)
        {
            return Try("RemoveFromDVSettTable", () => Execute("tbDVSett", "DELETE FROM tbDVSett WHERE ID = @p0", id));
        }

        public static bool UpdateNameInDVSettTable(int id, string name)
        {
            return Try("UpdateNameInDVSettTable", () => Execute("tbDVSett", "UPDATE tbDVSett SET Name = @p0 WHERE ID = @p1", name, id));
        }

        #endregion

        #region Ranges (tbDBranges): online "latest / from" per serial, offline from-to per table

        /// <summary>
        /// Columns: ID, TableName, Serial, ViewLatest, LatestVal, LatestUnit, FromDate, ToDate.
        /// </summary>
        public static bool GetZenOnlineSettRow(string serial, ref DataRow row)
        {
            DataTable dt = null;
            // When several rows share the serial, the first row returned is used.
            if (!Try("GetZenOnlineSettRow", () => dt = Read("tbDBranges", "SELECT * FROM tbDBranges WHERE Serial = @p0", serial)) || dt.Rows.Count == 0)
                return false;
            row = dt.Rows[0];
            return true;
        }

        public static bool GetDBrange_From(string serial, ref bool viewLatest, ref int latestVal, ref int latestUnit, ref DateTime from)
        {
            DataRow row = null;
            // A row with no FromDate counts as no saved range.
            if (!GetZenOnlineSettRow(serial, ref row) || row["FromDate"] == DBNull.Value)
                return false;
            viewLatest = Convert.ToInt32(row["ViewLatest"]) == 1;
            latestVal = Convert.ToInt32(row["LatestVal"]);
            latestUnit = Convert.ToInt32(row["LatestUnit"]);
            from = Convert.ToDateTime(row["FromDate"]);
            return true;
        }

        public static bool SaveDBrange_From(string serial, bool viewLatest, int latestVal, int latestUnit, DateTime from)
        {
            return Try("SaveDBrange_From", () =>
            {
                // When the UPDATE changes no row, no entry exists for the serial, so one is
                // inserted. The two commands use separate connections.
                if (Execute("tbDBranges", "UPDATE tbDBranges SET ViewLatest = @p1, LatestVal = @p2, LatestUnit = @p3, FromDate = @p4 WHERE Serial = @p0",
                            serial, viewLatest ? 1 : 0, latestVal, latestUnit, from) == 0)
                    Execute("tbDBranges", "INSERT INTO tbDBranges (Serial, ViewLatest, LatestVal, LatestUnit, FromDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                            serial, viewLatest ? 1 : 0, latestVal, latestUnit, from);
            });
        }

        /// <summary>
        /// The from-to range last saved for a sample table.
        /// </summary>
        public static bool GetDBrange_FromAndTo(string table, ref DateTime from, ref DateTime to)
        {
            DataTable dt = null;
            // Both dates must be present. Otherwise the method returns false and leaves from and
            // to unchanged.
            if (!Try("GetDBrange_FromAndTo", () => dt = Read("tbDBranges", "SELECT FromDate, ToDate FROM tbDBranges WHERE TableName = @p0", table)) ||
                dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value || dt.Rows[0][1] == DBNull.Value)
                return false;
            from = Convert.ToDateTime(dt.Rows[0][0]);
            to = Convert.ToDateTime(dt.Rows[0][1]);
            return true;
        }

        public static bool SaveToAndFrom_DBranges(string table, DateTime from, DateTime to)
        {
            return Try("SaveToAndFrom_DBranges", () =>
            {
                // Same update-then-insert pattern, keyed by TableName instead of Serial.
                if (Execute("tbDBranges", "UPDATE tbDBranges SET FromDate = @p1, ToDate = @p2 WHERE TableName = @p0", table, from, to) == 0)
                    Execute("tbDBranges", "INSERT INTO tbDBranges (TableName, FromDate, ToDate) VALUES (@p0, @p1, @p2)", table, from, to);
            });
        }

        #endregion

        #region Connection settings (tbConSett)

        /// <summary>
        /// Row 0 of tbConSett, in the column order ConSettUC reads; LastBaud is kept.
        /// </summary>
        public static bool SaveConSett(ConSettClass c)
        {
            // There is no WHERE clause, so the single seeded row is updated. The conType enum is
            // stored as its integer value.
            return Try("SaveConSett", () => Execute("tbConSett", "UPDATE tbConSett SET RTUStatID = @p0, RTUTimeout = @p1, COMPort = @p2, TCPStatID = @p3, TCPTimeout = @p4, " +
                "TCPIP = @p5, TCPPort = @p6, MobileStatID = @p7, MobileIP = @p8, MobilePort = @p9, ConType = @p10",
                c.statID_RTU, c.timeout_RTU, c.comPort, c.statID_TCP, c.timeout_TCP, c.IP_TCP, c.port_TCP, c.statID_Mobile, c.IP_Mobile, c.port_Mobile, (int)c.conType));
        }

        #endregion

        #region Linearisation tables, certificate details, view-mode lock, licence key

        public static bool GetLinTableNamesFromDB(ref string[] names)
        {
            DataTable dt = null;
            // Returns the distinct names in sorted order. An empty table gives an empty array and
            // true.
            if (!Try("GetLinTableNamesFromDB", () => dt = Read("tbLinTables", "SELECT DISTINCT Name FROM tbLinTables ORDER BY Name")))
                return false;
            names = dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
            return true;
        }

        public static bool GetLinTableFromDB(string name, ref short[] table)
        {
            DataTable dt = null;
            if (!Try("GetLinTableFromDB", () => dt = Read("tbLinTables", "SELECT Value FROM tbLinTables WHERE Name = @p0 ORDER BY Pos", name)) || dt.Rows.Count == 0)
                return false;
            // Values come back in Pos order, 0 to n - 1, as WriteLinTableToDB stored them.
            table = dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt16(r[0])).ToArray();
            return true;
        }

        /// <summary>
        /// A table saved under an existing name replaces it.
        /// </summary>
        public static bool WriteLinTableToDB(string name, short[] table)
        {
            return Try("WriteLinTableToDB", () =>
            {
                using (SQLiteConnection con = Open())
                {
                    // Execute is not used here, so the table is created directly on this
                    // connection.
                    Ensure(con, "tbLinTables");
                    using (SQLiteTransaction tr = con.BeginTransaction())
                    {
                        // The delete and the inserts share one transaction, so a failed insert
                        // leaves the previous table with that name in place.
                        using (SQLiteCommand cmd = Command(con, "DELETE FROM tbLinTables WHERE Name = @p0", name))
                            cmd.ExecuteNonQuery();
                        for (int i = 0; i < table.Length; i++)
                            using (SQLiteCommand cmd = Command(con, "INSERT INTO tbLinTables (Name, Pos, Value) VALUES (@p0, @p1, @p2)", name, i, table[i]))
                                cmd.ExecuteNonQuery();
                        tr.Commit();
                    }
                }
            });
        }

        public static bool GetCertificateDetails(ref CertificateDetails details)
        {
            DataTable dt = null;
            if (!Try("GetCertificateDetails", () => dt = Read("tbCertDetails", "SELECT * FROM tbCertDetails")) || dt.Rows.Count == 0)
                return false;
            // Fields are read in table column order, CustName through DistInv, and NULL fields
            // become empty strings.
            string[] v = dt.Rows[0].ItemArray.Select(o => o.ToString()).ToArray();
            details = new CertificateDetails(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7]);
            return true;
        }

        static bool ReplaceSingleRow(string table, params object[] values)
        {
            return Try("ReplaceSingleRow " + table, () =>
            {
                // The table name is fixed by the callers. The delete and the insert run as two
                // commands, each on its own connection.
                Execute(table, "DELETE FROM " + table);
                // VALUES is positional, so values must be given in the table's column order.
                Execute(table, "INSERT INTO " + table + " VALUES (" + string.Join(", ", values.Select((o, i) => "@p" + i)) + ")", values);
            });
        }

        public static bool SaveCertificateDetails(CertificateDetails d)
        {
            // The arguments follow tbCertDetails' column order: customer fields first, then
            // distributor fields.
            return ReplaceSingleRow("tbCertDetails", d.custName, d.custPh, d.custContact, d.custPO, d.distName, d.distPh, d.distContact, d.distInv);
        }

        public static bool UpdateViewModeStateAndPass(bool isViewMode, string pass)
        {
            // The view-mode flag is stored as 1 or 0, followed by the password, in tbLock's column
            // order.
            return ReplaceSingleRow("tbLock", isViewMode ? 1 : 0, pass);
        }

        public static bool UpdateKey(string key)
        {
            // tbKey holds a single row, and it is replaced on each call.
            return ReplaceSingleRow("tbKey", key);
        }

        #endregion
    }
}
