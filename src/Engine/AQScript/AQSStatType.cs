/*
 * Internal statement kinds: integer assignment, integer return, and if.
 */
namespace Gartevex.Engine.AQScript
{
    enum AQSStatType {
        stat_AQSSAssignInt,
        stat_AQSSReturnInt,
        stat_if
    }
}
