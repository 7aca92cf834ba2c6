/*
 * Caches the custom-field values of one document as a map from field id to value. Read replaces
 * the map with the rows stored for a document. AddNew and Update both delete every stored row for
 * the document and then insert one row per map entry with a fresh row id, passing each value on to
 * the field definitions' history. Truncate shortens every cached value in place.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using System.Data.Common;

namespace GARTEVEX.Core.ObjList
{
    public class CachedCustomFields
    {
        public Dictionary<Guid, string> data;

        public CachedCustomFields()
        {
            data = new Dictionary<Guid, string>();
        }

        public void Read(Guid docId)
        {
            // Clearing first means that fields with no stored row for this document end up absent,
            // and GetValue then returns null for them.
            data.Clear();
            DbDataReader rs = DataBase.Reader("select deleted, id, cfId, docId, val from tblCFData with(nolock) where docId='"+docId+"'");
            try
            {
                CFDataInfo info;
                // The loop ends when GetFromReader returns null; if two rows share a cfId, the one
                // read last wins.
                while ((info = OLManager.CFDatas.GetFromReader(rs, false)) != null)
                {
                    data[info.cfId] = info.val;
                }
            }
            finally
            {
                if (rs != null)
                    rs.Dispose();
            }
        }

        public void AddNew(Guid docId)
        {
            DataBase.NonQuery("delete from tblCFData where docId='" +docId+ "'");
            // One CFDataInfo object is reused for every insert, and only id, cfId and val change
            // per entry.
            CFDataInfo info = new CFDataInfo();
            info.docId = docId;
            info.deleted = false;
            foreach (KeyValuePair<Guid, string> kvp in data)
            {
                info.id = Guid.NewGuid();
                info.cfId = kvp.Key;
                info.val = kvp.Value;
                OLManager.CFDatas.AddNew(info);
                OLManager.CusFldDefs.AddHistory(kvp.Key, kvp.Value);
            }
        }

        public void Update(Guid docId)
        {
            DataBase.NonQuery("delete from tblCFData where docId='" + docId + "'");
            CFDataInfo info = new CFDataInfo();
            info.docId = docId;
            info.deleted = false;
            foreach (KeyValuePair<Guid, string> kvp in data)
            {
                info.id = Guid.NewGuid();
                info.cfId = kvp.Key;
                info.val = kvp.Value;
                OLManager.CFDatas.AddNew(info);
                OLManager.CusFldDefs.AddHistory(kvp.Key, kvp.Value);
            }
        }

        public string GetValue(Guid id)
        {
            if (data.ContainsKey(id))
                return data[id];
            return null;
        }


        public void Truncate()
        {
            // The keys are copied first so the loop can write to data while walking over them.
            List<Guid> ids = new List<Guid>(data.Keys);

            foreach (Guid id in ids)
            { 
                data[id] = data[id].Truncate(60);
            }
        }
    }
}
