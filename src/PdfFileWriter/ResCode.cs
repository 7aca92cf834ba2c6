/*
 * Internal resource kinds; Length comes last, so its value, 4, equals the count of kinds before
 * it.
 */
namespace PdfFileWriter
{
    enum ResCode
    {
        Font,
        Pattern,
        Shading,
        XObject,
        Length
    }
}
