namespace Gartevex.LorroVik.Forms.BarCode
{
    /// <summary>
    /// What a sticker text line (BarCodeTextEntry.type) shows; the values are the ones frmBarcodeText
    /// stores and the sticker printer reads.
    /// </summary>
    public static class BarCodeTextType
    {
        /// <summary>
        /// Stored values that the printer reads back; existing numbers must not change.
        /// </summary>
        public const int StaticText = 0;
        public const int ItemName = 1;
        public const int ItemCode = 2;
        public const int ItemCustomField = 3;
        public const int ItemSalePrice = 4;
    }
}
