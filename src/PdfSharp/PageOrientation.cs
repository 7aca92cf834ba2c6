using System.Windows;
using PdfSharp.Drawing;

namespace PdfSharp
{
    /// <summary>
    /// Possible pdf page orientations. 
    /// </summary>
    public enum PageOrientation
    {
        /// <summary>
        /// Portrait is 0, so an unset orientation means Portrait.
        /// </summary>
        Portrait,
        Landscape,
    }
}
