/*
 * PDF encryption kinds Aes128 and Standard128; Aes128 is the default.
 */
namespace PdfFileWriter
{
    public enum EncryptionType
    {
        Aes128,
        Standard128
    }
}
