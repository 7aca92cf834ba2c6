/*
 * Builds a matrix with one row per item and one column per tax-category apply date. Each cell
 * shows the tax group that the item's tax category uses starting on that date. GetApplyDates sets
 * the date columns, and colIndexLookup maps each date to its position so that GetCatRow can fill
 * an array in column order. Rows are cached by tax category, so items that share a category reuse
 * one computed row. GetAdditionalSteps declares a single progress step, which Generate begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.Browsers.Logic
{
    static class TaxCalcMatrix
    {
        public static int version = 0;

        /// <summary>
        /// Declares one extra progress step, which is matched by the data.prog.BeginStep call at
        /// the start of Generate.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing" };
        }



        public static void Generate(LoadedBrowser data)
        {
            // Keys are apply dates and values are zero-based positions among the date columns
            // only, without the leading item column. GetCatRow indexes its result array with these
            // values.
            Dictionary<DateTime,int> colIndexLookup = new Dictionary<DateTime,int>();
            data.prog.BeginStep();

            List<DateTime> dates = OLManager.TaxCats.GetApplyDates(); 
            List<ColDef> cols =  new List<ColDef>();
            cols.Add(new ColDef(new BrColId(new Guid("e93335bd-b911-40c6-a791-e0a49961f396")), "Item", ColumnType.CT_ITEM)); //item

            int i = 0;
            foreach (DateTime date in dates)
            {
                // For example, dates [d1, d2, d3] map to 0, 1 and 2, but they sit in grid columns
                // 1, 2 and 3 because the item column comes first.
                colIndexLookup[date] = i;
                cols.Add(new ColDef(new BrColId(date), Util.DateToStringDisp(date), ColumnType.CT_TAX_GROUP));
                i++;
            }

            // Maps a tax category id to its row of group ids, one entry per date column.
            Dictionary<Guid, Guid[]> TaxGroupRow = new Dictionary<Guid, Guid[]>();
            data.Init(new LoadedBrInitParams() { colDef = new brColumnLayout("", cols), nLinesTotals = 0, topFixedRows=1 });
            ItemInfo item;
            using (ItemsLoop il = new ItemsLoop())
            {
                while (il.Read())
                {
                    // Ids with no entry in the Items cache give null and are skipped, so they
                    // produce no row.
                    item = (ItemInfo)OLManager.Items.gcGet(il.Id);
                    if (item != null)
                    {
                        // Each category's row is computed once, by its first item, and reused for
                        // every later item in that category.
                        if (!TaxGroupRow.ContainsKey(item.taxCat))
                        {
                            TaxGroupRow[item.taxCat] = GetCatRow(dates, item.taxCat, colIndexLookup);
                        }
                        data.BeginRec();
                        data.BeginLine();
                        data.Write(il.Id);

                        if (TaxGroupRow.ContainsKey(item.taxCat))
                        {
                            for (i = 0; i < TaxGroupRow[item.taxCat].Length; i++)
                            {
                                // An unset entry means the category has no calculation starting on
                                // that date, so the cell is left blank.
                                if (TaxGroupRow[item.taxCat][i] == Guid.Empty)
                                {
                                    data.Skip();
                                }
                                else
                                {
                                    data.Write(TaxGroupRow[item.taxCat][i]);
                                }
                            }
                        }

                    }

                }
                data.EndRec();
            }
        
        }

        private static Guid[] GetCatRow(List<DateTime> dates, Guid CatId, Dictionary<DateTime, int> colIndexLookup)
        {
            // The array has one slot per date, and every slot starts as the default Guid. An
            // unknown category id therefore returns a row that is blank throughout.
            Guid[] ret = new Guid[dates.Count];
            if (OLManager.TaxCats.IdHash.ContainsKey(CatId))
            {
                TaxCatInfo cat = OLManager.TaxCats.IdHash[CatId];
                foreach (TaxCalcListEntry t in cat.calclist.calclist)
                {
                    // Entries whose start date is not an apply date are ignored. If two entries
                    // share a start date, the later one in calclist wins.
                    if (colIndexLookup.ContainsKey(t.startdate))
                    {
                       ret[colIndexLookup[t.startdate]]= t.taxgrp.id;
                    }
                    
                }
            }
            return ret;
        }
    }
}
