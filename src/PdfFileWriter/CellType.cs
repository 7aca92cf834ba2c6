/*
 * Table cell content kinds; Empty is zero and the default.
 */
namespace PdfFileWriter
{
    public enum CellType
    {
        Empty,
        Text,
        TextBox,
        Image,
        QRCode,
        Barcode,
    }
}
