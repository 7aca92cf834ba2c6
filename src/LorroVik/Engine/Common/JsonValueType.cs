/*
 * JSON value kinds; true and false are separate members rather than one boolean kind.
 */
namespace Gartevex.LorroVik.Engine.Common
{
    public enum JsonValueType
    {
        jvt_obj,
        jvt_arr,
        jvt_null,
        jvt_true,
        jvt_false,
        jvt_number,
        jvt_str,
    }
}
