namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// A named mode of a report, offered in the mode box of the report panel.
    /// </summary>
    public class BroserModeDef
    {
        /// <summary>
        /// Compared exactly with the mode name in the create parameters. A name that matches no
        /// mode falls back to the first mode.
        /// </summary>
        public string name;
    }
}
