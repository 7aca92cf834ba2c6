/*
 * Turns each raw browser record into a fold key so that rows can be grouped by an item name or an
 * item group name. Both classes read a Guid stored four bytes past the column offset, look up its
 * name, and keep either the whole name or its first few characters as CurVal. NewValue compares
 * CurVal with FoldVal, which holds the key saved by CopyCurValToFoldVal. A record must therefore
 * be read with GetCurValue before NewValue is asked, and the key is saved afterwards. The two
 * classes differ only in which lookup they use.
 */
using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.Browsers
{
    public unsafe class itemFoldInfo : FoldInfo
    {
        /// <summary>
        /// FoldVal holds the key of the group in progress, and CurVal holds the key of the record
        /// read most recently.
        /// </summary>
        private string FoldVal;
        private string CurVal;

        public itemFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset, int indent, int foldType)
            : base(br, col, type, offset, indent, foldType)
        {
            
        }
        public override string GetTitle()
        {
            return CurVal;
        }

        /// <summary>
        /// The first call clears isFirstRecord and returns true, so the opening record always
        /// starts a group, even though both keys are still null. Later calls compare string values,
        /// so "Ab" and "ab" count as different keys.
        /// </summary>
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
        /// The case numbers match the FoldType ids. Case 6 keeps the full name, and cases 1 to 5
        /// pass the name to GetFirstNChars with that count; for example, foldType 3 sends the name
        /// with a count of 3. Ids with no case, such as 0 or the date ids, leave CurVal as it was,
        /// so NewValue then reports no change.
        /// </summary>
        public override void GetCurValue(sbyte* rec)
        {
            switch (this.foldType)
            {
                case 6: // on str-field
                    // The pointer is sbyte, so offset + 4 counts bytes, and the 16 bytes from
                    // there are read as a Guid with no bounds check, so the record must reach that
                    // far.
                    CurVal = OLManager.Items.GetName(*(Guid*)(rec + offset + 4));
                    break;

                case 1: // on 1 chars
                    CurVal = GetFirstNChars(OLManager.Items.GetName(*(Guid*)(rec + offset + 4)), 1);
                    break;

                case 2: // on 2 chars
                    CurVal = GetFirstNChars(OLManager.Items.GetName(*(Guid*)(rec + offset + 4)), 2);
                    break;

                case 3: // on 3 chars
                    CurVal = GetFirstNChars(OLManager.Items.GetName(*(Guid*)(rec + offset + 4)), 3);
                    break;

                case 4: // on 4 chars
                    CurVal = GetFirstNChars(OLManager.Items.GetName(*(Guid*)(rec + offset + 4)), 4);
                    break;

                case 5: // on 5 chars
                    CurVal = GetFirstNChars(OLManager.Items.GetName(*(Guid*)(rec + offset + 4)), 5);
                    break;
            }
        }

        /// <summary>
        /// Until this runs, FoldVal keeps the earlier key, so NewValue keeps returning true for
        /// every record whose key differs from it.
        /// </summary>
        public override void CopyCurValToFoldVal()
        {
            this.FoldVal = CurVal;
        }
    }

    /// <summary>
    /// Uses the same fold logic as itemFoldInfo but resolves the Guid through OLManager.IGroups, so
    /// records fold on group names instead of item names.
    /// </summary>
    public unsafe class itemGrpFoldInfo : FoldInfo
    {
        private string FoldVal;
        private string CurVal;

        public itemGrpFoldInfo(LoadedBrowser br, int col, ColumnType type, int offset, int indent, int foldType)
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

        /// <summary>
        /// Uses the same Guid position and the same case numbers as itemFoldInfo.GetCurValue;
        /// unmatched ids leave CurVal unchanged here too.
        /// </summary>
        public override void GetCurValue(sbyte* rec)
        {
            switch (this.foldType)
            {
                case 6: // on str-field
                    CurVal = OLManager.IGroups.GetName(*(Guid*)(rec + offset + 4));
                    break;

                case 1: // on 1 chars
                    CurVal = GetFirstNChars(OLManager.IGroups.GetName(*(Guid*)(rec + offset + 4)), 1);
                    break;

                case 2: // on 2 chars
                    CurVal = GetFirstNChars(OLManager.IGroups.GetName(*(Guid*)(rec + offset + 4)), 2);
                    break;

                case 3: // on 3 chars
                    CurVal = GetFirstNChars(OLManager.IGroups.GetName(*(Guid*)(rec + offset + 4)), 3);
                    break;

                case 4: // on 4 chars
                    CurVal = GetFirstNChars(OLManager.IGroups.GetName(*(Guid*)(rec + offset + 4)), 4);
                    break;

                case 5: // on 5 chars
                    CurVal = GetFirstNChars(OLManager.IGroups.GetName(*(Guid*)(rec + offset + 4)), 5);
                    break;
            }
        }

        public override void CopyCurValToFoldVal()
        {
            this.FoldVal = CurVal;
        }
    }
}
