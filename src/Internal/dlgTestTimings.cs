/*
 * Times several ways of reading vouchers over one range and appends each elapsed time to the log
 * box, and separately computes per-account trial-balance figures. cmdRun_Click runs three voucher
 * loops in turn, brackets each with DateTime.Now readings and hands the pair to LogText, which
 * appends a formatted line. TestTB walks the accounts that AccountsLoop returns and fills each
 * AccountInfo's cmpt_op, cmpt_dr and cmpt_cr. Revenue accounts get only current-year movement as
 * their opening. Their earlier balances are summed and added to the P&L account's opening after
 * the loop.
 */
using System;
using System.Windows.Forms;


using GARTEVEX.Core.Common ;
using GARTEVEX.Core.Database ;
using GARTEVEX.Core.OLHelper ;
using GARTEVEX.Core.ObjList ;

namespace Gartevex.Internal
{
    public partial class dlgTestTimings : Form
    {
        public dlgTestTimings()
        {
            InitializeComponent();
        }

        public void TestTB(dateRange drange)
        {
            dateRange drOtherPeriodsB, drAccYear, drForm, drBf;
            bool TBOnSameDayAsDateFrom = false;

            DateTime boy;
            AccountInfo ai, aiPandL = null;

            drForm = null;
            // drBf runs from the database's earliest date to the day before the query, so its
            // movements give a brought-forward balance.
            drBf = new dateRange(DataBase.MinDate, drange.From.AddDays(-1));
            // boy is the first day of the accounting year that contains drange.From.
            boy = Util.GetFirstDayInAccYear(Util.GetAccountingYear(drange.From));

            // drAccYear ends the day before boy, so it holds only earlier years' movements.
            drAccYear = new dateRange(DataBase.MinDate, boy.AddDays(-1));

            // When the query starts on boy, drForm stays null; only the else branch below reads
            // it.
            if (drange.From == boy) // Query is for the first day of the year itself
                TBOnSameDayAsDateFrom = true;
            else
            {
                TBOnSameDayAsDateFrom = false;
                // The following date range has to be added to the op of any revenue accounts
                drForm = new dateRange(boy, drange.From.AddDays(-1));
            }


            // In both revenue branches the first range ends the day before boy (drBf equals
            // drAccYear when From is boy), so this sums each revenue account's balance before the
            // current year.
            decimal  totRevenueBF = 0;

            decimal  dr, cr, op;
            using (AccountsLoop l = new AccountsLoop ())
            {
                while (l.Read())
                {
                    ai = (AccountInfo)OLManager.Accounts.gcGet(l.Id);
                    op = OLManager.Accounts.GetOpeningBalance(l.Id);
                    // Revenue accounts do not carry earlier years forward in their own opening;
                    // that amount goes to totRevenueBF instead.
                    if (OLManager.Groups.IsUnder (l.Parent, GroupList.PDG_REVENUE))
                    {
                        if (TBOnSameDayAsDateFrom) // Only BF
                        {
                            OLManager.Accounts.GetTransactions(l.Id, drBf, out dr, out cr);
                            totRevenueBF += op + dr - cr;
                            
                            OLManager.Accounts.GetTransactions(l.Id, drange, out dr, out cr);

                            // The year starts on the query day, so there is no current-year
                            // movement before it.
                            ai.cmpt_op = 0;
                            ai.cmpt_dr = dr;
                            ai.cmpt_cr = cr;
                        }
                        else
                        {
                            OLManager.Accounts.GetTransactions(l.Id, drAccYear, out dr, out cr);
                            totRevenueBF += op + dr - cr;

                            OLManager.Accounts.GetTransactions(l.Id, drForm, out dr, out cr);
                            // For example, op 100 with prior-year dr 50 and cr 20 adds 130 to
                            // totRevenueBF, while in-year dr 10 and cr 40 before From give cmpt_op
                            // of -30.
                            ai.cmpt_op = dr - cr;

                            OLManager.Accounts.GetTransactions(l.Id, drange, out dr, out cr);
                            ai.cmpt_dr = dr;
                            ai.cmpt_cr = cr;
                        }

                    }
                    else if (OLManager.Groups.IsUnder(l.Parent, GroupList.PDG_PANDL))
                    {
                        OLManager.Accounts.GetTransactions(l.Id, drBf, out dr, out cr);
                        ai.cmpt_op = op + dr - cr;

                        OLManager.Accounts.GetTransactions(l.Id, drange, out dr, out cr);
                        ai.cmpt_dr = dr;
                        ai.cmpt_cr = cr;
                        // Each P&L account overwrites aiPandL, so only the last one read receives
                        // the revenue total.
                        aiPandL = ai;
                    }

                    else
                    {
                        // Other accounts open at their stored opening plus all movement before the
                        // query.
                        OLManager.Accounts.GetTransactions(l.Id, drBf, out dr, out cr);
                        ai.cmpt_op = op + dr - cr;
                        
                        OLManager.Accounts.GetTransactions(l.Id, drange, out dr, out cr);
                        ai.cmpt_dr = dr;
                        ai.cmpt_cr = cr;
                    }
                }
            }
            // If no account sits under the P&L group, the revenue total is not applied anywhere.
            if (aiPandL != null)
                aiPandL.cmpt_op += totRevenueBF;
        }

