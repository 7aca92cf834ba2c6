using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// A session that has the company open (tblopSession); the row goes when it closes.
    /// </summary>
    public class opSessionInfo
    {
        public Guid id;
        public bool deleted;
        public DateTime sStart;
        public Guid usr;
        public string compname;

        public void SetDefaults()
        {
            this.id = Guid.Empty;
            this.deleted = false;
            // The start defaults to local time when SetDefaults runs, not when the row is written.
            this.sStart = DateTime.Now;
            this.usr = Guid.Empty;
            this.compname = "";
        }
    }
}
