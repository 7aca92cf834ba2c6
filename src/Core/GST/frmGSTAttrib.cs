/*
 * Presents one voucher's GST findings in a read-only text box above a grid of its taxed lines. The
 * constructor stores the voucher and its VTDetails, builds the controls, then fills the text and
 * then the grid; both fills check det for null. GetTexts turns error and warning bit masks into
 * texts using the two tables, which are internal so other code in the assembly can use them too.
 * The grid pairs det.splitTaxes with vou.aSplit by position, so the two lists are read as lining
 * up index for index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// Shows the GST details of one voucher as VTC worked them out: the party's type, state,
    /// location and GSTIN, the problems found on the voucher, and for every taxed line its
    /// assessable value, tax and the computed and entered tax amounts. Lines with a problem are
    /// marked in the list.
    /// </summary>
    public class frmGSTAttrib : af
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtDetails;
        private acEditGrid list;
        private VoucherInfo vou;
        /// <summary>
        /// Null when the voucher carries no GST details. In that case the text box says so and the
        /// grid stays empty.
        /// </summary>
        private VTDetails det;

        /// <summary>
        /// Texts of the voucher error bits set by VTDetails and STDetails.
        /// </summary>
        internal static readonly KeyValuePair<int, string>[] errorTexts = new KeyValuePair<int, string>[]
        {
            new KeyValuePair<int, string>(0x8000, "The party type of the voucher is not set"),
            new KeyValuePair<int, string>(0x1000, "The voucher has no billing address"),
            new KeyValuePair<int, string>(0x2000, "The billing address has no state"),
            new KeyValuePair<int, string>(0x4000, "The party's GSTIN is not given"),
            new KeyValuePair<int, string>(0x20000, "The party's GSTIN is invalid"),
            new KeyValuePair<int, string>(0x40000, "The party's GSTIN does not match the state of its address"),
            new KeyValuePair<int, string>(0x80000, "GST rates are not set for an item or account"),
            new KeyValuePair<int, string>(0x00200000, "A non-GST sale/purchase type is used"),
            new KeyValuePair<int, string>(0x01000000, "The bill of entry number is not given"),
            new KeyValuePair<int, string>(0x02000000, "The shipping bill number is not given"),
            new KeyValuePair<int, string>(0x04000000, "The port code is not given"),
            new KeyValuePair<int, string>(0x08000000, "The shipping bill / bill of entry date is not given"),
            new KeyValuePair<int, string>(0x10000000, "LUT / bond details are not set for the voucher date"),
        };

        /// <summary>
        /// Warning bits have a table of their own. Here 0x1000 is not the billing-address error of
        /// errorTexts, so warning bits must be looked up in this table only.
        /// </summary>
        internal static readonly KeyValuePair<int, string>[] warningTexts = new KeyValuePair<int, string>[]
        {
            new KeyValuePair<int, string>(0x1000, "GST rates are not set for an account on which GST can apply"),
        };

        public frmGSTAttrib(VoucherInfo vou, VTDetails det)
        {
            this.vou = vou;
            this.det = det;
            InitializeComponent();
            FillDetails();
            FillList();
        }

        /// <summary>
        /// The texts of the bits set in bits, one a line.
        /// </summary>
        internal static List<string> GetTexts(int bits, KeyValuePair<int, string>[] texts)
        {
            // Texts come out in table order, not bit order. Bits without a table entry are
            // ignored, and bits of 0 give an empty list. Example: 0x6000 against errorTexts gives
            // the no-state text and then the GSTIN-not-given text.
            List<string> ret = new List<string>();
            foreach (KeyValuePair<int, string> t in texts)
                if ((bits & t.Key) != 0)
                    ret.Add(t.Value);
            return ret;
        }

        private void FillDetails()
        {
            List<string> lines = new List<string>();
            // The heading line is written even when det is null, so vou itself must be set.
            lines.Add(const_voutype.GetName(vou.hdr.type) + " " + vou.hdr.vounum + " " + Util.DateToStringDisp(vou.hdr.date));
            if (det == null)
            {
                lines.Add("The voucher carries no GST details.");
            }
            else
            {
                lines.Add(StrTable.GetString("t_party_name") + ": " + det.partyname);
                // Only the low four bits of vouGstAttr are passed as the party type; the other
                // bits are not read here.
                lines.Add(StrTable.GetString("t_party_type") + ": " + iePartyType.GetName(det.vouGstAttr & 0xF));
                lines.Add(StrTable.GetString("t_state") + ": " + det.state + " (" + iePartyLocatin.GetName(det.PartyLocatin) + ")");
                lines.Add(StrTable.GetString("t_gstn_num") + ": " + det.gstn);
                if (det.spInfo != null)
                    lines.Add(det.spInfo.name);
                // Voucher-level problems only; problems of each line are shown on its grid row in
                // FillList.
                List<string> errs = GetTexts(det.errors.errors, errorTexts);
                List<string> wrns = GetTexts(det.errors.warnings, warningTexts);
                // The no-problems line appears only when both lists are empty; otherwise all
                // errors are listed before all warnings.
                if (errs.Count == 0 && wrns.Count == 0)
                    lines.Add("No problems found.");
                foreach (string s in errs)
                    lines.Add("Error: " + s);
                foreach (string s in wrns)
                    lines.Add("Warning: " + s);
            }
            txtDetails.Lines = lines.ToArray();
        }

        private void FillList()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>()
            {
                new GridColumn() { Title = "t_item_acc", Width = 180, type = ColumnType.CT_STRING },
                new GridColumn() { Title = "t_hsn", Width = 70, type = ColumnType.CT_STRING },
                new GridColumn() { Title = "t_ases_val", Width = 100, type = ColumnType.CT_SAMT },
                new GridColumn() { Title = "t_gst_rate", Width = 110, type = ColumnType.CT_STRING },
                new GridColumn() { Title = "@Computed Tax", Width = 100, type = ColumnType.CT_SAMT },
                new GridColumn() { Title = "@Entered Tax", Width = 100, type = ColumnType.CT_SAMT },
            });
            if (det != null)
            {
                // The loop stops at the shorter of the two lists, so extra entries on either side
                // are not shown. A null entry in splitTaxes is skipped. Row keys are split
                // indexes, so the keys can have gaps.
                for (int i = 0; i < det.splitTaxes.Count && i < vou.aSplit.Count; i++)
                {
                    STDetails std = det.splitTaxes[i];
                    if (std == null)
                        continue;
                    aSplitInfo split = vou.aSplit[i].aSplit;
                    // Sums every tax of the line so the computed and entered totals can be
                    // compared. Example: computed 9 and 9 with entered 9 and 8.5 give 18 and 17.5.
                    decimal cmpt = 0, entered = 0;
                    foreach (STaxInfo sti in std.taxes)
                    {
                        cmpt += sti.cmptTaxamt;
                        entered += sti.enteredTaxamt;
                    }
                    data.BegingRow(i);
                    // A line with no item (Guid.Empty) is an account line and shows the account's
                    // name.
                    data.AddCell(split.item == Guid.Empty ? OLManager.Accounts.GetName(split.acc) : OLManager.Items.GetName(split.item));
                    data.AddCell(std.hsn);
                    data.AddCell(std.asesAmt);
                    data.AddCell(std.GetTaxDetails());
                    data.AddCell(cmpt);
                    data.AddCell(entered);
                    data.EndRow();
                    // Only the line's error bits mark the row; its warnings are not shown in the
                    // grid.
                    List<string> errs = GetTexts(std.errors.errors, errorTexts);
                    if (errs.Count > 0)
                        data.SetRowError("@" + string.Join("; ", errs.ToArray()));
                }
            }
            list.Init(data, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtDetails = new TextBox();
            this.list = new acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(795, 457);
            this.panCtrls.Controls.Add(this.txtDetails);
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(700, 449);
            this.panButtons.Location = new System.Drawing.Point(708, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 449);
            this.txtDetails.Location = new System.Drawing.Point(8, 7);
            this.txtDetails.Multiline = true;
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = ScrollBars.Vertical;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.Size = new System.Drawing.Size(684, 150);
            this.txtDetails.TabIndex = 0;
            this.list.aqHideToolbar = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(8, 163);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(684, 278);
            this.list.TabIndex = 1;
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(795, 496);
            this.ControlBox = false;
            this.Name = "frmGSTAttrib";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
