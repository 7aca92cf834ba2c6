/*
 * Line join styles whose values 0 to 2 match PDF line join codes.
 */
namespace PdfFileWriter
{
    public enum PdfLineJoin
    {
        Miter = 0,
        Round = 1,
        Bevel = 2
    }
}
