/*
 * Holds depreciation amounts and rates for one line. Add merges another line into it so totals can
 * be built up across many lines.
 */
namespace GARTEVEX.Core.ObjList
{
    public class DepreciationDetails
    {
        public decimal opbal;
        public decimal dr1;
        public decimal dr2;
        public decimal cr;
        public decimal depHalf;
        public decimal depFull;
        public decimal? rateHalf;
        public decimal? rateFull;
        /// <summary>
        /// Sums every amount. A rate survives only while all lines agree. A null incoming rate is
        /// ignored; a null local rate takes the incoming one; two different rates collapse to 0.
        /// Example: 10 then 10 gives 10; 10 then 15 gives 0; that 0 then 10 stays 0.
        /// </summary>
        internal void Add(DepreciationDetails d2)
        {
            opbal += d2.opbal;
            dr1 += d2.dr1;
            dr2 += d2.dr2;
            cr += d2.cr;
            depHalf += d2.depHalf;
            depFull += d2.depFull;
            if(d2.rateHalf != null){ 
                if(rateHalf != null){
                    if(rateHalf.Value != d2.rateHalf.Value){
                        rateHalf = 0m;
                    }
                }else{
                    rateHalf = d2.rateHalf.Value;
                }
            }
            if(d2.rateFull != null){ 
                if(rateFull != null){
                    if(rateFull.Value != d2.rateFull.Value){
                        rateFull = 0m;
                    }
                }else{
                    rateFull = d2.rateFull.Value;
                }
            }
            
        }
    }
}
