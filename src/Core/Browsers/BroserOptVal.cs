namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// One choice of a report option.
    /// </summary>
    public class BroserOptVal
    {
        public string title;
        /// <summary>
        /// The value stored for this choice; the option's defval names one of these.
        /// </summary>
        public string val;
        public string help;
    }
}
