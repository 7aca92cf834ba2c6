/*
 * Searches all voucher headers by text and date range and lists the matches in a grid. Find reads
 * both date fields and stops if either has an error. Otherwise it runs the static Search over
 * every header and rebuilds the grid from the result, which it keeps in found. Rows are numbered
 * by their index in found, and double-click and Edit Voucher use that index to open a voucher. The
 * search runs in SetValues over the current accounting year, on Find, on Return, and again after
 * an edit that EditVoucher reports as done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Finds the vouchers dated in a range whose number, party's number, reference, remark or
    /// note holds a text (any case); a found voucher opens for editing on double-click.
    /// </summary>
    public class frmVouSearch : af
    {
        private AqString fldText;
        private AqDate fldFrom, fldTo;
        private acEditGrid grid;
        /// <summary>
        /// Starts empty, so a double-click or Edit before the first search has nothing to open.
        /// </summary>
        private List<VouHeaderInfo> found = new List<VouHeaderInfo>();

        public frmVouSearch()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            fldText = new AqString();
            fldFrom = new AqDate();
            fldTo = new AqDate();
            grid = new acEditGrid();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            SuspendLayout();
            panExHelp.Location = new Point(0, 39);
            panExHelp.Size = new Size(885, 453);
            panCtrls.Location = new Point(4, 4);
            panCtrls.Size = new Size(790, 445);
            panButtons.Location = new Point(798, 4);
            panButtons.Size = new Size(83, 445);
            fldText.aqStrID = "t_search_text";
            fldText.aqLabelPos = LabelPos.Top;
            fldText.MaxLength = 500;
            fldText.Location = new Point(4, 4);
            fldText.Size = new Size(400, 46);
            fldText.TabIndex = 0;
            fldFrom.aqStrID = "t_from";
            fldFrom.aqLabelPos = LabelPos.Top;
            fldFrom.Location = new Point(414, 4);
            fldFrom.Size = new Size(150, 46);
            fldFrom.TabIndex = 1;
            fldTo.aqStrID = "t_to";
            fldTo.aqLabelPos = LabelPos.Top;
            fldTo.Location = new Point(574, 4);
            fldTo.Size = new Size(150, 46);
            fldTo.TabIndex = 2;
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.Location = new Point(0, 56);
            grid.Size = new Size(790, 389);
            grid.TabIndex = 3;
            grid.aqDoubleClick += new ItemDoubleClicked(grid_aqDoubleClick);
            panCtrls.Controls.Add(fldText);
            panCtrls.Controls.Add(fldFrom);
            panCtrls.Controls.Add(fldTo);
            panCtrls.Controls.Add(grid);
            aqButtons = "t_find|b_edit_vou||b_close";
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(885, 492);
            ControlBox = false;
            Name = "frmVouSearch";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected override void SetValues()
        {
            fldFrom.Set(Util.GetFirstDayInAccYear());
            fldTo.Set(Util.GetLastDayInAccYear());
            Find();
        }

        protected override bool ProcessReturnKey()
        {
            Find();
            return true;
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "t_find": Find(); break;
                // Edit Voucher takes the same path as a double-click on the selected row.
                case "b_edit_vou": grid_aqDoubleClick(grid.GetSelectedInt()); break;
                default: base.ProcessButton(btn); break;
            }
        }

        /// <summary>
        /// The headers of the vouchers matching text and dated from..to (an unset bound is open),
        /// by date and number.
        /// </summary>
        public static List<VouHeaderInfo> Search(IEnumerable<VouHeaderInfo> headers, string text, DateTime from, DateTime to)
        {
            // The text is trimmed and lowered once here, and Contains lowers each field, so
            // matching ignores case. For example, "  INV 12 " matches a reference "inv 123".
            string t = (text ?? "").Trim().ToLowerInvariant();
            List<VouHeaderInfo> ret = new List<VouHeaderInfo>();
            foreach (VouHeaderInfo h in headers)
            {
                if (h.deleted) continue;
                // DateTime.MinValue leaves a bound open. Only the date parts are compared, so a to
                // of 31 March includes a voucher dated 31 March at any time of day.
                if (from != DateTime.MinValue && h.date.Date < from.Date) continue;
                if (to != DateTime.MinValue && h.date.Date > to.Date) continue;
                // An empty text matches every header in the date range. Otherwise, a match in any
                // one of the five fields is enough.
                if (t != "" && !Contains(h.vounum, t) && !Contains(h.partyVounum, t) && !Contains(h.refer, t)
                    && !Contains(h.remark, t) && !Contains(h.note, t))
                    continue;
                ret.Add(h);
            }
            // Sorts by full date and time, then by voucher number ignoring case. The number
            // comparison is ordinal, so "10" sorts before "9".
            ret.Sort(delegate (VouHeaderInfo a, VouHeaderInfo b)
            {
                int c = a.date.CompareTo(b.date);
                return c != 0 ? c : string.Compare(a.vounum, b.vounum, StringComparison.OrdinalIgnoreCase);
            });
            return ret;
        }

        private static bool Contains(string s, string lowerText)
        {
            return s != null && s.ToLowerInvariant().Contains(lowerText);
        }

        private void Find()
        {
            fldFrom.ValidateAndReadValue();
            fldTo.ValidateAndReadValue();
            // With an invalid bound, found and the grid keep the previous results.
            if (fldFrom.HasError || fldTo.HasError) return;
            found = Search(OLManager.VouHeaders.GetList(""), fldText.Get(), fldFrom.Get(), fldTo.Get());

            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>()
            {
                new GridColumn { Title = "t_date", Width = 90, type = ColumnType.CT_DATE },
                new GridColumn { Title = "ct_type", Width = 150, type = ColumnType.CT_STRING },
                new GridColumn { Title = "t_vnum", Width = 110, type = ColumnType.CT_STRING },
                new GridColumn { Title = "t_ref", Width = 130, type = ColumnType.CT_STRING },
                new GridColumn { Title = "t_rem", Width = 290, type = ColumnType.CT_STRING }
            });
            for (int i = 0; i < found.Count; i++)
            {
                data.BegingRow(i);
                data.AddCell(found[i].date);
                // A custom voucher shows its own name; any other voucher shows its type name.
                data.AddCell(found[i].cvId != Guid.Empty ? OLManager.cusVous.GetName(found[i].cvId) : const_voutype.GetName(found[i].type));
                data.AddCell(found[i].vounum);
                data.AddCell(found[i].refer);
                data.AddCell(found[i].remark);
                data.EndRow();
            }
            grid.Init(data, null);
        }

        private void grid_aqDoubleClick(object id)
        {
            // Only an int that is a valid index into found opens a voucher.
            if (!(id is int)) return;
            int i = (int)id;
            if (i < 0 || i >= found.Count) return;
            bool prev, next;
            // The list is searched again only when EditVoucher returns true.
            if (VoucherList.EditVoucher(found[i].id, false, false, false, out prev, out next))
                Find();
        }
    }
}
