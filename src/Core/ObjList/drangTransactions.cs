/*
 * Collects per-account debit and credit totals for a date range, computed once when the object is
 * built. The range supplies up to three chunks: a leading daily span, a monthly span and a
 * trailing daily span. Each chunk that is required is read, and its rows are added into two
 * dictionaries keyed by account id. GetDr and GetCr then answer from those dictionaries without
 * touching the database. DailyTransactions and VouTypeSummary are small holders of one date's or
 * one summary's debit and credit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.SqlClient;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class drangTansactions
    {
        /// <summary>
        /// Running totals per account; an account appears only if some chunk returned a row for it.
        /// </summary>
        Dictionary<Guid, Decimal> drTran;
        Dictionary<Guid, Decimal> crTran;
        dateRange range;

        /// <summary>
        /// Accumulates rather than overwrites, so an account seen in several chunks gets the sum.
        /// Example: dr 100 in the first daily chunk, 250 monthly and 50 in the last daily chunk
        /// gives 400.
        /// </summary>
        void Add(Guid acc, Decimal dr, Decimal cr)
        {
            if (drTran.ContainsKey(acc))
            {
                drTran[acc] = drTran[acc] + dr;
            }
            else
            {
                drTran[acc] = dr;
            }
            if (crTran.ContainsKey(acc))
            {
                crTran[acc] = crTran[acc] + cr;
            }
            else
            {
                crTran[acc] = cr;
            }
        }

        void Compute()
        {
            // Each reader returns rows shaped as account id, debit, credit. A chunk is skipped
            // when its Required flag is false, so a range inside one month may need only daily
            // data.
            if (range.chunks.d1Required) {
                using (DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTran(range.chunks.d1From, range.chunks.d1To))) {
                    while (rs.Read())
                    {
                        Add((Guid)rs[0], (Decimal)rs[1], (Decimal)rs[2]);
                    }
                }
            }
            if (range.chunks.mRequired) {
                using (DbDataReader rs2 = DataBase.Reader(HCSQL.SelectMonthlyTran(range.chunks.mFrom, range.chunks.mTo))) {
                    while (rs2.Read()) {
                        Add((Guid)rs2[0], (Decimal)rs2[1], (Decimal)rs2[2]);
                    }
                }
            }
            if (range.chunks.d2Required) {
                using (DbDataReader rs3 = DataBase.Reader(HCSQL.SelectDailyTran(range.chunks.d2From, range.chunks.d2To))) {
                    while (rs3.Read()) {
                        Add((Guid)rs3[0], (Decimal)rs3[1], (Decimal)rs3[2]);
                    }
                }
            }
        }

        /// <summary>
        /// Totals signed split amounts straight from the voucher tables over the full From to To
        /// range. Positive amounts count as debit and negative ones as credit after negation, so
        /// splits of 500 and -200 give dr 500 and cr 200. Only vouchers that are not deleted,
        /// cancelled or unposted, with the listed type codes, are included; dates go in as yyyyMMdd
        /// literals.
        /// </summary>
        void ComputeQuery()
        {
            string q = string.Format(@"select a.id,
                                       sum(case when amount > 0 then amount else 0 end) as drtotal,
                                       sum(case when amount < 0 then  (0 - amount) else 0 end) as crtotal
                                       from tblVouHeader h,
                                       tblaSplit s,
                                       tblAccount a
                                       where s.VouId = h.id
                                         and s.acc = a.id 
                                         and h.date >= '{0}'
                                         and h.date  <= '{1}'
                                         and h.deleted != 1
                                         and h.iscanceled != 1
                                         and h.isUnposted != 1
                                         and h.type in (1, 2, 3, 4, 5, 6, 14, 15, 16, 17)    
                                         group by a.id ",
                                 range.From.ToString("yyyyMMdd"),
                                 range.To.ToString("yyyyMMdd"));
            DbDataReader rs = DataBase.Reader(q);
            try
            {
                while (rs.Read())
                {
                    // Assigns instead of adding, replacing any total already held for the account.
                    drTran[(Guid)rs[0]] = (Decimal)rs[1];
                    crTran[(Guid)rs[0]] = (Decimal)rs[2];
                }
            }
            finally
            {
                if (rs != null) rs.Dispose();
            }

        }

        /// <summary>
        /// Computes immediately, so building the object runs the queries; GetDr and GetCr only read
        /// results.
        /// </summary>
        public drangTansactions(dateRange range)
        {
            this.range = range;
            drTran = new Dictionary<Guid, decimal>();
            crTran = new Dictionary<Guid, decimal>();
            Compute();
        }

        /// <summary>
        /// Accounts with no activity in the range return 0 rather than throwing.
        /// </summary>
        public Decimal GetDr(Guid acc)
        {
            if (drTran.ContainsKey(acc)) return drTran[acc];
            return 0;
        }
        public Decimal GetCr(Guid acc)
        {
            if (crTran.ContainsKey(acc)) return crTran[acc];
            return 0;
        }

    }

    public class DailyTransactions : IComparable
    {
        public DateTime dt;
        public Decimal dr, cr;
        public int CompareTo(object obj)
        {
            // Orders by date only; casting obj throws if it is not a DailyTransactions.
            return dt.CompareTo(((DailyTransactions)obj).dt);
        }
        public DailyTransactions()
        {
        }
    }

}
