/*
 * Holds one reminder entry as public fields that mirror the tblRemindrEntry columns, plus integer
 * constants for reminder attachment kinds and entry types whose values come from
 * ReminderInfo.AttachedTo and RemindrEntryType. RemindrEntryList reads these objects from the
 * database and writes them back; SetDefaults gives a new object empty values and GetCopy makes an
 * independent copy of one.
 */
using System;

namespace GARTEVEX.Core.ObjList
{
    public class RemindrEntryInfo
    {
        // database columns: deleted (flag), id (id), author (id), comments(descr), 
        //                   date(date), remid(id), assignedto(id), type(int)
        public bool deleted;
        public Guid id;
        public Guid author;
        public string comments;
        public DateTime date;
        public Guid remid;
        public Guid assignedto;
        /// <summary>
        /// Holds one of the entry-type numbers below; SetDefaults leaves it at 0 until a caller
        /// assigns an entry type.
        /// </summary>
        public int type;

        // What a reminder is attached to (ReminderInfo.atchtype).
        public const int None = ReminderInfo.AttachedTo.none;
        public const int Account = ReminderInfo.AttachedTo.account;
        public const int Voucher = ReminderInfo.AttachedTo.voucher;
        public const int Item = ReminderInfo.AttachedTo.item;

        // The entry types (type) the reminder actions record.
        public const int Comment = RemindrEntryType.RPLY;
        public const int Assignment = RemindrEntryType.ASSIGN_USER;
        public const int Details = RemindrEntryType.ASSIGN_USER_FOR_FEEDBACK;
        public const int Complete = RemindrEntryType.CLOSE_ONLY;
        public const int CompleteClose = RemindrEntryType.CLOSE;
        public const int Close = RemindrEntryType.CLOSE_COMPLETED;
        public const int Incomplete = RemindrEntryType.INCOMPLETE;

        public static class ActionType
        {
            public const int ADD = RemindrEntryType.CREATE;
        }

        // called when creating a new item
        public void SetDefaults()
        {
            deleted = false;
            id = Guid.Empty;
            author = Guid.Empty;
            comments = "";
            // A new entry's date starts at DataBase.MinDate until a caller sets a real date.
            date = Database.DataBase.MinDate;
            remid = Guid.Empty;
            assignedto = Guid.Empty;
            type = 0;
        }

        //*****************************************************************
        //              NON-INFRASTRUCTURE METHODS
        //*****************************************************************

        // create an identical copy of this object
        public RemindrEntryInfo GetCopy()
        {
            RemindrEntryInfo info = new RemindrEntryInfo();
            // Every field is overwritten below. The comments string is shared with the original,
            // but strings are immutable, so a later change to either object does not reach the
            // other.
            info.SetDefaults();
            info.deleted = deleted;
            info.id = id;
            info.author = author;
            info.comments = comments;
            info.date = date;
            info.remid = remid;
            info.assignedto = assignedto;
            info.type = type;
            return info;
        }
    }
}
