using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// What VoucherList.RenumberVouchers hands its background step: the voucher types and date
    /// ranges to renumber, the series and the counter dates to reset.
    /// </summary>
    public class renumberParams
    {
        public List<VoucherType> vouTypes;
        public vnumSerInfo series;
        /// <summary>
        /// drangeList and ctrDates are separate lists. Nothing in this class pairs them up or sizes
        /// them.
        /// </summary>
        public List<dateRange> drangeList;
        public List<DateTime> ctrDates;
    }
}
