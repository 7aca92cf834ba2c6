/*
 * Media window kinds: floating, full screen, hidden or annotation.
 */
namespace PdfFileWriter
{
    public enum MediaWindow
    {
        Floating,
        FullScreen,
        Hidden,
        Annotation
    }
}
