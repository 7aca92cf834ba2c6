/*
 * Object list modes; manage is zero, so it is the default.
 */
namespace Gartevex.LorroVik.Engine.Forms
{
    public enum ObjListMode
    {
        manage, fld_details, single_select, multi_select, show
    }
}
