/*
 * Tiling kinds numbered 1 to 3, so default(TilingType), zero, matches no member.
 */
namespace PdfFileWriter
{
    public enum TilingType
    {
        Constant = 1,
        NoDistortion,
        ConstantAndFast
    }
}
