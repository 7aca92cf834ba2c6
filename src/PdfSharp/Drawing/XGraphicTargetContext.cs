namespace PdfSharp.Drawing
{
    /// <summary>
    /// Determines whether an XGraphics object should prepare for rendering
    /// using GDI+ or WPF. Rendering is done by the owner of the XGraphics
    /// object using either the Gdi layout or Gdi rendering services are the
    /// Wpf layout or Wpf rendering services.
    /// </summary>
    internal enum XGraphicTargetContext
    {
        /// <summary>
        /// All operations of XGraphics object are performed in the GDI world.
        /// Any WPF argument is ignored.
        /// </summary>
        GDI = 1,

        /// <summary>
        /// All operations of XGraphics object are performed in the WPF world.
        /// Any GDI argument is ignored.
        /// </summary>
        WPF,
    }
}
