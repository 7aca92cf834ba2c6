/*
 * Callback that takes the id, typed as object, of a double-clicked item.
 */
namespace Gartevex.LorroVik.Engine.Fields
{
    public delegate void ItemDoubleClicked(object id);
}
