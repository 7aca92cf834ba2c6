/*
 * Media operations: play, stop, pause, resume, and play after pause.
 */
namespace PdfFileWriter
{
    public enum MediaOperation
    {
        Play,
        Stop,
        Pause,
        Resume,
        PlayAfterPause
    }
}
