/*
 * Tests screen rules that can be reached without a running form: LUT bond period overlaps, the
 * calculator's evaluator, and the forced-balance list's cells and sort. The one form-based test
 * shows the cost centre split form over a saved group split and reads a private label. The static
 * methods are called directly with hand-built data. The forced-balance rows use in-memory items
 * that are never saved, and only the cost centre test opens a company.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Forms.Comp;
using Gartevex.LorroVik.Forms.ForceBal;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.Other;
using Xunit;

namespace Gartevex.Tests.FormsB
{
    // The rules behind the company, forced balance, calculator and cost centre split screens.
    public class FormRulesTests
    {
        static LUTBondDetails Lut(DateTime from, DateTime to)
        {
            // Only the dates matter to the overlap check. The details text just fills the entry.
            return new LUTBondDetails { startDate = from, endDate = to, details = "x" };
        }

        [Fact]
        public void LutBondPeriodsMayNotShareADayWithAnotherEntry()
        {
            var list = new List<LUTBondDetails>
            {
                Lut(new DateTime(2024, 4, 1), new DateTime(2025, 3, 31)),
                Lut(new DateTime(2023, 4, 1), new DateTime(2024, 3, 31)),
            };
            // A new period sharing only the last day of the first one overlaps it.
            Assert.Equal(0, frmLutBondDet.FindOverlap(list, -1, new DateTime(2025, 3, 31), new DateTime(2025, 6, 30)));
            // A period that starts the day after the first one ends does not overlap, so both end
            // days count inclusively.
            Assert.Equal(-1, frmLutBondDet.FindOverlap(list, -1, new DateTime(2025, 4, 1), new DateTime(2026, 3, 31)));
            // An edited entry is not compared with itself, only with the others.
            Assert.Equal(-1, frmLutBondDet.FindOverlap(list, 1, new DateTime(2023, 4, 1), new DateTime(2024, 3, 31)));
            // Entry 0, edited to start on 2024-03-01, clashes with entry 1, which ends on
            // 2024-03-31, and the result is the clashing entry's index.
            Assert.Equal(1, frmLutBondDet.FindOverlap(list, 0, new DateTime(2024, 3, 1), new DateTime(2025, 3, 31)));
        }

        [Fact]
        public void CalculatorEvaluatesWithPrecedenceAndRefusesBadInput()
        {
            decimal v;
            // Precedence trace: 4 - 1 = 3, 3 × 3 = 9, 9 / 2 = 4.5, and 1250.50 + 4.5 = 1255.00.
            Assert.True(frmCalc.TryEvaluate("1250.50 + 3 * (4 - 1) / 2", out v));
            Assert.Equal(1255.00m, v);
            // A leading minus on either operand is read as a sign: -3 × -2 = 6.
            Assert.True(frmCalc.TryEvaluate("-3 * -2", out v));
            Assert.Equal(6m, v);
            // Division by zero, a trailing operator and an unclosed bracket each return false
            // instead of throwing.
            Assert.False(frmCalc.TryEvaluate("10 / 0", out v));
            Assert.False(frmCalc.TryEvaluate("5 +", out v));
            Assert.False(frmCalc.TryEvaluate("(2 + 3", out v));
        }

        static ForceBalEntry Entry(string name, decimal bal, decimal? fbal)
        {
            // A null fbal means the row has no forced balance. The item lives only in memory.
            return new ForceBalEntry { item = new ItemInfo { name = name, prUnit = "Nos", puDigits = 2 }, bal = bal, fbal = fbal };
        }

        [Fact]
        public void ForcedBalanceDifferenceIsForcedLessActual()
        {
            var data = new ForceBalList(Guid.Empty, new DateTime(2024, 4, 1));
            data.list = new List<ForceBalEntry> { Entry("A", 10, 8), Entry("B", 5, null) };
            // Forced less actual: 8 - 10 = -2. A row with no forced balance shows 0, and the
            // actual column shows bal, here 10.
            Assert.Equal(-2m, ((QtyDecPt)data.GetDefCellData(0, (int)eCol.diff)).qty);
            Assert.Equal(0m, ((QtyDecPt)data.GetDefCellData(1, (int)eCol.diff)).qty);
            Assert.Equal(10m, ((QtyDecPt)data.GetDefCellData(0, (int)eCol.actualBal)).qty);
        }

        [Fact]
        public void ForcedBalanceSortPutsRowsWithoutAForcedBalanceFirstAscendingLastDescending()
        {
            var data = new ForceBalList(Guid.Empty, new DateTime(2024, 4, 1));
            data.list = new List<ForceBalEntry> { Entry("A", 10, 8), Entry("B", 5, null), Entry("C", 1, 3) };
            // Sorts on the forced balance column only; -1 marks the unused sort slots, and the
            // bool array holds one descending flag per slot.
            int[] cols = { (int)eCol.fbal, -1, -1, -1, -1, -1, -1, -1 };
            data.Sort(cols, new bool[8]);
            // Ascending puts B, with no forced balance, first, then C at 3 and A at 8. Descending
            // gives the reverse order.
            Assert.Equal(new[] { "B", "C", "A" }, data.list.ConvertAll(e => e.item.name).ToArray());
            data.Sort(cols, new[] { true, false, false, false, false, false, false, false });
            Assert.Equal(new[] { "A", "C", "B" }, data.list.ConvertAll(e => e.item.name).ToArray());
        }

        [Fact]
        public void InheritedCostCentreSplitShowsItsSharesAsDistributed()
        {
            using (TestEngine.NewCompany("Split Co"))
            {
                GroupInfo g = new GroupInfo();
                g.SetDefaults();
                g.id = Guid.NewGuid();
                g.name = "Branch Expenses";
                g.parent = GroupList.PDG_INDIRECT_EXP;
                g.noInheritCsSplit = true;
                OLManager.Groups.gcAdd(g, g.id);
                // Two shares, 60 and 30, are saved as the default split of the new group.
                OLManager.csDefSplits.SaveList(g.id, new List<csDefSplitInfo> { new csDefSplitInfo { perc = 60 }, new csDefSplitInfo { perc = 30 } });
                // A sub-group that inherits the split of its parent.
                using (frmCsDef f = new frmCsDef(new List<csDefSplitInfo>(), false, g.id))
                {
                    f.Show();
                    // The distributed label shows the total of the saved shares, 60 + 30 = 90,
                    // formatted with two decimals.
                    Assert.Equal("90.00", ((AqLabel)typeof(frmCsDef).GetField("fldDestr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Get());
                }
            }
        }
    }
}
