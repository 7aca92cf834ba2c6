/*
 * A dialog that edits one register-table column: its title, its type (0, 1 or 2, shown as the
 * three fldType buttons) and the ids picked in a multi-select grid. The constructor splits the
 * column's ids into three per-type lists. SetValues fills the fields and points the grid at the
 * list and selection criteria for the current type. When the type changes, the grid is saved into
 * the list of the type being left before the new one is loaded, so picks survive switching back
 * and forth.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic.UI
{
    public class frmCnfTblRegEditCol : af
    {
        CnfTblRegCol col;
        /// <summary>
        /// One id list per column type. The list for the starting type is the column's own list
        /// object, and the other two start empty.
        /// </summary>
        List<System.Guid> idAcc;
        List<System.Guid> idGrp;
        List<System.Guid> idAses;
        bool initDone;
        /// <summary>
        /// The type whose list the grid currently shows, so the change handler knows which list to
        /// save the grid into.
        /// </summary>
        int oldType;
        /// <summary>
        /// Fixed criteria for type 2, built once and not affected by the checkbox.
        /// </summary>
        SelectionCriteria scTaxes;
        int vouType;

        private System.ComponentModel.IContainer components;
        private AqRadioList fldType;
        private AqObjMultiSel grid;
        private AqString fldTitle;
        private AqCheckBox fldOnlySPTaxes;

        /// <summary>
        /// Builds the grid criteria for types 0 and 1 from the checkbox's current state. When it is
        /// ticked, this is a group list of PDG_DUTIES_TAXES plus the sale or purchase group chosen
        /// by the voucher kind; otherwise it is sp_sundry_entry criteria tied to vouType. It reads
        /// fldOnlySPTaxes, so it can only run after InitializeComponent.
        /// </summary>
        SelectionCriteria GetAccGrpSelCriteria()
        {
            if (fldOnlySPTaxes.Get())
            {
                SelectionCriteria sc = new SelectionCriteria(scType.grplist);
                sc.grplist = new GroupSet();
                sc.grplist.Add(GroupList.PDG_DUTIES_TAXES);

                if (VouDef.def[vouType].kind == VouKind.sale)
                {
                    sc.grplist.Add(GroupList.PDG_SALE);
                }
                else
                {
                    sc.grplist.Add(GroupList.PDG_PURCHASE);
                }

                sc.grplist.Add(GroupList.PDG_DUTIES_TAXES);
                return sc;
            }
            else
            {
                SelectionCriteria sc = new SelectionCriteria(scType.sp_sundry_entry);
                sc.vouType = vouType;
                return sc;
            }
        }

        public frmCnfTblRegEditCol(CnfTblRegCol col, int vouType)
        {
            this.col = col;
            this.vouType = vouType;

            scTaxes = new SelectionCriteria(scType.grplist);
            scTaxes.grplist = new GroupSet();
            scTaxes.grplist.Add(GroupList.PDG_DUTIES_TAXES);

            // A colType outside 0–2 matches no case and leaves all three lists null.
            switch (col.colType)
            {
                case 0://acc
                    idAcc = col.ids;
                    idGrp = new List<System.Guid>();
                    idAses = new List<System.Guid>();
                    break;
                case 1://grp
                    idAcc = new List<System.Guid>();
                    idGrp = col.ids;
                    idAses = new List<System.Guid>();
                    break;
                case 2://ses
                    idAcc = new List<System.Guid>();
                    idGrp = new List<System.Guid>();
                    idAses = col.ids;
                    break;
            }

            InitializeComponent();
            if (VouDef.def[vouType].kind == VouKind.sale)
                fldOnlySPTaxes.aqStrID = "s_sale_taxes";
            else
                fldOnlySPTaxes.aqStrID = "s_purc_taxes";
        }

        /// <summary>
        /// The checkbox is forced on each time, so types 0 and 1 open with the narrower group-list
        /// criteria.
        /// </summary>
        protected override void SetValues()
        {
            fldOnlySPTaxes.Set(true);
            fldTitle.Set(col.title);
            fldType.Set(col.colType);

            switch (col.colType)
            {
                case 0:
                    grid.sc = GetAccGrpSelCriteria();
                    OLManager.Accounts.Enable(grid.sc);
                    grid.DataSource = OLManager.Accounts.ObjName;
                    grid.Set(idAcc);
                    break;
                case 1:
                    grid.sc = GetAccGrpSelCriteria();
                    OLManager.Accounts.Enable(grid.sc);
                    grid.DataSource = OLManager.Groups.ObjName;
                    grid.Set(idGrp);
                    break;
                case 2:
                    grid.sc = scTaxes;
                    OLManager.Accounts.Enable(scTaxes);
                    grid.DataSource = OLManager.Accounts.ObjName;
                    grid.Set(idAses);
                    break;
            }
            oldType = col.colType;

            // Set last, so change events raised while the fields are being filled return early
            // instead of saving a half-loaded grid.
            initDone = true;
        }

        /// <summary>
        /// Also handles the checkbox's user changes; in that case the type is unchanged, so the
        /// grid is saved into the same list and reloaded with rebuilt criteria. Example: with type
        /// 0 and accounts A and B picked, choosing type 1 stores [A, B] in idAcc and shows idGrp,
        /// and choosing type 0 again shows A and B.
        /// </summary>
        private void fldType_aqValueChanged()
        {
            if (!initDone) return;

            switch (oldType)
            {
                case 0://acc
                    idAcc = grid.Get();
                    break;
                case 1://grp
                    idGrp = grid.Get();
                    break;
                case 2://ses
                    idAses = grid.Get();
                    break;
            }

            switch (fldType.Get())
            {
                case 0://acc
                    grid.sc = GetAccGrpSelCriteria();
                    OLManager.Accounts.Enable(grid.sc);
                    grid.DataSource = OLManager.Accounts.ObjName;
                    grid.Set(idAcc);
                    fldOnlySPTaxes.Visible = true;
                    break;
                case 1://grp
                    grid.sc = GetAccGrpSelCriteria();
                    OLManager.Accounts.Enable(grid.sc);
                    grid.DataSource = OLManager.Groups.ObjName;
                    grid.Set(idGrp);
                    fldOnlySPTaxes.Visible = true;
                    break;
                case 2://ses
                    grid.sc = scTaxes;
                    OLManager.Accounts.Enable(scTaxes);
                    grid.DataSource = OLManager.Accounts.ObjName;
                    grid.Set(idAses);
                    // Type 2 always uses scTaxes, so the checkbox has no effect there and is
                    // hidden.
                    fldOnlySPTaxes.Visible = false;
                    break;
            }
            oldType = fldType.Get();
        }

        /// <summary>
        /// Only the grid's current ids are stored; the lists kept for the other types are dropped.
        /// </summary>
        public override void ReadData()
        {
            col.title = fldTitle.Get();
            col.colType = fldType.Get();
            col.ids = grid.Get();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both fldType's value change and the checkbox's user change are wired to the same
        /// handler. The checkbox's null label id is replaced by the constructor after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldType = new AqRadioList();
            this.grid = new AqObjMultiSel();
            this.fldTitle = new AqString();
            this.fldOnlySPTaxes = new AqCheckBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new Point(0, 39);
            this.panExHelp.Size = new Size(1011, 452);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldOnlySPTaxes);
            this.panCtrls.Controls.Add(this.fldTitle);
            this.panCtrls.Controls.Add(this.grid);
            this.panCtrls.Controls.Add(this.fldType);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(916, 444);
            // 
            // panButtons
            // 
            this.panButtons.Location = new Point(924, 4);
            this.panButtons.Size = new Size(83, 444);
            // 
            // fldType
            // 
            this.fldType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.fldType.aqButtons = "t_accs|mnu_dtGrp|t_ass_amt";
            this.fldType.aqStrID = "ct_type";
            this.fldType.BackColor = Color.Transparent;
            this.fldType.Error = "";
            this.fldType.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldType.LableAlignID = null;
            this.fldType.Location = new Point(5, 36);
            this.fldType.Margin = new Padding(0);
            this.fldType.Name = "fldType";
            this.fldType.Size = new Size(447, 32);
            this.fldType.TabIndex = 0;
            this.fldType.aqValueChanged += new ValueChanged(this.fldType_aqValueChanged);
            // 
            // grid
            // 
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.aqLabelPos = LabelPos.None;
            this.grid.aqStrID = "t_accgrp";
            this.grid.BackColor = Color.Transparent;
            this.grid.DataSource = null;
            this.grid.Error = "";
            this.grid.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grid.IsFieldRequired = true;
            this.grid.LableAlignID = null;
            this.grid.Location = new Point(5, 99);
            this.grid.Margin = new Padding(0);
            this.grid.Name = "grid";
            this.grid.Size = new Size(906, 371);
            this.grid.TabIndex = 1;
            // 
            // fldTitle
            // 
            this.fldTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.fldTitle.aqStrID = "t_title";
            this.fldTitle.BackColor = Color.Transparent;
            this.fldTitle.Error = "";
            this.fldTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldTitle.IsFieldRequired = true;
            this.fldTitle.LableAlignID = null;
            this.fldTitle.Location = new Point(5, 5);
            this.fldTitle.Margin = new Padding(0);
            this.fldTitle.MaxLength = 32767;
            this.fldTitle.Name = "fldTitle";
            this.fldTitle.Size = new Size(906, 31);
            this.fldTitle.TabIndex = 2;
            // 
            // fldOnlySPTaxes
            // 
            this.fldOnlySPTaxes.aqStrID = null;
            this.fldOnlySPTaxes.BackColor = Color.Transparent;
            this.fldOnlySPTaxes.Error = "";
            this.fldOnlySPTaxes.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldOnlySPTaxes.LableAlignID = null;
            this.fldOnlySPTaxes.Location = new Point(5, 68);
            this.fldOnlySPTaxes.Margin = new Padding(0);
            this.fldOnlySPTaxes.Name = "fldOnlySPTaxes";
            this.fldOnlySPTaxes.Size = new Size(232, 29);
            this.fldOnlySPTaxes.TabIndex = 3;
            this.fldOnlySPTaxes.aqValueChangedByUser += new ValueChanged(this.fldType_aqValueChanged);
            // 
            // frmCnfTblRegEditCol
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1011, 491);
            this.ControlBox = false;
            this.Name = "frmCnfTblRegEditCol";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
