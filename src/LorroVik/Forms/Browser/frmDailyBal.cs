/*
 * Fills a list with one row for each day that has movement on the account. SetValues works out the
 * date range and takes the opening balance on its first day. It then asks for each day's debits
 * and credits in turn and carries the running balance from row to row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Browser {
    /// <summary>
    /// Day by day balances of one account over the current accounting year up to the working
    /// date: the opening of each day with a movement, its debits and credits and the closing.
    /// Days without movement are left out, as their balance is the one above.
    /// </summary>
    public class frmDailyBal : af {
        Guid accId;
        ListView list = new ListView();

        public frmDailyBal(Guid accId) {
            this.accId = accId;
            this.Name = "frmDailyBal";
            this.aqButtons = "b_close";
            list.View = View.Details;
            list.FullRowSelect = true;
            list.GridLines = true;
            list.Columns.Add("Date", 110);
            list.Columns.Add("Opening", 120, HorizontalAlignment.Right);
            list.Columns.Add("Debit", 110, HorizontalAlignment.Right);
            list.Columns.Add("Credit", 110, HorizontalAlignment.Right);
            list.Columns.Add("Closing", 120, HorizontalAlignment.Right);
            list.SetBounds(4, 4, 590, 420);
            panCtrls.Controls.Add(list);
            panCtrls.Size = new Size(598, 428);
        }

        protected override void SetValues() {
            AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(accId);
            // An unknown account leaves the list empty and the title unchanged.
            if (acc == null)
                return;
            this.Text = "Daily Balances - " + acc.name;
            DateTime from = Util.GetFirstDayInAccYear();
            DateTime to = UserConfigManager.config.CurDate;
            // When the working date lies before the start of the accounting year, the whole year
            // up to its last day is shown.
            if (to < from)
                to = Util.GetLastDayInAccYear();
            decimal bal = OLManager.Accounts.GetOpeningBalance(accId, from);
            list.BeginUpdate();
            for (DateTime d = from; d <= to; d = d.AddDays(1)) {
                decimal dr, cr;
                OLManager.Accounts.GetTransactions(accId, new dateRange(d, d), out dr, out cr);
                // Skipping such a day loses nothing, because bal moves only by dr - cr.
                if (dr == 0 && cr == 0)
                    continue;
                ListViewItem li = new ListViewItem(Util.DateToStringDisp(d));
                li.SubItems.Add(bal.sAmt());
                li.SubItems.Add(dr.uAmt());
                li.SubItems.Add(cr.uAmt());
                // Debits raise the balance and credits lower it. An opening of 1000 with a debit
                // of 200 and a credit of 50 closes at 1150, which is also the next row's opening.
                bal += dr - cr;
                li.SubItems.Add(bal.sAmt());
                list.Items.Add(li);
            }
            list.EndUpdate();
        }

        public override void ProcessButton(string btn) {
            if (btn == "b_close")
                this.Close();
        }
    }
}
