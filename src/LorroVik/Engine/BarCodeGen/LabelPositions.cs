namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    /// <summary>
    /// Six fixed positions, three across the top and three across the bottom. Reordering the
    /// members shifts their values: TOPLEFT is 0 and BOTTOMRIGHT is 5.
    /// </summary>
    public enum LabelPositions {
        /// <summary>
        /// Places the label in Top Left corner of the barcode
        /// </summary>
        TOPLEFT,
        /// <summary>
        /// Places the label in Top Center of the barcode
        /// </summary>
        TOPCENTER,
        /// <summary>
        /// Places the label in Top Right corner of the barcode
        /// </summary>
        TOPRIGHT,
        /// <summary>
        /// Places the label in Bottom Left corner of the barcode
        /// </summary>
        BOTTOMLEFT,
        /// <summary>
        /// Places the label in Bottom Center of the barcode
        /// </summary>
        BOTTOMCENTER,
        /// <summary>
        /// Places the label in Bottom Right corner of the barcode
        /// </summary>
        BOTTOMRIGHT
    };
}
