/*
 * Exposes a godown record loaded by id: name, description, custom fields and an address built from
 * the godown's own fields. Missing records yield null from Resolve and empty text from ToString.
 */
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCGodown : IVarContext
    {
        GodownInfo info;

        public static void SetInfo()
        {
            VarInfo.list["VCGodown"] = new List<VarInfo> {
                new VarInfo ("name","Name","VCString"){ },
                new VarInfo ("descr","Description","VCString"){ },
                new VarInfo ("descr_name","Description Name","VCString"){ },
                new VarInfo ("cusfld", "Custom Field"  ,"VCString" ) {  paramType = VarInfoParamTyoe.cusfld  },
                new VarInfo ("address","Address","VCAddress") { },
                };
        }

        public VCGodown(Guid val)
        {
            // The direct cast passes a null lookup result through, leaving info null.
            info = (GodownInfo)OLManager.Godowns.gcGet(val);
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            if (info == null) return ret;
            switch (var.Trim().ToLower())
            {
                case "name": return new VCString(info.name);
                case "descr": return new VCString(info.descr);
                // Falls back to the name when the description is blank or whitespace.
                case "descr_name": return new VCString((info.descr.Trim() == "") ? info.name : info.descr);
                case "cusfld": return new VCCusFld(info.id);
                // The godown holds its address fields itself, so a fresh AddressInfo is filled
                // from them; its name is the godown name, which that address's location key then
                // prints.
                case "address": return new VCAddress(new AddressInfo() { name = info.name, addr1 = info.addr1, addr2 = info.addr2, city = info.city,
                        state = info.state, country = info.country, pincode = info.pincode });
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
