/*
 * A bordered row that shows one company data entry: either the working copy or a dated backup,
 * along with its data version. Its two buttons call the caller's OpenClicked and DeleteClicked
 * delegates with the index given at construction.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class ucCompVer : UserControl
    {
        CompanyListInfo verinfo;

        /// <summary>
        /// Both delegates must be assigned before a button is clicked. Invoking an unassigned one
        /// throws.
        /// </summary>
        public dVoidInt DeleteClicked;
        public dVoidInt OpenClicked;
        /// <summary>
        /// Passed back unchanged so the owner can tell which row was clicked.
        /// </summary>
        int index;
        public ucCompVer(CompanyListInfo verinfo, int index)
        {
            this.index = index;
            this.verinfo = verinfo;
            InitializeComponent();
        }

        private void ucCompVer_Load(object sender, EventArgs e)
        {
            // A backup date equal to DataBase.MinDate marks the working copy rather than a backup.
            if (verinfo.BackedupOn == DataBase.MinDate)
            {
                lblName.Text = "Working Copy";
            }
            else
            {
                lblName.Text = "Data Backuped Up On " + Util.DateTimeToStringDisp(verinfo.BackedupOn);
            }

            lblDataVer.Text = "Data Verson : " + verinfo.dataVersion;
        }

        private void cmdOpen_Click(object sender, EventArgs e)
        {
            OpenClicked(index);
        }

        private void cmdDel_Click(object sender, EventArgs e)
        {
            DeleteClicked(index);
        }
    }
}
