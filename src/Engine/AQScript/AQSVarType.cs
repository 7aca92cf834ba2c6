/*
 * Internal variable kinds int, string, amount and var; int is the default.
 */
namespace Gartevex.Engine.AQScript
{
    enum AQSVarType { vt_int, vt_string, vt_amount, vt_var }
}
