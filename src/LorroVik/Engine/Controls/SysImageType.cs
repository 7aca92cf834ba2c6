/*
 * System image kinds close, leftarrow and rightarrow; close is the default.
 */
namespace Gartevex.LorroVik.Engine.Controls
{
    public enum SysImageType
    {
        close,
        leftarrow,
        rightarrow,
    }
}
