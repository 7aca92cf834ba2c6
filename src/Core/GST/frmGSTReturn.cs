/*
 * Form that takes a From/To date range and writes GST return workbooks for it. Each export button
 * first calls GetDateRange and stops when it returns null. It proceeds only when the workbook's
 * BeginWrite succeeds and closes the workbook afterwards. The GSTR 1 button writes category pass
 * lists from GSTRTableGenerator.SortVouchersForGst into a GSTR1Excel in a fixed order. The GST
 * Details button passes a GSTDumpExcel and the range to BGProcGSTRDetails through eng.BGProc, and
 * the Select button fills both fields from a frmDateRange dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core;
using Gartevex.LorroVik.Engine.Controls;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX;
using Gartevex.BelsaRen;
using Microsoft.Win32;
using GARTEVEX.Core.Database;
using System.Collections.Generic;
using Gartevex.LorroVik.Forms.Browser;
using GARTEVEX.Core.Browsers;

namespace Gartevex.Core.GST {
    /// <summary>
    /// The return control.
    /// </summary>
    public class frmGSTReturn : af {
        public frmGSTReturn() {
            InitializeComponent();
        }

        private void frmGSTReturn_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// GSTR 1 button. Each category is written only when SortVouchersForGst produced a table
        /// for it. B2C small sales go in as one summary of the whole pass list; the others go one
        /// voucher at a time. The exempt and HSN sheets are written in every case.
        /// </summary>
        private void acButton1_Click(object sender, EventArgs e) {
            dateRange dr = GetDateRange();
            if (dr == null)
                return;

            GSTRTables tables = GSTRTableGenerator.SortVouchersForGst(dr);
            GSTR1Excel xl = new GSTR1Excel();
            if (xl.BeginWrite("GSTR1 - " + dr.ToStringFileName())) {
                xl.PrepareTemplate();
                if (tables.tables.ContainsKey(GSTRCatagory.Sale_b2b)) {
                    foreach (Guid id in tables.tables[GSTRCatagory.Sale_b2b].passlist) {
                        xl.WriteB2BVoucher(id);
                    }
                }

                if (tables.tables.ContainsKey(GSTRCatagory.Sale_b2cl)) {
                    foreach (Guid id in tables.tables[GSTRCatagory.Sale_b2cl].passlist) {
                        xl.WriteB2CLVoucher(id);
                    }
                }

                if (tables.tables.ContainsKey(GSTRCatagory.Sale_b2cs)) {
                    xl.WriteB2CSummary(tables.tables[GSTRCatagory.Sale_b2cs].passlist);
                }

                if (tables.tables.ContainsKey(GSTRCatagory.SaleRet_rd)) {
                    foreach (Guid id in tables.tables[GSTRCatagory.SaleRet_rd].passlist) {
                        xl.WriteSaleReturnRD(id);
                    }
                }

                if (tables.tables.ContainsKey(GSTRCatagory.SaleRet_urd_b2cl)) {
                    foreach (Guid id in tables.tables[GSTRCatagory.SaleRet_urd_b2cl].passlist) {
                        xl.WriteSaleReturnURD(id);
                    }
                }

                xl.WriteExEmp();
                xl.WriteHSN();
                xl.Close();
            }
        }

        /// <summary>
        /// Worker for the details workbook. Its argument is the dictionary built in
        /// cmdGSTDetails_Click, read by the keys "xl" and "dr", so the two places must use the same
        /// keys. Progress starts with the item count of OLManager.Items but is advanced once, at
        /// the end.
        /// </summary>
        private void BGProcGSTRDetails(object sender, DoWorkEventArgs e) {
            AqProgress prog = (AqProgress)sender;
            GSTDumpExcel xl = (GSTDumpExcel)((Dictionary<string, object>)e.Argument)["xl"];
            dateRange dr = (dateRange)((Dictionary<string, object>)e.Argument)["dr"];
            prog.BeginStep(OLManager.Items.GetCount());
            GSTRTables tables = GSTRTableGenerator.SortVouchersForGst(dr);
            xl.PrepareTemplate();
            // Party errors come from GSTRTableGenerator.usedParties, read right after
            // SortVouchersForGst above.
            foreach (GSTPartyErrors perr in GSTRTableGenerator.usedParties) {
                xl.WritePartyError(perr);
            }
            // Tables are dumped in the order of the GSTRCatagory enum values, and categories with
            // no table are skipped.
            foreach (GSTRCatagory cat in Enum.GetValues(typeof(GSTRCatagory))) {
                if (tables.tables.ContainsKey(cat)) {
                    xl.DumpTableDetails(cat, tables.tables[cat]);
                }
            }
            xl.DumpDailyURD(dr);
            xl.DumpGSTR3B(dr);
            prog.DoneOneMore();
        }
        private void cmdGSTDetails_Click(object sender, EventArgs e) {
            dateRange dr = GetDateRange();
            if (dr == null)
                return;

            GSTDumpExcel xl = new GSTDumpExcel();
            if (xl.BeginWrite("GSTR-Details - " + dr.ToStringFileName())) {
                eng.BGProc("Creating GSTR detials", new string[] { "Adding work sheets" }, new Dictionary<string, object> { { "xl", xl }, { "dr", dr } }, BGProcGSTRDetails, false);
                // Runs after eng.BGProc returns.
                xl.Close();
            }
        }

        /// <summary>
        /// Checks run in this order: a From later than To marks both fields, a blank To marks To,
        /// and a blank From writes its message into both fields. Focus goes to From if it has an
        /// error, otherwise to To, and null is returned in either case. Errors are set but never
        /// cleared here; cmdDRange_Click clears them after a dialog pick.
        /// </summary>
        private dateRange GetDateRange() {
            dateRange range = null;
            if (fldFrom.Get() > fldTo.Get()) {
                fldFrom.Error = fldTo.Error = "To date cannot be earlier than From date";
            }

            if (fldTo.FldIsBlank()) {
                fldTo.Error = fldTo.Error = "Date cannot be blank";
            }
            if (fldFrom.FldIsBlank()) {
                fldFrom.Error = fldTo.Error = "Date cannot be blank";
            }
            if (fldFrom.Error != "") {
                fldFrom.Focus();
            } else if (fldTo.Error != "") {
                fldTo.Focus();
            } else {
                range = new dateRange(fldFrom.Get(), fldTo.Get());
            }
            return range;
        }

        /// <summary>
        /// GSTR 2 button; it writes only the prepared template.
        /// </summary>
        private void cmdGSTR2_Click(object sender, EventArgs e) {
            dateRange dr = GetDateRange();
            if (dr == null)
                return;

            GSTR2Excel xl = new GSTR2Excel();
            if (xl.BeginWrite("GSTR2 - " + dr.ToStringFileName())) {
                xl.PrepareTemplate();
                xl.Close();
            }
            return;
        }

        /// <summary>
        /// When the fields don't form a valid range, GetDateRange also marks them, and the dialog
        /// then starts with DataBase.MinDate at both ends. On OK both errors are cleared before the
        /// fields are set, so a later GetDateRange starts clean.
        /// </summary>
        private void cmdDRange_Click(object sender, EventArgs e) {
            dateRange range = GetDateRange();
            if (range == null) {
                range = new dateRange(DataBase.MinDate, DataBase.MinDate);
            }
            frmDateRange frm = new frmDateRange(range, DateRangeType.range);
            if (frm.ShowDialog() == DialogResult.OK) {
                fldFrom.Error = "";
                fldFrom.Set(frm.range.From);
                fldTo.Error = "";
                fldTo.Set(frm.range.To);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cmdGSTR1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdGSTDetails = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdGSTR2 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldTo = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldFrom = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.cmdDRange = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(539, 172);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.acGroupBox1);
            this.panCtrls.Controls.Add(this.cmdGSTDetails);
            this.panCtrls.Controls.Add(this.cmdGSTR2);
            this.panCtrls.Controls.Add(this.cmdGSTR1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(444, 164);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(452, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 101);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(452, 109);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // cmdGSTR1
            // 
            this.cmdGSTR1.aqStrID = "@GSTR 1";
            this.cmdGSTR1.BackColor = System.Drawing.Color.Transparent;
            this.cmdGSTR1.FlatAppearance.BorderSize = 0;
            this.cmdGSTR1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGSTR1.Location = new System.Drawing.Point(143, 115);
            this.cmdGSTR1.Name = "cmdGSTR1";
            this.cmdGSTR1.Size = new System.Drawing.Size(108, 25);
            this.cmdGSTR1.TabIndex = 1;
            this.cmdGSTR1.Text = "GSTR 1";
            this.cmdGSTR1.UseVisualStyleBackColor = true;
            this.cmdGSTR1.Click += new System.EventHandler(this.acButton1_Click);
            // 
            // cmdGSTDetails
            // 
            this.cmdGSTDetails.aqStrID = "@GST Details";
            this.cmdGSTDetails.BackColor = System.Drawing.Color.Transparent;
            this.cmdGSTDetails.FlatAppearance.BorderSize = 0;
            this.cmdGSTDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGSTDetails.Location = new System.Drawing.Point(8, 115);
            this.cmdGSTDetails.Name = "cmdGSTDetails";
            this.cmdGSTDetails.Size = new System.Drawing.Size(129, 25);
            this.cmdGSTDetails.TabIndex = 1;
            this.cmdGSTDetails.Text = "GST Details";
            this.cmdGSTDetails.UseVisualStyleBackColor = true;
            this.cmdGSTDetails.Click += new System.EventHandler(this.cmdGSTDetails_Click);
            // 
            // cmdGSTR2
            // 
            this.cmdGSTR2.aqStrID = "@GSTR 2";
            this.cmdGSTR2.BackColor = System.Drawing.Color.Transparent;
            this.cmdGSTR2.FlatAppearance.BorderSize = 0;
            this.cmdGSTR2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGSTR2.Location = new System.Drawing.Point(257, 115);
            this.cmdGSTR2.Name = "cmdGSTR2";
            this.cmdGSTR2.Size = new System.Drawing.Size(108, 25);
            this.cmdGSTR2.TabIndex = 1;
            this.cmdGSTR2.Text = "GSTR 2";
            this.cmdGSTR2.UseVisualStyleBackColor = true;
            this.cmdGSTR2.Click += new System.EventHandler(this.cmdGSTR2_Click);
            // 
            // fldTo
            // 
            this.fldTo.aqStrID = "t_to";
            this.fldTo.BackColor = System.Drawing.Color.Transparent;
            this.fldTo.Error = "";
            this.fldTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTo.LableAlignID = null;
            this.fldTo.Location = new System.Drawing.Point(155, 33);
            this.fldTo.Margin = new System.Windows.Forms.Padding(1);
            this.fldTo.Name = "fldTo";
            this.fldTo.Size = new System.Drawing.Size(122, 31);
            this.fldTo.TabIndex = 3;
            // 
            // fldFrom
            // 
            this.fldFrom.aqStrID = "t_from";
            this.fldFrom.BackColor = System.Drawing.Color.Transparent;
            this.fldFrom.Error = "";
            this.fldFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFrom.LableAlignID = null;
            this.fldFrom.Location = new System.Drawing.Point(9, 33);
            this.fldFrom.Margin = new System.Windows.Forms.Padding(1);
            this.fldFrom.Name = "fldFrom";
            this.fldFrom.Size = new System.Drawing.Size(144, 31);
            this.fldFrom.TabIndex = 2;
            // 
            // cmdDRange
            // 
            this.cmdDRange.aqStrID = "t_select";
            this.cmdDRange.BackColor = System.Drawing.Color.Transparent;
            this.cmdDRange.FlatAppearance.BorderSize = 0;
            this.cmdDRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDRange.Location = new System.Drawing.Point(289, 35);
            this.cmdDRange.Name = "cmdDRange";
            this.cmdDRange.Size = new System.Drawing.Size(82, 25);
            this.cmdDRange.TabIndex = 1;
            this.cmdDRange.Text = "Select";
            this.cmdDRange.UseVisualStyleBackColor = true;
            this.cmdDRange.Click += new System.EventHandler(this.cmdDRange_Click);
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.aqStrID = "frmDateRange";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.fldFrom);
            this.acGroupBox1.Controls.Add(this.fldTo);
            this.acGroupBox1.Controls.Add(this.cmdDRange);
            this.acGroupBox1.Location = new System.Drawing.Point(11, 10);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(395, 75);
            this.acGroupBox1.TabIndex = 4;
            this.acGroupBox1.Text = "Date Range";
            // 
            // frmGSTReturn
            // 
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 211);
            this.ControlBox = false;
            this.Name = "frmGSTReturn";
            this.Load += new System.EventHandler(this.frmGSTReturn_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.acGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Never assigned in InitializeComponent, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdGSTR1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdGSTDetails;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdGSTR2;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldTo;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldFrom;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDRange;
    }
}
