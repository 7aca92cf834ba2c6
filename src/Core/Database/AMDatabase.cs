/*
 * Wraps one shared static database connection, `conn`, to a central database that coordinates
 * clients. Open or Create sets it, Close clears it, and every query goes through NonQuery or
 * Reader. Those two return 0 or null instead of throwing. Settings live as GUID-keyed rows in
 * amtAttrib, and the version check, heartbeat test, licence-validation lock and licence exchange
 * all read or write them. Open company sessions are rows in amtActiveUsers. CanOpenCompay counts
 * the rows that are less than an hour old against the licensed user count. Most session and lock
 * methods do nothing when DataPath.IsSQLCE is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;
using System.Data.Common;
using GARTEVEX.Core.Common;
using System.Data;

namespace GARTEVEX.Core.Database
{
    public static class AMDatabase
    {
        /// <summary>
        /// Each GUID below is the amtAttrib row id of one stored setting, and they are read and
        /// written only through ReadAttrib, WriteAttrib and DeleteAttrib.
        /// </summary>
        private static Guid attribVersion       = new Guid(0x9B0B814C, 0xAFD0, 0x4a2e, 0x9F, 0xE3, 0x97, 0xC3, 0xD2, 0x6C, 0x1F, 0x60);
        private static Guid attribHeartbit      = new Guid(0xFA98972A, 0xB6CD, 0x4205, 0xAA, 0xDC, 0xAB, 0x8E, 0xA4, 0x33, 0xBF, 0x08);
        private static Guid attribLicServerToClient = new Guid(0x48EC4F14, 0xBC03, 0x430a, 0x99, 0x9A, 0x3C, 0x22, 0x3B, 0xDE, 0x57, 0xBB);
        private static Guid attribClientToServer = new Guid(0xB6A966D8, 0xC9EE, 0x4035, 0x97, 0x1D, 0xC9, 0x5C, 0xD7, 0x27, 0x7A, 0xC9);
        private static Guid attribLicVersion    = new Guid(0xBC855425, 0xF41D, 0x47d3, 0xA1, 0xB8, 0xA1, 0x6E, 0xF4, 0xFA, 0x82, 0x0D);
        private static Guid attribLicCompName   = new Guid(0x3B8C4D53, 0x7246, 0x4d21, 0x94, 0x1E, 0x8E, 0x1C, 0x15, 0x38, 0x2F, 0xFA);
        private static Guid attribValidatingCompName = new Guid(0x3947d4a0, 0x0249, 0x4c0f, 0x84, 0x44, 0x64, 0x22, 0xad, 0xdc, 0x64, 0x0f);
        private static Guid attribLicMacList    = new Guid(0x82154ff2, 0x37f4, 0x4f09, 0xb0, 0x73, 0x1e, 0xa4, 0x89, 0xaf, 0xe0, 0xfd);
        /// <summary>
        /// Shared by every method here, so Open or Create must run before any query.
        /// </summary>
        public static AqDBConnection conn;
        /// <summary>
        /// Licence version last seen by ReadLicInfo or GetNewLicenceFromServer. A changed stored
        /// value makes GetNewLicenceFromServer return true.
        /// </summary>
        public static int LicenceVersion = -1;
        /// <summary>
        /// CheckVersions compares this value with the version stored in amtAttrib. They must match
        /// exactly for CheckVersions to succeed.
        /// </summary>
        private static int AqManagerVeraion = 10180008;   //should correspond to sql version

        /// <summary>
        /// Returns false if building the connection throws, for example when the connection string
        /// cannot be obtained. Otherwise conn is set and true is returned.
        /// </summary>
        public static bool Open()
        {
            try
            {
                DataPath.GetAMConnectionString();
                conn = new AqDBConnection(DataPath.GetAMConnectionString());
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the affected row count, or 0 on any exception, including when conn is null after
        /// Close. Callers such as WriteAttrib therefore cannot tell a failure from zero rows.
        /// </summary>
        public static int NonQuery(string query)
        {
            try
            {
                int i = conn.NonQuery(query);
                return i;
            }
            catch (Exception){}
            return 0;
        }

        /// <summary>
        /// Returns null on any exception, so callers get null rather than an error when the query
        /// or connection fails.
        /// </summary>
        public static DbDataReader Reader(string query)
        {
            try
            {
                DbDataReader reader = conn.GetReader(query);
                return reader;
            }
            catch (Exception){ }
            return null;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example it's
        /// becomes it''s. Null is passed through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the database server's clock so that session and heartbeat timestamps share one
        /// time source. The first row's value is returned as ticks, and the local clock is used
        /// only when no row comes back.
        /// </summary>
        private static long ServerTimeTicks()
        {
            DbDataReader reader = Reader("select getdate()");
            while (reader.Read())
            {
                DateTime dt = (DateTime)reader[0];
                reader.Close();
                return dt.Ticks;
            }
            return DateTime.Now.Ticks;  //hope this ever happens.
        }

        /// <summary>
        /// Setting conn to null makes later NonQuery and Reader calls fail inside their try blocks,
        /// so they return 0 and null.
        /// </summary>
        public static void Close()
        {
            if (conn != null)
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Connects with the create-specific connection string and issues CREATE DATABASE. Any ] in
        /// the name is doubled so it stays inside the bracketed identifier, and a null name becomes
        /// an empty one. Failure is silent because NonQuery swallows it, and the connection is
        /// closed afterwards either way.
        /// </summary>
        public static void Create()
        {
            conn = new AqDBConnection(DataPath.GetAMConnectionStringForCreate());
            NonQuery("CREATE DATABASE [" + (DataPath.CurrentDatabase ?? "").Replace("]", "]]") + "];");
            Close();
        }

        /// <summary>
        /// True when sys.tables has a row with the given name.
        /// </summary>
        private static bool HasTable(string tblName)
        {
            DbDataReader r = Reader("SELECT name FROM sys.tables WHERE name = '" + tblName + "'");
            if (r.HasRows)
            {
                r.Close();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Both amtAttrib and amtActiveUsers must exist. If either is missing, the user sees the
        /// not-found message and false is returned.
        /// </summary>
        public static bool HasRequiredTables()
        {
            if (
                    !(
                        HasTable("amtAttrib") &&
                        HasTable("amtActiveUsers")
                    )
                )
            {
                Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_aqman_notfound");
                return false;
            }
            return true;
        }

        #region Attribs
        /// <summary>
        /// Update-then-insert: when the update touches no row, the setting is new and gets
        /// inserted. Because NonQuery also returns 0 on failure, a failed update also leads to an
        /// insert attempt.
        /// </summary>
        private static void WriteAttrib(Guid id, string val)
        {
            int i = NonQuery(string.Format("update amtAttrib set val='{1}' where id='{0}'", id.ToString(), EscapeSql(val)));
            if (i == 0)
            {
                NonQuery(string.Format("insert into amtAttrib (id, val) values ('{0}', '{1}')", id.ToString(), EscapeSql(val)));
            }
        }

        private static void DeleteAttrib(Guid id)
        {
            NonQuery(string.Format("delete amtAttrib where id='{0}'", id.ToString()));
        }

        /// <summary>
        /// Returns the val of the first matching row, or null when the setting has no row.
        /// </summary>
        private static string ReadAttrib(Guid id)
        {
            DbDataReader r = Reader("SELECT val FROM amtAttrib WHERE id = '" + id + "'");
            string retVal = null;
            while (r.Read())
            {
                retVal = (string)r[0];
                r.Close();
                break;
            }
            return retVal;
        }
        #endregion

        #region AqMan
        /// <summary>
        /// Acts as a lock shared between machines. If any machine name is stored under
        /// attribValidatingCompName, false is returned. Otherwise this machine's name is written
        /// and true is returned. EndValidateLic must be called afterwards to delete the row, or
        /// later calls keep returning false. On SQL CE no lock is taken and the result is always
        /// true.
        /// </summary>
        public static bool BeginValidateLic()
        {
            if (!DataPath.IsSQLCE)
            {
                string compProcessing = ReadAttrib(attribValidatingCompName);
                if (compProcessing != null)
                {
                    return false;
                }
                WriteAttrib(attribValidatingCompName, System.Environment.MachineName);
            }
            return true;
        }
        public static void EndValidateLic()
        {
            if (!DataPath.IsSQLCE)
            {
                DeleteAttrib(attribValidatingCompName);
            }
        }

        /// <summary>
        /// Returns true only when the stored version parses and equals AqManagerVeraion. If this
        /// build is newer, the user gets a message. If the stored version is newer, the updates
        /// dialog opens, and choosing to install sets Program.installNewVersion and exits the
        /// application. A stored value that does not parse returns false with no message.
        /// </summary>
        public static bool CheckVersions()
        {
            string sVersion = ReadAttrib(attribVersion);
            if (sVersion != null)
            {
                int version;
                if (int.TryParse(sVersion, out version))
                {
                    if (AqManagerVeraion == version)
                    {
                        return true;
                    }
                    else if (AqManagerVeraion > version)
                    {
                        Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_aqman_older", GARTEVEX.Core.Common.Util.VersionToString(AqManagerVeraion));
                    }
                    else
                    {
                        Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_aqman_newer");
                        Gartevex.LorroVik.Forms.Other.frmUpdates f = new Gartevex.LorroVik.Forms.Other.frmUpdates(true);
                        f.ShowDialog();
                        if (f.result_InslallNewVersion)
                        {
                            Gartevex.Program.installNewVersion = true;
                            System.Windows.Forms.Application.Exit();
                        }
                    }
                    return false;
                }
            }
            else
            {
                Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_aqman_notfound");
            }
            return false;
        }

        /// <summary>
        /// The stored value is a tick count. The method fails when the server's clock is more than
        /// five minutes past it. For example, a value stored at 10:00:00 read at 10:05:01 server
        /// time gives false and the not-running message. A missing row gives the not-found message.
        /// An unparseable value returns false with no message.
        /// </summary>
        public static bool RecentHearbit()
        {
            string sTime = ReadAttrib(attribHeartbit);
            if( sTime != null )
            {
                long ticks;
                if (long.TryParse(sTime, out ticks))
                {
                    if (ServerTimeTicks() > ticks + new TimeSpan(0, 5, 0).Ticks)
                    {
                        Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_aqman_notrunning");
                        return false;
                    }
                    return true;
                }
            }
            else
            {
                Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_aqman_notfound");
            }
            return false;
        }
        #endregion

        #region Session Management
        /// <summary>
        /// Set by CompanyOpened and used by CompanyClosed to delete this session's row. It is
        /// Guid.Empty until CompanyOpened has run.
        /// </summary>
        private static Guid SessionId;  //session id in the database for this session
        /// <summary>
        /// Builds one ActiveUserInfo per amtActiveUsers row whose lastseen is within one hour
        /// before server time. Each row's val is parsed tag by tag, and unknown tags are ignored.
        /// The lastseen values are server ticks written by CompanyOpened.
        /// </summary>
        public static List<ActiveUserInfo> GetActiveUserList()
        {
            List<ActiveUserInfo> users = new List<ActiveUserInfo>();
            //remove sessions old enough to be counted as not active. Lets just assume active users update their session at least once in an hour
            //The server's time should be used since the clients migth have their time modified
            long serverTime = ServerTimeTicks();
            DbDataReader reader = Reader("SELECT val FROM amtActiveUsers WHERE lastseen > " + (new DateTime(serverTime).AddHours(-1).Ticks));
            while (reader.Read())
            {
                string val = (string)reader[0];
                ActiveUserInfo info = new ActiveUserInfo();
                DeSerializer ds = new DeSerializer(val);
                while (ds.GetNext())
                {
                    switch (ds.Tag)
                    {
                        case "company": info.company= ds.StrVal; break;
                        case "user": info.user = ds.StrVal; break;
                        case "computer": info.computer = ds.StrVal; break;
                        case "companyid": info.companyid = ds.GuidVal; break;
                    }
                }
                users.Add(info);
            }
            return users;
        }

        /// <summary>
        /// On SQL CE the answer is always true. Otherwise opening is refused once active sessions
        /// reach the licensed count: with NumUsers 5 and 5 recent sessions, a grid of user, company
        /// and computer is shown and false is returned.
        /// </summary>
        public static bool CanOpenCompay()
        {
            if (DataPath.IsSQLCE) return true;
            List<ActiveUserInfo> users = GetActiveUserList();
            if (users.Count >= GartevexLicence.info.NumUsers)
            {
                EditGridData edg = new EditGridData();
                edg.Init(new List<GridColumn>()
                { 
                    new GridColumn(){ Title="t_user", Width=150, type=ColumnType.CT_STRING},
                    new GridColumn(){ Title="mnu_cmp", Width=150, type=ColumnType.CT_STRING},
                    new GridColumn(){ Title="t_comp_name", Width=150, type=ColumnType.CT_STRING}
                }
                );
                for (int i = 0; i < users.Count; i++)
                {
                    edg.BegingRow(i);
                    edg.AddCell(users[i].user);
                    edg.AddCell(users[i].company);
                    edg.AddCell(users[i].computer);
                    edg.EndRow();
                }
                Gartevex.Core.UIProvider.UIProvider.ShowMaxUserError(edg, GartevexLicence.info.NumUsers);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes only this process's session row, the one identified by SessionId.
        /// </summary>
        public static void CompanyClosed()
        {
            if (DataPath.IsSQLCE) return;
            NonQuery(string.Format("delete from amtActiveUsers where id='{0}'", SessionId));
        }

        /// <summary>
        /// Serializes company, user, machine and company id under the same tags GetActiveUserList
        /// reads. The row is then inserted with a new SessionId and the server's current ticks as
        /// lastseen.
        /// </summary>
        public static void CompanyOpened()
        {
            if (DataPath.IsSQLCE) return;
            Serializer s= new Serializer();
            s.Add("company", GARTEVEX.Core.OLHelper.Company.info.name);
            s.Add("user", GARTEVEX.Core.ObjList.OLManager.Users.SelectedUserName);
            s.Add("computer", System.Environment.MachineName);
            s.Add("companyid", GARTEVEX.Core.OLHelper.Company.info.id);
            long ticks = ServerTimeTicks();
            SessionId = Guid.NewGuid();
            NonQuery(string.Format("insert into amtActiveUsers (id, lastseen, val) values ('{0}', {1}, '{2}')", SessionId, ticks, EscapeSql(s.GetString())));
        }
        #endregion

        #region LicMan - Client
        /// <summary>
        /// Returns the licence text stored for clients and passes out the stored MAC list and
        /// computer name. It also updates the cached LicenceVersion, so a following
        /// GetNewLicenceFromServer returns false until the stored version changes.
        /// </summary>
        public static string ReadLicInfo(out string CompName, out string macList)
        {
            string licinfo = ReadAttrib(attribLicServerToClient);
            LicenceVersion = GetLicenseVersion();
            macList = ReadAttrib(attribLicMacList);
            CompName = ReadAttrib(attribLicCompName);
            return licinfo;
        }

        /// <summary>
        /// int.TryParse always overwrites its out argument, so the value copied from LicenceVersion
        /// is discarded. A missing or unparseable stored version therefore returns 0.
        /// </summary>
        public static int GetLicenseVersion()
        {
            int LicenseVersion = LicenceVersion;
            string sLicVersion = ReadAttrib(attribLicVersion);
            int.TryParse(sLicVersion, out LicenseVersion);
            return LicenseVersion;
        }

        /// <summary>
        /// Stores the client's licence text under attribClientToServer using WriteAttrib's
        /// update-or-insert.
        /// </summary>
        public static void WriteLicInfo(string info)
        {
            WriteAttrib(attribClientToServer, info);
        }

        /// <summary>
        /// Returns true, with the stored licence text, MAC list and computer name, only when the
        /// stored licence version differs from the cached LicenceVersion, and then the cache is
        /// updated. Since the cache starts at -1, the first call returns true unless the stored
        /// version parses to -1. When nothing changed, all three outputs are empty strings.
        /// </summary>
        public static bool GetNewLicenceFromServer(out string licinfo, out string CompName, out string macList)
        {
            int LicenseVersion = GetLicenseVersion();
            licinfo = "";
            macList = "";
            CompName = "";
            if (LicenseVersion != LicenceVersion)
            {
                licinfo = ReadAttrib(attribLicServerToClient);
                macList = ReadAttrib(attribLicMacList);
                CompName = ReadAttrib(attribLicCompName);
                LicenceVersion = LicenseVersion;
                return true;
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// One active session as decoded by GetActiveUserList. Fields not present in the stored text
    /// keep their defaults.
    /// </summary>
    public class ActiveUserInfo
    {
        public string company;
        public string user;
        public string computer;
        public Guid companyid;
    }
}
