/*
 * Holds integer codes for reminder listing options, statuses and attachment kinds, and a loop that
 * reads the reminders of a date range one at a time. The query comes from HCSQL.ReminderLoop. Each
 * Read refills the same public info object, so a caller that keeps a reminder must copy its fields
 * before the next Read.
 */
using System;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class ReminderListOptions
    {
        public const int assigned = 0;
        public const int created = 1;
        public const int assignedAndcreated = 2;
        public const int all = 3;
    }
    public class ReminderStatus
    {
        public const int assigned = 0;
        public const int completed = 1;
        public const int closed = 2;
    }
    public class ReminderAttachmentType
    {
        public const int none = 0;
        public const int account = 1;
        public const int voucher = 2;
        public const int item = 3;
    }

    public class ReminderLoop : IDisposable
    {
        private DbDataReader rs;
        private bool disposed = false;
        public ReminderInfo info;

        public ReminderLoop(dateRange dr)
        {
            info = new ReminderInfo();
            rs = DataBase.Reader(HCSQL.ReminderLoop(dr.From, dr.To));
        }

        /// <summary>
        /// Returns false once the reader has no more rows.
        /// </summary>
        public bool Read()
        {
            return OLManager.Reminders.GetFromReader(rs, info, false);
        }

        #region IDisposable Members

        public void Close()
        {
            if (rs != null) { rs.Close(); rs = null; }
        }
        ~ReminderLoop()
        {
            Close();
        }
        /// <summary>
        /// Closes the reader only on the first call; later calls just suppress the finalizer again.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                Close();
            }
            disposed = true;
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
