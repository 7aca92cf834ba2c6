/*
 * Holds one printing band's column indexes in a list that starts empty, so callers can append
 * directly.
 */
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;

namespace Gartevex.LorroVik.Forms.Browser.Printing
{
    public class PrintingBand
    {
        public List<int> ColIndex;

        public PrintingBand()
        {
            ColIndex = new List<int>();
        }
    }

}
