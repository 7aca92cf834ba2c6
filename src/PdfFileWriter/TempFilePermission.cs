/*
 * Four temp file permission levels, from TEMPNEVER to TEMPALWAYS.
 */
namespace PdfFileWriter
{
    public enum TempFilePermission
    {
        TEMPNEVER,
        TEMPEXTRACT,
        TEMPACCESS,
        TEMPALWAYS,
    }
}
