namespace PdfSharp.Drawing
{
    /// <summary>
    /// Specifies the color space of an XColor object.
    /// </summary>
    public enum XColorSpace
    {
        /// <summary>RGB color space.</summary>
        Rgb,

        /// <summary>CMYK color space.</summary>
        Cmyk,

        /// <summary>Gray scale color space.</summary>
        GrayScale
    }
}
