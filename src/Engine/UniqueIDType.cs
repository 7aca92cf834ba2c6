/*
 * Four id kinds, intId, stringId, guId and objId; intId is the default.
 */
namespace Gartevex.Engine
{
    public enum UniqueIDType
    {
        intId, stringId, guId, objId
    }
}
