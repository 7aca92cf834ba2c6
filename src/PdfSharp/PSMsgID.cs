/*
 * Internal message ids numbered 0 to 5; the first two are sample entries, the rest name parser and
 * encryption messages.
 */
namespace PdfSharp
{
    /// <summary>
    /// PSMsgID values.
    /// </summary>
    internal enum PSMsgID
    {
        SampleMessage1 = 0,
        SampleMessage2 = 1,
        NameMustStartWithSlash = 2,
        UserOrOwnerPasswordRequired = 3,
        UnexpectedToken = 4,
        UnknownEncryption = 5
    }
}
