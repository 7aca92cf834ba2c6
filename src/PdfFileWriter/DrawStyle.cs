/*
 * Text draw style bits; Normal is zero, and the others are distinct bits that can be combined.
 */
namespace PdfFileWriter
{
    public enum DrawStyle
    {
        Normal = 0,
        Underline = 0x0004,
        Strikeout = 0x0008,
        Subscript = 0x0010,
        Superscript = 0x0020
    }
}
