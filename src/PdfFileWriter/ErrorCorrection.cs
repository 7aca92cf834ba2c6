/*
 * QR error correction levels L, M, Q and H, from lowest to highest.
 */
namespace PdfFileWriter
{
    public enum ErrorCorrection
    {
        L,
        M,
        Q,
        H
    }
}
