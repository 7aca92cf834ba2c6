/*
 * Validator that takes a value as object and returns a string.
 */
namespace Gartevex.LorroVik.Engine.Fields
{
    public delegate string ValidateValue(object val);
}
