/*
 * File attachment icon names Graph, Paperclip, PushPin and Tag.
 */
namespace PdfFileWriter
{
    public enum FileAttachIcon
    {
        Graph,
        Paperclip,
        PushPin,
        Tag
    }
}
