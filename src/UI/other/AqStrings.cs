/*
 * Maps help-page tags to help text, filled once by the static constructor before first use; Help
 * returns the stored text for a known tag and a fixed fallback message for any other tag.
 */
using System.Collections.Generic;

namespace Gartevex.UI.other
{
    static class AqStrings
    {
        static Dictionary<string, string> helppages;

        internal static string Help(string tag)
        {
            // Lookup uses the default case-sensitive string comparer, and a null tag throws
            // ArgumentNullException.
            if (helppages.ContainsKey(tag))
                return helppages[tag];
            else
                return "Unknown help page.";
        }

        static AqStrings()
        {
            helppages = new Dictionary<string, string>();
            helppages["WhyUpgrade"] = "Though GARTEVEX is free software, and does not ever expire, it has few limitations of data.\nThe proffessional version does not have these limits. Also the professional version has few more productivity features, which are not present in the lite version.";
        }
    }
}
