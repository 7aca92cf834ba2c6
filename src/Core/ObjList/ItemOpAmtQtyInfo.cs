/*
 * Plain data holder that pairs a godown id with two decimal amounts, opbal and opval.
 */
using System;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class ItemOpAmtQtyInfo
    {
        public Guid godown;
        public decimal opbal;
        public decimal opval;
    }
}
