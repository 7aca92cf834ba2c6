/*
 * Text box justifications Left, Center, Right or FitToWidth.
 */
namespace PdfFileWriter
{
    public enum TextBoxJustify
    {
        Left,
        Center,
        Right,
        FitToWidth
    }
}
