using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// A custom field shown as a column: the field, its type, the column that holds the id of
    /// the document it is read from, and the column it was given.
    /// </summary>
    public class BrCusFldDef
    {
        public Guid cusFldId;
        public int cfType;
        public int docIdColIndex;
        /// <summary>
        /// BrCusFldList does not store col, so it reads back as 0.
        /// </summary>
        public int col;
    }
}
