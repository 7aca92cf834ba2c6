/*
 * Internal block kinds for scripts: main, function definition, if and while.
 */
namespace Gartevex.Engine.AQScript
{
    enum AQSBlockType { bt_main, bt_funcdef, bt_if, bt_while }
}
