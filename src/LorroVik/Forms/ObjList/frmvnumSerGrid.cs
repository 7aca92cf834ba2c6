/*
 * Lists voucher number series from OLManager.vnumSers with two extra buttons: one renumbers a
 * series and one sets its next number. Renumbering is offered only for automatic series that are
 * in use, and the work is done in frmRenumber. Setting the next number uses a dialog chosen by the
 * series' resetType. Dated counters are keyed by the first day of the current accounting year. A
 * list value-change handler enables or disables both buttons from the selected series' type.
 */
using System;

using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.LorroVik.Engine.Common;


namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmvnumSerGrid : ObjListForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// b_renum and t_next_vnum are the extra buttons, separated by "|".
        /// </summary>
        public frmvnumSerGrid(ObjListMode mode, Guid defValue, SelectionCriteria sc) :
            base(mode, OLManager.vnumSers, defValue, sc, true, false, true, "b_renum|t_next_vnum")
        {
            InitializeComponent();

        }
        public override void ProcessButton(string btn)
        {
            Guid vnumSer;
            vnumSerInfo info;
            switch (btn)
            {
                case "b_renum":
                    vnumSer = list.GetSelectedGuid();
                    if (vnumSer == Guid.Empty) break;
                    info = (vnumSerInfo)OLManager.vnumSers.gcGet(vnumSer);
                    // Only automatic series can be renumbered. Manual and editable ones show
                    // e_no_renum_manual.
                    if (info.type != ieVNumSetType.automatic)
                    {
                        MsgBox.Show("e_no_renum_manual");
                        break;
                    }
                    // An empty usage string blocks renumbering with the no-use message.
                    if (OLManager.vnumSers.GetUsage(info.id) == "")
                    {
                        MsgBox.Show("e_no_renum_no_use");
                        break;
                    }
                    frmRenumber frm = new frmRenumber(info);
                    frm.ShowDialog();
                    break;
                case "t_next_vnum":
                    vnumSer = list.GetSelectedGuid();
                    if (vnumSer == Guid.Empty) break;
                    info = (vnumSerInfo)OLManager.vnumSers.gcGet(vnumSer);
                    // How the counter is edited depends on resetType. Yearly and monthly counters
                    // are keyed by a date, and never-reset series use their own dialog. Any
                    // other resetType does nothing.
                    switch (info.resetType)
                    {
                        case ieVnumReset.yearly:
                        case ieVnumReset.monthly:
                            // The date is the first day of the accounting year set as current in
                            // the user config. The same dt goes to the dialog and to SetCounter,
                            // so the counter written is the one that was shown.
                            DateTime dt = Util.GetFirstDayInAccYear(UserConfigManager.config.curYear);
                            frmEdirCtr frm1 = new frmEdirCtr(info, dt);
                            if (frm1.ShowDialog() == DialogResult.OK)
                                OLManager.vnumSers.SetCounter(info, dt, frm1.result_counter);
                            break;
                        case ieVnumReset.never:
                            // frmVNumSerCounter gets only the series, and its result is not read
                            // here.
                            frmVNumSerCounter frm2 = new frmVNumSerCounter(info);
                            frm2.ShowDialog();
                            break;
                    }
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        /// <summary>
        /// Wired to list.aqValueChanged in InitializeComponent; with no selection, both extra
        /// buttons are disabled.
        /// </summary>
        private void list_aqValueChanged()
        {
            Guid vnumSer = list.GetSelectedGuid();
            if (vnumSer == Guid.Empty)
            {
                DisableButton("b_renum");
                DisableButton("t_next_vnum");
                return;
            }
            vnumSerInfo info = (vnumSerInfo)GARTEVEX.Core.ObjList.OLManager.vnumSers.gcGet(vnumSer);
            // Each extra button is enabled only for the series type it applies to: renumbering for
            // automatic series, the next number for the series that count.
            EnaDisButton("b_renum", info.type == ieVNumSetType.automatic);
            // For example, an automatic series enables both buttons and a manual one disables
            // both; any other type enables only t_next_vnum.
            EnaDisButton("t_next_vnum", info.type != ieVNumSetType.manual);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Besides layout, subscribes list_aqValueChanged so the extra buttons follow the
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Location = new System.Drawing.Point(5, 25);
            this.list.Size = new System.Drawing.Size(651, 389);
            this.list.TabIndex = 3;
            this.list.aqValueChanged += new LorroVik.Engine.Fields.ValueChanged(this.list_aqValueChanged);
            // 
            // panButtons
            // 
            this.panButtons.Size = new System.Drawing.Size(70, 401);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(669, 409);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // frmvnumSerGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.Name = "frmvnumSerGrid";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
