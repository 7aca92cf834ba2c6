/*
 * Callback that takes a bit value and a bit count.
 */
namespace PdfFileWriter
{
    public delegate void WriteBits(int Bits, int Count);
}
