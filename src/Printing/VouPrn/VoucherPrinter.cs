/*
 * Turns one voucher and a print format into printed pages. The constructor gathers the voucher's
 * tax details and the title and declaration variables, and flattens the format's sequence of
 * surfaces and tables into a list of body rows, one per matching split or tax-summary line.
 * PrintNextPage then walks that list from where the last page stopped, cooking each row through
 * the shared variable context and drawing it, with table rules, titles and springs placed as rows
 * fit. The caller keeps calling PrintNextPage until it returns false, and each call relies on the
 * row index and running totals left by the call before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Gartevex.Browsers.Printing;
using Gartevex.Core.GST;
using Gartevex.Engine.AQVars;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// Prints one voucher through a format, a page per PrintNextPage call. Each page gets the
    /// pre-page band and the header (the continuation header after the first page, when there is
    /// one) at the top, the footer and the post-page band at the bottom, and the body rows in the
    /// order of the format between them; a table's titles open it on every page it runs over, its
    /// totals close it, and a spring takes the room the rows after it leave free on their page.
    /// </summary>
    public class VoucherPrinter
    {
        /// <summary>
        /// One body row: a surface with the entry it repeats for (a split, a tax summary or none).
        /// </summary>
        class Row
        {
            public VPSurface surface;
            public int surfaceindex;
            /// <summary>
            /// Index into fmt.tables, or -1 when the row stands outside any table.
            /// </summary>
            public int table = -1;
            public aSplitInfo split;
            /// <summary>
            /// Index of the entry in vou.aSplit or in the tax summary; -1 when the row repeats for
            /// nothing.
            /// </summary>
            public int splitIndex = -1;
            public VTCHSNSummary taxEntry;
            /// <summary>
            /// Counts from 1 over the rows a single surface produced, so skipped splits leave no
            /// gaps; -1 for rows that do not repeat.
            /// </summary>
            public int srNum = -1;
            /// <summary>
            /// "Add" or "Less" for split rows, blank for every other row.
            /// </summary>
            public string addLess = "";
            /// <summary>
            /// isFirst and isLast mark the ends of the run of rows one surface produced; a surface
            /// that does not repeat keeps both true.
            /// </summary>
            public bool isFirst = true;
            public bool isLast = true;
            /// <summary>
            /// tableStart and tableEnd mark the first and last row of a table's whole run, not of
            /// the part on one page.
            /// </summary>
            public bool tableStart;
            public bool tableEnd;
        }

        VouPrnFormat fmt;
        IPrintSurface ps;
        VoucherInfo vou;
        VPHotspotList hotspots;
        /// <summary>
        /// Shared, mutable state that every cook reads, so the row's entry, serial and page flags
        /// must be set before the surface is cooked.
        /// </summary>
        VarContext context;
        VTDetails vouTaxInfo;
        /// <summary>
        /// Built once in the constructor; pages only read it.
        /// </summary>
        List<Row> rows;
        /// <summary>
        /// Index of the first row not yet printed, carried from one PrintNextPage call to the next.
        /// </summary>
        int nextRow;
        int pageNum;

        public VoucherPrinter(VouPrnFormat fmt, IPrintSurface ps, VoucherInfo vou, string copyName, VPHotspotList hotspots, int nPages)
        {
            this.fmt = fmt;
            this.ps = ps;
            this.vou = vou;
            this.hotspots = hotspots;
            context = new VarContext();
            context.CopyName = copyName;
            context.PageCount = nPages;
            // vouTaxInfo stays null without India GST, and then GetVars keeps the plain
            // voucher-type title and GetTaxSummary returns an empty list.
            if (vou != null && Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST)
                vouTaxInfo = VTC.GetVoucherTaxes(vou, vou.hdr.date);
            // GetVars reads vouTaxInfo, so it has to run after the tax lookup above.
            Dictionary<string, string> vars = GetVars();
            context.SetVoucher(vou, vouTaxInfo, vars);
            // Called before BuildRows, which reads each surface's isHidden flag while it builds
            // the rows.
            fmt.HideOptionalContent(vars);
            rows = BuildRows();
            nextRow = 0;
            pageNum = 0;
        }

        public void SetDC(Graphics gr)
        {
            ps.SetDC(gr);
        }

        #region voucher data
        static bool IsTaxAcc(Guid acc, string name)
        {
            // An empty account never counts as a tax account, even when the name lookup gives the
            // empty id.
            return acc != Guid.Empty && acc == OLManager.Accounts.GetId(name);
        }

        /// <summary>
        /// Values of the vou->title and declaration variables, and the conditions that hide
        /// optional table columns (a column stays when its condition is non-blank).
        /// </summary>
        Dictionary<string, string> GetVars()
        {
            Dictionary<string, string> vars = new Dictionary<string, string>();
            bool hasItem = false, hasSplitTax = false, hasIntegratedTax = false, hasCess = false, hasTax = false;
            if (vou != null)
                foreach (CashedASplitInfo e in vou.aSplit)
                {
                    if (e.aSplit.item != Guid.Empty)
                        hasItem = true;
                    if (e.aSplit.entryType == EntryType.Tax)
                    {
                        hasTax = true;
                        if (IsTaxAcc(e.aSplit.acc, "CGST") || IsTaxAcc(e.aSplit.acc, "SGST"))
                            hasSplitTax = true;
                        if (IsTaxAcc(e.aSplit.acc, "IGST"))
                            hasIntegratedTax = true;
                        if (IsTaxAcc(e.aSplit.acc, "Cess"))
                            hasCess = true;
                    }
                }
            vars["hasItem"] = hasItem ? "1" : "";
            vars["hasSplitTax"] = hasSplitTax ? "1" : "";
            vars["hasIntegratedTax"] = hasIntegratedTax ? "1" : "";
            vars["hasCess"] = hasCess ? "1" : "";

            // Starts as the voucher-type name; a GST sale replaces it below.
            string title = vou == null ? "" : const_voutype.GetName(vou.hdr.type);
            string rcm = "", exp = "";
            if (vouTaxInfo != null)
            {
                if (vouTaxInfo.isGSTSale)
                    title = hasTax ? "Tax Invoice" : "Bill of Supply";
                // Reverse charge applies when the tax details report it or when any one split tax
                // is marked RCM.
                bool isRcm = vouTaxInfo.rdRcmFound;
                foreach (STDetails st in vouTaxInfo.splitTaxes)
                    if (st != null && st.isRCM)
                        isRcm = true;
                if (isRcm)
                    rcm = Gartevex.Core.Common.StrTable.GetString("t_rev_charge");
                if (vouTaxInfo.isGSTSale && vouTaxInfo.PartyLocatin == 2)
                    exp = vouTaxInfo.isExpWithTaxes ? "Supply meant for export on payment of IGST" : "Supply meant for export under LUT without payment of IGST";
            }
            vars["title"] = title;
            vars["rcm_declaration"] = rcm;
            vars["exp_declaration"] = exp;
            // Always blank here.
            vars["exp_details"] = "";
            return vars;
        }

        /// <summary>
        /// HSN-wise summary of the voucher's taxes: taxable value and the IGST, CGST, SGST and
        /// cess of the lines with the same HSN/SAC code and rates, in the order they first appear.
        /// </summary>
        List<VTCHSNSummary> GetTaxSummary()
        {
            List<VTCHSNSummary> list = new List<VTCHSNSummary>();
            if (vouTaxInfo == null || vouTaxInfo.splitTaxes == null)
                return list;
            Dictionary<string, VTCHSNSummary> byKey = new Dictionary<string, VTCHSNSummary>();
            Guid igst = OLManager.Accounts.GetId("IGST"), cgst = OLManager.Accounts.GetId("CGST"),
                sgst = OLManager.Accounts.GetId("SGST"), cess = OLManager.Accounts.GetId("Cess");
            foreach (STDetails st in vouTaxInfo.splitTaxes)
            {
                if (st == null || st.taxes == null)
                    continue;
                VTCHSNSummary line = new VTCHSNSummary();
                line.hsn = st.hsn ?? "";
                line.taxableValue = st.asesAmt;
                foreach (STaxInfo t in st.taxes)
                {
                    if (t.taxacc == Guid.Empty) continue;
                    // When one line carries several taxes on the same account, the amounts add up
                    // but the rate kept is the last one seen.
                    if (t.taxacc == igst) { line.igst += t.enteredTaxamt; line.igst_rate = t.rate; }
                    else if (t.taxacc == cgst) { line.cgst += t.enteredTaxamt; line.cgst_rate = t.rate; }
                    else if (t.taxacc == sgst) { line.sgst += t.enteredTaxamt; line.sgst_rate = t.rate; }
                    else if (t.taxacc == cess) { line.cess += t.enteredTaxamt; line.cess_rate = t.rate; }
                }
                // Lines merge only when the code and all four rates match: two lines of one HSN at
                // the same rates with taxable values 100 and 200 give a single entry of 300, while
                // a different cess rate starts a separate entry.
                string key = line.hsn + "|" + line.igst_rate + "|" + line.cgst_rate + "|" + line.sgst_rate + "|" + line.cess_rate;
                VTCHSNSummary s;
                // The first line for a key is listed as it is; a later line with the same key adds
                // its amounts to the entry found under that key and is not listed again.
                if (!byKey.TryGetValue(key, out s))
                {
                    byKey[key] = line;
                    list.Add(line);
                    continue;
                }
                s.taxableValue += line.taxableValue;
                s.igst += line.igst;
                s.cgst += line.cgst;
                s.sgst += line.sgst;
                s.cess += line.cess;
            }
            return list;
        }

        /// <summary>
        /// Accounts whose amount is spread over the item lines (freight added to the taxable
        /// value, say).
        /// </summary>
        HashSet<Guid> GetDistributedAccounts()
        {
            HashSet<Guid> set = new HashSet<Guid>();
            if (vouTaxInfo != null && vouTaxInfo.splitTaxes != null)
                foreach (STDetails st in vouTaxInfo.splitTaxes)
                    if (st != null && st.distDet != null)
                        foreach (DistDetails d in st.distDet)
                            set.Add(d.acc);
            return set;
        }

        /// <summary>
        /// Whether a split is one of the rows a repeat type lists. The party is the voucher's
        /// first split; sundries are the other splits that are neither sale/purchase lines nor
        /// taxes; positive amounts are debits.
        /// </summary>
        internal static bool IsRepeatedSplit(VPSurfaceRepeat type, aSplitInfo s, int index, HashSet<Guid> distributed)
        {
            // Index 0 is never a sundry, because that split is treated as the party.
            bool isSundry = index > 0 && s.entryType != EntryType.SP && s.entryType != EntryType.Tax;
            switch (type)
            {
                case VPSurfaceRepeat.all: return true;
                // A zero amount matches neither the debit nor the credit filters.
                case VPSurfaceRepeat.all_dr: return s.Amount > 0;
                case VPSurfaceRepeat.all_cr: return s.Amount < 0;
                case VPSurfaceRepeat.accounts: return s.item == Guid.Empty;
                case VPSurfaceRepeat.accounts_dr: return s.item == Guid.Empty && s.Amount > 0;
                case VPSurfaceRepeat.accounts_cr: return s.item == Guid.Empty && s.Amount < 0;
                case VPSurfaceRepeat.items:
                // Both repeat types pick the same sale or purchase lines here.
                case VPSurfaceRepeat.gtritems: return s.entryType == EntryType.SP;
                case VPSurfaceRepeat.taxes: return s.entryType == EntryType.Tax;
                case VPSurfaceRepeat.sundries: return isSundry;
                case VPSurfaceRepeat.distr_sundries: return isSundry && distributed.Contains(s.acc);
                case VPSurfaceRepeat.non_distr_sundries: return isSundry && !distributed.Contains(s.acc);
                case VPSurfaceRepeat.taxes_and_sundries: return isSundry || s.entryType == EntryType.Tax;
            }
            // none and taxdetails reach this point too; AddSurfaceRows deals with both before it
            // calls this.
            return false;
        }

        void AddSurfaceRows(List<Row> list, VPSurface s, int surfaceindex, List<VTCHSNSummary> taxSummary, HashSet<Guid> distributed)
        {
            if (s.isHidden)
                return;
            if (s.repeattype == VPSurfaceRepeat.none)
            {
                // A surface that does not repeat gives exactly one row, with no entry, a serial of
                // -1 and isFirst and isLast both true.
                list.Add(new Row() { surface = s, surfaceindex = surfaceindex, table = s.table });
                return;
            }
            // Marks where this surface's rows begin so the loop at the end can flag the first and
            // last of them; if no entry passes, the surface adds nothing.
            int first = list.Count;
            // Counts only the entries that pass: items at split indexes 1 and 3 get serials 1 and
            // 2 while keeping splitIndex 1 and 3.
            int sr = 1;
            if (s.repeattype == VPSurfaceRepeat.taxdetails)
            {
                for (int i = 0; i < taxSummary.Count; i++)
                    list.Add(new Row() { surface = s, surfaceindex = surfaceindex, table = s.table, taxEntry = taxSummary[i], splitIndex = i, srNum = sr++ });
            }
            else if (vou != null)
            {
                // Zero when the voucher has no splits.
                decimal partyAmt = vou.aSplit.Count > 0 ? vou.aSplit[0].aSplit.Amount : 0;
                for (int i = 0; i < vou.aSplit.Count; i++)
                {
                    aSplitInfo sp = vou.aSplit[i].aSplit;
                    if (!IsRepeatedSplit(s.repeattype, sp, i, distributed) || !s.repeatfilter.CanPass(sp))
                        continue;
                    // The exclusion list is matched on account names, not ids.
                    if (s.exclAcc.Count > 0 && s.exclAcc.Contains(OLManager.Accounts.GetName(sp.acc)))
                        continue;
                    // A sundry or tax adds to the bill when it stands on the other side from the
                    // party, as the sale lines do.
                    string addLess = Math.Sign(sp.Amount) == Math.Sign(partyAmt) ? "Less" : "Add";
                    // For example, with the party debited 1180, a sale line of -1000 gets "Add"
                    // and a discount of +50 gets "Less"; a zero amount against a non-zero party
                    // gets "Add".
                    list.Add(new Row() { surface = s, surfaceindex = surfaceindex, table = s.table, split = sp, splitIndex = i, srNum = sr++, addLess = addLess });
                }
            }
            for (int i = first; i < list.Count; i++)
            {
                list[i].isFirst = i == first;
                list[i].isLast = i == list.Count - 1;
            }
        }

        List<Row> BuildRows()
        {
            List<Row> list = new List<Row>();
            List<VTCHSNSummary> taxSummary = GetTaxSummary();
            HashSet<Guid> distributed = GetDistributedAccounts();
            // Entries that are neither a surface nor a table add no rows.
            foreach (object o in fmt.tblsurSeq)
            {
                if (o is VPSurface)
                {
                    VPSurface s = (VPSurface)o;
                    AddSurfaceRows(list, s, fmt.surfaces.IndexOf(s), taxSummary, distributed);
                }
                else if (o is VPTable)
                {
                    VPTable t = (VPTable)o;
                    int start = list.Count;
                    // Takes the table's surfaces in the order of fmt.surfaces, not the order of
                    // tblsurSeq, matching on the table id.
                    for (int i = 0; i < fmt.surfaces.Count; i++)
                        if (fmt.surfaces[i].table == t.id)
                            AddSurfaceRows(list, fmt.surfaces[i], i, taxSummary, distributed);
                    if (t.totals != null && !t.totals.isHidden)
                        list.Add(new Row() { surface = t.totals, surfaceindex = VouPrnFormat.TOTAL_INDEX, table = t.id });
                    // A table whose surfaces are all hidden or empty and that has no visible
                    // totals adds no rows and gets no start or end mark; rows 4 to 9 would mark
                    // rows[4] as start and rows[9] as end.
                    if (list.Count > start)
                    {
                        list[start].tableStart = true;
                        list[list.Count - 1].tableEnd = true;
                    }
                }
            }
            return list;
        }
        #endregion

        #region layout
        /// <summary>
        /// Sets the row's entry in the variable context and lays the surface out, which expands
        /// its variables and measures its text.
        /// </summary>
        CookedSurface CookRow(Row r, int y)
        {
            context.srNum = r.srNum;
            context.addLess = r.addLess;
            // Rows with neither a split nor a tax entry call SetEntry with null, which clears any
            // entry left behind by the previous row.
            if (r.taxEntry != null)
                context.SetTaxEntry(r.taxEntry, r.splitIndex);
            else
                context.SetEntry(r.split, r.splitIndex);
            return CookSurface(r.surface, r.surfaceindex, r.table, y, r.isFirst, r.isLast);
        }

        CookedSurface CookSurface(VPSurface s, int surfaceindex, int table, int y, bool isFirst, bool isLast)
        {
            // A spring is cooked with height 0; PrintNextPage gives it its height afterwards.
            if (s.isSpling)
                return s.Cook(y, fmt.width, 0, ps, hotspots, isFirst, isLast, surfaceindex, table, fmt);
            int h = s.ComputeSizes(ps, context, fmt);
            return s.Cook(y, fmt.width, h, ps, hotspots, isFirst, isLast, surfaceindex, table, fmt);
        }

        CookedSurface CookBand(VPSurface s, int index)
        {
            if (s == null || s.isHidden)
                return null;
            // Clears the entry, serial and add/less text so a band never shows values from the
            // last body row.
            context.SetEntry(null, -1);
            context.srNum = -1;
            context.addLess = "";
            return CookSurface(s, index, -1, 0, true, true);
        }

        void GetSpan(int table, out int x1, out int x2)
        {
            // Table numbers here are indexes into fmt.tables; any row outside a table spans the
            // page between the margins.
            if (table >= 0 && table < fmt.tables.Count)
            {
                x1 = fmt.tables[table].hrLineX1;
                x2 = fmt.tables[table].hrLineX2;
            }
            else
            {
                x1 = fmt.leftMargine;
                x2 = fmt.width - fmt.rightMargine;
            }
        }

        void Draw(CookedSurface c, int table, int y)
        {
            int x1, x2;
            GetSpan(table, out x1, out x2);
            c.Draw(ps, x1, x2, y, hotspots);
        }

        /// <summary>
        /// Closes the part of a table drawn on this page: the bottom rule and the column rules
        /// from its top.
        /// </summary>
        void CloseTable(VPTable t, int top, int bottom)
        {
            if (!t.noHrzLines)
                ps.DrawLine(t.hrLineX1, bottom, t.hrLineX2, bottom);
            // With vertical lines turned off, only the bottom rule is drawn.
            if (t.noVertLines)
                return;
            ps.DrawLine(t.hrLineX1, top, t.hrLineX1, bottom);
            // Column 0 gets no rule of its own, since the left edge at hrLineX1 stands in for it;
            // every other visible column gets a rule half a cell margin before its x, so x 200
            // with a margin of 10 puts the rule at 195.
            for (int i = 1; i < t.columns.Count; i++)
                if (!t.columns[i].isHidden)
                    ps.DrawLine(t.columns[i].x - t.cellmargine / 2, top, t.columns[i].x - t.cellmargine / 2, bottom);
            ps.DrawLine(t.hrLineX2, top, t.hrLineX2, bottom);
        }

        /// <summary>
        /// Height the rows from index on take, up to the end of the body.
        /// </summary>
        int HeightFrom(int index)
        {
            int h = 0;
            int table = -1;
            // Runs to the end of the list, rows on later pages included, and cooks each row at y
            // 0, which leaves the context set to the last row measured.
            for (int i = index; i < rows.Count; i++)
            {
                Row r = rows[i];
                if (r.surface.isSpling)
                    continue;
                // Adds a table's titles each time the table number changes, as a page would print
                // them when the table opens.
                if (r.table != table && r.table != -1 && fmt.tables[r.table].titles != null && !fmt.tables[r.table].titles.isHidden)
                    h += CookBand(fmt.tables[r.table].titles, VouPrnFormat.TITLE_INDEX).height;
                table = r.table;
                h += CookRow(r, 0).height;
            }
            return h;
        }

        /// <summary>
        /// Prints the next page; returns whether another page follows.
        /// </summary>
        public bool PrintNextPage()
        {
            // The page number and header flag go into the context before any band is cooked, so
            // page variables expand for this page.
            pageNum++;
            context.PageNum = pageNum;
            context.OnFirstHeader = pageNum == 1;
            // Not known until the body is laid out; the footer is cooked again below with the real
            // value.
            context.OnLastFooter = false;
            ps.BeginPage(fmt.width, fmt.height);

            int y = fmt.topMargine;
            int bottom = fmt.height - fmt.bottomMargine;

            CookedSurface pre = CookBand(fmt.prePage, VouPrnFormat.PRE_PAGE_INDEX);
            if (pre != null)
            {
                Draw(pre, -1, y);
                y += pre.height;
            }
            VPSurface hdr = pageNum > 1 && fmt.contHeader != null ? fmt.contHeader : fmt.header;
            // When both header fields are null, hdr equals contHeader and the continuation index
            // is picked, but CookBand then returns null, so nothing is drawn.
            CookedSurface head = CookBand(hdr, hdr == fmt.contHeader ? VouPrnFormat.CONT_HEADER_INDEX : VouPrnFormat.HEADER_INDEX);
            if (head != null)
            {
                Draw(head, -1, y);
                y += head.height;
            }

            // Room for the post-page band and the footer is kept back from the body first: a
            // height of 1100 with a bottom margin of 50 gives bottom 1050, a post band of 40 moves
            // it to 1010, and a footer of 60 leaves the body ending at 950.
            CookedSurface post = CookBand(fmt.postPage, VouPrnFormat.POST_PAGE_INDEX);
            if (post != null)
                bottom -= post.height;
            CookedSurface foot = CookBand(fmt.footer, VouPrnFormat.FOOTER_INDEX);
            int bodyBottom = bottom - (foot == null ? 0 : foot.height);

            // Each page starts outside any table, so a table that runs over a page break opens
            // again with its titles and top rule.
            int curTable = -1, tableTop = 0;
            bool placedAny = false;
            while (nextRow < rows.Count)
            {
                Row r = rows[nextRow];
                // tableStart is set only on a table's first row, so its totals reset once and keep
                // adding up across pages.
                if (r.tableStart)
                    context.ResetTableTotals();
                CookedSurface titles = null;
                if (r.table != -1 && r.table != curTable)
                    titles = CookBand(fmt.tables[r.table].titles, VouPrnFormat.TITLE_INDEX);
                CookedSurface c = CookRow(r, y);
                if (c.isSpring)
                {
                    // The rows after the spring go to the bottom when they fit on this page.
                    int rest = HeightFrom(nextRow + 1);
                    // With the body ending at 1000, y at 600 and 250 of rows after the spring, the
                    // spring takes 150 and pushes those rows to the bottom; with 500 of rows after
                    // it, the spring takes 0.
                    c.height = Math.Max(0, bodyBottom - y - rest);
                    if (rest > bodyBottom - y)
                        c.height = 0;
                }
                int need = c.height + (titles == null ? 0 : titles.height);
                // The first row on a page is always placed, even when it is taller than the room
                // left, so a single oversized row cannot stop the pages from advancing.
                if (placedAny && y + need > bodyBottom)
                    break;
                if (r.table != curTable)
                {
                    // Leaving one table for the next, or for a row outside any table, closes the
                    // part drawn so far.
                    if (curTable != -1)
                        CloseTable(fmt.tables[curTable], tableTop, y);
                    curTable = r.table;
                    tableTop = y;
                    if (curTable != -1 && !fmt.tables[curTable].noHrzLines)
                        ps.DrawLine(fmt.tables[curTable].hrLineX1, y, fmt.tables[curTable].hrLineX2, y);
                    if (titles != null)
                    {
                        Draw(titles, r.table, y);
                        y += titles.height;
                    }
                }
                // Draws the rule above each row; the check on tableTop keeps the top rule from
                // being drawn twice when the table has no titles.
                if (curTable != -1 && !fmt.tables[curTable].noHrzLines && y != tableTop)
                    ps.DrawLine(fmt.tables[curTable].hrLineX1, y, fmt.tables[curTable].hrLineX2, y);
                // Running totals count the rows up to and including this one.
                if (r.split != null)
                    context.UpdateVouTotals(r.split);
                // Cooked again after the totals update so running totals on this row include it;
                // the first cook served only to measure the row.
                if (r.split != null || r.taxEntry != null)
                    c = CookRow(r, y);
                Draw(c, r.table, y);
                y += c.height;
                placedAny = true;
                nextRow++;
                // Closes the table at its last row so that the rows after it start outside it.
                if (r.tableEnd && curTable != -1)
                {
                    CloseTable(fmt.tables[curTable], tableTop, y);
                    curTable = -1;
                }
            }
            // Closes the table that the page break cut off.
            if (curTable != -1)
                CloseTable(fmt.tables[curTable], tableTop, y);

            bool more = nextRow < rows.Count;
            context.OnLastFooter = !more;
            // Cooked again now that OnLastFooter is known, and drawn just above the post-page
            // band.
            foot = CookBand(fmt.footer, VouPrnFormat.FOOTER_INDEX);
            if (foot != null)
                Draw(foot, -1, bottom - foot.height);
            if (post != null)
                Draw(post, -1, bottom);
            ps.EndPage();
            return more;
        }
        #endregion
    }
}
