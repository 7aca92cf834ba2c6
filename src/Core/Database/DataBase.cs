/*
 * Static data-access layer that holds the shared database connections and routes every query
 * through the one currently selected. It can create databases and their schema on SQL CE or SQL
 * Server, and it writes backup and version fields into tblCompany on short-lived connections of
 * its own. It scans the data directory or the server for company databases in a background step,
 * and it applies pending data updates (deltas) with progress reporting. Callers must Open before
 * using the query helpers. DBSelectMain and DBSelectAux decide which connection the conn field,
 * and so every helper, uses. NonQuery refuses writes while the company is in read-only mode.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.Database
{
    /// <summary>
    /// All state is static, so the selected connection and the transaction-nesting counters are
    /// shared by every caller in the process.
    /// </summary>
    public static class DataBase
    {
        /// <summary>
        /// Formats for SQL date literals; DateTimeFormatLiteral keeps milliseconds and is used to
        /// write timestamps inside quoted literals in SetWCInfo and SetBackupState.
        /// </summary>
        public const string DateFormatLiteral = "yyyyMMdd";
        public const string DateTimeFormatLiteral = "yyyyMMdd HH:mm:ss.fff";

        /// <summary>
        /// conn is the active connection used by every query helper and by NonQuery; it normally
        /// points at connMain or connAux, and switching it is how queries are redirected to the
        /// auxiliary database.
        /// </summary>
        public static AqDBConnection conn = null, connAux = null, connMain = null;

        /// <summary>
        /// MinDate is the fallback that DateQuery and compListDate return when no usable date comes
        /// back.
        /// </summary>
        public static DateTime MinDate = new DateTime(1800, 1, 1);
        public static DateTime MaxDate = new DateTime(3000, 1, 1);

        /// <summary>
        /// Stored upper-case because GetDatabaseList compares them with dbname.ToUpper(), so
        /// "master" and "Master" are both excluded.
        /// </summary>
        static HashSet<string> sysDatabaseNames = new HashSet<string>(new string[] { "MASTER", "MODEL", "MSDB", "TEMPDB" });

        /// <summary>
        /// Creates a new company database named databaseName, builds its schema through OLManager
        /// on the auxiliary connection, inserts the company record and saves the settings. DataPath
        /// is pointed at the new name while this runs, so every connection string refers to it.
        /// </summary>
        public static void CreateAux(string databaseName, CompanyInfo info)
        {
            // Remembered so the finally block can point DataPath back at the database that was
            // current before.
            string saveName = DataPath.GetCurrentDatabase();
            DataPath.SetCurrentDatabase(databaseName);
            try
            {

            if (DataPath.IsSQLCE)
            {
                // On SQL CE the engine creates the database file itself, so no connection or
                // CREATE DATABASE statement is needed.
                SqlCeEngine eng = new SqlCeEngine(DataPath.GetConnectionStringForCreate());
                eng.CreateDatabase();
                eng.Dispose();
            }
            else
            {
                // On SQL Server the create connection string is used to issue CREATE DATABASE.
                // DBSelectAux makes NonQuery run it on this connection, and NonQuery still applies
                // the read-only check.
                connAux = new AqDBConnection(DataPath.GetConnectionStringForCreate());
                DBSelectAux();
                // Doubling "]" escapes the bracketed identifier: a name a]b becomes [a]]b]; a null
                // name becomes empty brackets.
                NonQuery(string.Format("CREATE DATABASE [{0}];", (DataPath.CurrentDatabase ?? "").Replace("]", "]]")));
                CloseAux();
            }

            // Now that the database exists, a fresh auxiliary connection is opened against it by
            // name and selected, so OLManager.Create and the statements after it build the schema
            // there and not in the main database.
            OpenAux();
            DBSelectAux();
            OLManager.Create();
            // Runs after OLManager.Create because tblvnumCtr must exist before the constraint that
            // makes (date, serid) unique can be added.
            NonQuery("alter table tblvnumCtr  add constraint AK_dateSerid unique (date, serid)");

            // The company row and the settings rows are written on the same auxiliary connection,
            // which is still selected.
            OLManager.Companys.AddNew(info);
            NonQuery(HCSQL.SaveSettings(Gartevex.Core.OLHelper.CompSettingManager.GetData()));

            }
            finally
            {
                // This restore runs even if an earlier step throws, so the current database and
                // conn return to the saved database and the main connection.
                DataPath.SetCurrentDatabase(saveName);
                DBSelectMain();
            }
        }

        /// <summary>
        /// Routes all following helper calls to the auxiliary connection; the main connection stays
        /// open and untouched.
        /// </summary>
        public static void DBSelectAux()
        {
            conn = connAux;
        }

        /// <summary>
        /// Routes queries back to the main connection. If Close already ran, conn becomes null.
        /// </summary>
        public static void DBSelectMain()
        {
            conn = connMain;
        }

        /// <summary>
        /// Replaces connAux with a connection to the current database but does not select it;
        /// DBSelectAux is still needed before queries go there.
        /// </summary>
        public static void OpenAux()
        {
            if (DataPath.IsSQLCE)
                connAux = new AqDBConnection(DataPath.GetConnectionString());
            else
                connAux = new AqDBConnection(DataPath.GetConnectionString());
        }

        /// <summary>
        /// Setting connAux to null makes a second CloseAux a no-op.
        /// </summary>
        public static void CloseAux()
        {
            if (connAux != null)
            {
                connAux.Close();
                connAux = null;
            }
        }

        /// <summary>
        /// Set WC info in database.
        /// For MSSL: after restore done. Does not go in backup.
        /// For SqlCE: before backup, to be saved in backup.
        /// </summary>
        public static void SetWCInfo(string dbName, DateTime backedupOn)
        {
            // This local conn hides the static conn field, so the active shared connection is
            // neither used nor changed here.
            DbConnection conn = null;
            
            // No WHERE clause, so every row of tblCompany gets the timestamp.
            string sql = string.Format("update tblCompany set backedupOn='{0}'", backedupOn.ToString(DateTimeFormatLiteral));
            
            // Changes the current database to dbName as a side effect and does not restore it.
            // The connection type follows the configured engine.
            try
            {
                DataPath.SetCurrentDatabase(dbName);
                if (DataPath.IsSQLCE)
                    conn = new SqlCeConnection(DataPath.GetConnectionString());
                else
                    conn = new SqlConnection(DataPath.GetConnectionString());
                conn.Open();

                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            catch { }
            finally //will wrap code inside try and catch
            {
                // conn stays null if the exception came before a connection was created, so only a
                // created connection is closed.
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            
        }

        /// <summary>
        /// Specific to Sql Ce. Should commit in the saved version
        /// that will go in backup. As only sqlce can have back-ups.
        /// </summary>
        public static void CommitDataVersion()
        {
            // Does nothing for SQL Server; only the SQL CE file carries the committed version into
            // a backup.
            if (DataPath.IsSQLCE)
            {
                SqlCeConnection sqlCeConnection = null;
                // The version written is the one held in memory in Company.info, not one read back
                // from the file.
                string sql = string.Format("update tblCompany set dataVersion={0}", Company.info.dataVersion);
                
                try
                {
                    sqlCeConnection = new SqlCeConnection(DataPath.GetConnectionString());
                    sqlCeConnection.Open();

                    SqlCeTransaction sqlCeTransaction = sqlCeConnection.BeginTransaction();
                    SqlCeCommand sqlCeCommand = sqlCeConnection.CreateCommand();

                    sqlCeCommand.Transaction = sqlCeTransaction;
                    sqlCeCommand.CommandText = sql;

                    sqlCeCommand.ExecuteNonQuery();
                    // CommitMode.Immediate flushes the change to the database file at commit, so a
                    // copy of the file taken next already contains it.
                    sqlCeTransaction.Commit(CommitMode.Immediate);

                    sqlCeTransaction.Dispose();
                    sqlCeCommand.Dispose();
                }
                catch { }
                finally //will wrap code inside try and catch
                {
                    // Exceptions from opening or updating are caught and dropped above, so this
                    // close runs on both paths and callers get no result either way.
                    if (sqlCeConnection != null)
                    {
                        sqlCeConnection.Close();
                        sqlCeConnection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Sets backup state in the current comany
        /// </summary>
        /// <param name="isSuccess">Did the last backup succeeded</param>
        /// <param name="metadata">Metadata of last backup.</param>
        public static void SetBackupState(bool isSuccess, BackupMetaData metadata)
        {
            // Opens a SqlCeConnection directly, without the engine check that SetWCInfo and
            // GetCompanyDataVersion make.
            DbConnection conn = null;
            // isChanged is cleared to 0 and lastBackupFailed is the inverse of isSuccess: a failed
            // backup stores 1, a successful one 0.
            string sql = string.Format("update tblCompany set isChanged={0}, lastBackupFailed={1}, lastbackuptime='{2}'",
                0, isSuccess ? 0 : 1, metadata.backedupOn.ToString(DateTimeFormatLiteral));
            try
            {
                conn = new SqlCeConnection(DataPath.GetConnectionString());
                conn.Open();

                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            catch { }
            finally //will wrap code inside try and catch
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Get the data-version of current company open. returns 0 in case of failure.
        /// </summary>
        /// <returns>company data version. 0 if error.</returns>
        public static int GetCompanyDataVersion()
        {
            // The connection is chosen by engine type and is separate from the shared conn, so the
            // selected connection is not disturbed.
            int ret;
            DbConnection conn;

            if (DataPath.IsSQLCE)
                conn = new SqlCeConnection(DataPath.GetConnectionString());
            else
                conn = new SqlConnection(DataPath.GetConnectionString());

            // Opening the connection is outside the try, so a connection failure throws rather
            // than returning 0. The connection is closed before returning.
            conn.Open();
            DbCommand cmd = conn.CreateCommand();

            try
            {
                cmd.CommandText = "select dataVersion from tblCompany";
                // The cast needs a non-null int; a NULL column, a missing table or another type
                // throws and is mapped to 0 below.
                ret = (int)cmd.ExecuteScalar();
            }
            catch
            {
                ret = 0;
            }

            cmd.Dispose();
            conn.Close();
            conn.Dispose();
            return ret;
        }

        /// <summary>
        /// Runs a scalar query on a caller-supplied command. It returns the value only when it is a
        /// DateTime; null, DBNull, any other type or an exception gives MinDate.
        /// </summary>
        public static DateTime compListDate(System.Data.Common.DbCommand cmd, string query)
        {
            try
            {
                cmd.CommandText = query;
                object obj = cmd.ExecuteScalar();

                if (obj != null && obj != System.DBNull.Value && obj is DateTime)
                    return (DateTime)obj;
            }
            catch (Exception ex)
            {
            }

            return DataBase.MinDate;
        }

        /// <summary>
        /// The string counterpart of compListDate: any non-string result or a failure gives "".
        /// </summary>
        public static string compListString(System.Data.Common.DbCommand cmd, string query)
        {
            try
            {
                cmd.CommandText = query;
                object obj = cmd.ExecuteScalar();

                if (obj != null && obj != System.DBNull.Value && obj is string)
                    return (string)obj;
            }
            catch(Exception ex)
            {
            }

            return "";
        }


        /// <summary>
        /// Reads the company header from whatever DataPath.CurrentDatabase names at the time. The
        /// fields start as sentinels (empty name, version -1) so the caller can tell a company
        /// database from any other database.
        /// </summary>
        private static CompanyListInfo GetCompanyListInfo()
        {
            CompanyListInfo info = new CompanyListInfo();
            info.name = "";
            info.descr = "";
            info.version = -1;
            info.path = DataPath.CurrentDatabase;
            info.dataVersion = 0;
            info.id = Guid.Empty;

            try
            {
                DbConnection conn;
                if (DataPath.IsSQLCE)
                    conn = new SqlCeConnection(DataPath.GetConnectionString());
                else
                    conn = new SqlConnection(DataPath.GetConnectionString());

                using (conn)
                {
                    conn.Open();

                    bool tableExist;
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        // The existence query is expected to return 1 when the table is present; a
                        // null result counts as absent.
                        cmd.CommandText = HCSQL.TableExist("tblCompany");
                        object obj = cmd.ExecuteScalar();
                        if (obj == null)
                            tableExist = false;
                        else
                            tableExist = (int)obj == 1;
                    }

                    if (tableExist)
                    {
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            try
                            {
                                cmd.CommandText = "select name, descr, version, dataVersion, id, backedupOn, lockdate from tblCompany";
                                // The using covers the while loop that follows; if tblCompany had
                                // several rows, the last row read would win.
                                using (DbDataReader r = cmd.ExecuteReader())

                                while (r.Read())
                                {
                                    // Each cast throws on a NULL column. The catch keeps the
                                    // fields assigned so far: a NULL lockdate still leaves name
                                    // through BackedupOn filled.
                                    info.name = (string)r[0];
                                    info.descr = (string)r[1];
                                    info.version = (int)r[2];
                                    info.dataVersion = (int)r[3];
                                    info.id = (Guid)r[4];
                                    info.BackedupOn = (DateTime)r[5];
                                    info.LockedUpto = (DateTime)r[6];
                                }
                            }
                            catch (Exception ex)
                            {
                            }

                            // These reads reuse cmd after the reader above is closed. Any
                            // failure falls back to MinDate or "" through the compList helpers.
                            info.EnteredUpto = compListDate(cmd, HCSQL.LastVoucherDate());
                            info.LastOpenOn = compListDate(cmd, "select lastOpenedOn from tblCompany");
                            info.LastOpenBy = compListString(cmd, "select lastOpenedBy from tblCompany");
                        }

                        conn.Close();
                        conn.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // A database without tblCompany keeps name "" and yields null, so the callers skip it.
            // For example, an unrelated user database on the server never shows up as a company.
            return (info.name != "" && info.version != -1) ? info : null;
        }

        /// <summary>
        /// Lists the non-system databases on the server. It returns null when the server cannot be
        /// reached, which the caller reports apart from an empty list.
        /// </summary>
        public static List<string> GetDatabaseList()
        {
            List<string> ret = new List<string>();
            string dbname;

            using (SqlConnection conn = new SqlConnection(DataPath.GetConnectionStringForCreate()))
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    return null;
                }

                // The "Databases" schema collection gives one row per database, with the name in
                // database_name.
                DataTable dbs = conn.GetSchema("Databases");
                foreach (DataRow r in dbs.Rows)
                {
                    dbname = r["database_name"].ToString();
                    if (!sysDatabaseNames.Contains(dbname.ToUpper()))
                        ret.Add(dbname);
                }
                conn.Close();
                conn.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// Background worker body. The result goes into prog.rv, either as a List of
        /// CompanyListInfo or as a string error message. DataPath.CurrentDatabase is set to each
        /// candidate in turn and is left on the last one probed.
        /// </summary>
        public static void BGProcGetCompanyList(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            AqProgress prog = (AqProgress)sender;
            prog.BeginStep();
            CompanyListInfo info;

            if (DataPath.IsSQLCE)
            {
                if (!Directory.Exists(DataPath.DataDirectory))
                {
                    prog.rv = "Data path '" + DataPath.DisplayValue + "' does not exsists.";
                    return;
                }

                try
                {
                    // On SQL CE each company is a .cmp file, and its name without the extension is
                    // the database name that GetCompanyListInfo opens.
                    string[] files = Directory.GetFiles(DataPath.DataDirectory, "*.cmp");
                    List<CompanyListInfo> l = new List<CompanyListInfo>();
                    for (int i = 0; i < files.Length; i++)
                    {
                        DataPath.CurrentDatabase = Path.GetFileNameWithoutExtension(files[i]);
                        info = GetCompanyListInfo();
                        if (info != null)
                        {
                            l.Add(info);
                            // Progress reports the number of companies found so far, not the
                            // number of files examined.
                            prog.DoneSoFar(l.Count);
                        }
                    }

                    prog.rv = l;
                }
                catch (Exception ex)
                {
                    prog.rv = ex.Message;
                }
            }
            else
            {
                //List of databases for use in MSSL
                try
                {
                    List<string> databasesList = GetDatabaseList();
                    if (databasesList == null)
                        prog.rv = "Cannot find tables";
                    else
                    {
                        List<CompanyListInfo> l = new List<CompanyListInfo>();
                        for (int i = 0; i < databasesList.Count; i++)
                        {
                            DataPath.CurrentDatabase = databasesList[i];
                            info = GetCompanyListInfo();
                            if (info != null)
                            {
                                l.Add(info);
                                prog.DoneSoFar(l.Count);
                            }
                        }

                        prog.rv = l;
                    }

                    // Each probed database leaves a pooled SqlConnection behind; clearing all
                    // pools releases them once the scan is done.
                    SqlConnection.ClearAllPools();
                }
                catch (Exception ex)
                {
                    prog.rv = ex.Message;
                }
            }
        }

        /// <summary>
        /// Opens the main connection on the current database and makes it the active one; all query
        /// helpers need this first.
        /// </summary>
        public static void Open()
        {
            connMain = new AqDBConnection(DataPath.GetConnectionString());
            conn = connMain;
        }

        /// <summary>
        /// Clears conn as well, even if it pointed at the auxiliary connection. Nothing happens
        /// when connMain is already null.
        /// </summary>
        public static void Close()
        {
            if (connMain != null)
            {
                connMain.Close();
                conn = null;
                connMain = null;
            }
        }

        public static void Reopen()
        {
            Close();
            Open();
        }

        /// <summary>
        /// Casts directly, so any non-string scalar result throws.
        /// </summary>
        public static string StringQuery(string query)
        {
            return (string)conn.ScalerQuery(query);
        }

        public static int IntQuery(string query)
        {
            object x = conn.ScalerQuery(query);
            // A null result maps to -1, which is why the Exists helpers test for > 0.
            return x == null ? -1 : (int)x;
        }

        public static DateTime DateQuery(string query)
        {
            object x = conn.ScalerQuery(query);
            // Null, DBNull or a non-date value all map to MinDate, so callers cannot tell a
            // missing row from a stored minimum.
            return (x == null || x == System.DBNull.Value || !(x is DateTime)) ? MinDate : (DateTime)x;
        }

        public static Guid IdQuery(string query)
        {
            object x = conn.ScalerQuery(query);
            return x == null ? Guid.Empty : (Guid)x;
        }

        public static System.Double DoubleQuery(string query)
        {
            object x = conn.ScalerQuery(query);
            // Only null is mapped, to 0.0; any other non-double value fails the cast.
            return x == null ? 0.0 : (System.Double)x;   
        }

        /// <summary>
        /// found tells a null result apart from a genuine zero; a non-decimal value fails the cast.
        /// </summary>
        public static System.Decimal DecimalQuery(string query, out bool found)
        {
            object x = conn.ScalerQuery(query);

            if (x == null)
            {
                found = false;
                return 0;
            }
            else
            {
                found = true;
                return (System.Decimal)x;
            }
        }

        /// <summary>
        /// Begin a database transaction to the current database
        /// </summary>
        internal static void BeginTransaction()
        {
            // Acts on whichever connection conn currently points at.
            conn.BeginTransaction();
        }

        /// <summary>
        /// Renoun all active database transaction.
        /// Querie all pending query to be executed.
        /// </summary>
        internal static void EndTransaction()
        {
            conn.EndTransaction();
        }

        /// <summary>
        /// Execute queries that does not returns data, but modifies database
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static int NonQuery(string query, params object[] args)
        {
            // Writes are allowed when read-only mode is off, or when Company.isNonDestructiveWrite
            // permits them. Each successful write marks the company modified; otherwise an
            // exception is thrown before anything runs.
            if (Company.ReadOnlyMode == false || Company.isNonDestructiveWrite())
            {
                int ret = conn.NonQuery(query, args);
                Company.IsModified();
                return ret;
            }
            else
                throw new Exception("Trying to modify company in read-only mode.");
        }

        /// <summary>
        /// Execute queries that gives back a serverside resultset. This resultset is not to be
        /// disposed, instead it has to be processed fully or partially. For full processing
        /// use Reader.Read() within loop. For partial processing you can use Reader.Close()
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DbDataReader Reader(string query)
        {
            // The reader comes from the active conn, so switching connections while it is open
            // changes where later queries go but not this reader.
            DbDataReader r = conn.GetReader(query);
            return r;
        }

        /// <summary>
        /// BG procedure to run data-updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void BGProcRunDeltas(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The keys must match those that RunDeltas puts in its argument dictionary.
            int dataversion = (int)((Dictionary<string, object>)e.Argument)["dataversion"];
            bool IsIndiaGST  = (bool)((Dictionary<string, object>)e.Argument)["IsIndiaGST"];
            AqProgress prog = (AqProgress)sender;

            // A first pass counts the pending deltas so the progress step knows its total. For
            // example, with dataversion 5 and deltas 3, 6 and 7, n is 2 and the second pass runs 6
            // and then 7, in list order.
            int n = 0;
            foreach (dbDelta d in dbDelatList.list)
            {
                if (d.version > dataversion)
                    n++;
            }

            int progress = 0;
            prog.BeginStep(n);
            foreach (dbDelta d in dbDelatList.list)
            {
                if (d.version > dataversion)
                {
                    d.Run(IsIndiaGST);
                    
                    progress++;
                    prog.DoneOneMore();
                    
                }
            }
        }

        public static bool IsDataUpdateRequired(int dataversion)
        {
            // Only the last delta's version is compared, so the list is taken to end with the
            // highest version. An empty list gives false; with last version 7 and dataversion 7,
            // no update runs.
            return dbDelatList.list.Count != 0 && dbDelatList.list[dbDelatList.list.Count - 1].version > dataversion;
        }

        /// <summary>
        /// Execute update queries on data in one time
        /// </summary>
        /// <param name="dataversion"></param>
        /// <param name="IsIndiaGST"></param>
        public static void RunDeltas(int dataversion, bool IsIndiaGST)
        {
            if (IsDataUpdateRequired(dataversion))
            {
                string topic = "Updating Database";
                string[] statuses = new string[]{
                        "Applying Changes"
                    };

                Dictionary<string, object> arg = new Dictionary<string, object>();
                arg.Add("dataversion", dataversion);
                arg.Add("IsIndiaGST", IsIndiaGST);
                
                // The deltas run through BGProcRunDeltas on the engine's background-process
                // mechanism, with progress shown under this topic.
                Common.eng.BGProc(topic, statuses, arg, BGProcRunDeltas, false);
            }
        }

        /// <summary>
        /// Create a database based on DataPath settings.
        /// For SQLCE connection should be closed before
        /// </summary>
        public static void Create()
        {
            // Creates the database named in DataPath. On SQL Server this uses connMain with the
            // create connection string and then Close(), which leaves both conn and connMain null,
            // so Open must follow before any query.
            if (DataPath.IsSQLCE)
            {
                SqlCeEngine eng = new SqlCeEngine(DataPath.GetConnectionStringForCreate());
                eng.CreateDatabase();
                eng.Dispose();
            }
            else
            {
                connMain = new AqDBConnection(DataPath.GetConnectionStringForCreate());
                DBSelectMain();
                NonQuery(string.Format("CREATE DATABASE [{0}];", (DataPath.CurrentDatabase ?? "").Replace("]", "]]")));
                Close();
            }
        }

        /// <summary>
        /// Checks if user has permission on backup and data path.
        /// </summary>
        /// <returns></returns>
        public static bool CanUseDatapath()
        {
            // SQL CE needs both the backup path and the data directory to be writable, and any
            // exception counts as not usable. SQL Server needs AMDatabase to open and pass its
            // table, version and heartbeat checks.
            if (DataPath.IsSQLCE)
            {
                try
                {
                    //Check if directory is writable
                    if (!Util.IsDirectoryWritable(Config.BackupPath, null))
                        return false;

                    if (!Util.IsDirectoryWritable(DataPath.DataDirectory, null))
                        return false;
                }
                catch
                {
                    return false;
                }

                return true;
            }
            else
            {
                //MSSL requires proper sql server-mode + some basic table + sanity check of variavles and versions
                //Also checks if Aqman is working
                if (AMDatabase.Open())
                {
                    if (!AMDatabase.HasRequiredTables())
                        return false;

                    if(!AMDatabase.CheckVersions())
                        return false;

                    if (!AMDatabase.RecentHearbit())
                        return false;

                    return true;
                }
                else
                {
                    // The message is shown only when AMDatabase cannot be opened; a failed check
                    // after opening returns false silently.
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_aqman_notfound", new object[0]);
                    return false;
                }
            }
        }

        /// <summary>
        /// The existence query returns a count; a null result becomes -1 through IntQuery and so
        /// reads as false.
        /// </summary>
        internal static bool TableExists(string table)
        {
            return IntQuery(HCSQL.TableExist(table)) > 0;
        }

        internal static bool ColumnExists(string table, string column)
        {
            return IntQuery(HCSQL.ColumnExist(table, column)) > 0;
        }

        internal static bool IndexExists(string index)
        {
            return IntQuery(HCSQL.IndexExist(index)) > 0;
        }

        /// <summary>
        /// By using OpenTran and CloserTran, multiple query and transaction
        /// with diffrent opearions can be stacked,
        /// for example: we can make savevoucher calls from voucheradded call in voucher transform
        /// </summary>
        /// <param name="oprn"></param>
        internal static void OpenTran(string oprn)
        {
            // Only the outermost call writes an open-transaction record, under a fresh id; nested
            // calls just increase the depth. For example, Open A, Open B, Close, Close takes the
            // depth 0→1→0, and the second Close writes the close record for A's id.
            if (curOpTranType == "")
            {
                curOpTranType = oprn;
                openTranId = Guid.NewGuid();
                NonQuery(HCSQL.OpenTran(openTranId, oprn));
            }
            else
                opeTranStackDepth++;
        }

        /// <summary>
        /// The close record is written only when no nesting remains, and it uses the id saved by
        /// the outermost OpenTran.
        /// </summary>
        internal static void CloseTran()
        {
            if (opeTranStackDepth == 0)
            {
                curOpTranType = "";
                NonQuery(HCSQL.CloseTran(openTranId));
            }
            else
                opeTranStackDepth--;
        }

        /// <summary>
        /// curOpTranType is "" exactly when no operation transaction is open; OpenTran and
        /// CloseTran use it and opeTranStackDepth to track the nesting.
        /// </summary>
        static string curOpTranType = "";
        static int opeTranStackDepth = 0;
        static Guid openTranId = new Guid();// protects from stray calls of CloseTran
        
        public static bool NeedExceptions = false; // if we need exception so we know why something got heavily fucked up
    }
}
