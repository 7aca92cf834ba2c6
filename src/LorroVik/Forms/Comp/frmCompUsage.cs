/*
 * Lists session grid data in an editable grid and opens a modal details dialog for the selected
 * row, from either the details button or a double-click. The grid is filled once on load, after
 * the current session is flushed.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using GARTEVEX.Core.OLHelper;
namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmCompUsage : Engine.Forms.af
    {
        public frmCompUsage()
        {
            InitializeComponent();
        }
        private void frmCompUsage_Load(object sender, EventArgs e)
        {
            Company.FlushCurSession();
            list.Init(Company.GetSessionGridData(), null);
        }
        private void ShowDetails()
        {
            Guid id = list.GetSelectedGuid();
            // No dialog opens when no row is selected, which shows here as Guid.Empty.
            if (id != Guid.Empty)
            {
                frmSessDetails frm = new frmSessDetails(id);
                frm.ShowDialog();
            }
        }
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "t_show_details":
                    ShowDetails();
                    break;
                // Other buttons, such as close, go to the base form.
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }
        /// <summary>
        /// The event's id is ignored; ShowDetails reads the selection from the grid again.
        /// </summary>
        private void list_aqDoubleClick(object id)
        {
            ShowDetails();
        }
    }
}
