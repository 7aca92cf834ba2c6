namespace PdfFileWriter
{
    /// <summary>
    /// Named by the table callbacks (PdfTableStart, PdfTableEnd, PdfTableCustomDrawCell); the
    /// project draws its tables through PdfContents, so the table itself has no members here.
    /// </summary>
    public class PdfTable
    {
    }
}
