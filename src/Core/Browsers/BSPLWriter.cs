/*
 * Turns an ordered list of BSPL entries into rows of a LoadedBrowser, producing at most one row
 * per WriteEntry call. Each row has a label at colIndex, an amount in the next column and,
 * optionally, a previous-year amount after that. A cursor into the entry list moves forward as
 * rows are written. For a group entry, a TreeLinearizer hands out that group's tree one node at a
 * time, so one group entry spans many calls. Driving it means calling WriteEntry while HasEntries
 * is true, passing the same previous-year flag each time so every row has the same width.
 */
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.Browsers
{
    //This is the workhorse class that writes the data into LoadedBrowser for BSPL
    //A BSPL often consists of multiple entry types-
    //there are fixed text rows, pseudo-account rows, and group rows
    //which could herald entire trees
    //this class carefully orders and writes them all
    //we don't have to do anything else but instantiate and call the appropriate functions
    public class BSPLWriter
    {
        /// <summary>
        /// Entries in output order; they are read by position and never modified here.
        /// </summary>
        List<BSPLEnty> entries;
        /// <summary>
        /// Cursor into entries; it moves past a group entry only when that group's linearizer is
        /// exhausted, so it stays put while the group's rows are being written.
        /// </summary>
        int index;
        /// <summary>
        /// Non-null only while a group entry is partway through its output; it is reset to null
        /// when its rows run out, so the next group gets a fresh linearizer built from its own
        /// tree.
        /// </summary>
        TreeLinearizer linearizer;
        /// <summary>
        /// Column of the label cell; amounts go to colIndex + 1 and, with previous-year detail, to
        /// colIndex + 2.
        /// </summary>
        int colIndex;
        LoadedBrowser data;
        /// <summary>
        /// When true, every current and previous-year amount is written as 0 - value, so 250
        /// becomes -250.
        /// </summary>
        bool negateAmounts;
        /// <summary>
        /// The entry list and browser are held by reference and the cursor starts at the first
        /// entry, so each writer makes a single forward pass.
        /// </summary>
        public BSPLWriter(List<BSPLEnty> entries, LoadedBrowser data,int colIndex,bool negateAmounts)
        { 
            this.entries=entries;
            this.data=data;
            this.colIndex = colIndex;
            this.negateAmounts = negateAmounts;
            this.index=0;
            this.linearizer=null;
        }
        /// <summary>
        /// True while the cursor has not passed the last entry; an empty list is false from the
        /// start, so WriteEntry writes nothing.
        /// </summary>
        public bool HasEntries
        {
            get { return index < entries.Count; }
        }
        /// <summary>
        /// Writes one pseudo-account row's amounts; isTopLevel picks cell attribute 2 for the fixed
        /// rows and 8 for the made, previous and adjusted profit and loss rows.
        /// </summary>
        void WriteEntryAmounts(int index, bool PrevYearDet, bool isTopLevel)
        {
            data.SetCell(colIndex + 1, negateAmounts?0 - entries[index].amount : entries[index].amount, (uint)(isTopLevel ? 2 : 8));
            // The previous-year column is touched only when requested; otherwise the row ends
            // after the current amount.
            if (PrevYearDet)
            {
                data.SetCell(colIndex + 2, negateAmounts?0 -entries[index].prevYear : entries[index].prevYear, (uint)(isTopLevel ? 2 : 8));
            }
        }
        //Writes an entry and advances to next
        public void WriteEntry(bool PrevYearDet)
        {
            // done flips as soon as one row is produced, so each call writes at most one row. A
            // finished group advances the cursor without writing, and the loop then tries the next
            // entry instead.
            bool done = false;
            while (HasEntries && !done)
            {
                switch (entries[index].type)
                {
                    // A blank entry writes nothing but skips as many cells as a filled row
                    // occupies: label and amount, plus the previous-year cell when shown.
                    case BSPLEntryType.blank:
                        data.Skip();
                        data.Skip();
                        if (PrevYearDet)
                        {
                            data.Skip();
                        }
                        done = true;
                        index++;
                        break;
                    // Fixed pseudo-account rows: each writes its own label id with the same label
                    // attribute and top-level amount attribute, then advances one entry.
                    case BSPLEntryType.opbaldiff:
                        data.SetCell(colIndex, MixedColumnIDs.OpBalDiff, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.openingstock:
                        data.SetCell(colIndex, MixedColumnIDs.OpeningStock, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.closingstock:
                        data.SetCell(colIndex, MixedColumnIDs.ClosingStock, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.netproft:
                        data.SetCell(colIndex, MixedColumnIDs.NetProft, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.netloss:
                        data.SetCell(colIndex, MixedColumnIDs.NetLoss, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.grossprofitbroughtforward:
                        data.SetCell(colIndex, MixedColumnIDs.GrossProftBf, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.grosslossbroughtforward:
                        data.SetCell(colIndex, MixedColumnIDs.GrossLossBf, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.grossprofitcarriedover:
                        data.SetCell(colIndex, MixedColumnIDs.GrossProftCo, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.grosslosscarriedover:
                        data.SetCell(colIndex, MixedColumnIDs.GrossLossCo, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.unadj_loss:
                        data.SetCell(colIndex, MixedColumnIDs.UnAdjLoss, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.unadj_profit:
                        data.SetCell(colIndex, MixedColumnIDs.UnAdjProfit, 3074u);
                        WriteEntryAmounts(index, PrevYearDet, true);
                        done = true;
                        index++;
                        break;
                    // These profit and loss rows use a different label attribute and pass
                    // isTopLevel false, so their amounts carry attribute 8 instead of 2.
                    case BSPLEntryType.made_loss:
                        data.SetCell(colIndex, MixedColumnIDs.MadeLoss, 16780288u);
                        WriteEntryAmounts(index, PrevYearDet, false);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.made_profit:
                        data.SetCell(colIndex, MixedColumnIDs.MadeProfit, 16780288u);
                        WriteEntryAmounts(index, PrevYearDet, false);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.prev_loss:
                        data.SetCell(colIndex, MixedColumnIDs.PrevLoss, 16780288u);
                        WriteEntryAmounts(index, PrevYearDet, false);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.prev_profit:
                        data.SetCell(colIndex, MixedColumnIDs.PrevProfit, 16780288u);
                        WriteEntryAmounts(index, PrevYearDet, false);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.adj_loss:
                        data.SetCell(colIndex, MixedColumnIDs.AdjLoss, 16780288u);
                        WriteEntryAmounts(index, PrevYearDet, false);
                        done = true;
                        index++;
                        break;
                    case BSPLEntryType.adj_profit:
                        data.SetCell(colIndex, MixedColumnIDs.AdjProfit, 16780288u);
                        WriteEntryAmounts(index, PrevYearDet, false);
                        done = true;
                        index++;
                        break;
                    
                    // A group entry expands into its whole tree: each call emits one node from the
                    // linearizer and leaves index unchanged until the tree is used up.
                    case BSPLEntryType.group:
                        if (linearizer == null)
                        {
                            // Built on the first row of this group from the entry's tree and the
                            // browser's grpDet.
                            linearizer = new TreeLinearizer(entries[index].tree, data.grpDet);
                        }
                        bool isSummary;
                        Guid mergedId;
                        int depth;
                        decimal amt1, amt2;
                        // GetNext yields one node: whether it is a summary row, the id used as
                        // label, its depth, and the current and previous-year amounts.
                        if (linearizer.GetNext(out isSummary, out mergedId, out depth, out amt1, out amt2))
                        {
                            if (negateAmounts)
                            {
                                amt1 = 0 - amt1;
                                amt2 = 0 - amt2;
                            }
                            if (isSummary)
                            {
                                // Depth is shifted up to bit 24 and ORed with the entry's
                                // cellattr. For example, a summary node at depth 2 with cellattr 0
                                // gives 1024 | 2 << 24 | 2 = 33555458.
                                data.SetCell(colIndex, mergedId, 1024u | (uint)depth << 24 | 2u | entries[index].cellattr);
                                // Summary amounts always get attribute 2, and nodes below depth 0
                                // also get 8, so a depth-0 summary amount is 2 and a nested one is
                                // 10.
                                data.SetCell(colIndex + 1, amt1, 2u | (depth > 0 ? 8u : 0u));
                                if (PrevYearDet)
                                {
                                    data.SetCell(colIndex + 2, amt2, 2u | (depth > 0 ? 8u : 0u));
                                }
                            }
                            else
                            {
                                // Non-summary nodes use 2048 instead of 1024 and drop the 2 flag;
                                // their amounts get 8 only when nested.
                                data.SetCell(colIndex, mergedId, 2048u | (uint)depth << 24 | entries[index].cellattr);
                                data.SetCell(colIndex + 1, amt1, (uint)(depth > 0 ? 8 : 0));
                                if (PrevYearDet)
                                {
                                    data.SetCell(colIndex + 2, amt2, (uint)(depth > 0 ? 8 : 0));
                                }
                            }
                            done = true;
                        }
                        else
                        {//on to next group
                            // Tree exhausted without writing: drop the linearizer and move on. The
                            // loop continues, so this call still writes a row for the next entry
                            // if there is one.
                            linearizer = null;
                            index++;
                        }
                        break;
                }//switch
            }
        }
    }
}
