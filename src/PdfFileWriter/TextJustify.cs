namespace PdfFileWriter
{
    public enum TextJustify
    {
        /// <summary>
        /// Left is explicitly 0, and Center and Right follow as 1 and 2.
        /// </summary>
        Left = 0,   // Also FitToWidthLastLineLeft
        Center,     // Also FitToWidthLastLineCenter
        Right       // Also FitToWidthLastLineRight
    }
}
