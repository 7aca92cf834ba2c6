/*
 * Supply side with two values; Purchase is zero and the default.
 */
namespace Gartevex.Core.Common
{
    public enum GSTSPTypes
    {
        Purchase,
        Sale
    }
}
