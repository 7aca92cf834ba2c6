/*
 * Predicate on a row, a column and a value that returns a bool.
 */
namespace Gartevex.LorroVik.Engine.Fields
{
    public delegate bool CanSetEDData(int row, int col, object val);
}
