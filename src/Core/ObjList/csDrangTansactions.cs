/*
 * Totals debit and credit amounts per account over a dateRange, once, when the object is
 * constructed. Compute runs a daily transaction query for the d1 and d2 ranges and a monthly one
 * for the m range, each only when its chunk flag is set. Every row (account id, debit, credit) is
 * summed into two dictionaries. GetDr and GetCr then read those totals, returning 0 for accounts
 * with no rows.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class csDrangTansactions
    {
        dateRange range;

        Dictionary<Guid, decimal> drTran;
        Dictionary<Guid, decimal> crTran;

        /// <summary>
        /// Both dictionaries always get the key together, so an account in one is in the other;
        /// rows (100, 0) then (20, 5) give debit 120 and credit 5.
        /// </summary>
        void Add(Guid acc, decimal dr, decimal cr)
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
            if (range.chunks.d1Required)
            {
                // Each reader is disposed by its using block before the next chunk is queried.
                using (System.Data.Common.DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranAllCS(range.chunks.d1From, range.chunks.d1To)))
                {
                    while (rs.Read())
                    {
                        Add((Guid)rs[0], (decimal)rs[1], (decimal)rs[2]);
                    }
                }
            }
            if (range.chunks.mRequired)
            {
                using (System.Data.Common.DbDataReader rs = DataBase.Reader(HCSQL.SelectMonthlyTranAllCS(range.chunks.mFrom, range.chunks.mTo)))
                {
                    while (rs.Read())
                    {
                        Add((Guid)rs[0], (decimal)rs[1], (decimal)rs[2]);
                    }
                }
            }
            if (range.chunks.d2Required)
            {
                using (System.Data.Common.DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranAllCS(range.chunks.d2From, range.chunks.d2To)))
                {
                    while (rs.Read())
                    {
                        Add((Guid)rs[0], (decimal)rs[1], (decimal)rs[2]);
                    }
                }
            }
        }


        public csDrangTansactions(dateRange range)
        {
            this.range = range;
            // The dictionaries must exist before Compute runs, since Add writes into them.
            drTran = new Dictionary<Guid, decimal>();
            crTran = new Dictionary<Guid, decimal>();
            Compute();
        }

        public decimal GetDr(Guid acc)
        {
            if (drTran.ContainsKey(acc))
            {
                return drTran[acc];
            }
            else
            {
                return 0;
            }
        }
        public decimal GetCr(Guid acc)
        {
            if (crTran.ContainsKey(acc))
            {
                return crTran[acc];
            }
            else
            {
                return 0;
            }
        }

    }

}
