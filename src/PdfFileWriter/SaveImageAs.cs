/*
 * Image save formats Jpeg, IndexedImage, GrayImage and BWImage; Jpeg is the default.
 */
namespace PdfFileWriter
{
    public enum SaveImageAs
    {
        Jpeg,
        IndexedImage,
        GrayImage,
        BWImage
    }
}
