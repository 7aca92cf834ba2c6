/*
 * Imports forced balances from a file with mapped columns into an existing ForceBalList. CanStart
 * makes sure at least one item column and one forced balance column are mapped before any line is
 * read. ProcessLine then turns each line's item name into an id and parses its amount. A line that
 * fails is counted in data.ErrorCount and changes nothing. A good line, when create is set,
 * overwrites the fbal of the matching entry already in the list and marks the list modified.
 */
using System;
using System.Linq;
using System.Text;

using GARTEVEX.Core.ObjList;

using Gartevex.Core.Common;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.ForceBal
{
    public class ImportForceBalHelper : ImportHelper
    {
        /// <summary>
        /// List whose entries are updated in place; lines naming items that have no entry here are
        /// ignored.
        /// </summary>
        ForceBalList fbData;

        public ImportForceBalHelper(ForceBalList fbData)
            : base(null)
        {
            this.fbData = fbData;
            stridCreate = "frmImpFBal";
            stridTitle = "frmImpFBal";
            // Only the create path of ProcessLine writes to fbData.
            canUpdate = false;
        }

        /// <summary>
        /// Offers only the two column kinds that ProcessLine reads; FillParam is not used.
        /// </summary>
        public override void FillAvailableTypes(object FillParam)
        {
            availableTypes.Add(impColType.item);
            availableTypes.Add(impColType.forceBal);
        }

        public override bool CanStart()
        {
            // The index is checked after the loop: if it reached map.Count, no column of that type
            // was mapped.
            int i;
            for (i = 0; i < map.Count; i++)
            {
                if (map[i].type == impColType.item)
                    break;
            }
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_item");
                return false;
            }

            for (i = 0; i < map.Count; i++)
            {
                if (map[i].type == impColType.forceBal)
                    break;
            }
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_forced_bal");
                return false;
            }

            // Resets the counter that ProcessLine increments for each rejected line.
            data.ErrorCount = 0;
            return true;
        }

        public override bool ProcessLine(ImpEntry entry, bool create)
        {
            int c;
            bool end = false;
            Guid
                itemId = Guid.Empty;
            string cell = "";

            string fbStr;
            decimal? forceBal;
            forceBal = null;

            // First pass finds the item. If several item columns are mapped, the last one wins. An
            // empty or unknown name sets end, which also skips the second pass.
            for (c = 0; !end && c < map.Count; c++)
            {
                impColType type = map[c].type;

                if (type == impColType.item)
                {
                    if (entry.cols.Count > c)
                        cell = entry.cols[c].Trim();
                    else
                        cell = "";
                    if (cell == "")
                    {
                        entry.error = StrTable.GetString("e_ii_no_name");
                        entry.hasError[c] = true;
                        end = true;
                        continue;
                    }

                    itemId = GARTEVEX.Core.ObjList.OLManager.Items.GetIdFromDatabase(cell);
                    if (itemId == Guid.Empty)
                    {
                        entry.error = string.Format(StrTable.GetString("e_ii_notfound"), cell);
                        entry.hasError[c] = true;
                        end = true;
                        continue;
                    }
                }
            }

            // Second pass parses forced balance cells. Empty cells are skipped, so forceBal can
            // stay null, and null then clears the stored balance.
            for (c = 0; !end && c < map.Count; c++)
            {
                if (entry.cols.Count > c)
                    fbStr = entry.cols[c].Trim();
                else
                    fbStr = "";
                impColType type = map[c].type;

                if (type == impColType.forceBal && fbStr != "")
                {
                    decimal num;
                    if (!GARTEVEX.Core.Common.Util.CanGetAmount(fbStr, out num))
                    {
                        entry.error = string.Format(StrTable.GetString("e_badfrbal"), fbStr);
                        entry.hasError[c] = true;
                        end = true;
                        continue;
                    }
                    else
                    {
                        // Credit amounts are stored negative: if "150 Cr" parses to 150, forceBal
                        // becomes -150; a cell containing a minus sign is negated the same way.
                        if (fbStr.Contains("Cr") || fbStr.Contains("-"))
                            num = 0 - num;
                        forceBal = num;
                    }
                }
            }

            // A rejected line only adds to ErrorCount; entry.error and hasError already mark the
            // failing cell.
            if (end)
                data.ErrorCount++;
            else
            {
                if (create)
                {
                    // Linear search by item id; a resolved item with no entry in fbData.list
                    // changes nothing and is not reported.
                    for (int i = 0; i < fbData.list.Count; i++)
                        if (fbData.list[i].item.id == itemId)
                        {
                            fbData.list[i].fbal = forceBal;

                            fbData.isModified = true;
                            break;
                        }
                }
            }
            // Returns true whether or not the line was rejected; failure is reported only through
            // entry and ErrorCount.
            return true;
        }

    }
}
