/*
 * Callback that takes the index of a deleted history item.
 */
namespace Gartevex.LorroVik.Forms.SpTax
{
    public delegate void dHistItemDeleted(int index);
}
