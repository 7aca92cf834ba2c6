/*
 * Callback that takes the href of a clicked HTML link.
 */
namespace Gartevex.HTMLRender
{
    public delegate void dHTMLLinkClicked(string href);
}
