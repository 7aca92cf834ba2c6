/*
 * Paper sizes Letter, Legal, A3, A4 and A5; Letter is the default.
 */
namespace PdfFileWriter
{
    public enum PaperType
    {
        Letter,
        Legal,
        A3,
        A4,
        A5
    }
}
