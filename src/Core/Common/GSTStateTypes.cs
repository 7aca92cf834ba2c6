/*
 * State relation with two values; WithinState is zero and the default.
 */
namespace Gartevex.Core.Common
{
    public enum GSTStateTypes
    {
        WithinState,
        OutsideState
    }
}
