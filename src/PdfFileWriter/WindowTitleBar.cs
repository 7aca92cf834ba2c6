/*
 * Title bar choices: none, a title bar, or a title bar with a close button.
 */
namespace PdfFileWriter
{
    public enum WindowTitleBar
    {
        NoTitleBar,
        TitleBar,
        TitleBarWithCloseButton
    }
}
