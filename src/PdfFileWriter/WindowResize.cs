/*
 * Window resize modes; NoResize is zero and the default.
 */
namespace PdfFileWriter
{
    public enum WindowResize
    {
        NoResize,
        KeepAspectRatio,
        NoAspectRatio
    }
}
