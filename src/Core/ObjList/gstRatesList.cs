using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// GST rates of items and accounts (objId), each in force from its fromDate until the next.
    /// </summary>
    public class gstRatesList
    {
        public const string readSQL = "select deleted, id, objId, fromDate, cgst, sgst, igst, cess, isReverseCharge, taxability, isNoITC, taxGroup, ratePercent from tblgstRates";
        /// <summary>
        /// Add formats this with InvariantCulture, so decimals always reach the SQL with a '.'
        /// separator. The placeholder order must match Add's arguments.
        /// </summary>
        private const string addSQL = "insert into tblgstRates (deleted, id, objId, fromDate, cgst, sgst, igst, cess, isReverseCharge, taxability, isNoITC, taxGroup, ratePercent) values ({0}, '{1}', '{2}', '{3}', {4}, {5}, {6}, {7}, {8}, {9}, {10}, '{11}', {12})";

        /// <summary>
        /// Column indexes follow the select order of readSQL.
        /// </summary>
        static gstRatesInfo Read(DbDataReader rs)
        {
            gstRatesInfo info = new gstRatesInfo();
            info.SetDefaults();
            info.deleted = (bool)rs[0];
            info.id = (Guid)rs[1];
            info.objId = (Guid)rs[2];
            info.fromDate = (DateTime)rs[3];
            info.cgst = (decimal)rs[4];
            info.sgst = (decimal)rs[5];
            info.igst = (decimal)rs[6];
            info.cess = (decimal)rs[7];
            info.isReverseCharge = (bool)rs[8];
            info.taxability = (int)rs[9];
            info.isNoITC = (bool)rs[10];
            info.taxGroup = (Guid)rs[11];
            info.ratePercent = (decimal)rs[12];
            return info;
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblgstRates (deleted bit NOT NULL, id uniqueidentifier NOT NULL, objId uniqueidentifier NOT NULL, fromDate datetime NOT NULL, cgst numeric(28,4) NOT NULL, sgst numeric(28,4) NOT NULL, igst numeric(28,4) NOT NULL, cess numeric(28,4) NOT NULL, isReverseCharge bit NOT NULL, taxability int NOT NULL, isNoITC bit NOT NULL, taxGroup uniqueidentifier NOT NULL, ratePercent numeric(28,4) NOT NULL)");
            // The index fits GetRateList's filter on objId and its order by fromDate.
            DataBase.NonQuery("create index indGstRates on tblgstRates (objId, fromDate)");
        }

        /// <summary>
        /// Every rate of objId, oldest first.
        /// </summary>
        public List<gstRatesInfo> GetRateList(Guid objId)
        {
            List<gstRatesInfo> list = new List<gstRatesInfo>();
            // Deleted rows are left out. The oldest-first order is what lets GetRatesForItem and
            // GetRates keep the last match as the latest.
            DbDataReader rs = DataBase.Reader(readSQL + " where deleted=0 and objId='" + objId + "' order by fromDate");
            while (rs.Read())
                list.Add(Read(rs));
            rs.Close();
            return list;
        }

        /// <summary>
        /// The rate in force on date: the latest one starting on or before it; null if none.
        /// </summary>
        public gstRatesInfo GetRatesForItem(Guid objId, DateTime date)
        {
            gstRatesInfo found = null;
            foreach (gstRatesInfo r in GetRateList(objId))
            {
                // Only the day is compared, not the time. With rates starting on days 1 and 10,
                // day 5 gives the first rate, day 10 the second, and any day before 1 gives null.
                if (r.fromDate.Date <= date.Date)
                    found = r;
            }
            return found;
        }

        /// <summary>
        /// For a change of rates as on asOnDate: prevRate is the rate in force before that day
        /// (prevDate its start), curRate the one starting on it; either may be null.
        /// </summary>
        public void GetRates(Guid objId, DateTime asOnDate, out gstRatesInfo prevRate, out DateTime prevDate, out gstRatesInfo curRate)
        {
            prevRate = null;
            curRate = null;
            prevDate = DataBase.MinDate;
            foreach (gstRatesInfo r in GetRateList(objId))
            {
                // A rate strictly before asOnDate becomes the previous one and a rate on that day
                // becomes the current one. Later rates are ignored. If no rate is earlier,
                // prevDate stays DataBase.MinDate.
                if (r.fromDate.Date < asOnDate.Date)
                {
                    prevRate = r;
                    prevDate = r.fromDate;
                }
                else if (r.fromDate.Date == asOnDate.Date)
                    curRate = r;
            }
        }

        void Add(Guid objId, gstRatesInfo rates, DateTime fromDate)
        {
            // The copy keeps the caller's object from getting the new id, objId and date.
            gstRatesInfo info = rates.GetCopy();
            info.id = Guid.NewGuid();
            info.deleted = false;
            info.objId = objId;
            // The time is dropped, so the row matches ClearRatesOnDate, which works by day.
            info.fromDate = fromDate.Date;
            // The date is written in a fixed pattern rather than the user's date format.
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL, ((info.deleted) ? (1) : (0)), info.id, info.objId, info.fromDate.ToString("yyyyMMdd HH:mm:ss.fff"), info.cgst, info.sgst, info.igst, info.cess, ((info.isReverseCharge) ? (1) : (0)), info.taxability, ((info.isNoITC) ? (1) : (0)), info.taxGroup, info.ratePercent));
        }

        /// <summary>
        /// Gives objId the rates from asOnDate on, replacing any set on that day.
        /// </summary>
        public void Apply(Guid objId, gstRatesInfo rates, DateTime asOnDate)
        {
            // Clearing must come before adding. Done the other way, the new row would be cleared
            // with the old ones.
            ClearRatesOnDate(objId, asOnDate);
            Add(objId, rates, asOnDate);
        }

        public void ClearRatesOnDate(Guid objId, DateTime date)
        {
            DataBase.NonQuery(HCSQL.DeleteGSTRates(objId, date.Date));
        }

        /// <summary>
        /// Replaces all rates of objId with the list, each from its own fromDate.
        /// </summary>
        public void ApplyRateList(Guid objId, List<gstRatesInfo> list)
        {
            // All old rates go even when list is null, so null clears the object's rates. Each
            // entry then keeps its own fromDate, with the time dropped.
            DataBase.NonQuery(HCSQL.DeleteGSTRates(objId));
            if (list == null)
                return;
            foreach (gstRatesInfo r in list)
                Add(objId, r, r.fromDate);
        }
    }
}
