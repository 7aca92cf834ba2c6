/*
 * Media scaling modes; KeepAspectRatioShowAll is zero and the default.
 */
namespace PdfFileWriter
{
    public enum ScaleMediaCode
    {
        KeepAspectRatioShowAll,
        KeepAspectRatioSlice,
        FillAnotationRect,
        NoScaleWithScroll,
        NoScaleSlice,
        PlayerDefault
    }
}
