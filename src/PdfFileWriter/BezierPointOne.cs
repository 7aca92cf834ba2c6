namespace PdfFileWriter
{
    /// <summary>
    /// Specifies what should be done with the 'from' coordinates of a Bezier curve.
    /// </summary>
    public enum BezierPointOne
    {
        /// <summary>Don't do anything (used for a subsequent Bezier line)</summary>
        Ignore,
        /// <summary>Move to the specified point</summary>
        MoveTo,
        /// <summary>Draw a line to the specified point</summary>
        LineTo
    }
}
