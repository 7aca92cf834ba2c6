namespace PdfFileWriter
{
    /// <summary>
    /// Named by the PdfTableCustomDrawCell callback; no member of it is used.
    /// </summary>
    public class PdfTableCell
    {
    }
}
