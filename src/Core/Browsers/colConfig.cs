namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// User settings of one column: hidden or split flags, place among the shown columns, width
    /// in pixels on screen and width in 1/300 inch when printed (under 5: not set yet).
    /// </summary>
    public class colConfig
    {
        public columnConfigFlags flags;
        public int order;
        public int pixWidth;
        /// <summary>
        /// A prnWidth under 5 means the width has not been set yet.
        /// </summary>
        public int prnWidth;

        /// <summary>
        /// A shallow copy is enough because every field is a value type, so the copy does not
        /// change with the original.
        /// </summary>
        public colConfig GetCopy()
        {
            return (colConfig)this.MemberwiseClone();
        }
    }
}
