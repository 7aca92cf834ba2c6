/*
 * PDF permission bits; Print also includes the LowQalityPrint bit, and All, 0x0F3C, is every
 * listed bit ORed together.
 */
namespace PdfFileWriter
{
    public enum Permission
    {
        None             = 0,
        LowQalityPrint   = 0x0004,
        ModifyContents   = 0x0008,
        ExtractContents  = 0x0010,
        Annotation       = 0x0020,
        Interactive      = 0x0100,
        Accessibility    = 0x0200,
        AssembleDoc      = 0x0400,
        Print            = 0x0800 + LowQalityPrint,
        All              = 0x0F3C
    }
}
