/*
 * Holds one reminder row as public fields and adds the derived values and ordering used to show
 * it. SetDefaults empties every instance field, and GetCopy duplicates them one by one. DaysLeft
 * counts days to the due date; DueInDays turns that count into display text, and IsRemindable
 * tests it against the remdDays lead time. CompareTo reads the shared static sortCol and
 * isDescending arrays, so all instances sort by the same keys until those arrays are replaced.
 * GetHistorySML and GetPreview build marked-up text from the reminder's entry rows and its
 * completion and closing fields.
 */
using System;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using System.Collections.Generic;

namespace GARTEVEX.Core.ObjList
{
    public class ReminderInfo: IComparable
    {
        // Values of status: open is 0.
        public const int Completed = 1;
        public const int Closed = 2;

        // Values of atchtype.
        public static class AttachedTo
        {
            /// <summary>
            /// In the grid, accounts, vouchers and items get a name, while none and any other code
            /// show empty text.
            /// </summary>
            public const int none = 0;
            public const int account = 1;
            public const int voucher = 2;
            public const int item = 3;
        }

        /// <summary>
        /// Resets every instance field, but not the static sort arrays. GUIDs become Guid.Empty,
        /// dates become DataBase.MinDate, the subject becomes an empty string and status becomes
        /// open. Callers run it before filling an object so that no value carries over from an
        /// earlier row.
        /// </summary>
        public void SetDefaults()
        {
            deleted = false;
            id = Guid.Empty;
            createdby = Guid.Empty;
            createdon = DataBase.MinDate;
            assignee = Guid.Empty;
            subject = "";
            duedate = DataBase.MinDate;
            remdDays = 0;
            ispublic = false;
            status = 0;
            atchobj = Guid.Empty;
            atchtype = 0;
            complitedby = Guid.Empty;
            complitedon = DataBase.MinDate;
            closedby = Guid.Empty;
            closedon = DataBase.MinDate;
        }

        /// <summary>
        /// The copy can be edited without touching this instance, since every field is a value type
        /// or an immutable string.
        /// </summary>
        public ReminderInfo GetCopy()
        {
            ReminderInfo newInfo = new ReminderInfo();
            newInfo.SetDefaults();

            // automatic initialization
newInfo.deleted = deleted;
newInfo.id = id;
newInfo.createdby = createdby;
newInfo.createdon = createdon;
newInfo.assignee = assignee;
newInfo.subject = subject;
newInfo.duedate = duedate;
newInfo.remdDays = remdDays;
newInfo.ispublic = ispublic;
newInfo.status = status;
newInfo.atchobj = atchobj;
newInfo.atchtype = atchtype;
newInfo.complitedby = complitedby;
newInfo.complitedon = complitedon;
newInfo.closedby = closedby;
newInfo.closedon = closedon;
            // automatic initialization end

            return newInfo;
        }

        /// <summary>
        /// Subtracts today from the due date after passing both through Util.TrimTime, then
        /// truncates TotalDays toward zero. A due date in the past gives a negative count.
        /// </summary>
        private int DaysLeft
        {
            get
            {
                TimeSpan days = (Util.TrimTime(duedate) - Util.TrimTime(DateTime.Now));
                return (int)days.TotalDays;
            }
        }

        /// <summary>
        /// Depends on the user currently selected in OLManager.Users, so the answer changes when
        /// another user is selected.
        /// </summary>
        public bool IsOwnedBySomeoneElse()
        {
            return createdby != OLManager.Users.SelectedUserId;
        }

        /// <summary>
        /// The default order is status, then days left, then due date. A -1 entry ends the sort
        /// key list.
        /// </summary>
        static ReminderInfo()
        {
            sortCol = new int[] { 0, 1, 2, -1, -1 };
            isDescending = new bool[5];
        }

        /// <summary>
        /// A count of 0 gives Today, 1 gives Tomorrow, and larger counts give the plain number. A
        /// negative count such as -3 gives Over due 3.
        /// </summary>
        public string DueInDays
        {
            get
            {
                int days = DaysLeft;
                if (days == 0)
                    return "Today";
                if (days == 1)
                    return "Tomorrow";
                if (days > 0)
                    return days.ToString();

                return "Over due " + (-days).ToString();
            }
        }

        /// <summary>
        /// For example, with remdDays 2 a reminder due in 3 days gives 1 and is not remindable, one
        /// due in 2 days gives 0 and is remindable, and overdue ones follow whenever remdDays is
        /// not negative.
        /// </summary>
        public bool IsRemindable
        {
            get
            {
                int days = DaysLeft;

                return (days - remdDays) <= 0;
            }
        }

        /// <summary>
        /// Tries each key in sortCol order and stops at the first nonzero result or at a -1 marker;
        /// if every key ties, the result is 0. Example: two open reminders, due in 2 and 5 days,
        /// tie on column 0, and column 1 then puts the 2-day one first.
        /// </summary>
        public int CompareTo(object obj)
        {
            ReminderInfo info = obj as ReminderInfo;

            int ret = 0;
            for (int i = 0; (ret == 0) && (i < 8); ++i)
            {
                if (sortCol[i] == -1) break;
                ret = CompareColumns(info, sortCol[i], isDescending[i]);
            }

            return ret;
        }

