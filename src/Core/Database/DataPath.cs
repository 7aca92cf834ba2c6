/*
 * Keeps process-wide data-location settings in static state: a local directory for SQL Server
 * Compact files or a SQL Server host. The directory takes precedence, since IsSQLCE is true
 * whenever DataDirectory is non-empty. The static constructor loads the location from
 * Config.DataPath and the history from Config.RecentDataPaths; Save and SaveRecentPaths write them
 * back. Connection strings combine the chosen location with CurrentDatabase, so SetCurrentDatabase
 * must run before GetConnectionString. DataPathList and DataPathInfo store recent locations as
 * entries joined by entrySeparator, each holding three fields joined by separator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARTEVEX.Core.Common;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using Gartevex.Core.UIProvider;

namespace GARTEVEX.Core.Database
{
    public static class DataPath
    {
        /// <summary>
        /// Splits directory from server in Config.DataPath and splits the fields of one
        /// DataPathInfo; entrySeparator splits whole recent-path entries.
        /// </summary>
        public const string separator = "[::]";
        public const string entrySeparator = "[:=:]";

        public const string ClientUserId = "Gartevex";
        public const string ClientPassword = "<client-password>";
        static string SQLInstanceName = "GARTEVEX10";
        /// <summary>
        /// Recomputed only in the DataDirectory setter; ADO.NET reads a CommandTimeout of 0 as no
        /// limit.
        /// </summary>
        public static int Timeout = 0;

        static string _DataDirectory = "";
        public static string DataDirectory
        {
            get
            {
                return _DataDirectory;
            }
            // Adds a trailing backslash so file names can be appended directly, e.g. "D:\Data"
            // becomes "D:\Data\".
            set
            {
                _DataDirectory = value;
                if (!string.IsNullOrEmpty(_DataDirectory) && _DataDirectory[_DataDirectory.Length - 1] != '\\')
                    _DataDirectory += "\\";
                Timeout = IsSQLCE ? 0 : 300;
            }
        }
        
        public static string Server = "";
        public static string CurrentDatabase;

        public static DataPathList recentPaths;

        /// <summary>
        /// Config.DataPath has the form "directory[::]server". For example, "[::]HOST" gives an
        /// empty directory and Server "HOST", and text without the separator clears both.
        /// </summary>
        static DataPath()
        {
            recentPaths = new DataPathList(Config.RecentDataPaths);

            int i = Config.DataPath.IndexOf(separator);
            if (i == -1)
            {
                // Assigned through the property so Timeout is computed as well.
                DataDirectory = "";
                Server = "";
            }
            else
            {
                DataDirectory = Config.DataPath.Substring(0, i);
                Server = Config.DataPath.Substring(i + separator.Length);
            }
        }

        public static void Save()
        {
            Config.DataPath = DataDirectory + separator + Server;
            Config.WriteConfig(true);
        }

        public static bool IsDatapathAvailable
        {
            get
            {
                return !string.IsNullOrEmpty(_DataDirectory) || !string.IsNullOrEmpty(Server);
            }
        }

        /// <summary>
        /// When both a directory and a server are set, the directory wins and SQL CE is used.
        /// </summary>
        public static bool IsSQLCE
        {
            get
            {
                return !string.IsNullOrEmpty(_DataDirectory);
            }
        }

        public static string DisplayValue 
        {
            get
            {
                if (IsDatapathAvailable)
                {
                    if (IsSQLCE)
                        return "Directory '" + DataDirectory + "'";
                    else
                        return "SQL Server on '" + Server + "'";
                }
                else
                    return "DATA PATH NOT SET";
            }
        }
        
        /// <summary>
        /// Under SQL CE a database is the file "&lt;name&gt;.cmp" in the directory. Under SQL
        /// Server the name is compared case-insensitively against the server's database list.
        /// </summary>
        public static bool DatabaseExsists(string dbName)
        {
            if (IsSQLCE)
                return File.Exists(DataDirectory + dbName + ".cmp");
            else
            {
                List<string> dbList = DataBase.GetDatabaseList();
                for (int i = 0; i < dbList.Count; i++)
                {
                    if (dbName.ToUpper() == dbList[i].ToUpper())
                        return true;
                }

                return false;
            }
        }

        public static string GetCurrentDatabase()
        {
            return CurrentDatabase;
        }

        public static void SetCurrentDatabase(string dbName)
        {
            CurrentDatabase = dbName;
        }

        /// <summary>
        /// The SQL Server form names no initial catalog; the SQL CE form is the same as
        /// GetConnectionString.
        /// </summary>
        public static string GetConnectionStringForCreate()
        {
            if (IsSQLCE)
                return string.Format("DataSource=\"{0}.cmp\";Max Database Size=2048;Password='<db-password>'", DataDirectory + CurrentDatabase);
            else
                return string.Format("user id={0};password=\"{1}\";data source={2}\\{3}", ClientUserId, ClientPassword, Server, SQLInstanceName);
        }

        /// <summary>
        /// Both AM strings target SQL Server whatever IsSQLCE says. GetAMConnectionString uses a
        /// fixed catalog and a 5-second connect timeout.
        /// </summary>
        public static string GetAMConnectionStringForCreate()
        {
            return string.Format("user id={0};password=\"{1}\";data source={2}\\{3};", ClientUserId, ClientPassword, Server, SQLInstanceName);
        }

        public static string GetAMConnectionString()
        {
            return string.Format("user id={0};password=\"{1}\";data source={2}\\{3}; initial catalog={4}; MultipleActiveResultSets=True; Connection Timeout=5", ClientUserId, ClientPassword, Server, SQLInstanceName, "AM__GARTEVEX__MANAGER");

        }

        /// <summary>
        /// Returns the path without the ".cmp" extension, or null under SQL Server.
        /// </summary>
        public static string GetDatabaseFileName()
        {
            if (IsSQLCE)
                return DataDirectory + CurrentDatabase;
            else
                return null;
        }

        /// <summary>
        /// The server is addressed as Server\instance, using the fixed SQLInstanceName.
        /// </summary>
        public static string GetConnectionString()
        {
            if (IsSQLCE)
                return string.Format("DataSource=\"{0}.cmp\";Max Database Size=2048;Password='<db-password>'", DataDirectory + CurrentDatabase);
            else
                return string.Format("user id={0};password=\"{1}\";data source={2}\\{3}; initial catalog={4}; MultipleActiveResultSets=True;", ClientUserId, ClientPassword, Server, SQLInstanceName, CurrentDatabase);
        }

        public static bool Edit(string errMsg)
        {
            return UIProvider.EditDataPath.Invoke(errMsg);
        }

        /// <summary>
        /// Creates dir if it is missing, optionally empties it, then makes it the data directory,
        /// which switches to SQL CE mode. If any step fails or throws, the method returns false and
        /// DataDirectory is unchanged.
        /// </summary>
        internal static bool ForceDirectory(string dir, bool delFiles)
        {
            bool ok = true;
            try
            {
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                if (!Directory.Exists(dir))
                    ok = false;

                if (ok)
                {
                    if (delFiles)
                        Util.EmptyDirectory(dir);
                    DataDirectory = dir;
                    return true;
                }
            }
            catch
            {
                ok = false;
            }

            return ok;
        }

        static string vidrecpath = @"C:\Users\Public\Gartevex10";
        internal static bool IsPathForVidioRecordingEmpty()
        {
            if (!Directory.Exists(vidrecpath))
                Directory.CreateDirectory(vidrecpath);

            string[] dirs = Directory.GetFiles(vidrecpath);
            if (dirs.Length != 0)
                return false;

            return true;
        }

        internal static void EmptyPathForVidioRecording()
        {
            if (!Directory.Exists(vidrecpath))
                Directory.CreateDirectory(vidrecpath);

            Util.EmptyDirectory(vidrecpath);
        }

        /// <summary>
        /// Accepts the fixed folder only if it exists or can be created and holds no subdirectories
        /// and no files; it then becomes DataDirectory. Otherwise the folder is opened in the shell
        /// and the method returns false.
        /// </summary>
        internal static bool SetPathForVidioRecording()
        {
            string[] dirs;
            bool ok = true;
            try
            {
                if (!Directory.Exists(vidrecpath))
                    Directory.CreateDirectory(vidrecpath);

                if (!Directory.Exists(vidrecpath))
                    ok = false;

                if (ok)
                {
                    dirs = Directory.GetDirectories(vidrecpath);
                    if (dirs.Length != 0)
                        ok = false;

                    dirs = Directory.GetFiles(vidrecpath);
                    if (dirs.Length != 0)
                        ok = false;
                }
            }
            catch
            {
                ok = false;
            }

            if (ok)
            {
                DataDirectory = vidrecpath;
                return true;
            }

            System.Diagnostics.Process.Start(vidrecpath);

            return false;
        }

        static void SaveRecentPaths()
        {
            Config.RecentDataPaths = recentPaths.GetString();
            Config.WriteConfig(false);
        }

        /// <summary>
        /// Moves the current location to the front of the history. For example, [A,B,C] with B
        /// current gives i=1; B is removed and reinserted, giving [B,A,C]. A match already at index
        /// 0 writes nothing. With no match i equals Count, nothing is removed, and the new entry is
        /// prepended. An empty list skips the early return and gets its first entry.
        /// </summary>
        internal static void AddToRecentList()
        {
            int i = 0;
            for (i = 0; i < DataPath.recentPaths.list.Count; i++)
            {
                if (DataPath.recentPaths.list[i].IsSame(DataDirectory, Server, Config.BackupPath))
                    break;
            }

            if (DataPath.recentPaths.list.Count > 0 && i == 0)
                return;

            if (i < DataPath.recentPaths.list.Count)
                DataPath.recentPaths.list.RemoveAt(i);

            DataPath.recentPaths.list.Insert(0, new DataPathInfo(DataDirectory, Server, Config.BackupPath));

            SaveRecentPaths();
        }

        internal static void RemoveFromRecentList()
        {

        }

        /// <summary>
        /// An out-of-range index is ignored, and an entry with an empty BackupPath leaves
        /// Config.BackupPath as it was.
        /// </summary>
        internal static void SetRecentDataPath(int index)
        {
            if (index >= 0 && index < recentPaths.list.Count)
            {
                DataDirectory = recentPaths.list[index].DataDirectory;
                Server = recentPaths.list[index].Server;
                if (recentPaths.list[index].BackupPath != "")
                    Config.BackupPath = recentPaths.list[index].BackupPath;
            }
        }

        internal static void ClearDataPathHistory()
        {
            recentPaths.list.Clear();
            SaveRecentPaths();
        }
    }

    /// <summary>
    /// Parses the saved history and drops invalid entries. An empty string splits into one empty
    /// entry, which is invalid, so the list starts empty.
    /// </summary>
    public class DataPathList
    {
        public List<DataPathInfo> list;
        public DataPathList(string str)
        {
            list = new List<DataPathInfo>();

            string[] entries = str.Split(new string[]{DataPath.entrySeparator}, StringSplitOptions.None);
            foreach (string s in entries)
            {
                DataPathInfo p = new DataPathInfo(s);
                if (p.IsValid())
                    list.Add(p);
            }
        }

        /// <summary>
        /// Inverse of the constructor: joins each entry's GetString with entrySeparator.
        /// </summary>
        internal string GetString()
        {
            string s = "";
            foreach (DataPathInfo a in list)
            {
                if (s != "")
                    s += DataPath.entrySeparator;
                s += a.GetString();
            }

            return s;
        }

        /// <summary>
        /// Each item is labelled with ToString and carries its index in list.
        /// </summary>
        public QList GetQList()
        {
            QList q = new QList();
            for (int i = 0; i < list.Count; i++)
            {
                q.Add(list[i].ToString(), i);
            }
            return q;
        }
    }

    public class DataPathInfo
    {
        public string DataDirectory;
        public string Server;
        public string BackupPath;
        /// <summary>
        /// Valid only when exactly one of Server and DataDirectory is non-empty.
        /// </summary>
        public bool IsValid()
        {
            if (Server == "" && DataDirectory == "")
                return false;
            if (Server != "" && DataDirectory != "")
                return false;

            return true;
        }
        internal DataPathInfo(string d, string s, string b)
        {
            this.DataDirectory = d;
            this.Server = s;
            this.BackupPath = b;
        }

        /// <summary>
        /// Compares all three fields case-insensitively.
        /// </summary>
        internal bool IsSame(string d, string s, string b)
        {
            return (d.ToUpper() == DataDirectory.ToUpper() && s.ToUpper() == Server.ToUpper() && b.ToUpper() == BackupPath.ToUpper()); 
        }

        internal string GetString()
        {
            return DataDirectory + DataPath.separator + Server + DataPath.separator + BackupPath;
        }

        /// <summary>
        /// Text with fewer than two fields leaves every field empty, which IsValid rejects. A
        /// two-field entry is accepted with an empty BackupPath.
        /// </summary>
        public DataPathInfo(string str)
        {
            DataDirectory = "";
            Server = "";
            BackupPath = "";
            string[] x = str.Split(new string[]{DataPath.separator}, StringSplitOptions.None);
            if (x.Length > 1)
            {
                DataDirectory = x[0];
                Server = x[1];
                if (x.Length > 2)
                {
                    BackupPath = x[2];
                }
            }
        }

        public override string ToString()
        {
            // An empty Server selects the directory form, which also shows the backup path.
            if (this.Server == "")
                return "Directrory : " + DataDirectory + " (" + BackupPath + ")";
            else
                return "SQL server : " + this.Server;
        }
    }
}
