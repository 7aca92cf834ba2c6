/*
 * Maps the tblReminder table to ReminderInfo objects and feeds the selected user's reminders to a
 * row-based grid. Readers copy the sixteen columns by position. Inserts and updates build SQL text
 * with String.Format, writing booleans as 1 or 0, dates as yyyyMMdd and the subject with quotes
 * doubled. ReloadReminders runs on each selected-user change and fills the cached list. The Enable
 * methods copy a filtered subset into visibleList, which every grid call indexes, and Sort
 * installs ReminderInfo's static sort keys before sorting that list.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using System.Data.Common;
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class ReminderList: IGridData
    {
        /// <summary>
        /// Exposes the voucher attachment code, 2, to callers without going through
        /// ReminderInfo.AttachedTo.
        /// </summary>
        public int ObjectTypeVoucher
        {
            get { return ReminderInfo.AttachedTo.voucher; }
        }

        /// <summary>
        /// Reads rows until one passes the deleted filter and returns it as a new object, or
        /// returns null when the reader runs out. Deleted rows skipped on the way are consumed.
        /// Columns are taken by position in readListSQL order; a query with another column order
        /// would fill the wrong fields or fail on the unboxing casts.
        /// </summary>
        public ReminderInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                ReminderInfo info = new ReminderInfo();
                info.SetDefaults();
                // automatic initialization
info.deleted = (bool)rs[0];
info.id = (Guid)rs[1];
info.createdby = (Guid)rs[2];
info.createdon = (DateTime)rs[3];
info.assignee = (Guid)rs[4];
info.subject = (String)rs[5];
info.duedate = (DateTime)rs[6];
info.remdDays = (int)rs[7];
info.ispublic = (bool)rs[8];
info.status = (int)rs[9];
info.atchobj = (Guid)rs[10];
info.atchtype = (int)rs[11];
info.complitedby = (Guid)rs[12];
info.complitedon = (DateTime)rs[13];
info.closedby = (Guid)rs[14];
info.closedon = (DateTime)rs[15];
                // automatic initialization end
                if (includeDeleted || !info.deleted)
                    return info;
            }

            return null;
        }

        /// <summary>
        /// Same scan as above, but it fills the caller's object and reports whether a row passed.
        /// On false, the object holds the last deleted row read, or is unchanged if the reader had
        /// no rows.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, ReminderInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                // automatic initialization
info.deleted = (bool)rs[0];
info.id = (Guid)rs[1];
info.createdby = (Guid)rs[2];
info.createdon = (DateTime)rs[3];
info.assignee = (Guid)rs[4];
info.subject = (String)rs[5];
info.duedate = (DateTime)rs[6];
info.remdDays = (int)rs[7];
info.ispublic = (bool)rs[8];
info.status = (int)rs[9];
info.atchobj = (Guid)rs[10];
info.atchtype = (int)rs[11];
info.complitedby = (Guid)rs[12];
info.complitedon = (DateTime)rs[13];
info.closedby = (Guid)rs[14];
info.closedon = (DateTime)rs[15];
                // automatic initialization end
                if (includeDeleted || !info.deleted)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the next row whatever its deleted flag, or null if no row is left.
        /// </summary>
        public ReminderInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                ReminderInfo info = new ReminderInfo();
                info.SetDefaults();
                // automatic initialization
info.deleted = (bool)rs[0];
info.id = (Guid)rs[1];
info.createdby = (Guid)rs[2];
info.createdon = (DateTime)rs[3];
info.assignee = (Guid)rs[4];
info.subject = (String)rs[5];
info.duedate = (DateTime)rs[6];
info.remdDays = (int)rs[7];
info.ispublic = (bool)rs[8];
info.status = (int)rs[9];
info.atchobj = (Guid)rs[10];
info.atchtype = (int)rs[11];
info.complitedby = (Guid)rs[12];
info.complitedon = (DateTime)rs[13];
info.closedby = (Guid)rs[14];
info.closedon = (DateTime)rs[15];
                // automatic initialization end
                return info;
            }

            return null;
        }

        /// <summary>
        /// {0} receives the GUID in its default hyphenated form, inside quotes.
        /// </summary>
        public const string getItemSQL = "select deleted, id, createdby, createdon, assignee, subject, duedate, remdDays, ispublic, status, atchobj, atchtype, complitedby, complitedon, closedby, closedon from tblReminder where id='{0}'";
        /// <summary>
        /// Finds the row by id whether deleted or not, and returns null when none matches. All
        /// sixteen fields come from the row, so SetDefaults is not needed.
        /// </summary>
        public ReminderInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            ReminderInfo info = null;

            rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
            {
                info = new ReminderInfo();
                // automatic initialization
info.deleted = (bool)rs[0];
info.id = (Guid)rs[1];
info.createdby = (Guid)rs[2];
info.createdon = (DateTime)rs[3];
info.assignee = (Guid)rs[4];
info.subject = (String)rs[5];
info.duedate = (DateTime)rs[6];
info.remdDays = (int)rs[7];
info.ispublic = (bool)rs[8];
info.status = (int)rs[9];
info.atchobj = (Guid)rs[10];
info.atchtype = (int)rs[11];
info.complitedby = (Guid)rs[12];
info.complitedon = (DateTime)rs[13];
info.closedby = (Guid)rs[14];
info.closedon = (DateTime)rs[15];
                // automatic initialization end
            }

            rs.Close();

            return info;
        }

        /// <summary>
        /// The name is quote-escaped for the SQL literal. The query matches it against the
        /// "subject" column defined by the create statement in Create.
        /// </summary>
        public Guid GetIdFromDatabase(String name)
        {
            // Only undeleted rows are searched.
            return DataBase.IdQuery("select id from tblReminder where subject='" + name.Replace("'", "''") + "' and deleted=0");
        }

        /// <summary>
        /// {1} is the id and sits in the where clause, so an update rewrites every column except
        /// id. Placeholder numbers follow the argument order of the Format call, not the order of
        /// the set list.
        /// </summary>
        private const String updateSQL = "update tblReminder set deleted={0}, createdby='{2}', createdon='{3}', assignee='{4}', subject='{5}', duedate='{6}', remdDays={7}, ispublic={8}, status={9}, atchobj='{10}', atchtype={11}, complitedby='{12}', complitedon='{13}', closedby='{14}', closedon='{15}' where id='{1}'";
        /// <summary>
        /// Dates are written as yyyyMMdd, so any time of day is lost when stored; a value at 14:30
        /// comes back as midnight of the same day.
        /// </summary>
        public void UpdateDatabaseRecord(ReminderInfo info)
        {
            DataBase.NonQuery(String.Format(updateSQL,
            // automatic initialization
info.deleted ? 1 : 0, info.id, info.createdby, info.createdon.ToString("yyyyMMdd"), info.assignee, info.subject.Replace("'", "''"), info.duedate.ToString("yyyyMMdd"), info.remdDays, info.ispublic ? 1 : 0, info.status, info.atchobj, info.atchtype, info.complitedby, info.complitedon.ToString("yyyyMMdd"), info.closedby, info.closedon.ToString("yyyyMMdd")
                // automatic initialization end
                ));
        }

        /// <summary>
        /// Every column is NOT NULL, so unset fields must still carry values, such as the empty
        /// GUIDs and DataBase.MinDate from SetDefaults. The subject holds at most 80 characters.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblReminder (deleted bit NOT NULL, id uniqueidentifier NOT NULL, createdby uniqueidentifier NOT NULL, createdon datetime NOT NULL, assignee uniqueidentifier NOT NULL, subject nvarchar(80) NOT NULL, duedate datetime NOT NULL, remdDays int NOT NULL, ispublic bit NOT NULL, status int NOT NULL, atchobj uniqueidentifier NOT NULL, atchtype int NOT NULL, complitedby uniqueidentifier NOT NULL, complitedon datetime NOT NULL, closedby uniqueidentifier NOT NULL, closedon datetime NOT NULL)");
        }

        /// <summary>
        /// A soft delete: the row stays in the table with deleted set, and GetList leaves it out
        /// from then on. The passed object is changed too.
        /// </summary>
        public void Delete(object obj)
        {
            ReminderInfo info = obj as ReminderInfo;
            info.deleted = true;

            UpdateDatabaseRecord(info);
        }


        /// <summary>
        /// Rewrites an existing row found by id; if no row has that id, nothing is inserted.
        /// </summary>
        public void Set(object obj)
        {
            ReminderInfo info = obj as ReminderInfo;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// with(nolock) reads without waiting for locks, so results can include uncommitted changes
        /// from other sessions. The DefLockOpt text keeps default locking.
        /// </summary>
        public const string readListSQL = "select deleted, id, createdby, createdon, assignee, subject, duedate, remdDays, ispublic, status, atchobj, atchtype, complitedby, complitedon, closedby, closedon from tblReminder with(nolock)";
        public const string readListSQLDefLockOpt = "select deleted, id, createdby, createdon, assignee, subject, duedate, remdDays, ispublic, status, atchobj, atchtype, complitedby, complitedon, closedby, closedon from tblReminder";
        /// <summary>
        /// GUIDs and dates are quoted, while bit and int values are not.
        /// </summary>
        private const string addSQL = "insert into tblReminder (deleted, id, createdby, createdon, assignee, subject, duedate, remdDays, ispublic, status, atchobj, atchtype, complitedby, complitedon, closedby, closedon) values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7}, {8}, {9}, '{10}', {11}, '{12}', '{13}', '{14}', '{15}')";
        /// <summary>
        /// Inserts the object as a new row and keeps its current id.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            ReminderInfo info = obj as ReminderInfo;
            // automatic initialization
DataBase.NonQuery(String.Format(addSQL, info.deleted ? 1 : 0, info.id, info.createdby, info.createdon.ToString("yyyyMMdd"), info.assignee, info.subject.Replace("'", "''"), info.duedate.ToString("yyyyMMdd"), info.remdDays, info.ispublic ? 1 : 0, info.status, info.atchobj, info.atchtype, info.complitedby, info.complitedon.ToString("yyyyMMdd"), info.closedby, info.closedon.ToString("yyyyMMdd")
                // automatic initialization end
                ));
        }

        /// <summary>
        /// Gives the object a fresh GUID before inserting, so afterwards the caller's object
        /// carries the stored id.
        /// </summary>
        public void AddNew(object obj)
        {
            ReminderInfo info = obj as ReminderInfo;
            info.id = Guid.NewGuid();
            // automatic initialization
DataBase.NonQuery(String.Format(addSQL, info.deleted ? 1 : 0, info.id, info.createdby, info.createdon.ToString("yyyyMMdd"), info.assignee, info.subject.Replace("'", "''"), info.duedate.ToString("yyyyMMdd"), info.remdDays, info.ispublic ? 1 : 0, info.status, info.atchobj, info.atchtype, info.complitedby, info.complitedon.ToString("yyyyMMdd"), info.closedby, info.closedon.ToString("yyyyMMdd")
                // automatic initialization end
                ));

        }

        /// <summary>
        /// Always queries the database rather than the cached list, so deleted rows are returned
        /// too.
        /// </summary>
        public ReminderInfo Get(Guid id)
        {
            ReminderInfo info = GetFromDatabase(id);

            return info;
        }

        /// <summary>
        /// Filled by ReloadReminders and null until the first reload; GetCount, GetAttachedReminder
        /// and the Enable methods need it set.
        /// </summary>
        List<ReminderInfo> list;
        /// <summary>
        /// The rows the grid sees. Row numbers passed to the grid methods index this list, and it
        /// is null until a reload or an Enable call.
        /// </summary>
        List<ReminderInfo> visibleList;
        /// <summary>
        /// Voucher display names by id, replaced with an empty dictionary on each reload.
        /// </summary>
        Dictionary<Guid, String> vouNames;

        /// <summary>
        /// Always prefixes deleted=0, and condition is raw SQL added after "and". A null or empty
        /// condition returns every undeleted row. Example: status&lt;&gt;2 gives "where deleted=0
        /// and status&lt;&gt;2".
        /// </summary>
        public List<ReminderInfo> GetList(String condition)
        {
            DbDataReader rs;
            ReminderInfo info;
            List<ReminderInfo> ret = new List<ReminderInfo>();

            String qry = "select deleted, id, createdby, createdon, assignee, subject, duedate, remdDays, ispublic, status, atchobj, atchtype, complitedby, complitedon, closedby, closedon from tblReminder with(nolock)";

            String cond;
            if (condition == null || condition == "")
                cond = "deleted=0";
            else
                cond = "deleted=0 and " + condition;


            rs = DataBase.Reader(qry + " where " + cond);
            while (rs.Read())
            {
                info = new ReminderInfo();
                // automatic initialization
info.deleted = (bool)rs[0];
info.id = (Guid)rs[1];
info.createdby = (Guid)rs[2];
info.createdon = (DateTime)rs[3];
info.assignee = (Guid)rs[4];
info.subject = (String)rs[5];
info.duedate = (DateTime)rs[6];
info.remdDays = (int)rs[7];
info.ispublic = (bool)rs[8];
info.status = (int)rs[9];
info.atchobj = (Guid)rs[10];
info.atchtype = (int)rs[11];
info.complitedby = (Guid)rs[12];
info.complitedon = (DateTime)rs[13];
info.closedby = (Guid)rs[14];
info.closedon = (DateTime)rs[15];
                // automatic initialization end

                ret.Add(info);
            }

            rs.Close();

            return ret;
        }

        /// <summary>
        /// Adds sortorder as an "order by" clause when it is not empty. The list keeps the database
        /// order.
        /// </summary>
        public List<ReminderInfo> GetList(String condition, String sortorder)
        {
            DbDataReader rs;
            ReminderInfo info;
            List<ReminderInfo> ret = new List<ReminderInfo>();

            String qry = "select deleted, id, createdby, createdon, assignee, subject, duedate, remdDays, ispublic, status, atchobj, atchtype, complitedby, complitedon, closedby, closedon from tblReminder with(nolock)";

            String cond;
            if (string.IsNullOrEmpty(condition))
                cond = "deleted=0";
            else
                cond = "deleted=0 and " + condition;

            if (!string.IsNullOrEmpty(sortorder))
                cond = cond + " order by " + sortorder;

            rs = DataBase.Reader(qry + " where " + cond);
            while (rs.Read())
            {
                info = new ReminderInfo();
                // automatic initialization
info.deleted = (bool)rs[0];
info.id = (Guid)rs[1];
info.createdby = (Guid)rs[2];
info.createdon = (DateTime)rs[3];
info.assignee = (Guid)rs[4];
info.subject = (String)rs[5];
info.duedate = (DateTime)rs[6];
info.remdDays = (int)rs[7];
info.ispublic = (bool)rs[8];
info.status = (int)rs[9];
info.atchobj = (Guid)rs[10];
info.atchtype = (int)rs[11];
info.complitedby = (Guid)rs[12];
info.complitedon = (DateTime)rs[13];
info.closedby = (Guid)rs[14];
info.closedon = (DateTime)rs[15];
                // automatic initialization end

                ret.Add(info);
            }

            rs.Close();

            return ret;
        }


        /// <summary>
        /// Counts the cached list, not the visible one.
        /// </summary>
        public int GetCount()
        {
            return list.Count;
        }

        /// <summary>
        /// Every instance subscribes ReloadReminders to the selected-user change, so each instance
        /// reloads on every change. The cols order matches the col numbers used by GetCellData, and
        /// the titles are text keys.
        /// </summary>
        public ReminderList()
        {
            vouNames = new Dictionary<Guid, String>();
            EngineEvents.OnSelectedUserChanged += new EngineStateChangeEvent(ReloadReminders);
            cols = new List<GridColumn>()
                {
                    new GridColumn() { Title = "t_completed", type = ColumnType.CT_STRING, Width=140, StringLength=60},
                    new GridColumn() { Title = "t_due_in_days", type = ColumnType.CT_STRING, Width=140, StringLength=120},
                    new GridColumn() { Title = "f_due_date", type = ColumnType.CT_STRING, Width=140, StringLength=120},
                    new GridColumn() { Title = "f_subject", type = ColumnType.CT_STRING, Width=140},
                    new GridColumn() { Title = "ct_created_by", type = ColumnType.CT_STRING, Width=140},
                    new GridColumn() { Title = "t_assigned_to", type = ColumnType.CT_STRING, Width=140},
                    new GridColumn() { Title = "ct_public", type = ColumnType.CT_STRING, Width=120},
                    new GridColumn() { Title = "t_attached", type = ColumnType.CT_STRING, Width=140},
                };

        }

        /// <summary>
        /// Ignores the definitions passed in.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {

        }

        /// <summary>
        /// Keeps reminders created by or assigned to the selected user, plus every public one, and
        /// leaves out closed ones (status 2). GetList already drops deleted rows. visibleList
        /// starts empty until an Enable call, so the grid shows no rows right after a reload.
        /// RemindersChanged is raised last, once the new lists are in place.
        /// </summary>
        public void ReloadReminders()
        {
            list =  GetList("(createdby='" + OLManager.Users.SelectedUserId + "' or assignee='" + OLManager.Users.SelectedUserId + "' or isPublic=1) and status<>2");
            vouNames = new Dictionary<Guid, string>();
            visibleList = new List<ReminderInfo>();

            EngineEvents.RemindersChanged();
        }

        /// <summary>
        /// Reads the database rather than the cache and covers every user's reminders, including
        /// completed ones, since only status 2 is excluded.
        /// </summary>
        public List<ReminderInfo> GetOpenReminders()
        {
            return GetList("status<>2");
        }

        /// <summary>
        /// Searches only the cached list, so only the selected user's and public unclosed reminders
        /// are found. Returns the first match, or null.
        /// </summary>
        public ReminderInfo GetAttachedReminder(int objType, Guid objId)
        {
            for (int i = 0; i < list.Count; i++)
                if (list[i].atchtype == objType && list[i].atchobj == objId)
                    return list[i];

            return null;
        }

        /// <summary>
        /// Builds an unsaved open reminder owned by the selected user, created and due today, with
        /// a fresh id. AddNew replaces that id again if the reminder is saved through it.
        /// </summary>
        public static ReminderInfo GetNewReminder()
        {
            ReminderInfo info = new ReminderInfo();

            info.SetDefaults();
            info.createdby = OLManager.Users.SelectedUserId;
            info.createdon = Util.TrimTime(DateTime.Now);
            info.id = Guid.NewGuid();
            info.status = 0;
            info.duedate = Util.TrimTime(DateTime.Now);

            return info;
        }

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        /// <summary>
        /// Reminder rows report no errors or warnings, and no cell carries attributes.
        /// </summary>
        public string GetRowError(int row)
        {
            return null;
        }

        public object[] GetRowErrorArgs(int row)
        {
            return null;
        }

        public string GetRowWarning(int row)
        {
            return null;
        }

        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }

        public int GetCellAttrib(int row, int col)
        {
            return 0;
        }

        /// <summary>
        /// Stores the arrays in ReminderInfo's static fields by reference, so later changes by the
        /// caller affect later sorts. Those keys are shared with every ReminderInfo sort, including
        /// the one in Enable. List.Sort is not stable, so rows equal on every key may swap places.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            ReminderInfo.sortCol = sortCol;
            ReminderInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        /// <summary>
        /// The search condition plays no part in the order.
        /// </summary>
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            Sort(sortCol, isDescending);
        }

        /// <summary>
        /// Copies every cached reminder in cache order, without the IsRemindable test and without
        /// sorting.
        /// </summary>
        public void EnableAll(bool ShowInactive)
        {
            visibleList = new List<ReminderInfo>();
            foreach (ReminderInfo info in list)
                visibleList.Add(info);
        }

        /// <summary>
        /// Only the all criteria type changes the visible list; any other type leaves it as it
        /// was.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            // An all criteria uses ShowInactive when it calls EnableAll.
            if (sc.type == scType.all)
                EnableAll(sc.ShowInactive);
        }

        public void EnableFilteredIndices(List<int> indices)
        {
        }

        /// <summary>
        /// Option 0 with future reminders hidden counts remindable reminders assigned to the
        /// selected user. It also replaces visibleList, so the grid then shows that subset.
        /// </summary>
        public int GetReminderAlertCount()
        {
            Enable(0, false);

            return visibleList.Count;
        }

        public int GetVisibleReminderCount()
        {
            // Option 3 counts every cached reminder that is remindable, and leaves that set in
            // visibleList.
            Enable(3, false);

            return visibleList.Count;
        }

        /// <summary>
        /// listopt chooses whose reminders pass: 0 those assigned to the selected user, 1 those
        /// they created, 2 either, 3 all cached ones; any other value passes none. Unless
        /// showFuture is set, only remindable ones are kept. Example: listopt 2 keeps a reminder
        /// the user created but assigned to someone else, while listopt 0 drops it.
        /// </summary>
        public void Enable(int listopt, bool showFuture)
        {
            visibleList = new List<ReminderInfo>();
            foreach (ReminderInfo info in list)
            {
                if (listopt == 3 ||
                    (((listopt == 0) || (listopt == 2)) && info.assignee == OLManager.Users.SelectedUserId) ||
                    (((listopt == 1) || (listopt == 2)) && info.createdby == OLManager.Users.SelectedUserId))
                {
                    if (showFuture || info.IsRemindable)
                        visibleList.Add(info);
                }
            }
            // Sorts with whatever static keys were last installed, either the defaults or those
            // from Sort.
            visibleList.Sort();
        }

        List<GridColumn> cols;
        public List<GridColumn> GetColumns()
        {
            return cols;
        }

        public object GetFooterData(int row, int col)
        {
            return null;
        }

        /// <summary>
        /// Returns a cached name, or reads the voucher once and caches its display name. A voucher
        /// that cannot be read gives &lt;NOT FOUND&gt; and is not cached, so it is read again on
        /// the next call.
        /// </summary>
        private string GetVouName(Guid id)
        {
            if (vouNames.ContainsKey(id))
                return vouNames[id];

            VoucherInfo info = VoucherList.Read(id);
            if (info == null) return "<NOT FOUND>";

            vouNames[id] = info.GetDispName();

            if (vouNames.ContainsKey(id)) return vouNames[id];

            return "";
        }

        public object GetCellData(int row, int col)
        {
            // Rows past the end give an empty string instead of throwing.
            if (row >= visibleList.Count) return "";

            switch (col)
            {
                case 0:
                    // Shows Yes only for status Completed (1). Closed reminders never reach the
                    // cached list, and open ones show nothing.
                    if (visibleList[row].status != 1)
                        return "";

                    return "Yes";

                case 1:
                    return visibleList[row].DueInDays;

                case 2:
                    return Util.DateToStringDisp(visibleList[row].duedate);

                case 3:
                    return visibleList[row].subject;

                case 4:
                    return OLManager.Users.GetName(visibleList[row].createdby);

                case 5:
                    return OLManager.Users.GetName(visibleList[row].assignee);

                case 6:
                    if (!visibleList[row].ispublic)
                        return "";

                    return "Yes";

                case 7:
                    // Accounts and items get a suffix naming their kind, and vouchers show their
                    // display name alone. An empty atchobj or any other type shows nothing.
                    if (visibleList[row].atchobj != Guid.Empty)
                    {
                        switch (visibleList[row].atchtype)
                        {
                            case 1: return OLManager.Accounts.GetName(visibleList[row].atchobj) + " (Account)";
                            case 3: return OLManager.Items.GetName(visibleList[row].atchobj) + " (Item)";
                            case 2: return GetVouName(visibleList[row].atchobj);
                        }
                    }

                    break;
            }

            return "";
        }

        /// <summary>
        /// The id must be a boxed Guid or the cast throws. Returns -1 when the reminder is filtered
        /// out of the visible list or absent.
        /// </summary>
        public int Find(object id)
        {
            Guid lid = (Guid)id;
            for (int i = 0; i < visibleList.Count; i++)
                if (visibleList[i].id == lid) return i;

            return -1;
        }


        /// <summary>
        /// The id GUID serves as the row key that Find maps back to a position.
        /// </summary>
        public object GetKey(int row)
        {
            return visibleList[row].id;
        }

    }
}
