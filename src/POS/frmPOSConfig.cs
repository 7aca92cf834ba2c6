/*
 * Edits the point-of-sale settings: the default sale account, a default payment method (account
 * and name) and a list of alternative payment methods. The constructor copies the stored
 * alternatives into altPayments. Add and Delete work on that copy, and FillAltList redraws the
 * grid from it after every change. SetValues loads the stored values into the fields. ReadData
 * writes the fields back and hands altPayments itself to the settings, so the stored list is
 * untouched until ReadData runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.Common;
using System.Windows.Forms;

using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.OLHelper;

namespace Gartevex.POS
{
    public class frmPOSConfig : af
    {
        /// <summary>
        /// Working copy of the alternative methods; row i of gridAltPmt shows element i.
        /// </summary>
        public List<posPaymentMethod> altPayments;

        public frmPOSConfig()
        {
            InitializeComponent();

            // A new list rather than the stored one, so additions and deletions made here stay out
            // of the settings unless ReadData runs.
            altPayments = new List<posPaymentMethod>();
            foreach (var p in CompSettingManager.settings.posAltPayments)
            {
                altPayments.Add(p);
            }

            fldCCntrDefPymtAcc.sc = new SelectionCriteria(scType.cash_bank);
            fldCCntrAltPymtAcc.sc = new SelectionCriteria(scType.cash_bank);
            // The account lookups search with these criteria; the vouType value is passed as it
            // stands.
            fldCCntrDefSale.sc = new SelectionCriteria(scType.sp_entry) { vouType = 6 };

            // These are set after InitializeComponent, so 60 replaces the 32767 the designer gives
            // both name fields.
            fldCCntrDefPymtName.MaxLength = 60;
            fldCCntrAltPymtName.MaxLength = 60;

        }

        private void FillAltList()
        {
            EditGridData edata = new EditGridData();
            // Two columns, account then name, matching the two AddCell calls made for each row.
            edata.Init(new List<GridColumn>
                        {
                            new GridColumn{Title = "t_acc", Width = 150, type= ColumnType.CT_ACCOUNT },
                            new GridColumn{Title ="ct_name", Width = 150, type = ColumnType.CT_STRING},
                        });

            for (var i = 0; i < altPayments.Count; i++)
            {
                var pmt = altPayments[i];
                // The row key is the list index, which cmdDelAlt_Click passes to RemoveAt.
                edata.BegingRow(i);
                edata.AddCell(pmt.account);
                edata.AddCell(pmt.name);
                edata.EndRow();
            }

            // Init with the full data redraws the grid, so every change to altPayments is followed
            // by a call here.
            gridAltPmt.Init(edata, null);


        }

        protected override void SetValues()
        {
            fldCCntrDefSale.Set(CompSettingManager.settings.posSaleAcc);
            fldCCntrDefPymtAcc.Set(CompSettingManager.settings.posDefPayment.account);
            fldCCntrDefPymtName.Set(CompSettingManager.settings.posDefPayment.name);

            FillAltList();
        }

        public override void ReadData()
        {
            CompSettingManager.settings.posSaleAcc = fldCCntrDefSale.Get();
            CompSettingManager.settings.posDefPayment.account = fldCCntrDefPymtAcc.Get();
            CompSettingManager.settings.posDefPayment.name = fldCCntrDefPymtName.Get();

            // Assigns the list itself, so later edits to altPayments also show in the settings.
            CompSettingManager.settings.posAltPayments = altPayments;
        }

        private void cmdAddAlt_Click(object sender, EventArgs e)
        {
            bool same = false;

            Guid acc = fldCCntrAltPymtAcc.Get();

            // An empty account makes the click do nothing; the name may be empty.
            if (acc != Guid.Empty)
            {
                string name = fldCCntrAltPymtName.Get();

                posPaymentMethod pmt = new posPaymentMethod()
                {
                    account = acc,
                    name = name
                };

                // A duplicate, as judged by IsSame, is dropped without a message, and the typed
                // values stay in the fields.
                foreach (var p in altPayments)
                {
                    if (p.IsSame(pmt))
                    {
                        same = true;
                        break;
                    }
                }

                if (same)
                {
                    return;
                }

                altPayments.Add(pmt);
                FillAltList();
                // The fields are cleared only after a successful add.
                fldCCntrAltPymtAcc.Clear();
                fldCCntrAltPymtName.Clear();

            }

        }

        private void cmdDelAlt_Click(object sender, EventArgs e)
        {
            int index = gridAltPmt.GetSelectedInt();
            // -1 means no row is selected.
            if (index != -1)
            {
                try
                {
                    // If the index is out of range, RemoveAt throws, the empty catch ignores it
                    // and the grid is not redrawn.
                    altPayments.RemoveAt(index);
                    FillAltList();
                }
                catch
                {
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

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
            this.label26 = new System.Windows.Forms.Label();
            this.fldCCntrDefSale = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldCCntrDefPymtAcc = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fldCCntrDefPymtName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridAltPmt = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdDelAlt = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAddAlt = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldCCntrAltPymtName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCCntrAltPymtAcc = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(788, 403);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.groupBox2);
            this.panCtrls.Controls.Add(this.groupBox1);
            this.panCtrls.Controls.Add(this.fldCCntrDefSale);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(693, 395);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(701, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 332);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(701, 340);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(141, 53);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(230, 15);
            this.label26.TabIndex = 4;
            this.label26.Text = "(Typically this should be  a Cash account)";
            // 
            // fldCCntrDefSale
            // 
            this.fldCCntrDefSale.aqStrID = "@Default Sale Account";
            this.fldCCntrDefSale.BackColor = System.Drawing.Color.Transparent;
            this.fldCCntrDefSale.DataSource = "account";
            this.fldCCntrDefSale.Error = "";
            this.fldCCntrDefSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldCCntrDefSale.LableAlignID = null;
            this.fldCCntrDefSale.Location = new System.Drawing.Point(15, 15);
            this.fldCCntrDefSale.Margin = new System.Windows.Forms.Padding(0);
            this.fldCCntrDefSale.Name = "fldCCntrDefSale";
            this.fldCCntrDefSale.Size = new System.Drawing.Size(398, 31);
            this.fldCCntrDefSale.TabIndex = 3;
            // 
            // fldCCntrDefPymtAcc
            // 
            this.fldCCntrDefPymtAcc.aqStrID = "t_acc";
            this.fldCCntrDefPymtAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldCCntrDefPymtAcc.DataSource = "account";
            this.fldCCntrDefPymtAcc.Error = "";
            this.fldCCntrDefPymtAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldCCntrDefPymtAcc.LableAlignID = null;
            this.fldCCntrDefPymtAcc.Location = new System.Drawing.Point(8, 21);
            this.fldCCntrDefPymtAcc.Margin = new System.Windows.Forms.Padding(0);
            this.fldCCntrDefPymtAcc.Name = "fldCCntrDefPymtAcc";
            this.fldCCntrDefPymtAcc.Size = new System.Drawing.Size(370, 31);
            this.fldCCntrDefPymtAcc.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.fldCCntrDefPymtName);
            this.groupBox1.Controls.Add(this.fldCCntrDefPymtAcc);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Location = new System.Drawing.Point(8, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(676, 83);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Default Payment Method";
            // 
            // fldCCntrDefPymtName
            // 
            this.fldCCntrDefPymtName.AqIsTrimed = true;
            this.fldCCntrDefPymtName.aqStrID = "t_name";
            this.fldCCntrDefPymtName.BackColor = System.Drawing.Color.Transparent;
            this.fldCCntrDefPymtName.Error = "";
            this.fldCCntrDefPymtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldCCntrDefPymtName.LableAlignID = "1";
            this.fldCCntrDefPymtName.Location = new System.Drawing.Point(379, 21);
            this.fldCCntrDefPymtName.Margin = new System.Windows.Forms.Padding(1);
            this.fldCCntrDefPymtName.MaxLength = 32767;
            this.fldCCntrDefPymtName.Name = "fldCCntrDefPymtName";
            this.fldCCntrDefPymtName.Size = new System.Drawing.Size(281, 31);
            this.fldCCntrDefPymtName.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.gridAltPmt);
            this.groupBox2.Controls.Add(this.cmdDelAlt);
            this.groupBox2.Controls.Add(this.cmdAddAlt);
            this.groupBox2.Controls.Add(this.fldCCntrAltPymtName);
            this.groupBox2.Controls.Add(this.fldCCntrAltPymtAcc);
            this.groupBox2.Location = new System.Drawing.Point(8, 138);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(676, 253);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Alternative Payment Methods";
            // 
            // gridAltPmt
            // 
            this.gridAltPmt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridAltPmt.aqCusPaintWidht = 0;
            this.gridAltPmt.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.gridAltPmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridAltPmt.Enabled = true;
            this.gridAltPmt.Location = new System.Drawing.Point(8, 69);
            this.gridAltPmt.Name = "gridAltPmt";
            this.gridAltPmt.Size = new System.Drawing.Size(588, 178);
            this.gridAltPmt.TabIndex = 1007;
            // 
            // cmdDelAlt
            // 
            this.cmdDelAlt.aqStrID = "b_del";
            this.cmdDelAlt.BackColor = System.Drawing.Color.Transparent;
            this.cmdDelAlt.FlatAppearance.BorderSize = 0;
            this.cmdDelAlt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelAlt.Location = new System.Drawing.Point(602, 101);
            this.cmdDelAlt.Name = "cmdDelAlt";
            this.cmdDelAlt.Size = new System.Drawing.Size(68, 25);
            this.cmdDelAlt.TabIndex = 6;
            this.cmdDelAlt.Text = "Delete";
            this.cmdDelAlt.UseVisualStyleBackColor = true;
            this.cmdDelAlt.Click += new System.EventHandler(this.cmdDelAlt_Click);
            // 
            // cmdAddAlt
            // 
            this.cmdAddAlt.aqStrID = "b_add";
            this.cmdAddAlt.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddAlt.FlatAppearance.BorderSize = 0;
            this.cmdAddAlt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddAlt.Location = new System.Drawing.Point(600, 35);
            this.cmdAddAlt.Name = "cmdAddAlt";
            this.cmdAddAlt.Size = new System.Drawing.Size(70, 25);
            this.cmdAddAlt.TabIndex = 6;
            this.cmdAddAlt.Text = "Add";
            this.cmdAddAlt.UseVisualStyleBackColor = true;
            this.cmdAddAlt.Click += new System.EventHandler(this.cmdAddAlt_Click);
            // 
            // fldCCntrAltPymtName
            // 
            this.fldCCntrAltPymtName.AqIsTrimed = true;
            this.fldCCntrAltPymtName.aqStrID = "t_name";
            this.fldCCntrAltPymtName.BackColor = System.Drawing.Color.Transparent;
            this.fldCCntrAltPymtName.Error = "";
            this.fldCCntrAltPymtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldCCntrAltPymtName.LableAlignID = "1";
            this.fldCCntrAltPymtName.Location = new System.Drawing.Point(333, 35);
            this.fldCCntrAltPymtName.Margin = new System.Windows.Forms.Padding(1);
            this.fldCCntrAltPymtName.MaxLength = 32767;
            this.fldCCntrAltPymtName.Name = "fldCCntrAltPymtName";
            this.fldCCntrAltPymtName.Size = new System.Drawing.Size(263, 31);
            this.fldCCntrAltPymtName.TabIndex = 5;
            // 
            // fldCCntrAltPymtAcc
            // 
            this.fldCCntrAltPymtAcc.aqStrID = "t_acc";
            this.fldCCntrAltPymtAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldCCntrAltPymtAcc.DataSource = "account";
            this.fldCCntrAltPymtAcc.Error = "";
            this.fldCCntrAltPymtAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldCCntrAltPymtAcc.LableAlignID = null;
            this.fldCCntrAltPymtAcc.Location = new System.Drawing.Point(8, 35);
            this.fldCCntrAltPymtAcc.Margin = new System.Windows.Forms.Padding(0);
            this.fldCCntrAltPymtAcc.Name = "fldCCntrAltPymtAcc";
            this.fldCCntrAltPymtAcc.Size = new System.Drawing.Size(322, 31);
            this.fldCCntrAltPymtAcc.TabIndex = 2;
            // 
            // frmPOSConfig
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 442);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmPOSConfig";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label26;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldCCntrDefSale;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldCCntrDefPymtAcc;
        private System.Windows.Forms.GroupBox groupBox1;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCCntrDefPymtName;
        private System.Windows.Forms.GroupBox groupBox2;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldCCntrAltPymtAcc;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCCntrAltPymtName;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAddAlt;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid gridAltPmt;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelAlt;
    }
}
