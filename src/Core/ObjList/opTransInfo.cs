using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// A write in progress (tblopTran); a row left behind means an instance stopped mid-write.
    /// </summary>
    public class opTransInfo
    {
        public Guid id;
        public bool deleted;
        public DateTime startTime;
        public Guid usr;
        public string compname;
        /// <summary>
        /// The column holds at most 30 characters.
        /// </summary>
        public string tranType;
    }
}
