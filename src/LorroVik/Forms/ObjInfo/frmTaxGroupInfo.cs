/*
 * Dialog for editing a tax group's name and description, plus a grid pairing each visible spType
 * with a tax calc. The constructor casts the object to TaxGroupInfo and builds list with one
 * TaxGroupEntry per spType in VisibleList, seeded from OLManager.TaxGroups.GetCalcId. On Load,
 * internal tax groups get their inputs and buttons disabled and a warning shown, and the grid is
 * filled. The Edit and Clear handlers change the list entry for the selected row and rebuild the
 * whole grid. ReadData copies only name and description back to the source object; list stays
 * public for outside code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;


using Gartevex.LorroVik.Engine.Forms;

using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.Accept;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;


using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using System.Drawing;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public class frmTaxGroupInfo : ObjEditForm
    {
        private TaxGroupInfo tgrp;                   //source

        /// <summary>
        /// Grid row n always shows list[n], since FillList adds rows in list order.
        /// </summary>
        public List<TaxGroupEntry> list;

        bool IsInternal;

        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid fldGrid;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChange;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdClear;
        private Gartevex.LorroVik.Engine.Controls.acLabel lblInternalWarning;

        /// <summary>
        /// The base constructor runs first, so the duplicate-name check uses OLManager.TaxGroups;
        /// obj must be a TaxGroupInfo or the cast throws.
        /// </summary>
        public frmTaxGroupInfo(Object obj)
            : base(OLManager.TaxGroups, obj)
        {
            InitializeComponent();

            tgrp = (TaxGroupInfo)obj;

            // Applied after InitializeComponent, so these limits replace the designer's 32767.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;

            IsInternal = GSTData.IsInternalTaxGroup(tgrp);

            list = new List<TaxGroupEntry>();

            OLManager.spTypes.EnableAll(false);

            foreach (spTypeInfo sp in OLManager.spTypes.VisibleList)
            {
                // GetCalcId may give Guid.Empty, meaning no tax calc for this type; FillList then
                // shows a blank cell.
                list.Add(new TaxGroupEntry() { spType = sp, taxCalc = OLManager.TaxGroups.GetCalcId(tgrp.id, sp.id) });
            }

            // The format string gets the group name as argument 0 and the text "tax group" as
            // argument 1.
            lblInternalWarning.aqStrID = "@" + string.Format(StrTable.GetString("e_no_edit_internal"), tgrp.name, "tax group");

        }



        protected override void SetValues()
        {
            fldName.Set(tgrp.name);
            fldDescr.Set(tgrp.descr);
        }

        public override void ReadData()
        {
            tgrp.name = fldName.Get();
            tgrp.descr = fldDescr.Get();
        }

        /// <summary>
        /// Rebuilds the grid from scratch each call; each row begins with its list index n, and the
        /// Edit and Clear handlers use GetSelectedInt as an index into list.
        /// </summary>
        private void FillList()
        {
            EditGridData data = new EditGridData();

            data.Init(
                new List<GridColumn>()
                {
                    new GridColumn() {Title = "ct_sp_type", type = ColumnType.CT_STRING, Width = 80},
                    new GridColumn() {Title = "t_tax_calc", type = ColumnType.CT_STRING, Width = 80}
                }
            );

            for (int n = 0; n < list.Count; n++)
            {
                data.BegingRow(n);
                data.AddCell(list[n].spType.name);
                // An empty Guid is shown as blank text instead of being looked up by name.
                data.AddCell(list[n].taxCalc == Guid.Empty ? "" : OLManager.TaxCalcs.GetName(list[n].taxCalc));
                data.EndRow();
            }

            fldGrid.Init(data, null);
            
        }

        private void frmTaxGroupInfo_Load(object sender, EventArgs e)
        {
            fldName.Enabled = !IsInternal;
            fldDescr.Enabled = !IsInternal;
            cmdChange.Enabled = !IsInternal;
            cmdClear.Enabled = !IsInternal;

            lblInternalWarning.Visible = IsInternal;
            FillList();
        }

        private void fldGrid_aqDoubleClick(object id)
        {
            // Double-click does nothing for an internal group; otherwise it acts like the Edit
            // button.
            if (!IsInternal)
            {
                cmdChange_Click(null, null);
            }
        }

        private void cmdChange_Click(object sender, EventArgs e)
        {
            int n = fldGrid.GetSelectedInt();

            // A value of -1 means no row is selected, and the click is ignored.
            if (n != -1)
            {
                // The picker is limited to tax calcs for this row's spType id, with the current
                // taxCalc passed as the starting selection.
                frmAcceptObj Dlg = new frmAcceptObj(OLManager.TaxCalcs, new SelectionCriteria(scType.tax_calc_saletype) { saletype = list[n].spType.id }, list[n].taxCalc);
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result changes the entry; a cancelled dialog leaves it as it was.
                    list[n].taxCalc = Dlg.result_id;
                    FillList();
                }
            }

        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            int n = fldGrid.GetSelectedInt();

            if (n != -1)
            {
                // Guid.Empty marks the type as having no tax calc, shown as a blank cell.
                list[n].taxCalc = Guid.Empty;
                FillList();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdChange = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdClear = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblInternalWarning = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(737, 440);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblInternalWarning);
            this.panCtrls.Controls.Add(this.cmdClear);
            this.panCtrls.Controls.Add(this.cmdChange);
            this.panCtrls.Controls.Add(this.fldGrid);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Size = new System.Drawing.Size(642, 432);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(650, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 432);
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(11, 13);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(624, 31);
            this.fldName.TabIndex = 108;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(11, 41);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(625, 31);
            this.fldDescr.TabIndex = 109;
            // 
            // fldGrid
            // 
            this.fldGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldGrid.aqMultiSelect = true;
            this.fldGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fldGrid.Location = new System.Drawing.Point(8, 128);
            this.fldGrid.Name = "fldGrid";
            this.fldGrid.Size = new System.Drawing.Size(546, 295);
            this.fldGrid.TabIndex = 110;
            this.fldGrid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldGrid_aqDoubleClick);
            // 
            // cmdChange
            // 
            this.cmdChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdChange.aqStrID = "b_edit";
            this.cmdChange.BackColor = System.Drawing.Color.Transparent;
            this.cmdChange.FlatAppearance.BorderSize = 0;
            this.cmdChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChange.Location = new System.Drawing.Point(560, 162);
            this.cmdChange.Name = "cmdChange";
            this.cmdChange.Size = new System.Drawing.Size(75, 25);
            this.cmdChange.TabIndex = 111;
            this.cmdChange.Text = "Edit";
            this.cmdChange.UseVisualStyleBackColor = true;
            this.cmdChange.Click += new System.EventHandler(this.cmdChange_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.aqStrID = "b_clear";
            this.cmdClear.BackColor = System.Drawing.Color.Transparent;
            this.cmdClear.FlatAppearance.BorderSize = 0;
            this.cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClear.Location = new System.Drawing.Point(560, 193);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(75, 25);
            this.cmdClear.TabIndex = 111;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // lblInternalWarning
            // 
            this.lblInternalWarning.aqStrID = null;
            this.lblInternalWarning.AutoSize = true;
            this.lblInternalWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblInternalWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInternalWarning.ForeColor = System.Drawing.Color.Maroon;
            this.lblInternalWarning.Location = new System.Drawing.Point(11, 99);
            this.lblInternalWarning.Name = "lblInternalWarning";
            this.lblInternalWarning.Size = new System.Drawing.Size(66, 15);
            this.lblInternalWarning.TabIndex = 112;
            this.lblInternalWarning.Text = "acLabel1";
            this.lblInternalWarning.Visible = false;
            // 
            // frmTaxGroupInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(737, 479);
            this.Name = "frmTaxGroupInfo";
            this.Load += new System.EventHandler(this.frmTaxGroupInfo_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);
        }


    }

    /// <summary>
    /// Links one spType to the id of the tax calc chosen for it; Guid.Empty means none is chosen.
    /// </summary>
    public class TaxGroupEntry
    {
        public spTypeInfo spType;           //source
        public Guid taxCalc;
    }

}
