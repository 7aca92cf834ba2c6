/*
 * Callback given a PdfTable and its end position as a double.
 */
namespace PdfFileWriter
{
    public delegate void PdfTableEnd(PdfTable Table, double TableEndPos);
}
