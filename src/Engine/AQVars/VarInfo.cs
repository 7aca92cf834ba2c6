using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    /// <summary>
    /// A variable that a print context offers: its name, what it is, and the context it leads to;
    /// paramType tells when the name is followed by a parameter (a custom field, a text).
    /// </summary>
    public class VarInfo
    {
        /// <summary>
        /// The variables of each context, by the context's class name ("root" for VarContext).
        /// </summary>
        public static Dictionary<string, List<VarInfo>> list = new Dictionary<string, List<VarInfo>>();

        /// <summary>
        /// Names are lower case, as Resolve compares them with the lower-cased text.
        /// </summary>
        public string name;
        public string descr;
        public string type;
        public VarInfoParamTyoe paramType;

        public VarInfo(string name, string descr, string type)
        {
            this.name = name;
            this.descr = descr;
            this.type = type;
            // Stays none unless an initializer sets it, as VCEntry does for taxacc and cusfld.
            this.paramType = VarInfoParamTyoe.none;
        }
    }
}
