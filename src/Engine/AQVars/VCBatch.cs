/*
 * Exposes a stock batch loaded by id: its name as text, its manufacturing and expiry dates as date
 * contexts, and its custom fields. A batch that is not found makes Resolve return null and
 * ToString return empty text. Otherwise ToString prints the batch name.
 */
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCBatch : IVarContext
    {
        BatchInfo info;

        public static void SetInfo()
        {
            VarInfo.list["VCBatch"] = new List<VarInfo> {
                new VarInfo ("name","Name","VCString"),
                new VarInfo ("mfgdate","Manufacturing Date","VCDate"),
                new VarInfo ("expdate","Expairy Date","VCDate"),
                new VarInfo ("cusfld", "Custom Field" ,"VCString" ) {  paramType = VarInfoParamTyoe.cusfld  },
                };
        }

        public VCBatch(Guid val)
        {
            info = OLManager.Batchs.Get(val);
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            if (info == null) return ret;
            switch (var.Trim().ToLower())
            {
                case "name": return new VCString(info.name);
                // Dates come back as VCDate contexts, so a template can go one level further to
                // their year or a format.
                case "mfgdate": return new VCDate(info.mfgDate);
                case "expdate": return new VCDate(info.expDate);
                case "cusfld" : return new VCCusFld(info.id);
                default: return ret;
            }
        }

        public override string ToString()
        {
            if (info == null) return "";

            return info.name;
        }
    }
}
