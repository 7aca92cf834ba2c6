namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Values of aSplitInfo.entryType: a plain account (or party) line, a sale / purchase line
    /// that makes up the assessable value, and a tax line.
    /// </summary>
    public static class EntryType
    {
        public const int Generic = 0;
        public const int SP = 1;
        /// <summary>
        /// Same value as SP, so the two names cannot be told apart in data.
        /// </summary>
        public const int ASSESABLE = SP;
        public const int Tax = 2;
    }
}
