/*
 * Path painting operations: stroke, fill, their combinations and close variants, the Eor forms,
 * and two clip path kinds; NoOperator is zero.
 */
namespace PdfFileWriter
{
    public enum PaintOp
    {
        NoOperator,
        NoPaint,
        Stroke,
        CloseStroke,
        Fill,
        FillEor,
        FillStroke,
        FillStrokeEor,
        CloseFillStroke,
        CloseFillStrokeEor,
        ClipPathWnr,
        ClipPathEor
    }
}
