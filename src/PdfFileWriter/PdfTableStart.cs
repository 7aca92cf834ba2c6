/*
 * Callback given a PdfTable and its start position as a double.
 */
namespace PdfFileWriter
{
    public delegate void PdfTableStart(PdfTable Table, double TableStartPos);
}
