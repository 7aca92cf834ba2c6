/*
 * Plain holder that keeps the object name passed to its constructor without change.
 */
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class ObjListAttribs
    {
        public string objName;
        public ObjListAttribs(string objName)
        {
            this.objName = objName;        
        }
    }
}
