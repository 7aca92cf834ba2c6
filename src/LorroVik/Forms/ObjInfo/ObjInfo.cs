/*
 * Three edit dialogs: a production process, one entry of that process, and a registration number.
 * frmProdProcInfo shows the process's name and description and lists its entries in a grid. Add
 * and Edit open frmProdEntry on a ProdProcEntryInfo object, and Delete removes the selected entry.
 * Each entry keeps its side in the sign of its quantity: positive means produced and negative
 * means consumed. frmProdEntry splits that sign into a positive quantity plus a radio choice, and
 * joins them again when it reads the data back. frmRegNoInfo copies name, description and value
 * between a RegNoInfo and three text fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    // =================================================================
    // PROD PROCESS ENTRY
    // -----------------------------------------------------------------
    public class frmProdEntry : af
    {
        /// <summary>
        /// proc is used only to look for duplicate items among its entries; index is this entry's
        /// position in proc.entries, or -1 for a new entry.
        /// </summary>
        private ProdProcInfo proc;
        private int index;
        /// <summary>
        /// ReadData writes straight into info; for a new entry the caller adds info to proc.entries
        /// only after the dialog returns OK.
        /// </summary>
        private ProdProcEntryInfo info;

        private System.ComponentModel.IContainer components = null;
        private AqUQty fldQty;
        private AqObjSearch fldGodown;
        private AqRadioList fldSide;
        private System.Windows.Forms.Label lblUnit;
        private aqItemCode fldItem;

        public frmProdEntry(ProdProcInfo proc, int index, ProdProcEntryInfo info)
        {
            this.proc = proc;
            this.index = index;
            this.info = info;
            InitializeComponent();
        }

        protected override void SetValues()
        {
            fldItem.Set(info.item);
            // Radio 0 is the produced side and radio 1 the consumed side; qty -5 shows as 5 with
            // radio 1, and qty 0 also lands in the else branch and selects radio 1.
            if (info.qty > 0)
            {
                fldQty.Set(info.qty);
                fldSide.Set(0);
            }
            else
            {
                fldQty.Set(-info.qty);
                fldSide.Set(1);
            }
            fldGodown.Set(info.godown);

            fldItem_aqValueChanged();       // This will look after updating the unit box.
        }

        #region Event Handlers

        // =============================================================

        private void fldItem_aqValueChanged()
        {
            Guid iItem = fldItem.Get();

            // With no item chosen the label is cleared, and the quantity field keeps whatever
            // decimal places it had before.
            if (iItem == Guid.Empty)
            {
                lblUnit.Text = "";
                return;
            }
            // UpdateScreen looks up decimal places with the same Guid.Empty argument, so the grid
            // rounds quantities the same way as this field.
            OtherUnits u = new OtherUnits(iItem);
            lblUnit.Text = u.GetUnitName(Guid.Empty);

            fldQty.SetDp(u.GetUnitDecPlaces(Guid.Empty));
        }

        // =============================================================

        public override void ReadData()
        {
            info.item = fldItem.Get();
            info.qty = fldQty.Get();
            // This mirrors SetValues: an entered 5 with radio 1 is stored as -5.
            if (fldSide.Get() == 1) info.qty = -info.qty; // Consumption
            info.godown = fldGodown.Get();
        }
        #endregion

        private void frmProdEntry_Load(object sender, EventArgs e)
        {
            // The item search uses scType.all with the exAssetItems and exExpItems flags set; the
            // criteria are set on Load, after InitializeComponent has created fldItem.
            fldItem.sc = new SelectionCriteria(scType.all)
            {
                exAssetItems = true,
                exExpItems = true
            };
        }

        public override bool ValidateValues()
        {
            // A zero quantity is flagged only through the field's Error text; the return value
            // still comes from base.ValidateValues.
            if (fldQty.Get() == 0) fldQty.Error = "The quantity cannot be zero";

            return base.ValidateValues();
        }

        public override bool CanAcceptData()
        {
            int fld;
            Guid item = fldItem.Get();

            // The chosen item is checked against every other entry; skipping index lets an edited
            // entry keep its own item, and with index -1 every entry is checked.
            for (fld = 0; fld < proc.entries.Count; fld++)
            {
                if (fld == index) continue;
                if (proc.entries[fld].item == item)
                {
                    MsgBox.Show("e_prod_dup_item", OLManager.Items.GetName(item));
                    return false;
                }
            }

            return base.CanAcceptData();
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
            this.fldQty = new AqUQty();
            this.fldGodown = new AqObjSearch();
            this.fldSide = new AqRadioList();
            this.lblUnit = new System.Windows.Forms.Label();
            this.fldItem = new aqItemCode();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(460, 212);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldItem);
            this.panCtrls.Controls.Add(this.lblUnit);
            this.panCtrls.Controls.Add(this.fldSide);
            this.panCtrls.Controls.Add(this.fldQty);
            this.panCtrls.Controls.Add(this.fldGodown);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(365, 204);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(373, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 204);
            // 
            // fldQty
            // 
            this.fldQty.aqStrID = "t_qntty";
            this.fldQty.BackColor = System.Drawing.Color.Transparent;
            this.fldQty.Error = "";
            this.fldQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldQty.IsFieldRequired = true;
            this.fldQty.LableAlignID = "1";
            this.fldQty.Location = new System.Drawing.Point(6, 106);
            this.fldQty.Margin = new System.Windows.Forms.Padding(1);
            this.fldQty.Name = "fldQty";
            this.fldQty.Size = new System.Drawing.Size(170, 31);
            this.fldQty.TabIndex = 116;
            // 
            // fldGodown
            // 
            this.fldGodown.aqStrID = "t_godown";
            this.fldGodown.BackColor = System.Drawing.Color.Transparent;
            this.fldGodown.DataSource = "godown";
            this.fldGodown.Error = "";
            this.fldGodown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGodown.IsFieldRequired = true;
            this.fldGodown.LableAlignID = "1";
            this.fldGodown.Location = new System.Drawing.Point(6, 139);
            this.fldGodown.Margin = new System.Windows.Forms.Padding(1);
            this.fldGodown.Name = "fldGodown";
            this.fldGodown.Size = new System.Drawing.Size(352, 31);
            this.fldGodown.TabIndex = 117;
            // 
            // fldSide
            // 
            this.fldSide.aqButtons = "t_item_pr|frmConsItem";
            this.fldSide.aqStrID = "@";
            this.fldSide.BackColor = System.Drawing.Color.Transparent;
            this.fldSide.Error = "";
            this.fldSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSide.LableAlignID = null;
            this.fldSide.Location = new System.Drawing.Point(6, 6);
            this.fldSide.Margin = new System.Windows.Forms.Padding(1);
            this.fldSide.Name = "fldSide";
            this.fldSide.Size = new System.Drawing.Size(269, 35);
            this.fldSide.TabIndex = 118;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Location = new System.Drawing.Point(179, 115);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(41, 15);
            this.lblUnit.TabIndex = 119;
            this.lblUnit.Text = "label1";
            // 
            // fldItem
            // 
            this.fldItem.aqStrID = "t_item";
            this.fldItem.BackColor = System.Drawing.Color.Transparent;
            this.fldItem.Error = "";
            this.fldItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldItem.LableAlignID = "1";
            this.fldItem.Location = new System.Drawing.Point(6, 42);
            this.fldItem.Margin = new System.Windows.Forms.Padding(0);
            this.fldItem.Name = "fldItem";
            this.fldItem.Size = new System.Drawing.Size(342, 56);
            this.fldItem.TabIndex = 1013;
            this.fldItem.aqValueChanged += this.fldItem_aqValueChanged;
            // 
            // frmProdEntry
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 251);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmProdEntry";
            this.Load += new System.EventHandler(this.frmProdEntry_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    // =================================================================
    // PROD PROCESS INFO
    // -----------------------------------------------------------------

    public class frmProdProcInfo : ObjEditForm
    {
        // columns for list view
        private static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn{Title = "@", type=ColumnType.CT_STRING, Width=30},
            new GridColumn{Title = "t_item", type=ColumnType.CT_STRING, Width=130},
            new GridColumn{Title = "t_qntty", type=ColumnType.CT_UQTY, Width=80},
            new GridColumn{Title = "t_godown", type=ColumnType.CT_STRING, Width=30},
        };

        /// <summary>
        /// Add, Edit and Delete all change proc.entries directly while this form is open, and
        /// UpdateScreen only redraws the grid from that list.
        /// </summary>
        private ProdProcInfo proc;

        private System.ComponentModel.IContainer components = null;
        private AqString fldDescr;
        private AqString fldName;
        private acLabel acLabel1;
        private acEditGrid lstEntries;
        private acButton cmdDel;
        private acButton cmdEdit;
        private acButton cmdAdd;

        // =============================================================
        public frmProdProcInfo(object obj)
            :base(OLManager.ProdProcs, obj)
        {
            proc = (ProdProcInfo)obj;
            InitializeComponent();
            // These limits must come after InitializeComponent, which sets MaxLength to 32767.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        // =============================================================

        public override bool ValidateValues()
        {
            // A process with no entries is refused before base validation runs.
            if (proc.entries.Count < 1)
            {
                MsgBox.Show("e_prproc_empty");
                return false;
            }

            return base.ValidateValues();
        }

        // =============================================================

        protected override void SetValues()
        {
            fldName.Set(proc.name);
            fldDescr.Set(proc.descr);
        }

        // =============================================================

        public override void ReadData()
        {
            proc.name = fldName.Get();
            proc.descr = fldDescr.Get();
        }

        // =============================================================
        // Internal function.

        private void UpdateScreen()
        {
            // The grid is rebuilt from scratch on every call, and each row is keyed by its list
            // index, which cmdEdit and cmdDel read back through GetSelectedInt.
            EditGridData g = new EditGridData();
            g.Init(cols);
            for (int fld = 0; fld < proc.entries.Count; fld++)
            {
                g.BegingRow(fld);
                // A quantity of zero or more is labelled as produced; anything below zero is
                // labelled as consumed.
                g.AddCell(proc.entries[fld].qty >= 0 ? "Produced" : "Consumed");

                g.AddCell(OLManager.Items.GetName(proc.entries[fld].item));

                OtherUnits otherUnits = new OtherUnits(proc.entries[fld].item);

                // Only the size of the quantity is shown, at the item's decimal places, so a
                // stored -2.5 appears as 2.5 in a Consumed row.
                g.AddCell(new QtyDecPt(
                        proc.entries[fld].qty >= 0 ? proc.entries[fld].qty : -proc.entries[fld].qty
                      , otherUnits.GetUnitDecPlaces(Guid.Empty)));
                g.AddCell(OLManager.Godowns.GetName(proc.entries[fld].godown));
                g.EndRow();
            }
            lstEntries.Init(g, null);

        }

        // =============================================================

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            ProdProcEntryInfo info = new ProdProcEntryInfo();
            frmProdEntry frm = new frmProdEntry(proc, -1, info);
            // If the dialog is cancelled, the new entry is dropped and never added to the list.
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            proc.entries.Add(info);
            UpdateScreen();
        }

        // =============================================================

        private void frmProdProcInfo_Load(object sender, EventArgs e)
        {
            UpdateScreen();
        }

        // =============================================================

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // GetSelectedInt returns -1 when no row is selected.
            int selInd = lstEntries.GetSelectedInt();
            if (selInd == -1) return;

            // The stored entry object itself is passed in, so on OK the dialog has already written
            // its changes into the list.
            frmProdEntry frm = new frmProdEntry(proc, selInd, proc.entries[selInd]);
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            UpdateScreen();
        }

        // =============================================================

        private void cmdDel_Click(object sender, EventArgs e)
        {
            int selInd = lstEntries.GetSelectedInt();
            if (selInd == -1) return;

            // Removing an entry shifts the indices of the entries after it, so the grid is rebuilt
            // at once to keep the row keys in step with the list.
            proc.entries.RemoveAt(selInd);
            UpdateScreen();
        }

        // =============================================================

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
            this.fldDescr = new AqString();
            this.fldName = new AqString();
            this.acLabel1 = new acLabel();
            this.lstEntries = new acEditGrid();
            this.cmdAdd = new acButton();
            this.cmdEdit = new acButton();
            this.cmdDel = new acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(642, 507);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cmdDel);
            this.panCtrls.Controls.Add(this.cmdEdit);
            this.panCtrls.Controls.Add(this.cmdAdd);
            this.panCtrls.Controls.Add(this.lstEntries);
            this.panCtrls.Controls.Add(this.acLabel1);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Size = new System.Drawing.Size(547, 499);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(555, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 499);
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(6, 38);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(532, 26);
            this.fldDescr.TabIndex = 107;
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(6, 10);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(532, 26);
            this.fldName.TabIndex = 106;
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "t_items";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(8, 78);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(32, 13);
            this.acLabel1.TabIndex = 112;
            this.acLabel1.Text = "Items";
            // 
            // lstEntries
            // 
            this.lstEntries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstEntries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstEntries.Location = new System.Drawing.Point(6, 94);
            this.lstEntries.Name = "lstEntries";
            this.lstEntries.Size = new System.Drawing.Size(462, 395);
            this.lstEntries.TabIndex = 1006;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(474, 130);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(65, 23);
            this.cmdAdd.TabIndex = 1007;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.BackColor = System.Drawing.Color.Transparent;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(474, 159);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(65, 23);
            this.cmdEdit.TabIndex = 1007;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = "b_del";
            this.cmdDel.BackColor = System.Drawing.Color.Transparent;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(474, 188);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(65, 23);
            this.cmdDel.TabIndex = 1007;
            this.cmdDel.Text = "Delete";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // frmProdProcInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(642, 546);
            this.Name = "frmProdProcInfo";
            this.Load += new System.EventHandler(this.frmProdProcInfo_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);
        }

    }
    // =================================================================
    // REG NO  INFO
    // -----------------------------------------------------------------

    public class frmRegNoInfo : ObjEditForm
    {
        private RegNoInfo regno;

        private System.ComponentModel.IContainer components = null;
        private AqString fldValue;
        private AqString fldDescr;
        private AqString fldName;

        // =============================================================

        public frmRegNoInfo(object obj)
            : base(OLManager.RegNos, obj)
        {
            // InitializeComponent must run before the MaxLength lines below, which replace the
            // 32767 it sets.
            InitializeComponent();
            regno = (RegNoInfo)obj;
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
            fldValue.MaxLength = 120;
        }

        // =============================================================

        protected override void SetValues()
        {
            // Fields are copied one for one with no conversion; ReadData copies them back into the
            // same RegNoInfo.
            fldName   .Set(regno.name);
            fldDescr  .Set(regno.descr);
            fldValue.Set(regno.val);
        }

        // =============================================================

        public override void ReadData()
        {
            regno.name = fldName   .Get();
            regno.descr = fldDescr  .Get();
            regno.val       = fldValue.Get();
        }

        // =============================================================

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
            this.fldDescr = new AqString();
            this.fldName = new AqString();
            this.fldValue = new AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(491, 175);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldValue);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Size = new System.Drawing.Size(403, 169);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(409, 3);
            this.panButtons.Size = new System.Drawing.Size(79, 169);
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(15, 38);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(375, 26);
            this.fldDescr.TabIndex = 1;
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(15, 10);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(375, 26);
            this.fldName.TabIndex = 0;
            // 
            // fldValue
            // 
            this.fldValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldValue.aqStrID = "t_value";
            this.fldValue.BackColor = System.Drawing.Color.Transparent;
            this.fldValue.Error = "";
            this.fldValue.LableAlignID = "1";
            this.fldValue.Location = new System.Drawing.Point(15, 66);
            this.fldValue.Margin = new System.Windows.Forms.Padding(1);
            this.fldValue.MaxLength = 32767;
            this.fldValue.Name = "fldValue";
            this.fldValue.Size = new System.Drawing.Size(375, 26);
            this.fldValue.TabIndex = 2;
            // 
            // frmRegNoInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(491, 200);
            this.Name = "frmRegNoInfo";
            this.Text = "<ObjEditForm NOT FOUND>";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
