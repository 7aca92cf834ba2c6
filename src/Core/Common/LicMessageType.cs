namespace GARTEVEX.Core.Common
{
    public enum LicMessageType
    {
        none,
        warning,
        error,
    }
}
