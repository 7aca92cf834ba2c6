namespace PdfSharp.Drawing
{
    /// <summary>
    /// Defines the behavior of the first call of XGraphicsPath.AddBezier.
    /// </summary>
    internal enum PathStart
    {
        /// <summary>The first call of XGraphicsPath.AddBezier works like MoveTo.</summary>
        MoveTo1st = 0,

        /// <summary>The first call of XGraphicsPath.AddBezier works like LineTo.</summary>
        LineTo1st = 1,

        /// <summary>The first call of XGraphicsPath.AddBezier works like LineTo and the start point of the following curve is suppressed.</summary>
        Ignore1st = 2
    }
}
