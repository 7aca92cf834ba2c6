namespace PdfSharp.Drawing
{
    /// <summary>
    /// Specifies how the current clipping path is combined with a new clipping region.
    /// </summary>
    public enum XCombineMode
    {
        /// <summary>Replace clipping region by intersection with new clipping path.</summary>
        Replace,

        /// <summary>Intersect the current clipping path and the new one.</summary>
        Intersect,

        /// <summary>Unite the current clipping path and the new one.</summary>
        Union,

        /// <summary>Exclusive-or the current clipping path and the new one.</summary>
        Xor,

        /// <summary>Exclude the new clipping path from the current one.</summary>
        Exclude,

        /// <summary>Exclude the current clipping path from the new one.</summary>
        Complement,
    }
}
