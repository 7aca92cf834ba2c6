/*
 * Style sheet kinds for HTML rendering; def is zero and the default.
 */
namespace Gartevex.HTMLRender
{
    public enum StyleSheetType
    {
        def,
        preview,
        msgbox,
        helppanel,
        inDlgHelp,
    }
}
