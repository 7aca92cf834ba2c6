/*
 * Carries one tblosDoc row as public fields that osDocList reads from and writes to the database.
 */
using System;

namespace GARTEVEX.Core.ObjList
{
    public class osDocInfo
    {
        public Guid id;
        public bool deleted;
        public int type;
        public Guid party;
        public Guid VouId;

        public void SetDefaults()
        {
            id = System.Guid.Empty;
            deleted = false;
            type = 0;
            party = System.Guid.Empty;
            VouId = System.Guid.Empty;
        }

        /// <summary>
        /// Every field is a Guid, bool or int value, so assigning each one gives a copy that shares
        /// no state with the source.
        /// </summary>
        public osDocInfo GetCopy()
        {
            osDocInfo r = new osDocInfo();
            r.SetDefaults();
            r.id = this.id;
            r.deleted = this.deleted;
            r.type = this.type;
            r.party = this.party;
            r.VouId = this.VouId;
            return r;
        }
    }
}
