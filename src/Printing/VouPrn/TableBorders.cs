namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// none is 0 and the default. The members are exclusive, so each table gets a single border
    /// mode.
    /// </summary>
    public enum TableBorders {
        /// <summary>
        /// Does not draw any borders.
        /// </summary>
        none,
        /// <summary>
        /// Draws only the top border for the first row in the tablle. Useful for the starting tables.
        /// </summary>
        top,
        /// <summary>
        /// Draws only the top border without side borders for the subsequent(not 1st) rows.
        /// </summary>
        tee,
        /// <summary>
        /// Draws all condition, but only bottom border for the last row. Useful for ending tables.
        /// </summary>
        bottom        
    };
}
