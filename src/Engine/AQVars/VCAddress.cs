/*
 * Wraps one address record for templates, turning keys such as city, phone or statecode into
 * string contexts and printing the whole address through Util.FormatAddress. It can be built from
 * an address object already in hand or loaded by id. A missing record makes Resolve return null
 * and ToString return empty text. SetInfo publishes the key list with labels under "VCAddress".
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCAddress : IVarContext
    {
        /// <summary>
        /// Address being exposed; null when the id lookup found nothing, which Resolve and ToString
        /// both check.
        /// </summary>
        AddressInfo info = null;

        public static void SetInfo()
        {
            VarInfo.list["VCAddress"] = new List<VarInfo> {
                new VarInfo ("partyname","Party Name","VCString"),
                new VarInfo ("gstn","GSTN","VCString"),
                new VarInfo ("cusfld", "Custom Field" ,"VCString" ) { paramType = VarInfoParamTyoe.cusfld },
                new VarInfo ("state","State","VCString"),
                new VarInfo ("statecode","State Code","VCString"),
                new VarInfo ("addrnostate","Address without State","VCString"),
                new VarInfo ("location","Location","VCString"),
                new VarInfo ("cp","Contact Person","VCString"),
                new VarInfo ("phone","Phone Number","VCString"),
                new VarInfo ("email","E-mail ID","VCString"),
                new VarInfo ("addr_line_1","Address Line 1","VCString"),
                new VarInfo ("addr_line_2","Address Line 2","VCString"),
                new VarInfo ("city","City","VCString"),
                new VarInfo ("country","Country","VCString"),
                new VarInfo ("addrnostate","Address without State","VCString"),
                new VarInfo ("pin_zip","Pin Code / Zip","VCString"),

            };
        }
        
        /// <summary>
        /// Wraps an address object as given; VCAccount and VCGodown build their address contexts
        /// this way.
        /// </summary>
        public VCAddress( AddressInfo info) 
        {
            this.info = info;
        }
        /// <summary>
        /// Loads the address by id; a failed lookup leaves info null.
        /// </summary>
        public VCAddress(Guid id)
        {
            info = OLManager.Addresss.Get (id);
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            if (info == null) return ret;
            // Keys are trimmed and lower-cased before matching; an unknown key returns null.
            switch (var.Trim().ToLower())
            {
                case "partyname": return new VCString(info.partyname);
                case "gstn": return new VCString(info.gstnNum);
                case "cusfld": return new VCCusFld(info.id);
                case "state": return new VCString(info.state);
                case "statecode":
                    {
                        // GetCode yields -1 for a state it cannot match, and that case prints
                        // blank rather than "-1"; a matched code such as 9 prints as "9".
                        int sc = IndianStates.GetCode(info.state);
                        if (sc != -1) return new VCString(sc.ToString());
                        else return new VCString("");
                    }
                // Same formatting call as ToString but with an empty state argument, so the state
                // is left out of the text.
                case "addrnostate": return new VCString(Util.FormatAddress(info.addr1, info.addr2, info.city, "", info.country, info.pincode));
                // location prints the address record's own name, not the party name.
                case "location": return new VCString(info.name);
                case "cp": return new VCString(info.cp);
                case "phone": return new VCString(info.phone);
                case "email": return new VCString(info.email);
                case "addr_line_1": return new VCString(info.addr1);
                case "addr_line_2": return new VCString(info.addr2);
                case "city": return new VCString(info.city);
                case "country": return new VCString(info.country);
                case "pin_zip": return new VCString(info.pincode);
                default : return ret;
            }
        }

        public override string ToString()
        {
            if (info == null) return "";
            return Util.FormatAddress(
                info.addr1,
                info.addr2,
                info.city,
                info.state,
                info.country,
                info.pincode
                );
        }
    }
}
