/*
 * Holds eight public fields for one voucher entry, with no methods, defaults or validation.
 */
namespace Gartevex.LorroVik.Forms.VouEdit
{
    using System;

    public class cbVouEntry
    {
        public Guid acc;
        public decimal amt;
        public bool autoVouNum;
        public DateTime dt;
        public string refer;
        public string rem;
        public int type;
        public string vnum;
    }
}
