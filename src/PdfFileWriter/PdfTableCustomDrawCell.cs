/*
 * Callback given a PdfTable and a PdfTableCell; returns a bool.
 */
namespace PdfFileWriter
{
    public delegate bool PdfTableCustomDrawCell(PdfTable Table, PdfTableCell Cell);
}
