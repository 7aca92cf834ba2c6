/*
 * Grid modes list, edit, listedit and editlist; list is the default.
 */
namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    public enum EGridType
    {
        list, edit, listedit, editlist,
    }
}
