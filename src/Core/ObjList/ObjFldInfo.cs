using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class ObjFldInfo
    {
        public string name;
        public string title;
        public int len;
        public ObjFldType type;
        public string objtype;
        public bool IsMandetory;
        /// <summary>
        /// Every value is stored as given, with no checks on len, fldType or objtype.
        /// </summary>
        public ObjFldInfo(string name, string title, int len = 0, ObjFldType fldType = ObjFldType.str, string objtype = "", bool IsMandetory = false)
        {
            this.name = name;
            this.title = title;
            this.len = len;
            this.type = fldType;
            this.objtype = objtype;
            this.IsMandetory = IsMandetory;
        }
    }
}
