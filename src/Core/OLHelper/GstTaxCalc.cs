namespace Gartevex.Core.OLHelper
{
    /// <summary>
    /// none is 0, so a default-initialised value means no calculator.
    /// </summary>
    public enum GstTaxCalc
    {
        /// <summary>
        /// No GST taxation calculator is defined
        /// </summary>
        none,
        /// <summary>
        /// Local Tax calculator
        /// </summary>
        local,
        /// <summary>
        /// Interstate Tax calculator
        /// </summary>
        interstate
    }
}
