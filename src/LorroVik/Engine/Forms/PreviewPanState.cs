/*
 * Preview pane states expanded, collapsed and hidden; expanded is the default.
 */
namespace Gartevex.LorroVik.Engine.Forms
{
    public enum PreviewPanState { expanded, collapsed, hidden };
}
