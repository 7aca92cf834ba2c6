/*
 * Animation directions FromRight and FromLeft; FromRight is the default.
 */
namespace Gartevex.LorroVik.Engine.Panels
{
    public enum AnimationType
    {
        FromRight, FromLeft
    }
}
