namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// User settings of one column: hidden or split flags, place among the shown columns and
    /// width in pixels.
    /// </summary>
    public class colConfig
    {
        public columnConfigFlags flags;
        public int order;
        public int pixWidth;

        public colConfig GetCopy()
        {
            return (colConfig)this.MemberwiseClone();
        }
    }
}
