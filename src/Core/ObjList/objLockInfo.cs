using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// A lock one running instance holds on an object (tblobjLock) while it edits or deletes it.
    /// </summary>
    public class objLockInfo
    {
        public Guid id;
        public bool deleted;
        public Guid objid;
        public Guid userid;
        public string compname;
        public DateTime lockedon;
        /// <summary>
        /// This is Guid.Empty when the database column was null.
        /// </summary>
        public Guid instanceid;
    }
}
