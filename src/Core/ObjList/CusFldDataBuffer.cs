/*
 * Caches custom-field cell values per field and per document, and orders documents by those
 * values. SetLCC keeps the column definitions of type 0 or 1 and records each field id with its
 * definition type. Get returns a cached value; on a miss, Read loads every recorded field for that
 * document in one pass. Compare uses the recorded types to order two documents by one column.
 * ClearForDoc and ReleaseBuffers drop cached entries, so later Get calls read them again.
 */
using System;
using System.Collections.Generic;

namespace GARTEVEX.Core.ObjList
{
    public class CusFldDataBuffer
    {
        /// <summary>
        /// The outer key is the field id and the inner key is the document id. A null value is
        /// cached like any other, so a field with no data is not read again.
        /// </summary>
        private Dictionary<Guid, Dictionary<Guid, object>> data;
        private List<Guid> fldIds;
        private List<int> fldTypes;
            
        public CusFldDataBuffer()
        {
            data = new Dictionary<Guid, Dictionary<Guid, object>>();
            fldIds = new List<Guid>();
            fldTypes = new List<int>();
        }

        public void ReleaseBuffers()
        {
            data.Clear();
        }

        /// <summary>
        /// On a miss, Read always leaves an entry, possibly null, for cfId and docId, so the final
        /// indexer lookup does not throw.
        /// </summary>
        public object Get(Guid docId, Guid cfId)
        {
            if(!data.ContainsKey(cfId) || !data[cfId].ContainsKey(docId))
            {
                Read(docId, cfId);
            }
            return data[cfId][docId];
        }

        /// <summary>
        /// Loads every field in fldIds for this document, so later Get calls for other columns of
        /// the same document hit the cache. A cfId not in fldIds is stored as null.
        /// </summary>
        private void Read(Guid docId, Guid cfId)
        {
            CachedCustomFields ccf = new CachedCustomFields();
            ccf.Read(docId);
            foreach (Guid id in fldIds)
            {
                if (!data.ContainsKey(id))
                {
                    data[id] = new Dictionary<Guid, object>();
                }
                data[id][docId] = Common.GridColumn.GetCellDataFromCustomField(ccf, id);
            }
            if (!data.ContainsKey(cfId))
            {
                data[cfId] = new Dictionary<Guid, object>();
            }
            if (!data[cfId].ContainsKey(docId))
            {
                data[cfId][docId] = null;
            }
        }

        /// <summary>
        /// Removes the document from each field's map but keeps the field maps themselves.
        /// </summary>
        public void ClearForDoc(Guid docid)
        {
            foreach (KeyValuePair<Guid, Dictionary<Guid, object>> item in data)
            {
                if (item.Value.ContainsKey(docid))
                {
                    item.Value.Remove(docid);
                }
            }
        }

        /// <summary>
        /// fldIds and fldTypes stay aligned by index, which Compare relies on. A null list leaves
        /// both empty.
        /// </summary>
        public void SetLCC(List<Common.LccDef> lcc)
        {
            fldIds.Clear();
            fldTypes.Clear();
            if (lcc == null) return;
            foreach (Common.LccDef f in lcc)
            {
                if (f.type == 0 || f.type == 1)
                {
                    fldIds.Add(f.id);
                    CusFldDefInfo cfi = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(f.id);
                    fldTypes.Add(cfi.type);
                }
            }
        }

        /// <summary>
        /// index selects a column in fldIds. Descending order swaps the two documents rather than
        /// negating the result.
        /// </summary>
        public int Compare(int index, Guid docId1, Guid docId2, bool isDescending)
        {
            object value1, value2;
            if (isDescending)
            {
                value1 = Get(docId2, fldIds[index]);
                value2 = Get(docId1, fldIds[index]);
            }
            else
            {
                value1 = Get(docId1, fldIds[index]);
                value2 = Get(docId2, fldIds[index]);
            }

            switch (fldTypes[index])
            {
                case 1: // string
                case 5:
                    // Null is treated as an empty string, so in ascending order a missing value
                    // sorts before any non-empty text.
                    string s1 = value1 == null ? "" : (string)value1;
                    string s2 = value2 == null ? "" : (string)value2;
                    return s1.CompareTo(s2);
                case 2: // date
                    DateTime d1 = value1 == null ? Database.DataBase.MinDate : (DateTime)value1;
                    DateTime d2 = value2 == null ? Database.DataBase.MinDate : (DateTime)value2;
                    return d1.CompareTo(d2);
                case 12: // bolean
                            // Maps null to 0, false to 1 and true to 2, so in ascending order null
                            // comes before false and false before true.
                            int bl1 = value1 == null ? 0 : ((bool)value1 ? 2 : 1);
                            int bl2 = value2 == null ? 0 : ((bool)value2 ? 2 : 1);
                            return bl1.CompareTo(bl2);
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    decimal cur1 = value1 == null ? 0 : (decimal)value1;
                    decimal cur2 = value2 == null ? 0 : (decimal)value2;
                    return cur1.CompareTo(cur2) ;
                case 3:
                case 4:
                    decimal dc1 = value1 == null ? 0 : (decimal)value1;
                    decimal dc2 = value2 == null ? 0 : (decimal)value2;
                    return dc1.CompareTo(dc2);
                case 6: // integer
                    int i1 = value1 == null ? 0 : (int)value1;
                    int i2 = value2 == null ? 0 : (int)value2;
                    return i1.CompareTo(i2);
                // Field types not listed here make any two documents compare as equal.
                default:
                    return 0;
            }

        }
    }
}
