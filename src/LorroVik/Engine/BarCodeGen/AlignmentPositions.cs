namespace Gartevex.LorroVik.Engine.BarCodeGen
{
    /// <summary>
    /// There is no position below the barcode; bottom placements exist only in LabelPositions.
    /// </summary>
    public enum AlignmentPositions {
        /// <summary>
        /// Places the label in Top Center of the barcode
        /// </summary>
        CENTER,
        /// <summary>
        /// Place the label in Top Left of the barcode
        /// </summary>
        LEFT,
        /// <summary>
        /// Place the label in Top Right of the barcode
        /// </summary>
        RIGHT
    };
}
