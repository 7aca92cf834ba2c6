using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Printing.VouPrn
{
    // dtCan.VPF
    public class CannedVouPrnFmt
    {
        public string name;     // vpf_name
        public string descr;    // vpf_descr
        public string def;      // vpf_def
        public int width;       // vpf_width
        public int height;      // vpf_height
        public VPFApplyList applyList; // vpf_ApplyLst, 
        // if applyList is empty, apply to all series
        public CannedVouPrnFmt()
        {
            // Created in the constructor so applyList is never null on a new instance; callers can
            // test for emptiness directly.
            applyList = new VPFApplyList();
        }
    }
}
