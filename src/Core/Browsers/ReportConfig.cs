namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Print settings of a report: printer, page size and margins (in 1/300 inch), font size and
    /// grid lines. Negative values mean "not set"; the print dialog puts defaults in their place.
    /// </summary>
    public class ReportConfig
    {
        public string prName = "";
        public int prWidth = -1;
        public int prHeight = -1;
        public int margineLeft = -1;
        public int margineTop = -1;
        public int margineRight = -1;
        public int margineBottom = -1;
        public int fontSize = -1;
        /// <summary>
        /// Horizontal grid lines start off and vertical ones on, until the user changes them.
        /// </summary>
        public bool HrzLines;
        public bool VertLines = true;
    }
}
