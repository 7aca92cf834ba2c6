namespace sharpPDF
{
    public class Enumerators
    {
        /// <summary>
        /// csNoColor stands for no colour: nothing is stroked or filled with it.
        /// </summary>
        public enum predefinedColor
        {
            csNoColor
        }
    }
}
