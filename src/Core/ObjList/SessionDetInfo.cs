/*
 * Holds one logged session action in memory, with fields named like the columns of tblSessionDet.
 */
using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// One logged action of a session (tblSessionDet).
    /// </summary>
    public class SessionDetInfo
    {
        public Guid id;
        public bool deleted;
        public Guid seccId;
        public int action;
        public Guid objid;
        public DateTime dttm;

        /// <summary>
        /// Ids become empty, the flag false and the action zero, while dttm is stamped with the
        /// local time of the call.
        /// </summary>
        public void SetDefaults()
        {
            this.id = Guid.Empty;
            this.deleted = false;
            this.seccId = Guid.Empty;
            this.action = 0;
            this.objid = Guid.Empty;
            this.dttm = DateTime.Now;
        }
    }
}
