/*
 * Plain field holders for GST setup data: account-group tax types, tax calculations with their
 * per-account entries, and tax groups whose entries pair an account group with a tax calculation.
 * None of these types has methods, constructors or checks, so every list field starts null.
 */
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using System.Data.Common;

namespace Gartevex.Core.Common
{
    class GstAccGrpSpTypeInfo
    {
        public string name;
        public string parent;//account group
        public bool isPurc; //purchase group?
    }
    class GstTaxCalcInfo
    {
        public string name;
        public string spType;
        public List<GARTEVEX.Core.ObjList.TaxCalcEnrty> entries;
        public List<GstTaxCalcEntryInfo> einfo;
    }
    class GstTaxCalcEntryInfo
    {
        public string account;
        public decimal percent;
        public bool isReverse;
    }
    class GstTaxGrpInfo
    {
        public string name;
        public List<GstTaxGrpEntryInfo> entries; //sptaxgrp
    }
    class GstTaxGrpEntryInfo
    {
        public string spType; //account group
        public string taxCalc; //tax calc
    }
}
