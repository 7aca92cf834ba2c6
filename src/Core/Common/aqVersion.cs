/*
 * Holds the program's full version number as a static integer set once by the static constructor.
 */
namespace GARTEVEX.Core.Common
{
    public static class aqVersion
    {
        public static int FullVersion;

        static aqVersion()
        {
            FullVersion = 10180214;
        }
    }
}
