/*
 * Column kinds; ct_unknown is zero, so an unset column type reads as unknown.
 */
namespace Gartevex.Engine
{
    public enum colType
    {
        ct_unknown,
        ct_string, 
        ct_uamt, 
        ct_samt, 
        ct_uqty, 
        ct_sqty, 
        ct_int, 
        ct_monthend,
    }
}
