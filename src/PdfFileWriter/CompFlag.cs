/*
 * Bit flags of a TrueType composite glyph component; MoreComponents marks that another component
 * record follows, and the three scale flags pick the transform size.
 */
namespace PdfFileWriter
{
    enum CompFlag
    {
        Arg1AndArg2AreWords = 0x0001,	// 1 = xy, 0 = pt
        ArgsAreXYValues = 0x0002,
        RoundXYToGrid = 0x0004,
        WeHaveAScale = 0x0008,
        Reserve = 0x0010,
        MoreComponents = 0x0020,
        WeHaveXYScale = 0x0040,
        WeHave2By2 = 0x0080,
        WeHaveInstructions = 0x0100,
        UseMyMetrics = 0x0200,
        OverlapCompound = 0x0400,
        ScaledComponentOffset = 0x0800,
        UnscaledComponentOffset = 0x1000
    };
}
