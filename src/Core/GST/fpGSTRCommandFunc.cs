/*
 * Callback type that takes a GSTReturnDetails and returns nothing.
 */
namespace Gartevex.Core.GST
{
    public delegate void fpGSTRCommandFunc(GSTReturnDetails data);
}
