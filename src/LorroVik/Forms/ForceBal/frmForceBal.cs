/*
 * Dialog for editing forced balances in a ForceBalList that the caller supplies and has already
 * loaded. Whether the forced-balance column can be edited is set through the static
 * ForceBalList.CanEdit. It is switched on at load when the date is after the company lock date.
 * Otherwise only a user allowed to lock and unlock company data gets an unlock button. Edits to
 * column 6 are written straight into the list's rows and set the list's modified flag, so ReadData
 * has nothing to do. The chosen custom-field columns (lcc) are restored from and stored to the
 * dialog attributes, and passed to both the grid and the custom-field buffer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.Other;

namespace Gartevex.LorroVik.Forms.ForceBal
{
    public partial class frmForceBal: Engine.Forms.af
    {
        ForceBalList data;
        Guid selectedItem;
        private bool IsCompanyDataLocked;
        protected List<LccDef> lcc;
        public frmForceBal(ForceBalList data, Guid selectedItem)
        {
            this.data = data;
            this.selectedItem = selectedItem;
            InitializeComponent();
            // The data counts as locked when its date is on or before the company lock date.
            IsCompanyDataLocked = (data.date <= GARTEVEX.Core.OLHelper.Company.lockdate);
        }

        private void frmForceBal_Load(object sender, EventArgs e)
        {
            grid.Init(data, lcc);

            lblGodown.Text = OLManager.Godowns.GetName(data.godown);
            lblDate.Text = Util.DateToStringDisp(data.date);
            if (selectedItem != Guid.Empty)
            {
                // Selects the first row holding the requested item, if any.
                for (int i = 0; i < data.list.Count; i++)
                {
                    if (data.list[i].item.id == selectedItem)
                    {
                        grid.SelectRow(i);
                        break;
                    }
                }
            }
            if (IsCompanyDataLocked)
            {
                // A locked date only shows a message. The unlock button is offered only to users
                // allowed to lock and unlock company data.
                if (OLManager.Users.access.CanLockUnlockCompanyData())
                {
                    panSml.aqStrID = "@" + string.Format(Gartevex.Core.Common.StrTable.GetString("sml_fb_canunlock"), Util.DateToStringDisp(GARTEVEX.Core.OLHelper.Company.lockdate));
                    cmdUnlock.Visible = true;
                }
                else
                    panSml.aqStrID = "@" + string.Format(Gartevex.Core.Common.StrTable.GetString("sml_fb_locked"), Util.DateToStringDisp(GARTEVEX.Core.OLHelper.Company.lockdate));
            }
            else
            {
                ForceBalList.CanEdit = true;
                grid.DataChanged(grid.GetSelectedInt());
                panSml.aqStrID = "@" + Gartevex.Core.Common.StrTable.GetString("sml_fb_help");
            }
        }

        private bool grid_aqSetData(int row, int col, object val)
        {
            switch (col)
            {
                // Column 6 is the forced-balance column. The value is written into the row and the
                // list is marked modified. Every column reports success.
                case 6:
                    data.list[row].fbal = ((QtyDecPt_nulbl)val).qty;
                    data.isModified = true;
                    return true;
            }
            return true;
        }

        protected override bool CanCancel()
        {
            // Cancelling without confirmation is allowed only when nothing has been edited.
            if (!data.isModified || (MsgBox.Show("y_cancel") == Gartevex.Core.UIProvider.MessageResponce.yes))
                return true;
            return false;
        }

        public override void ReadData()
        {
        }

        public override bool PrepareToReadDate()
        {
            // If the grid rejects its pending cell edit, reading stops. Otherwise the base
            // class decides.
            if (!grid.CanAccept())
                return false;
            return base.PrepareToReadDate();
        }

        private void cmdUnlock_Click(object sender, EventArgs e)
        {
            // Enables editing and redraws the selected row so the forced-balance cell becomes
            // editable.
            ForceBalList.CanEdit = true;
            grid.DataChanged(grid.GetSelectedInt());

            panSml.aqStrID = "@" + Gartevex.Core.Common.StrTable.GetString("sml_fb_unlocked") + "\n" + Gartevex.Core.Common.StrTable.GetString("sml_fb_help");

            cmdUnlock.Visible = false;
        }

        protected override void SetDlgAttribs(System.Collections.Generic.Dictionary<string, string> attribs)
        {
            if (attribs.ContainsKey("lcc"))
            {
                // The saved column layout is also handed to the custom-field buffer so it loads
                // those fields.
                lcc = LccDef.strtoobj(attribs["lcc"]);
                data.cfBuffer.SetLCC(lcc);
            }
        }

        protected override void GetDlgAttribs(System.Collections.Generic.Dictionary<string, string> attribs)
        {
            //no else required
            if (lcc == null || lcc.Count == 0)
            {
                // With no custom columns the key is removed rather than stored empty.
                if (attribs.ContainsKey("lcc"))
                    attribs.Remove("lcc");
            }
            else
                attribs["lcc"] = LccDef.objtostr(lcc);
        }

        private void grid_EditColumns()
        {
            // Starts an empty list when none was saved. The same list given to the column dialog
            // is then passed to the grid and the buffer when the dialog returns OK.
            if (lcc == null)
                lcc = new List<LccDef>();

            frmGridCols f = new frmGridCols(new List<int> { LccType.ItemCusField }, lcc, 0);
            if (f.ShowDialog() == DialogResult.OK)
            {
                grid.Init(data, lcc);
                data.cfBuffer.SetLCC(lcc);
            }
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_imp_csv":
                    {
                        // The import helper works on the same data object, so on OK only a full
                        // grid refresh is needed.
                        ImportForceBalHelper h = new ImportForceBalHelper(data);
                        Forms.ObjInfo.frmImpCSV f = new ObjInfo.frmImpCSV(h);

                        if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            grid.DataChanged(null);
                    }
                    break;

            }
        }
    }
}
