/*
 * Keeps the one open company database as static state. It creates companies and opens them with
 * version checks, upgrades and a recorded session. It closes them by flushing the session,
 * clearing locks and optionally backing up. Open calls CanOpenCompany, which refuses locked or
 * incompatible data and may run upgrades under an exclusive lock taken by BeginExclusive.
 * Bookkeeping writes are bracketed by BeginNonDestructiveWrite and EndNonDestructiveWrite so that
 * IsModified ignores them, while MarkDirty turns a recorded modification into a dirty mark plus a
 * backup-on-close flag that Close consumes. Other helpers build session grids, rebuild the books
 * and move the current accounting year.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using GARTEVEX.Core.AqScript;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Forms.Comp;
using Gartevex.Core.Common;

using Gartevex.Core.OLHelper;
using Gartevex.Core.UIProvider;

namespace GARTEVEX.Core.OLHelper
{
    public static class Company
    {
        /// <summary>
        /// Lowest stored company version CanOpenCompany will upgrade; anything older is refused
        /// with a message.
        /// </summary>
        public const int OldestSupportedVertion = 10104001;
        public static bool IsImporting = false;
        //INTIALISATION AND FILE MANGEMENT
        public static bool isOpen = false;
        /// <summary>
        /// Fresh Guid generated on each successful Open, so each opening of the company gets its
        /// own value.
        /// </summary>
        public static Guid instanceId;
        /// <summary>
        /// Record of the currently open company; Open, CanOpenCompany, Lock, Unlock and the year
        /// helpers read and save it through OLManager.Companys.Set.
        /// </summary>
        public static CompanyInfo info;
        /// <summary>
        /// Set from the Open argument, and forced to true by Open or Lock when the company record
        /// is marked locked.
        /// </summary>
        public static bool ReadOnlyMode = false;
        /// <summary>
        /// Cleared at the start of Open; CanOpenCompany rebuilds the books after an upgrade only if
        /// it is true at that point.
        /// </summary>
        public static bool RebuildRequired = false;
        /// <summary>
        /// Session row created by Open; FlushCurSession updates it and Close uses its id to clear
        /// the open-session record.
        /// </summary>
        public static SessionInfo CurSession;

        /// <summary>
        /// Set by CheckPrevBadSession when leftover operation rows are found; Open then offers a
        /// rebuild. Close and RebuildBooks reset it.
        /// </summary>
        public static bool WasAbnormalCloseDitecred = false;
        /// <summary>
        /// Nesting depth of non-destructive write brackets; it is a counter, not a flag, so nested
        /// Begin/End pairs stay balanced.
        /// </summary>
        private static int _nonDestractiveWriteCount = 0;
        /// <summary>
        /// True while this instance holds the company lock taken by BeginExclusive; EndExclusive
        /// releases it only when set.
        /// </summary>
        public static bool isExclusive = false;


        /// <summary>
        /// Each call must be matched by one EndNonDestructiveWrite, or IsModified will keep
        /// ignoring changes.
        /// </summary>
        public static void BeginNonDestructiveWrite()
        {
            Company._nonDestractiveWriteCount++;
        }


        public static void EndNonDestructiveWrite()
        {
            Company._nonDestractiveWriteCount--;
        }


        /// <summary>
        /// IsModified consults this so writes made inside a bracket do not mark the company as
        /// needing a backup.
        /// </summary>
        public static bool isNonDestructiveWrite()
        {
            return Company._nonDestractiveWriteCount > 0;
        }


        /// <summary>
        /// Builds a five-character base name from the first five letters or digits of name, padding
        /// with underscores and replacing a leading digit. For example "1st Bank" keeps 1,s,t,B,a
        /// to give "1stBa", then becomes "_stBa"; "A-B" gives "AB___" and an empty name gives
        /// "_____".
        /// </summary>
        public static string GetDefaultFileName(string name)
        {
            string result = "";
            int num = 0;
            while (num < name.Length)
            {
                if (char.IsLetterOrDigit(name, num))
                {
                    result += name[num].ToString();
                }
                // Stops scanning as soon as five characters are collected, so the rest of the name
                // is ignored.
                if (result.Length >= 5)
                {
                    break;
                }
                num++;
            }
            while (result.Length < 5)
            {
                result += "_";
            }
            // The first character is replaced rather than prefixed, so the result stays exactly
            // five characters long.
            if (char.IsDigit(result[0]))
            {
                result = "_" + result.Substring(1);
            }
            return result;
        }

        /// <summary>
        /// Makes sure the settings point at an existing address that reports itself as the
        /// home-state address. Otherwise it adds a default address carrying the company's state and
        /// country and stores its id.
        /// </summary>
        public static void VerifyHomeStateAddr()
        {
            bool doesHomeAdrExist = false;
            AddressInfo homeAdr = OLManager.Addresss.Get(CompSettingManager.settings.homeStateAddr);
            if (homeAdr != null && homeAdr.IsHomeStateAddr() == true)
            {
                doesHomeAdrExist = true;
            }

            if (doesHomeAdrExist == false)
            {
                homeAdr = new AddressInfo();
                homeAdr.SetDefaults();
                homeAdr.state = info.addrstate;
                homeAdr.country = info.addrcountry;
                OLManager.Addresss.AddNew(homeAdr);
                CompSettingManager.settings.homeStateAddr = homeAdr.id;
                // MarkDirty also saves the company settings, which persists the new homeStateAddr
                // id.
                Company.MarkDirty();
            }
        }

        /// <summary>
        /// Lists one session's detail rows, newest first, as action name, affected object name and
        /// time.
        /// </summary>
        public static EditGridData GetSessionDetailsGridData(Guid sessId)
        {
            EditGridData gridData = new EditGridData();
            gridData.Init(new List<GridColumn>
                          	{
                          		new GridColumn
                          			{
                          				Title = "t_action",
                          				Width = 40,
                          				type = ColumnType.CT_STRING
                          			},
                          		new GridColumn
                          			{
                          				Title = "ct_name",
                          				Width = 70,
                          				type = ColumnType.CT_STRING
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_time",
                          				Width = 70,
                          				type = ColumnType.CT_TIME
                          			},
                          	});
            DbDataReader rdrA = DataBase.Reader("select id, deleted, seccId, action, objid, dttm from tblSessionDet with(nolock) where seccId='" + sessId + "' order by dttm desc");
            SessionDetInfo m;
            // GetFromReader is called until it returns null, which ends the loop at the end of the
            // reader.
            while ((m = OLManager.SessionDets.GetFromReader(rdrA, true)) != null)
            {
                gridData.BegingRow(m.id);
                gridData.AddCell(ieSecAction.GetName(m.action));
                // Only voucher, account and item actions add a name cell. Other actions, or a
                // voucher that can no longer be read, add no cell between the action and the time.
                switch (m.action)
                {
                    case ieSecAction.ADD_VOUCHER:
                    case ieSecAction.EDIT_VOUCHER:
                    case ieSecAction.DELETE_VOUCHER:
                    {
                        VoucherInfo a = VoucherList.Read(m.objid);
                        if (a != null)
                        {
                            gridData.AddCell(a.GetDispName());
                        }
                        break;
                    }
                    
                    case ieSecAction.ADD_ACCOUNT:
                    case ieSecAction.EDIT_ACCOUNT:
                    case ieSecAction.DELETE_ACCOUNT:
                    {
                        gridData.AddCell(OLManager.Accounts.GetName(m.objid));
                        break;
                    }
                    
                    case ieSecAction.ADD_ITEM:
                    case ieSecAction.EDIT_ITEM:
                    case ieSecAction.DELETE_ITEM:
                    {
                        gridData.AddCell(OLManager.Items.GetName(m.objid));
                        break;
                    }
                }
                gridData.AddCell(m.dttm);
                gridData.EndRow();
            }
            rdrA.Close();

            return gridData;
        }

        /// <summary>
        /// Lists every stored session, newest first, with user, computer, start, duration and the
        /// nine add/edit/delete counters.
        /// </summary>
        public static EditGridData GetSessionGridData()
        {
            EditGridData gridData = new EditGridData();
            gridData.Init(new List<GridColumn>
                          	{
                          		new GridColumn
                          			{
                          				Title = "t_user",
                          				Width = 70,
                          				type = ColumnType.CT_STRING
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_comp_name",
                          				Width = 70,
                          				type = ColumnType.CT_STRING
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_from",
                          				Width = 70,
                          				type = ColumnType.CT_DATETIME
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_duration",
                          				Width = 70,
                          				type = ColumnType.CT_DURATION
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_vou_add",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_vou_edit",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_vou_del",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_acc_add",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_acc_edit",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_acc_del",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_item_add",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_item_edit",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          		new GridColumn
                          			{
                          				Title = "t_item_del",
                          				Width = 70,
                          				type = ColumnType.CT_INT,
                          				ShowZeroValues = false
                          			},
                          	});
            DbDataReader rdrA = DataBase.Reader("select id, deleted, sStart, sEnd, usr, details, compname, isReadonly from tblSession with(nolock) order by sStart desc");
            SessionInfo info;
            while ((info = OLManager.Sessions.GetFromReader(rdrA, true)) != null)
            {
                // The details text is the string FlushCurSession writes with
                // sessionCounts.objtostr; strtoobj turns it back into the counters shown below.
                var details = SessionCounts.strtoobj(info.details);
                gridData.BegingRow(info.id);
                gridData.AddCell(OLManager.Users.GetName(info.usr) + (info.isReadonly ? " (Readonly)" : ""));
                gridData.AddCell(info.compname);
                gridData.AddCell(info.sStart);
                // Duration is the difference of the stored end and start times, which
                // FlushCurSession refreshes on each flush and on Close.
                gridData.AddCell(info.sEnd - info.sStart);
                gridData.AddCell(details.vouAdd);
                gridData.AddCell(details.vouEdit);
                gridData.AddCell(details.vouDel);
                gridData.AddCell(details.accAdd);
                gridData.AddCell(details.accEdit);
                gridData.AddCell(details.accDel);
                gridData.AddCell(details.itemAdd);
                gridData.AddCell(details.itemEdit);
                gridData.AddCell(details.itemDel);
                gridData.EndRow();
            }
            rdrA.Close();

            return gridData;
        }


        /// <summary>
        /// Appends a three-digit suffix until DataPath reports no database by that name. For base
        /// "AcmeC" it tries "AcmeC", then "AcmeC000", "AcmeC001" and so on; suffixes 000 through
        /// 998 are tried before it throws.
        /// </summary>
        public static string GetDatabaseName(string name)
        {
            string fileName = GetDefaultFileName(name);
            string rand = "";
            int n = 0;
            while (DataPath.DatabaseExsists(fileName + rand))
            {
                rand = n.ToString("000");
                n++;
                if (n > 999)
                {
                    throw new Exception("Too many files with same name. Cannot create company");
                }
            }
            return fileName + rand;
        }

        /// <summary>
        /// Creates and initialises a new company database, then leaves it closed with its id
        /// remembered as the recent company.
        /// </summary>
        public static void Create(CompanyInfo info, bool gstFeatures,bool IsImport )
        {
            // Any open company is closed first, because the current database is switched just
            // below.
            Close();

            info.id = Guid.NewGuid();
            string dname = Company.GetDatabaseName(info.name);

            // Stamps the new company with the running version so CanOpenCompany sees matching
            // versions and runs no deltas.
            info.version = aqVersion.FullVersion;

            DataPath.SetCurrentDatabase(dname);
            DataBase.Create();
            try
            {
                DataBase.Open();
                OLManager.Create();
                // Adds a unique key on (date, serid) in tblvnumCtr, so two counter rows for the
                // same date and series are rejected by the database.
                DataBase.NonQuery("alter table tblvnumCtr  add constraint AK_dateSerid unique (date, serid)");

                OLManager.Companys.AddNew(info);

                CompSettingManager.Reset();

                // The built-in groups, accounts, admin user and defaults below are created only
                // after OLManager.Open.
                OLManager.Open();

                OLManager.Groups.CreateBuiltinGroups();
                OLManager.IGroups.CreateBuiltinGroups();
                OLManager.csGroups.CreateBuiltinGroups();

                OLManager.Accounts.CreateBuiltinAccount();

                OLManager.Users.CreateAdmin(info.adminpw);
                OLManager.Godowns.CreateDefaultGodown();
                OLManager.vnumSers.CreateBuiltinVnumSer(IsImport);
                OLManager.plHeaders.CreateDefaultPriceList();
                OLManager.spTypes.CreateDefault();
                OLManager.TaxCalcs.CreateDefault();
                // The setting is saved straight to the database because isOpen is still false
                // here, so MarkDirty would do nothing.
                if (gstFeatures)
                {
                    CompSettingManager.settings.IsIndiaGST = true;
                    DataBase.NonQuery(HCSQL.SaveSettings(CompSettingManager.GetData()));
                }
                Close();
                Config.RecentComp = info.id;
            }
            catch (Exception ex)
            {
                UIProvider.ShowError.Invoke(ex.Message);
            }
        }


        /// <summary>
        /// Returns the company id when the database may be opened, or the empty Guid after telling
        /// the user why not. It refuses when another user holds the company lock or the version is
        /// out of range, and it upgrades older data in between.
        /// </summary>
        private static Guid CanOpenCompany()
        {
            Guid cmpId = OLManager.Companys.GetId();
            objLockInfo lockInfo = OLManager.objLocks.IsCompanyLocked(cmpId);
            if (lockInfo != null)
            {
                UserInfo uInfo = OLManager.Users.GetFromDatabase(lockInfo.userid);
                Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_excl_no_open", new object[]
                {
                    (uInfo == null) ? "some" : uInfo.name,
                    lockInfo.compname
                });
                // Releases any exclusive lock this instance might hold before refusing.
                EndExclusive();
                return Guid.Empty;
            }
            

            int version = OLManager.Companys.GetVersion();
            info = OLManager.Companys.Get(cmpId);
            if (info == null)
            {
                return Guid.Empty;
            }

            // Equal versions skip the whole upgrade block. Older but supported versions are
            // upgraded, older than OldestSupportedVertion are refused, and newer ones are refused
            // with the stored version shown.
            if (version != aqVersion.FullVersion)
            {
                if (version < OldestSupportedVertion)
                {
                    UIProvider.ShowMessage.Invoke("e_cmp_no_open_old", new object[0]);
                    return Guid.Empty;
                }
                else if (version > aqVersion.FullVersion)
                {
                    UIProvider.ShowMessage.Invoke("e_comp_no_open_newer", new object[]
                    {
                        Util.VersionToString(version)
                    });
                    return Guid.Empty;
                }
                // Upgrading needs exclusive access; if the user gives up waiting for others,
                // opening is refused.
                if (BeginExclusive("Upgread company version") == false) return Guid.Empty;

                // Applying GST data
                CompSettings settings = CompSettings.dser(new DeSerializer(info.settings));

                DataBase.RunDeltas(version, settings.IsIndiaGST);


                // The new version is saved after the deltas run, so a failure inside RunDeltas
                // leaves the old version in the record.
                info.version = aqVersion.FullVersion;
                OLManager.Companys.Set(info);
                if (RebuildRequired == true)
                {
                    RebuildBooks();
                    RebuildRequired = false;
                    WasAbnormalCloseDitecred = false;
                }

                EndExclusive();
            }

            // Start month and book start date are checked on every open, not only after an
            // upgrade.
            ValidateCompanyInfo(info);
            if (!IsBookStartDateValid(info.firstYear, info.bksStartDate, info.startMonth))
            {
                // An out-of-range book start date is reset to the first day of the first
                // accounting year and saved.
                info.bksStartDate = Util.GetFirstDayInAccYear(info.firstYear);
                OLManager.Companys.Set(info);
            }

            return cmpId;
        }

        /// <summary>
        /// startMonth is zero-based, hence the +1. For firstYear Y and startMonth 3 the valid range
        /// runs from 1 April of Y to 31 March of Y+1 inclusive, because the end is one year later
        /// minus one day.
        /// </summary>
        public static bool IsBookStartDateValid(int firstYear, DateTime bksStartDate, int startMonth)
        {
            DateTime minDate = new DateTime(firstYear, startMonth + 1, 1);
            DateTime maxDate = minDate.AddYears(1).AddDays(-1);

            return (bksStartDate >= minDate) && (bksStartDate <= maxDate);
        }


        /// <summary>
        /// Opens the current database as the company and starts a session for the chosen user. It
        /// returns false after cleaning up when the company cannot be opened, no user is selected
        /// or an exception occurs.
        /// </summary>
        public static bool Open(bool readonlymode)
        {
            Close();
            Company.ReadOnlyMode = readonlymode;
            Company.RebuildRequired = false;
            // Everything written while opening is bookkeeping, so the whole open runs inside a
            // non-destructive bracket. Each failure path below ends it before returning.
            Company.BeginNonDestructiveWrite();

            Guid selUser;
            try
            {
                DataBase.Open();

                isExclusive = false;
                // Locks left by earlier instances are cleared only when no one else is connected.
                ClearLocksIfAlone();

                // The crash check runs only if both operation tables exist.
                if (DataBase.TableExists("tblopSession") && DataBase.TableExists("tblopTran"))
                {
                    CheckPrevBadSession();
                }

                


                Guid cmpid = CanOpenCompany();
                if (cmpid == Guid.Empty)
                {
                    DataBase.Close();
                    Company.EndNonDestructiveWrite();
                    return false;
                }
                info = OLManager.Companys.Get(cmpid);
                ValidateCompanyInfo(info);

                OLManager.Open();
                selUser = OLManager.Users.GetDefaultUser();
                // A configured default user is taken without asking; otherwise the user is
                // prompted, and cancelling ends the open.
                if (selUser == Guid.Empty)
                {
                    selUser = UIProvider.SelectUserOnLogin.Invoke();
                }
                if (selUser != Guid.Empty)
                {
                    AqScriptManager.LoadScripts();
                    OLManager.Users.Select(selUser);
                    OLManager.Configs.Read();
                    Company.instanceId = Guid.NewGuid();
                    Company.isOpen = true;
                    RecRemark.Reset();
                    RecVNum.Reset();

                    // Company settings are loaded only now, after CanOpenCompany, which is why the
                    // upgrade path parses them itself.
                    CompSettingManager.SetData(Company.info.settings);
                    VouDef.ChangeDefAfterCompanyOpen();
                    OLManager.Groups.BuildAttribs();

                    AMDatabase.CompanyOpened();

                    EngineEvents.CompanyOpen();

                    if (CompSettingManager.settings.IsIndiaGST == true)
                    {
                        GSTData.VerifyAndCreateGSTObjects();

                    }

                    // Opening in writable mode resets backedupOn to DataBase.MinDate in the stored
                    // record.
                    if (readonlymode == false && info.backedupOn != DataBase.MinDate)
                    {
                        info.backedupOn = DataBase.MinDate;
                        OLManager.Companys.Set(info);
                    }
                }
                else
                {
                    Close();
                    Company.EndNonDestructiveWrite();
                    return false;
                }
            }
            catch (Exception ex)
            {
                UIProvider.ShowError.Invoke(ex.Message);
                Company.EndNonDestructiveWrite();
                return false;
            }

            //Open session
            _isModified = false;
            _backupRequiredOnClose = false;

            CurSession = new SessionInfo();
            CurSession.SetDefaults();
            CurSession.usr = selUser;
            CurSession.sStart = DateTime.Now;
            CurSession.sEnd = DateTime.Now;
            CurSession.id = System.Guid.NewGuid();
            CurSession.compname = System.Environment.MachineName;
            CurSession.isReadonly = readonlymode;
            Company.sessionCounts.Reset();
            // The session row is stored with the id generated here, and the open-session record
            // below reuses the same id.
            OLManager.Sessions.AddWithExsisingId(CurSession);
            // After a detected abnormal close the user may rebuild now. Answer 0 accepts, and the
            // rebuild also needs exclusive access.
            if (WasAbnormalCloseDitecred == true)
            {
                if (MsgBox.Show("y_rebuild_crash") == 0)
                {
                    if (BeginExclusive("Upgread company version") == true)
                    {
                        RebuildBooks();
                        RebuildRequired = false;
                        EndExclusive();
                    }
                }
            }
            
            //Notify database about oepn session
            opSessionInfo op = new opSessionInfo();
            op.SetDefaults();
            op.id = CurSession.id;
            op.sStart = CurSession.sStart;
            op.usr = CurSession.usr;
            op.compname = CurSession.compname;

            OLManager.opSessions.AddWithExsisingId(op);

            VerifyHomeStateAddr();

            CompanyInfo cinfo = info;
            cinfo.lastOpenedOn = DateTime.Now;
            cinfo.lastOpenedBy = OLManager.Users.GetName(selUser);
            // The same info object is saved with the last-open time and user name.
            OLManager.Companys.Set(cinfo);
            
            // A company marked locked is forced read-only for this session even when opened
            // writable, and the menu is refreshed to match.
            if (cinfo.isLocked == true)
            {
                Company.ReadOnlyMode = true;
                CurSession.isReadonly = true;
                EngineEvents.MainMenuChanged();
                MsgBox.Show("l_comp_locked");
            }

            // The bracket ends before the cleanup delete below, so that delete happens outside it.
            Company.EndNonDestructiveWrite();

            // Delete balances dated before the books start date

            string sql = "delete from tblfrcBal where date <'" + info.bksStartDate.ToString("yyyyMMdd") + "'";
            DataBase.NonQuery(sql);
            return true;
        }

        /// <summary>
        /// Resets a start month outside 0..11 to 3 and saves the record only when something
        /// changed.
        /// </summary>
        private static void ValidateCompanyInfo(CompanyInfo info)
        {
            bool toSave = false;
            if (info.startMonth < 0 || info.startMonth > 11)
            {
                toSave = true;
                info.startMonth = 3;// April
            }

            if (toSave == true)
            {
                OLManager.Companys.Set(info);
            }
        }

        /// <summary>
        /// Reports whether this instance is the only user of the current database. SQL CE always
        /// counts as alone. On a server the count comes from HCSQL.GetUserListQuery, and a count
        /// below 2 is treated as alone.
        /// </summary>
        public static bool AmIAlone()
        {
            if (DataPath.IsSQLCE == true) return true;

            string qreal = "select loginame, dbid, login_time, open_tran, status, hostname, program_name, cmd" +
                           " from sys.sysprocesses where DB_NAME(dbid) = '" + (DataPath.CurrentDatabase ?? "").Replace("'", "''") + "'";
            using (DbDataReader rdr = DataBase.Reader(qreal))
            {
                while (rdr.Read())
                {

                }
            }

            // Above code replaced with below code temporarily because 
            // SQL 2008 s/w does not give accurate result of above query

            string q = HCSQL.GetUserListQuery(DataPath.CurrentDatabase, "Gartevex");
            int ncount = DataBase.IntQuery(q);
            return (ncount < 2);

            
        }

        /// <summary>
        /// Takes the company lock for exclusive work and returns true on success. It returns true
        /// at once when already exclusive or on SQL CE, where no lock is taken.
        /// </summary>
        public static bool BeginExclusive(string reason)
        {
            if (isExclusive == true || DataPath.IsSQLCE == true) return true;
            // While others are connected the user is asked to wait; answer 0 checks again and any
            // other answer gives up.
            while (AmIAlone() == false)
            {
                int r = (int)MsgBox.Show("y_excl_req");
                if (r != 0) return false;
            }
            if (AmIAlone() == false)
            {
                MsgBox.Show("e_excl_not_alone");
                return false;
            }
            // The alone check is repeated after the lock is taken, because someone may have
            // connected between the check and the lock. In that case the lock is released again.
            if (OLManager.objLocks.LockObject(Company.info.id, false, "company", reason))
            {
                if (AmIAlone() == true)
                {
                    isExclusive = true;
                    return true;
                }
                else
                {
                    MsgBox.Show("e_excl_not_alone");
                    OLManager.objLocks.UnlockObject(Company.info.id);
                }
            }
            // Reached after the lock call fails or after the late join above, so in the latter
            // case both messages are shown.
            MsgBox.Show("e_excl_no_lock");
            return false;
        }

        /// <summary>
        /// Does nothing unless BeginExclusive actually took the lock, so it is safe to call on
        /// refusal paths.
        /// </summary>
        public static void EndExclusive()
        {
            if (isExclusive == false) return;
            OLManager.objLocks.UnlockObject(Company.info.id);
            isExclusive = false;
        }

        /// <summary>
        /// Leftover rows in the operation-transaction list mark the previous session as abnormally
        /// closed. On a server this is checked only when alone, since other open instances could
        /// have rows of their own.
        /// </summary>
        private static void CheckPrevBadSession()
        {
            if (DataPath.IsSQLCE == false && Company.AmIAlone() == false) return;
            List<opTransInfo> t = OLManager.opTrans.GetList("");
            if (t.Count > 0)
            {
                Company.WasAbnormalCloseDitecred = true;
            }
        }

        /// <summary>
        /// DeleteLocksFor is called without arguments here, after AmIAlone confirms no one else is
        /// connected; SQL CE skips this.
        /// </summary>
        private static void ClearLocksIfAlone()
        {
            if (DataPath.IsSQLCE == true) return;
            if (AmIAlone() == true)
            {
                OLManager.objLocks.DeleteLocksFor();
            }
        }

        /// <summary>
        /// Counts entries in the active user list that belong to companyId; SQL CE always reports
        /// 1.
        /// </summary>
        private static int GetUserCount(Guid companyId)
        {
            if (DataPath.IsSQLCE == true)
            {
                return 1;
            }

            List<ActiveUserInfo> infos = AMDatabase.GetActiveUserList();
            int minusid = 0;
            for (int i = 0; i < infos.Count; i++)
            {
                if (infos[i].companyid == companyId)
                {
                    minusid++;
                }
            }

            return minusid;
        }


        
        /// <summary>
        /// Removes the current database's .cmp file on SQL CE; on a server it does nothing.
        /// </summary>
        public static void DeleteClosedCompany()
        {
            if (DataPath.IsSQLCE == true)
            {
                string fName = DataPath.DataDirectory + DataPath.CurrentDatabase + ".cmp";
                File.Delete(fName);
            }
        }


        /// <summary>
        /// Shuts down an open company like Close, but without flushing the session or clearing
        /// locks, and then deletes its SQL CE file.
        /// </summary>
        public static void CloseAndDeleteBadComp()
        {
            if (isOpen == true)
            {
                EngineEvents.CompanyClosing();
                OLManager.Users.Close();
                DataBase.Close();
                AMDatabase.CompanyClosed();
                AqScriptManager.UnRegisterAllEvents();
                Company.DeleteClosedCompany();
            }
            isOpen = false;
        }


        /// <summary>
        /// Writes the current end time and the serialized counters into the session row. The write
        /// is bracketed so saving it does not itself count as a modification.
        /// </summary>
        public static void FlushCurSession()
        {
            if (Company.CurSession != null)
            {
                CurSession.sEnd = DateTime.Now;
                CurSession.details = Company.sessionCounts.objtostr();
                BeginNonDestructiveWrite();
                OLManager.Sessions.Set(CurSession);
                EndNonDestructiveWrite();
            }
        }

        /// <summary>
        /// Closing runs in a fixed order: subscribers are told first while the database is still
        /// open, then the session is flushed and its open-session record cleared. Instance locks
        /// are released and MarkDirty saves any dirty mark and the settings before the database
        /// closes.
        /// </summary>
        public static void Close()
        {
            WasAbnormalCloseDitecred = false;
            if (isOpen == true)
            {
                //Signal all subscribers about close
                EngineEvents.CompanyClosing();
                OLManager.Users.Close();

                // Captured before MarkDirty, which clears _isModified; MarkDirty also sets
                // _backupRequiredOnClose, which this check already covers.
                bool toBackup = _isModified || _backupRequiredOnClose;

                FlushCurSession();
                
                Company.BeginNonDestructiveWrite();
                DataBase.NonQuery(HCSQL.ClearOpenSession(CurSession.id));
                Company.EndNonDestructiveWrite();

                OLManager.objLocks.ClearInstanceLocks();
                Company.MarkDirty();
                
                DataBase.Close();

                AMDatabase.CompanyClosed();

                AqScriptManager.UnRegisterAllEvents();

                // The backup runs after the database is closed and only on SQL CE.
                if (toBackup == true && DataPath.IsSQLCE == true)
                {
                    BackupManager.BackupClosedCompany();
                }
            }
            isOpen = false;
        }


        /// <summary>
        /// Returns the companies found under the current data path, grouped by company id, or null
        /// if the user cancels choosing a usable data path.
        /// </summary>
        public static Dictionary<Guid, List<CompanyListInfo>> GetCompanyListGridData(string path)
        {
            Dictionary<Guid, List<CompanyListInfo>> grpdInfo = new Dictionary<Guid, List<CompanyListInfo>>();
            List<CompanyListInfo> cmpLst = null;

            EditGridData gridData = new EditGridData();

            if (DataPath.IsDatapathAvailable == false ||
                DataBase.CanUseDatapath() == false)
            {
                if (DataPath.Edit("") == false)
                {
                    DataPath.RemoveFromRecentList();
                    return null;
                }
            }

            // Late introduction of license id, so
            // here to store license id
            GartevexLicence.ReadLicence();
            // A licence record without an id gets a new random one, which is saved at once.
            if (string.IsNullOrEmpty(GartevexLicence.info.licGuid))
            {
                GartevexLicence.info.licGuid = Guid.NewGuid().ToString();
                GartevexLicence.SaveLicence();
            }

            // The background reader returns either the company list or an error text. An error
            // text lets the user edit the data path and try again, and cancelling returns null.
            while (cmpLst == null)
            {
                string descFun1 = "Reading Companies";
                string[] grids1 = { "Companies found" };
                object result = eng.BGProc(descFun1, grids1, null, DataBase.BGProcGetCompanyList, false);

                if (result is string)
                {
                    if (DataPath.Edit((string)result) == false)
                    {
                        DataPath.RemoveFromRecentList();
                        return null;
                    }
                }
                else
                {
                    cmpLst = (List<CompanyListInfo>)result;
                }
            }

            DataPath.AddToRecentList();

            // Entries sharing an id are kept together in one list, so the same company found more
            // than once appears as one key.
            for (int i = 0; i < cmpLst.Count; i++)
            {
                if (grpdInfo.ContainsKey(cmpLst[i].id) == false)
                {
                    grpdInfo[cmpLst[i].id] = new List<CompanyListInfo>();
                }
                grpdInfo[cmpLst[i].id].Add(cmpLst[i]);
            }

            return grpdInfo;
        }

        public static void Initialize()
        {

        }

        /// <summary>
        /// Setting the lock date saves the company record at once.
        /// </summary>
        public static DateTime lockdate
        {
            get
            {
                return info.lockdate;
            }
            set
            {
                info.lockdate = value;
                OLManager.Companys.Set(info);
            }
        }

        /// <summary>
        /// Add, edit and delete counters for the current session; Open resets them and
        /// FlushCurSession stores them as text.
        /// </summary>
        public static SessionCounts sessionCounts = new SessionCounts();

        /// <summary>
        /// Marks the company record as locked by the selected user with a remark, and switches this
        /// session to read-only.
        /// </summary>
        internal static void Lock(string remark)
        {
            info.isLocked = true;
            info.lockedOn = DateTime.Now;
            info.lockedBy = OLManager.Users.SelectedUserId;
            info.lockRemark = remark;
            OLManager.Companys.Set(info);
            Company.ReadOnlyMode = true;
            EngineEvents.MainMenuChanged();
        }

        /// <summary>
        /// Clears every lock field in the record, and also returns the current session to writable.
        /// </summary>
        internal static void Unlock()
        {
            ReadOnlyMode = false;
            info.isLocked = false;
            info.lockedOn = DataBase.MinDate;
            info.lockedBy = Guid.Empty;
            info.lockRemark = "";
            CurSession.isReadonly = false;
            OLManager.Companys.Set(info);
            EngineEvents.MainMenuChanged();
        }

        /// <summary>
        /// Adds one accounting year only when the current year is the last one and the user answers
        /// 0 to the prompt. Both numYears and the current year go up by one.
        /// </summary>
        public static void CreateYear()
        {
            if (IsLastYear() == true)
            {
                int iret = (int)UIProvider.ShowMessage.Invoke("y_create_books", new object[] { Util.GetAccYearString(UserConfigManager.config.curYear + 1) });
                if (iret == 0)
                {
                    info.numYears++;
                    OLManager.Companys.Set(info);
                    UserConfigManager.config.curYear++;
                    EngineEvents.AccountingYearChanged();
                }
            }
            else
            {
                MsgBox.Show("e_create_yr_not_last");
            }
        }
        /// <summary>
        /// Years run from firstYear to firstYear+numYears-1. With numYears 3, the current year is
        /// last when it equals firstYear+2, because firstYear+3 &gt;= firstYear+3.
        /// </summary>
        public static bool IsLastYear()
        {
            return UserConfigManager.config.curYear + 1 >= info.firstYear + info.numYears;
        }
        public static void NextYear()
        {
            if (IsLastYear() == true)
            {
                UIProvider.ShowMessage.Invoke("e_no_next_year", new object[0]);
                return;
            }
            UserConfigManager.config.curYear++;
            EngineEvents.AccountingYearChanged();
        }
        public static bool IsFirstAccountingYear()
        {
            return UserConfigManager.config.curYear <= info.firstYear;
        }
        public static void PrevYear()
        {
            if (UserConfigManager.config.curYear > info.firstYear)
            {
                UserConfigManager.config.curYear--;
                EngineEvents.AccountingYearChanged();
            }
            else
            {
                UIProvider.ShowMessage.Invoke("e_no_prev_year", new object[0]);
            }
        }




        /// <summary>
        /// Report filled by BGProcRebuildBooks on the background worker and shown by RebuildBooks
        /// once it finishes.
        /// </summary>
        static RebuildReport rbRpt = null;
        /// <summary>
        /// Rebuilds all postings and checks that they come out the same. It records each account
        /// and item balance, clears derived transaction and outstanding data, and re-posts every
        /// voucher. It then recomputes the balances and counts those that changed.
        /// </summary>
        private static void BGProcRebuildBooks(object sender, DoWorkEventArgs e)
        {
            rbRpt = new RebuildReport();

            // Accounts and items share this dictionary, keyed by their ids; each value is cmpt_cr
            // plus cmpt_dr.
            Dictionary<Guid, decimal> accBals = new Dictionary<Guid, decimal>();
            AqProgress progress = (AqProgress)sender;

            // Compute trial balance
            dateRange wholeYear = dateRange.WholeYear();
            OLManager.Accounts.ComputeTrialBalance(wholeYear, progress);
            using (AccountsLoop acLp = new AccountsLoop())
            {
                while (acLp.Read() == true)
                {
                    ++rbRpt.nAcc;
                    AccountInfo acInfo = (AccountInfo)OLManager.Accounts.gcGet(acLp.Id);
                    // Ids whose object cannot be read are counted as nulls and left out of the
                    // dictionary.
                    if (acInfo == null)
                    {
                        ++rbRpt.nullAcc;
                        continue;
                    }
                    accBals[acLp.Id] = acInfo.cmpt_cr + acInfo.cmpt_dr;
                }
            }

            // Compute Item Levels
            OLManager.Items.ComputeLevels(wholeYear, progress);
            using (ItemsLoop itLp = new ItemsLoop())
            {
                while (itLp.Read() == true)
                {
                    ++rbRpt.nItem;
                    ItemInfo itInfo = (ItemInfo)OLManager.Items.gcGet(itLp.Id);
                    if (itInfo == null)
                    {
                        ++rbRpt.nullItem;
                        continue;
                    }
                    accBals[itLp.Id] = itInfo.cmpt_cr + itInfo.cmpt_dr;
                }
            }
            progress.BeginStep();

            
            // Transaction data is reset for accounts, items and batches before anything is
            // re-posted, so the re-post starts empty.
            OLManager.Accounts.ResetTransactionsForRebuild();
            OLManager.Items.ResetTransactionsForRebuild();
            OLManager.Batchs.ResetTransactionsForRebuild();
            progress.BeginStep();
            OLManager.Accounts.Rebuild();


            progress.BeginStep();
            OLManager.VouHeaders.ResetOSDForRebuild();
            OLManager.osbRefs.ResetOSBForRebuild();
            OLManager.osDocs.DropForRebuil();


            progress.BeginStep();
            OLManager.aSplits.ResetAdjQtyForRebuild();

            progress.BeginStep();
            VoucherList.ValidateVouchers(progress);
            // Re-posting fills the same report with its own findings.
            VoucherList.RePostAllVouchers(progress, rbRpt);
            OLManager.Items.ReForceAllBalances(progress);


            // The second pass repeats the balance computation; any account whose new sum differs
            // from the recorded one counts as a bad balance.
            OLManager.Accounts.ComputeTrialBalance(wholeYear, progress);
            using (AccountsLoop acLp = new AccountsLoop())
            {
                while (acLp.Read() == true)
                {
                    AccountInfo acInfo = (AccountInfo)OLManager.Accounts.gcGet(acLp.Id);
                    if (acInfo == null)
                    {
                        ++rbRpt.nullAcc;
                        continue;
                    }
                    decimal newBal = acInfo.cmpt_cr + acInfo.cmpt_dr;
                    if (accBals[acLp.Id] != newBal)
                    {
                        ++rbRpt.badAccBal;
                    }
                }
            }

            // Compute Item Levels
            OLManager.Items.ComputeLevels(wholeYear, progress);
            // Items are compared the same way and mismatches are counted in badItemBal.
            using (ItemsLoop itLp = new ItemsLoop())
            {
                while (itLp.Read() == true)
                {
                    ItemInfo itInfo = (ItemInfo)OLManager.Items.gcGet(itLp.Id);
                    if (itInfo == null)
                    {
                        ++rbRpt.nullItem;
                        continue;
                    }
                    decimal newBal = itInfo.cmpt_cr + itInfo.cmpt_dr;
                    if (accBals[itLp.Id] != newBal)
                    {
                        ++rbRpt.badItemBal;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the rebuild in the background inside one database transaction, then shows the
        /// report and marks the rebuild done. It also clears the open-session and open-transaction
        /// records through HCSQL.
        /// </summary>
        public static void RebuildBooks()
        {
            DataBase.OpenTran("rebuild");

            string descFun = "Rebuilding Company";
            // Stage labels the progress display lists while BGProcRebuildBooks runs.
            string[] grids = {
                                 "Computing Account Balances",
                                 "Computing Item Balances",
                                 "Clearing Transactions",
                                 "Validating Accounts",
                                 "Resetting Outstanding Documents",
                                 "Resetting Adjusted Quantities",
                                 "Validating Vouchers",
                                 "Re-posting Vouchers",
                                 "Forcing Balances for Stock Check",
                                 "Verifying Account Balances",
                                 "Verifying Item Balances"
                             };
            eng.BGProc(descFun, grids, null, Company.BGProcRebuildBooks, false);

            DataBase.CloseTran();
            


            // rbRpt was filled by BGProcRebuildBooks during the BGProc call above.
            frmRebuildRpt frmr = new frmRebuildRpt(rbRpt);
            frmr.ShowDialog();
            CompSettingManager.settings.RebuildDone = true;
            DataBase.NonQuery(HCSQL.ClearOpenSessions(Company.CurSession.id));
            DataBase.NonQuery(HCSQL.ClearOpenTran());
            // Cleared here so the crash prompt in Open is not raised again for this session.
            WasAbnormalCloseDitecred = false;

            EngineEvents.MainMenuChanged();
        }

        /// <summary>
        /// When a modification was recorded, it writes the dirty mark, sets info.isChanged and
        /// refreshes dataVersion, and arranges a backup on Close. The settings are saved on every
        /// call while the company is open, inside a non-destructive bracket.
        /// </summary>
        public static void MarkDirty()
        {
            if (Company.isOpen == true)
            {
                Company.BeginNonDestructiveWrite();
                if (_isModified == true)
                {
                    DataBase.NonQuery(HCSQL.MarkCompanyDirty());
                    info.isChanged = true;
                    info.dataVersion = DataBase.GetCompanyDataVersion();

                    _isModified = false;
                    _backupRequiredOnClose = true;
                }
                DataBase.NonQuery(HCSQL.SaveSettings(CompSettingManager.GetData()));

                Company.EndNonDestructiveWrite();
            }
        }

        private static bool _isModified = false;
        private static bool _backupRequiredOnClose = false;

        /// <summary>
        /// Records that a real change happened; it is ignored when no company is open or a
        /// non-destructive write is in progress.
        /// </summary>
        public static void IsModified()
        {
            if (Company.isOpen == true && isNonDestructiveWrite() == false)
            {
                _isModified = true;
            }
        }

        /// <summary>
        /// Deletes a company and returns whether it succeeded. On SQL CE it deletes the .cmp file.
        /// On a server it refuses while any active user has this company open and lists them, and
        /// otherwise drops the database named dir.
        /// </summary>
        public static bool DeleteCompany(string dir, Guid companyId)
        {
            if (DataPath.IsSQLCE == true)
            {
                string fName = DataPath.DataDirectory + dir + ".cmp";
                try
                {
                    File.Delete(fName);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                if (GetUserCount(companyId) > 0)
                {
                    CSVList lst = new CSVList();
                    List<ActiveUserInfo> infos = AMDatabase.GetActiveUserList();
                    foreach(ActiveUserInfo inf in infos)
                    {
                        if (inf.companyid == companyId)
                        {
                            lst.Add(inf.user + " on " + inf.computer);
                        }
                    }
                    MsgBox.Show("e_no_del_comp_ver", lst.GetListString());
                    return false;
                }
                using (DbConnection lConn = new SqlConnection(DataPath.GetConnectionStringForCreate()))
                {
                    try
                    {
                        lConn.Open();

                        // Kill all active user processes of this database

                        KillAppProcessesForDatatabase(lConn, dir);

                        DbCommand cmd = lConn.CreateCommand();
                        // Closing brackets in the name are doubled so the name stays one bracketed
                        // identifier; an empty name is used when dir is null.
                        cmd.CommandText = "drop database [" + (dir ?? "").Replace("]", "]]") + "]";
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        // Dropping the database failed
                        return false;
                    }
                    lConn.Close();
                    lConn.Dispose();
                    return true;
                }
            }

        }
        private static bool KillAppProcessesForDatatabase(DbConnection listConn, string dir)
        {
            try {
            string query = " DECLARE @DatabaseName nvarchar(50)\r\n" +
                @"                    SET @DatabaseName = @dbName" + "\r\n" +
                @"
                    DECLARE @SQL varchar(max)

                    SELECT @SQL = COALESCE(@SQL,'') + 'Kill ' + Convert(varchar, SPId) + ';'
                    FROM MASTER..SysProcesses
                    WHERE DBId = DB_ID(@DatabaseName) AND SPId <> @@SPId

                    --SELECT @SQL 
                    EXEC(@SQL)
                ";

            DbCommand cmd = listConn.CreateCommand();
            cmd.CommandText = query;
            DbParameter dbNameParam = cmd.CreateParameter();
            dbNameParam.ParameterName = "@dbName";
            dbNameParam.Value = dir ?? "";
            cmd.Parameters.Add(dbNameParam);
            using (DbDataReader rdr = cmd.ExecuteReader())
            {
                if (rdr.Read() == true)
                {
                    DbCommand cmd1 = listConn.CreateCommand();
                    var cmdtxt = (string)rdr[0];
                        // The first column of the first row is run as a command unless it is the
                        // text "NULL".
                        if (string.Compare(cmdtxt, "NULL", System.StringComparison.CurrentCulture) != 0)
                        {
                            cmd1.CommandText = cmdtxt;
                            cmd1.ExecuteNonQuery();
                        }
                }
            }

            return true;
            }
            catch { return false; }
        }
        


        static internal void MarkClosedOnexception()
        {
        }
    }
}
