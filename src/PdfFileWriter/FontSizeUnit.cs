/*
 * Units for font size; Pixel is zero and the default.
 */
namespace PdfFileWriter
{
    public enum FontSizeUnit
    {
        Pixel,
        Point,
        UserUnit,
        Inch,
        cm,
        mm
    }
}
