namespace sharpPDF
{
    /// <summary>
    /// A colour of a PDF element.
    /// </summary>
    public class pdfColor
    {
        public readonly Enumerators.predefinedColor color;

        public pdfColor(Enumerators.predefinedColor color)
        {
            this.color = color;
        }
    }
}