        void LoopHollow(dateRange dr)
        {
            // One VoucherInfo is reused; each row overwrites hdr before its splits are read.
            VoucherInfo v = new VoucherInfo();
            using (VoucherLoop l = new VoucherLoop (dr))
            {
                while (l.Read())
                {
                    v.hdr = l.info;
                    v.ReadASplits();
                }
            }
        }

        void LoopHollowCF(dateRange dr)
        {
            VoucherInfo v = new VoucherInfo();
            using (VoucherLoop l = new VoucherLoop(dr))
            {
                while (l.Read())
                {
                    v.hdr = l.info;
                    // Same as LoopHollow but reads custom data before the splits, so the
                    // difference in timing shows that extra cost.
                    v.ReadCustomData();
                    v.ReadASplits();
                }
            }
        }

        void LoopHollowCFLoop(dateRange dr)
        {
            VoucherInfo v = new VoucherInfo();
            // VoucherCFLoop yields a whole VoucherInfo per row, which replaces v, so the initial
            // instance is never read.
            using (VoucherCFLoop l = new VoucherCFLoop (dr))
            {
                while (l.Read())
                {
                    v = l.info;
                    v.ReadASplits();
                }
            }
        }
        /// <summary>
        /// Reads splits, custom data and split details for every voucher.
        /// </summary>
        void LoopSolid(dateRange dr)
        {
            VoucherInfo v = new VoucherInfo();
            using (VoucherLoop l = new VoucherLoop(dr))
            {
                while (l.Read())
                {
                    v.hdr = l.info;
                    v.ReadASplits();
                    v.ReadCustomData();
                    v.ReadASplitDetails();
                }
            }
        }
        
        /// <summary>
        /// Minutes are floored, and seconds and milliseconds are zero-padded, so 75.042 seconds
        /// logs as "1:15.042" followed by the test name.
        /// </summary>
        void LogText(DateTime et, DateTime st, string testName)
        {
            TimeSpan ts = et - st;
            txtLog.Text = txtLog.Text +
                Math.Floor(ts.TotalMinutes).ToString("0") + ":" +
                ts.Seconds.ToString("00") + "." +
                ts.Milliseconds.ToString("000") +
                "  " + testName + "\r\n";
        }
        private void cmdRun_Click(object sender, EventArgs e)
        {
            // All three timings use this same fixed range of one accounting year.
            dateRange dr = new dateRange (new DateTime (2007, 4, 1), new DateTime (2008, 3, 31));
            DateTime dt1, dt2;

            // Each reading pair brackets a single loop call, so each logged time covers only that
            // loop.
            dt1 = DateTime.Now;
            LoopHollow(dr);
            dt2 = DateTime.Now;
            LogText(dt2, dt1, "Hollow Voucher Loop");

            dt1 = DateTime.Now;
            LoopHollowCF(dr);
            dt2 = DateTime.Now;
            LogText(dt2, dt1, "Hollow (CF) Voucher Loop");
            dt1 = DateTime.Now;
            LoopHollowCFLoop(dr);
            dt2 = DateTime.Now;
            LogText(dt2, dt1, "Hollow Voucher Loop - Join");
        
        }

       
    }
}
