using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// A set of ids kept in a user's access rights, written as one section of the rights string.
    /// </summary>
    public class GuidSet
    {
        /// <summary>
        /// Being a hash set, an id added twice is kept once, and ser writes the ids in no fixed
        /// order.
        /// </summary>
        HashSet<Guid> ids = new HashSet<Guid>();

        public void Add(Guid id)
        {
            ids.Add(id);
        }

        public bool Contains(Guid id)
        {
            return ids.Contains(id);
        }

        public void ser(Serializer sr, string tag)
        {
            sr.Begin(tag);
            foreach (Guid id in ids)
                sr.Add("id", id);
            sr.End();
        }

        /// <summary>
        /// Reads the ids of a section whose Begin was just read, up to its End.
        /// </summary>
        public static GuidSet desr(DeSerializer dsr)
        {
            GuidSet set = new GuidSet();
            while (dsr.GetNext())
            {
                // The first End read ends the set, even one closing a nested section whose Begin
                // was skipped.
                if (dsr.IsEnd) break;
                if (dsr.IsBegin) continue;
                // Tags other than id are skipped. Input that ends before an End returns the ids
                // read so far.
                if (dsr.Tag == "id")
                    set.Add(dsr.GuidVal);
            }
            return set;
        }
    }
}
