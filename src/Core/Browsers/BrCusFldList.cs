/*
 * Converts a list of custom field columns to and from the Serializer text form. objtostr writes
 * one "cf" block per entry with its field id, type and document column, and strtoobj reads such
 * blocks back as new entries.
 */
using System.Collections.Generic;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.Browsers
{
    public class BrCusFldList
    {
        public List<BrCusFldDef> list = new List<BrCusFldDef>();

        public string objtostr()
        {
            Serializer sr = new Serializer();
            foreach (BrCusFldDef d in this.list)
            {
                // col is not written, so entries read back keep col 0 until it is assigned.
                sr.Begin("cf");
                sr.Add("id", d.cusFldId);
                sr.Add("type", d.cfType);
                sr.Add("doc", d.docIdColIndex);
                sr.End();
            }
            return sr.GetString();
        }

        public static BrCusFldList strtoobj(string str)
        {
            BrCusFldList l = new BrCusFldList();
            // Null or empty text gives an empty list.
            if (string.IsNullOrEmpty(str))
            {
                return l;
            }
            DeSerializer dsr = new DeSerializer(str);
            BrCusFldDef cur = null;
            while (dsr.GetNext())
            {
                // Any block start begins a new entry, whatever its tag. Values outside a block and
                // unknown tags are ignored.
                if (dsr.IsBegin)
                {
                    cur = new BrCusFldDef();
                    l.list.Add(cur);
                }
                else if (dsr.IsEnd)
                {
                    cur = null;
                }
                else if (cur != null)
                {
                    switch (dsr.Tag)
                    {
                        case "id": cur.cusFldId = dsr.GuidVal; break;
                        case "type": cur.cfType = dsr.NumVal; break;
                        case "doc": cur.docIdColIndex = dsr.NumVal; break;
                    }
                }
            }
            return l;
        }
    }
}