        /// <summary>
        /// Descending order swaps the operands instead of negating the result. Column 1 compares
        /// the number of days left, so overdue items sort before later ones. Column 7 sorts on the public flag,
        /// while grid column 6 displays it.
        /// </summary>
        private int CompareColumns(ReminderInfo info, int colId, bool isDescending)
        {
            if (isDescending)
            {
                switch (colId)
                {
                    case 0: return info.status.CompareTo(status);
                    case 1: return info.DaysLeft.CompareTo(DaysLeft);
                    case 2: return info.duedate.CompareTo(duedate);
                    case 3: return info.subject.CompareTo(subject);
                    // Creator and assignee columns compare display names from OLManager.Users
                    // rather than GUIDs, using culture-sensitive string comparison.
                    case 4: return OLManager.Users.GetName(info.createdby).CompareTo(OLManager.Users.GetName(createdby));
                    case 5: return OLManager.Users.GetName(info.assignee).CompareTo(OLManager.Users.GetName(assignee));
                    case 7: return info.ispublic.CompareTo(ispublic);
                }
            }

            // Reached for ascending keys, and also for descending keys that name a column the
            // first switch lacks. Such a column, like 6, returns 0 here as well.
            switch (colId)
            {
                case 0: return status.CompareTo(info.status);
                case 1: return DaysLeft.CompareTo(info.DaysLeft);
                case 2: return duedate.CompareTo(info.duedate);
                case 3: return subject.CompareTo(info.subject);
                case 4: return OLManager.Users.GetName(createdby).CompareTo(OLManager.Users.GetName(info.createdby));
                case 5: return OLManager.Users.GetName(assignee).CompareTo(OLManager.Users.GetName(info.assignee));
                case 7: return ispublic.CompareTo(info.ispublic);

            }

            return 0;
        }

        /// <summary>
        /// Loads the entry rows whose remid is this id. For each entry it appends a [rmdhdr] header
        /// with the author's name and an action label, a right-aligned [rmdhdrdate] line with the
        /// entry date, and then the comments, each followed by a blank line. The out values reflect
        /// the last matching entry in list order: CompletedBy is the author of the last completing
        /// entry, and FeedBackUser is the author of the last feedback assignment unless a later
        /// plain assignment reset it to empty.
        /// </summary>
        public String GetHistorySML(out Guid CompletedBy, out Guid FeedBackUser)
        {
            CompletedBy = Guid.Empty;
            FeedBackUser = Guid.Empty;

            List<RemindrEntryInfo> list;
            String ret = "";

            list = OLManager.RemindrEntrys.GetList("remid='" + id + "'");
            foreach (RemindrEntryInfo info in list)
            {
                ret = ret + "[rmdhdr]" + OLManager.Users.GetName(info.author) + " ";

                switch (info.type)
                {
                    // A reply adds no label, only the author's name.
                    case RemindrEntryType.RPLY: break;
                    case RemindrEntryType.CREATE: ret = ret + "(Created)"; break;
                    case RemindrEntryType.CLOSE: ret = ret + "(Marked Completed and Closed)"; CompletedBy = info.author; break;
                    case RemindrEntryType.CLOSE_ONLY: ret = ret + "(Marked Completed)"; CompletedBy = info.author; break;
                    case RemindrEntryType.CLOSE_COMPLETED: ret = ret + "(Closed)"; break;
                    case RemindrEntryType.ASSIGN_USER: ret = ret + "(Assigned to " + OLManager.Users.GetName(info.assignedto) + ")"; FeedBackUser = Guid.Empty; break;
                    case RemindrEntryType.ASSIGN_USER_FOR_FEEDBACK: ret = ret + "(Assigned to " + OLManager.Users.GetName(info.assignedto) + " for feedback)"; FeedBackUser = info.author; break;
                    case RemindrEntryType.INCOMPLETE: ret = ret + "(Marked Incomplete)"; break;
                }
                ret = ret + "\n\n";
                ret = ret + "[rmdhdrdate,right,overwrite]" + Util.DateToStringDisp(info.date) + "\n\n";

                ret = ret + info.comments + "\n\n";
            }

            return ret;
        }
        /// <summary>
        /// Completion and closing lines come from this object's own fields; the history's out
        /// values are not used.
        /// </summary>
        public String GetPreview()
        {
            Guid completedby;
            Guid feedbackuser;

            String ret = subject + "\n\n";

            ret = ret + GetHistorySML(out completedby, out feedbackuser);

            if (status != 0)
                ret = ret + "Completed by '" + OLManager.Users.GetName(complitedby) + "' on " + Util.DateToStringDisp(complitedon) + "\n\n";
            if (status == 2)
                ret = ret + "Closed by '" + OLManager.Users.GetName(closedby) + "' on " + Util.DateToStringDisp(closedon) + "\n\n";


            return ret;
        }

        public bool deleted;
        public bool ispublic;
        public Guid id;
        public String subject;
        public Guid createdby;
        public DateTime createdon;
        public Guid assignee;
        public DateTime duedate;
        public int remdDays;
        public int status;
        public Guid atchobj;
        public int atchtype;
        public Guid complitedby;
        public DateTime complitedon;
        public Guid closedby;
        public DateTime closedon;
        public static int[] sortCol;
        public static bool[] isDescending;
    }
}
