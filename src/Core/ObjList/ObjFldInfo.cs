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
        /// Every value is stored as given, with no checks on len, type or objtype.
        /// </summary>
        public ObjFldInfo(string name, string title, int len, ObjFldType type, string objtype,bool IsMandetory)
        {
            this.name = name;
            this.title = title;
            this.len = len;
            this.type = type;
            this.objtype = objtype;
            this.IsMandetory = IsMandetory;
        }
    }
}
