/*
 * Registration status with two values; Registered is zero and the default.
 */
namespace Gartevex.Core.Common
{
    public enum GSTRegisteredTypes
    {
        Registered,
        UnRegistered
    }
}
