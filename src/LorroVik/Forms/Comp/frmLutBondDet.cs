using System;
using System.Collections.Generic;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.OLHelper;

using GARTEVEX.Core.Common;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Forms.Comp
{
    /// <summary>
    /// Edits one LUT / Bond period. The entry passed in is changed only when the dialog is accepted;
    /// the period may not end before it starts, nor overlap another entry of the list.
    /// </summary>
    public partial class frmLutBondDet : af
    {
        private LUTBondDetails entry;
        private List<LUTBondDetails> list;
        /// <summary>
        /// The entry's position in list, or -1 for a new entry that is not in it yet.
        /// </summary>
        private int index;

        public frmLutBondDet(LUTBondDetails entry, List<LUTBondDetails> list, int index)
        {
            this.entry = entry;
            this.list = list;
            this.index = index;
            InitializeComponent();
        }

        protected override void SetValues()
        {
            fldStartDate.Set(entry.startDate);
            fldEndDate.Set(entry.endDate);
            fldDetails.Set(entry.details);
        }

        /// <summary>
        /// Index in list of the first entry, other than the one at index, whose period shares a day
        /// with from..to; -1 when none does.
        /// </summary>
        public static int FindOverlap(List<LUTBondDetails> list, int index, DateTime from, DateTime to)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (i != index && list[i].HasOverlap(from, to))
                    return i;
            }
            return -1;
        }

        public override bool ValidateValues()
        {
            DateTime from = fldStartDate.Get();
            DateTime to = fldEndDate.Get();
            // Errors are reported through the fields' Error text; this method returns true on
            // every path.
            if (fldStartDate.Error != "" || fldEndDate.Error != "")
                return true;

            // A one-day period (to equal to from) passes; only an end before the start is refused.
            if (to < from)
            {
                fldEndDate.Error = StrTable.GetString("err_form_to");
                return true;
            }

            // index excludes the entry itself, so saving an unchanged period never clashes with
            // its own slot; a new entry (-1) is checked against every entry.
            int i = FindOverlap(list, index, from, to);
            if (i != -1)
                fldStartDate.Error = string.Format(StrTable.GetString("e_drange_operlap"), list[i]);
            return true;
        }

        public override void ReadData()
        {
            entry.startDate = fldStartDate.Get();
            entry.endDate = fldEndDate.Get();
            entry.details = fldDetails.Get();
        }
    }
}
