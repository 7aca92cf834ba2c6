/*
 * Builds nested folds for a LoadedBrowser in one pass over its records, with one fold level per
 * sort column that has a non-zero foldtype. Begin makes a FoldInfo per such column, outermost
 * first. ProcessRecord reads each level's value, opens a BrFold at every level whose value
 * changed, and adds the record's totals to every level. End flushes the last open fold of each
 * level. The state is static, so one pass runs at a time, in the order Begin, ProcessRecord per
 * record, End. Values are compared only with the previous record's, so equal values must arrive
 * next to each other to share one fold.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
namespace GARTEVEX.Core.Browsers
{
    //controls folding in reports
    //all reports run one full pass of all records through the FoldCreator on the ProcessRecords of the Overall LoadedBrowser
    //now, the contract is- if you need folding, just
    //FoldCreator.Begin(br);
    //while reading all the records
    //  FoldCreator.ProcessRecord(...)
    //FoldCreator.End()
    //and thats it, the rest will just magically work

    public static class FoldCreator
    {
        /// <summary>
        /// Browser of the current pass; ProcessRecord and End read its columns, so it must stay the
        /// one given to Begin.
        /// </summary>
        private static LoadedBrowser br;
        /// <summary>
        /// Fold levels, outermost first; since indent only grows when a level is added, a level's
        /// position equals its indent.
        /// </summary>
        private static List<FoldInfo> folds;
        /// <summary>
        /// False when no sort column asked for folding; ProcessRecord then returns at once, and
        /// leafFold is never used.
        /// </summary>
        private static bool hasFolds;
        /// <summary>
        /// Most recently opened innermost fold; every record is added here, while outer folds get
        /// their counts and totals only through the levels' running totals.
        /// </summary>
        private static BrFold leafFold;
        /// <summary>
        /// Sort columns are walked in sort order. A folding column whose type matches none of the
        /// cases below adds no level and uses no indent. Calling Begin again discards the previous
        /// pass's levels.
        /// </summary>
        public static unsafe void Begin(LoadedBrowser br)
        {
            FoldCreator.br = br;
            folds = new List<FoldInfo>();
            int i;
            int indent = 0;
            for (i = 0; i < br.sortOpt.nCols;i++ )
            {
                if (br.sortOpt.cols[i].foldtype != 0)
                {
                    if (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_ACCOUNT)
                    {
                        folds.Add(new accountFoldInfo(br, 
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type, 
                            br.cols[br.sortOpt.cols[i].col].ofs,indent++, 
                            br.sortOpt.cols[i].foldtype));
                    }
                    if (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_GROUP)
                    {
                        folds.Add(new groupFoldInfo(br, 
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type, 
                            br.cols[br.sortOpt.cols[i].col].ofs,indent++, 
                            br.sortOpt.cols[i].foldtype));
                    }
                    if (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_TAX_CALC)
                    {
                        folds.Add(new taxCalcFoldInfo(br, 
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type, 
                            br.cols[br.sortOpt.cols[i].col].ofs,indent++, 
                            br.sortOpt.cols[i].foldtype));
                    }
                    // Tax groups reuse the tax-calc fold, which reads their names from
                    // OLManager.TaxGroups.
                    if (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_TAX_GROUP)
                    {
                        folds.Add(new taxCalcFoldInfo(br, 
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type, 
                            br.cols[br.sortOpt.cols[i].col].ofs,indent++, 
                            br.sortOpt.cols[i].foldtype));
                    }
                    if (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_ITEM)
                    {
                        folds.Add(new itemFoldInfo(br,
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type,
                            br.cols[br.sortOpt.cols[i].col].ofs, indent++,
                            br.sortOpt.cols[i].foldtype));
                    }

                    if (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_ITEM_GRP)
                    {
                        folds.Add(new itemGrpFoldInfo(br,
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type,
                            br.cols[br.sortOpt.cols[i].col].ofs, indent++,
                            br.sortOpt.cols[i].foldtype));
                    }
                    if (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_STRING)
                    {
                        folds.Add(new stringFoldInfo(br, 
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type, 
                            br.cols[br.sortOpt.cols[i].col].ofs,indent++, 
                            br.sortOpt.cols[i].foldtype));
                    }
                    // Date and date-time columns both fold by calendar month, whatever their
                    // foldtype value.
                    if ((br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_DATE) ||
                        (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_DATETIME))
                    {
                        folds.Add(new monthFoldInfo(br, 
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type,
                            br.cols[br.sortOpt.cols[i].col].ofs, indent++, 
                            br.sortOpt.cols[i].foldtype));
                    }
                    if (br.cols[br.sortOpt.cols[i].col].type == ColumnType.CT_VOUTYPE)
                    {
                        folds.Add(new vtypeFoldInfo(br, 
                            br.sortOpt.cols[i].col,
                            br.cols[br.sortOpt.cols[i].col].type, 
                            br.cols[br.sortOpt.cols[i].col].ofs,indent++, 
                            br.sortOpt.cols[i].foldtype));
                    }
                }
            }
            // MaxIndent equals the level count; folding on an account column and then a date
            // column gives 2.
            br.folds.MaxIndent = folds.Count;
            hasFolds = folds.Count > 0;
            if (hasFolds)
            {
                // Only the outermost level is primed. When it reports a change on the first
                // record, ProcessRecord primes every deeper level in the same loop, so all levels
                // open a fold on the first record.
                folds[0].isFirstRecord = true;
            }
        }
        /// <summary>
        /// rec points at the first of lineCount lines, each recLength bytes apart; index is passed
        /// to AddFold for every fold this record opens.
        /// </summary>
        public static unsafe void ProcessRecord(sbyte * rec, int index, int lineCount)
        {
            if (!hasFolds)
            {
                return;
            }
            int i;
            //get current values
            //changes will be detected in folds with lower indent and
            //will be copied once they detect a change and fold the records into it
            foreach (FoldInfo f in folds)
            {
                // All values are read before any comparison, so each level compares this record's
                // value with the value its open fold was created for.
                f.GetCurValue(rec);
            }
            for (i = 0; i < folds.Count; i++)
            {
                // Levels are checked outermost first, which matters: a change at one level marks
                // deeper levels as first records before their own check runs later in this loop.
                if (folds[i].NewValue())
                {
                    //fold the records- before we discard this fold, fold it upwards (unless this is the first time)
                    if (folds[i].curFold != null)
                    {
                        // The outgoing fold receives the count and totals gathered since it
                        // opened; on the first record curFold is still null, and nothing is
                        // written.
                        folds[i].curFold.recCount = folds[i].recCount;
                        for (int k = 0; k < br.cols.Length; k++)
                        {
                            folds[i].totals[k].CopyTo(folds[i].curFold.totals[k]);
                        }
                    }
                    // Remember the new value so later records are compared against it.
                    folds[i].CopyCurValToFoldVal();
                    //add a new fold
                    BrFold rf = br.folds.AddFold(br, br.cols[folds[i].col].id.id, folds[i].GetTitle(),folds[i].indent,index);
                    //set it's value
                    rf.SetCellValue(folds[i].col, new FoldCell(folds[i].GetTitle(),FoldCellType.curTitle));
                    // The new fold also shows the titles of all outer levels, marked as parent
                    // titles; their values are already this record's.
                    for (int k = i - 1; k >= 0;k--)
                    {
                        rf.SetCellValue(folds[k].col, new FoldCell(folds[k].GetTitle(), FoldCellType.parentTitle));
                    }
                    //store it, in case we need to update it's totals later
                    if (i == folds.Count - 1)
                    {
                        // Only the innermost level's fold receives records. Any outer change
                        // reaches the innermost level through the priming below, so leafFold is
                        // replaced whenever any level opens a fold.
                        leafFold = rf;
                    }
                    folds[i].curFold = rf;
                    // A new outer value forces every inner level to open a new fold even if its
                    // own value repeats, such as the same month under a new account.
                    for (int k = i + 1; k < folds.Count; k++)
                    {
                        folds[k].isFirstRecord = true;
                    }
                    // Totals restart for the new fold; they are filled after this loop, so the
                    // current record counts toward the fold it just opened.
                    folds[i].ResetTotals();
                }
            }

            //we only add the record to the final match
            //if we've folded A into B and B into C, it automatically goes into B when we
            //assign totals for A
            leafFold.AddRecord(rec);
            // Every level counts the record once, so a fold's recCount is the number of records it
            // spans, not the number of lines.
            for (i = 0; i < folds.Count; i++)
            {
                folds[i].recCount++;
            }


            // Sums each totalled column over all lines of the record, then adds that sum to every
            // level, so outer and inner folds stay in step. The value sits 4 bytes past the column
            // offset. Columns whose total type has no case here are not accumulated.
            for (int j = 0; j < br.cols.Length; j++)
            {
                switch (br.cols[j].totalType)
                {
                    // Integer totals read one int per line.
                    case TotalType.TT_INT:
                        int pi = 0;
                        for (int k = 0; k < lineCount; k++)
                        {
                            pi += *(int *)(rec + k * br.recLength + br.cols[j].ofs + 4);
                        }
                        for (i = 0; i < folds.Count; i++)
                        {
                            folds[i].totals[j].itotal += pi;
                        }
                        break;
                    // Taxable and money columns both sum one decimal per line.
                    case TotalType.TT_TXBL:
                    case TotalType.TT_MONEY:
                        decimal pm = 0;
                        for (int k = 0; k < lineCount; k++)
                        {
                            pm += *(decimal *)(rec + k * br.recLength + br.cols[j].ofs + 4);
                        }
                        for (i = 0; i < folds.Count; i++)
                        {
                            folds[i].totals[j].total += pm;
                        }
                        break;
                    case TotalType.TT_DRCR:
                    case TotalType.TT_DRCR_REV:
                        decimal dr = 0, cr = 0;
                        for (int k = 0; k < lineCount; k++)
                        {
                            decimal pd = *(decimal *)(rec + k * br.recLength + br.cols[j].ofs + 4);
                            if (pd < 0)
                            {
                                cr = cr - pd;
                            }
                            else
                            {
                                dr = dr + pd;
                            }
                        }
                        for (i = 0; i < folds.Count; i++)
                        {
                            folds[i].totals[j].drTotal += dr;
                            folds[i].totals[j].crTotal += cr;
                        }
                        break;
                }
            }
        }
        //finalizes all the folds
        //call at end of pass
        public static void End()
        {
            // Folds are flushed only when a new value arrives, so the last fold of each level gets
            // its count and totals here; without End they never receive them. With no levels the
            // loop does nothing.
            for (int i = 0; i < folds.Count; i++)
            {
                if (folds[i].curFold != null)
                {
                    folds[i].curFold.recCount = folds[i].recCount;
                    for (int j = 0; j < br.cols.Length; j++)
                    {
                        folds[i].totals[j].CopyTo(folds[i].curFold.totals[j]);
                    }
                }
            }
        }
    }
    //all each fold awareness really do is:
    //GetCurValue
    //CopyCurValToFoldVal()
    //GetTitle()
    //NewValue()
    //It's really not much of a class
    public abstract class FoldInfo
    {
        /// <summary>
        /// One fold level. Subclasses read the level's value from a record and compare it with the
        /// value of its open fold. This base keeps the level's column, byte offset, indent, open
        /// fold and per-column running totals.
        /// </summary>
        public ColumnType type;
        public int offset;
        public int indent;
        /// <summary>
        /// When set, the next NewValue reports a change regardless of the value and clears the
        /// flag.
        /// </summary>
        public bool isFirstRecord;
        public int col;
        /// <summary>
        /// The BrFold currently open at this level; null until the first record opens one.
        /// </summary>
        public BrFold curFold;
        public int foldType;
        public int monthFoldVal;
        public int monthCurVal;
        LoadedBrowser br;
        /// <summary>
        /// One running total per browser column, indexed like br.cols and built with each column's
        /// total type.
        /// </summary>
        public RunningTotal[] totals;
        /// <summary>
        /// Records counted since this level's fold opened; ResetTotals sets it back to 0.
        /// </summary>
        public int recCount;
        public abstract void CopyCurValToFoldVal();
        public abstract String GetTitle();
        public abstract unsafe void GetCurValue(sbyte* rec);

        public FoldInfo(LoadedBrowser br,int col, ColumnType type, int offset,int indent,int foldType)
        {
            this.col = col;
            this.type = type;
            this.offset = offset;
            this.indent = indent;
            this.br = br;
            this.foldType = foldType;
            this.curFold = null;
            totals = new RunningTotal[br.cols.Length];
            for (int i = 0; i < totals.Length; i++)
            {
                totals[i] = new RunningTotal(br.cols[i].totalType);
            }
        }
        //totals are accumulated in FoldCreator.ProcessRecord
        public unsafe void UpdateTotals(sbyte* rec)
        {
        }
        /// <summary>
        /// Returns at most n leading characters, upper-cased; shorter strings are upper-cased
        /// whole, so ("ab", 3) gives "AB" and ("abcd", 2) gives "AB".
        /// </summary>
        public string GetFirstNChars(string str, int n)
        {
            if (str.Length > n)
            {
                return str.Substring(0, n).ToUpper();
            }
            else
            {
                return str.ToUpper();
            }
        }
        public abstract bool NewValue();
        /// <summary>
        /// Called when a new fold opens at this level, after the old values have already been
        /// copied into the outgoing fold.
        /// </summary>
        public void ResetTotals()
        {
            for (int i = 0; i < totals.Length; i++)
            {
                totals[i].crTotal = totals[i].drTotal = totals[i].total = 0;
                totals[i].itotal = 0;
            }
            recCount = 0;
        }
    }
    /// <summary>
    /// Folds on an int read at offset + 4, titled by const_voutype.GetName.
    /// </summary>
    public class vtypeFoldInfo : FoldInfo
    {
        int FoldVal;
        int CurVal;
        public vtypeFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset, int indent, int foldType)
            : base(br, col, type, offset, indent, foldType)
        {
        }

        public override string GetTitle()
        {
            return const_voutype.GetName(CurVal);
        }

        public override bool NewValue()
        {
            if (isFirstRecord)
            {
                isFirstRecord = false;
                return true;
            }
            return (CurVal != FoldVal);
        }

        public unsafe override void GetCurValue(sbyte* rec)
        {
            CurVal =  *(int *)(rec + offset + 4);
        }
        public override void CopyCurValToFoldVal()
        {
            FoldVal = CurVal;
        }
    }
    /// <summary>
    /// Folds dates by calendar month: the value at offset + 4 is read as DateTime ticks and encoded
    /// as Year * 12 + Month - 1, so any two dates in the same month compare equal.
    /// </summary>
    public class monthFoldInfo : FoldInfo
    {
        int FoldVal;
        int CurVal;
        public monthFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset,int indent, int foldType)
            : base(br, col, type, offset, indent, foldType)
        {
        }

        /// <summary>
        /// Reverses the encoding: year 10, month 2 is stored as 121, and (121 % 12) + 1 = 2 and 121
        /// / 12 = 10, shown as "02-10".
        /// </summary>
        public override string GetTitle()
        {
            return (((CurVal % 12) + 1).ToString("00") + "-" + (CurVal / 12).ToString());
        }

        public override bool NewValue()
        {
            if (isFirstRecord)
            {
                isFirstRecord = false;
                return true;
            }
            return (CurVal != FoldVal);
        }

        public unsafe override void GetCurValue(sbyte* rec)
        {
            DateTime dt = new DateTime(*(long *)(rec + offset + 4));
            CurVal = dt.Year * 12 + dt.Month - 1;
        }
        public override void CopyCurValToFoldVal()
        {
            FoldVal = CurVal;
        }
    }
    /// <summary>
    /// Folds on exact tick values, so two date-times on the same day but at different times fall
    /// into different folds; the title uses Options.dateDispForamt.
    /// </summary>
    public class dayFoldInfo : FoldInfo
    {
        long FoldVal;
        long CurVal;
        public dayFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset, int indent, int foldType)
            : base(br, col, type, offset, indent, foldType)
        {
        }

        public override string GetTitle()
        {
            return new DateTime(CurVal).ToString(Options.dateDispForamt);
        }

        public override bool NewValue()
        {
            if (isFirstRecord)
            {
                isFirstRecord = false;
                return true;
            }
            return (CurVal != FoldVal);
        }

        public unsafe override void GetCurValue(sbyte* rec)
        {
            CurVal = *(long *)(rec + offset + 4);
        }
        public override void CopyCurValToFoldVal()
        {
            FoldVal = CurVal;
        }
    }
    /// <summary>
    /// Folds on a null-terminated string of chars stored at offset + 4, either whole or as its
    /// first one to five upper-cased characters.
    /// </summary>
    public class stringFoldInfo : FoldInfo
    {
        string FoldVal;
        string CurVal;
        public stringFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset, int indent, int foldType)
            : base(br, col, type, offset, indent, foldType)
        {
        }

        public override string GetTitle()
        {
            return CurVal;
        }

        public override bool NewValue()
        {
            if (isFirstRecord)
            {
                isFirstRecord = false;
                return true;
            }
            // String inequality compares contents, so equal text read from different records
            // counts as the same value.
            return (CurVal != FoldVal);
        }

        public unsafe override void GetCurValue(sbyte* rec)
        {
            switch (foldType)
            {
                case FoldType.FT_FULL:
                    CurVal = new string((char *)(rec + offset + 4));
                    return;
                case FoldType.FT_U1CHAR:
                    CurVal = GetFirstNChars(new string((char *)(rec + offset + 4)), 1);
                    return;
                case FoldType.FT_U2CHAR:
                    CurVal = GetFirstNChars(new string((char *)(rec + offset + 4)), 2);
                    return;
                case FoldType.FT_U3CHAR:
                    CurVal = GetFirstNChars(new string((char *)(rec + offset + 4)), 3);
                    return;
                case FoldType.FT_U4CHAR:
                    CurVal = GetFirstNChars(new string((char *)(rec + offset + 4)), 4);
                    return;
                case FoldType.FT_U5CHAR:
                    CurVal = GetFirstNChars(new string((char *)(rec + offset + 4)), 5);
                    return;
            }
        }
        public override void CopyCurValToFoldVal()
        {
            FoldVal = CurVal;
        }
    }
    /// <summary>
    /// Folds on the account name looked up from the Guid at offset + 4, so different accounts whose
    /// names or compared prefixes match merge into one fold.
    /// </summary>
    public class accountFoldInfo : FoldInfo
    {
        string FoldVal;
        string CurVal;
        public accountFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset, int indent, int foldType)
            : base(br, col, type, offset, indent, foldType)
        {
        }

        public override string GetTitle()
        {
            return CurVal;
        }

        public override bool NewValue()
        {
            if (isFirstRecord)
            {
                isFirstRecord = false;
                return true;
            }
            return (CurVal != FoldVal);
        }

        public unsafe override void GetCurValue(sbyte* rec)
        {
            switch (foldType)
            {
                case FoldType.FT_FULL:
                    CurVal = OLManager.Accounts.GetName(*(Guid *)(rec + offset + 4));
                    return;
                case FoldType.FT_U1CHAR:
                    CurVal = GetFirstNChars(OLManager.Accounts.GetName(*(Guid *)(rec + offset + 4)), 1);
                    return;
                case FoldType.FT_U2CHAR:
                    CurVal = GetFirstNChars(OLManager.Accounts.GetName(*(Guid *)(rec + offset + 4)), 2);
                    return;
                case FoldType.FT_U3CHAR:
                    CurVal = GetFirstNChars(OLManager.Accounts.GetName(*(Guid *)(rec + offset + 4)), 3);
                    return;
                case FoldType.FT_U4CHAR:
                    CurVal = GetFirstNChars(OLManager.Accounts.GetName(*(Guid *)(rec + offset + 4)), 4);
                    return;
                case FoldType.FT_U5CHAR:
                    CurVal = GetFirstNChars(OLManager.Accounts.GetName(*(Guid *)(rec + offset + 4)), 5);
                    return;
            }
        }
        public override void CopyCurValToFoldVal()
        {
            FoldVal = CurVal;
        }
    }
    /// <summary>
    /// Same as the account level, but names come from OLManager.Groups.
    /// </summary>
    public class groupFoldInfo : FoldInfo
    {
        string FoldVal;
        string CurVal;
        public groupFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset, int indent, int foldType)
            : base(br, col, type, offset, indent, foldType)
        {
        }

        public override string GetTitle()
        {
            return CurVal;
        }

        public override bool NewValue()
        {
            if (isFirstRecord)
            {
                isFirstRecord = false;
                return true;
            }
            return (CurVal != FoldVal);
        }

        public unsafe override void GetCurValue(sbyte* rec)
        {
            switch (foldType)
            {
                case FoldType.FT_FULL:
                    CurVal = OLManager.Groups.GetName(*(Guid *)(rec + offset + 4));
                    return;
                case FoldType.FT_U1CHAR:
                    CurVal = GetFirstNChars(OLManager.Groups.GetName(*(Guid *)(rec + offset + 4)), 1);
                    return;
                case FoldType.FT_U2CHAR:
                    CurVal = GetFirstNChars(OLManager.Groups.GetName(*(Guid *)(rec + offset + 4)), 2);
                    return;
                case FoldType.FT_U3CHAR:
                    CurVal = GetFirstNChars(OLManager.Groups.GetName(*(Guid *)(rec + offset + 4)), 3);
                    return;
                case FoldType.FT_U4CHAR:
                    CurVal = GetFirstNChars(OLManager.Groups.GetName(*(Guid *)(rec + offset + 4)), 4);
                    return;
                case FoldType.FT_U5CHAR:
                    CurVal = GetFirstNChars(OLManager.Groups.GetName(*(Guid *)(rec + offset + 4)), 5);
                    return;
            }
        }
        public override void CopyCurValToFoldVal()
        {
            FoldVal = CurVal;
        }
    }
    /// <summary>
    /// Serves both tax-calc and tax-group columns; the constructor picks the name list once from
    /// the column type.
    /// </summary>
    public class taxCalcFoldInfo : FoldInfo
    {
        string FoldVal;
        string CurVal;
        IObjList list;
        public taxCalcFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset, int indent, int foldType)
            : base(br, col, type, offset, indent, foldType)
        {
            list = type == ColumnType.CT_TAX_GROUP ? (IObjList)OLManager.TaxGroups : OLManager.TaxCalcs;
        }

        public override string GetTitle()
        {
            return CurVal;
        }

        public override bool NewValue()
        {
            if (isFirstRecord)
            {
                isFirstRecord = false;
                return true;
            }
            return (CurVal != FoldVal);
        }

        /// <summary>
        /// Names are looked up in the list chosen by the constructor, using the Guid at offset + 4.
        /// </summary>
        public unsafe override void GetCurValue(sbyte* rec)
        {
            switch (foldType)
            {
                case FoldType.FT_FULL:
                    CurVal = list.GetName(*(Guid *)(rec + offset + 4));
                    return;
                case FoldType.FT_U1CHAR:
                    CurVal = GetFirstNChars(list.GetName(*(Guid *)(rec + offset + 4)), 1);
                    return;
                case FoldType.FT_U2CHAR:
                    CurVal = GetFirstNChars(list.GetName(*(Guid *)(rec + offset + 4)), 2);
                    return;
                case FoldType.FT_U3CHAR:
                    CurVal = GetFirstNChars(list.GetName(*(Guid *)(rec + offset + 4)), 3);
                    return;
                case FoldType.FT_U4CHAR:
                    CurVal = GetFirstNChars(list.GetName(*(Guid *)(rec + offset + 4)), 4);
                    return;
                case FoldType.FT_U5CHAR:
                    CurVal = GetFirstNChars(list.GetName(*(Guid *)(rec + offset + 4)), 5);
                    return;
            }
        }
        public override void CopyCurValToFoldVal()
        {
            FoldVal = CurVal;
        }
    }
}
