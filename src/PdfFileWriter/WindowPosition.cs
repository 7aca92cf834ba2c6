/*
 * Nine window positions on a three-by-three grid; UpperLeft is zero.
 */
namespace PdfFileWriter
{
    public enum WindowPosition
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        CenterLeft,
        Center,
        CenterRight,
        LowerLeft,
        LowerCenter,
        LowerRight
    }
}
