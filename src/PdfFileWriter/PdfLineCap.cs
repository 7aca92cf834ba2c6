namespace PdfFileWriter
{
    /// <summary>
    /// 0, 1 and 2 equal the PDF line cap style numbers, so keep them fixed.
    /// </summary>
    public enum PdfLineCap
    {
        Butt = 0,		// of path
        Round = 1,		// of paint
        Square = 2		// project square
    }
}
