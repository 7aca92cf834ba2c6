/*
 * Exposes one account record to templates. Resolve maps a trimmed, lower-cased key to a child
 * context: text, an amount, an address or custom fields. ToString gives the printable name.
 * SetInfo registers the same keys, with labels and result type names, in the shared VarInfo.list
 * under "VCAccount". The account is loaded once in the constructor; if it is not found, every key
 * resolves to null and the text is empty. Balance and transaction keys read the period from the
 * root context passed into Resolve.
 */
using GARTEVEX;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCAccount : IVarContext
    {
        /// <summary>
        /// Account looked up in the constructor; null when the id matches nothing, and both Resolve
        /// and ToString check it first.
        /// </summary>
        AccountInfo info;

        /// <summary>
        /// Replaces the "VCAccount" entry in VarInfo.list each time it runs; each VarInfo gives the
        /// key, a display label and the name of the context type the key yields, and cusfld is
        /// marked to take a custom field parameter.
        /// </summary>
        public static void SetInfo()
        {
            VarInfo.list["VCAccount"] = new List<VarInfo> {
                new VarInfo("hsn", "HSN/SAC Code", "VCString") {},
                new VarInfo ("opening","Opening Balance", "VCAmount"){},
                new VarInfo ("closing","Closing Balance", "VCAmount"){},
                new VarInfo ("tran","Transactions", "VCAmount"){},
                new VarInfo ("drtran","Debit Transactions", "VCAmount"){},
                new VarInfo ("crtran","Credit Transactions", "VCAmount"){},
                new VarInfo ("name","Name","VCString"){},
                new VarInfo ("descr","Description","VCString"){},
                new VarInfo ("descr_name","Description or Name","VCString"),
                new VarInfo ("prname","Print Name","VCString"){},
                new VarInfo ("prname_name","Print Name or Name","VCString"){},
                new VarInfo ("cusfld", "Custom Field" ,"VCString" ) { paramType = VarInfoParamTyoe.cusfld },
                new VarInfo ("address", "Address" ,"VCAddress" ) { },
            };
        }

        /// <summary>
        /// The direct cast lets a null lookup result through as null, which the null checks below
        /// rely on.
        /// </summary>
        public VCAccount(Guid val)
        {
            info = (AccountInfo)OLManager.Accounts.gcGet(val);
        }
       

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            if (info == null) return ret;
            // Keys match after trimming and lower-casing, so " Opening " and "opening" resolve
            // alike; unknown keys fall to default and return null.
            switch (var.Trim().ToLower())
            {
                case "address":
                    // Uses the account's default address; when there is none, the break reaches
                    // the null return after the switch.
                    AddressInfo addr = OLManager.Addresss.GetDefaultAddress(info.id);
                    if (addr != null) return  new VCAddress(addr);
                    break;
                case "hsn": return new VCString(info.hsnSac);
                // Opening balance is taken at rootContext.dateRange.From, so rootContext must
                // carry a date range for this and the other balance and transaction keys.
                case "opening": return new VCAmount(OLManager.Accounts.GetOpeningBalance(info.id, rootContext.dateRange.From));
                // Closing keeps its sign too; "Abs" means counted from the earliest date.
                case "closing": return new VCAmount(OLManager.Accounts.GetClosingBalanceAbs(info.id, rootContext.dateRange.To));
                // Net movement in the period is debits minus credits: 500 debit and 200 credit
                // give 300.
                case "tran":
                    {
                        decimal dr, cr;
                        OLManager.Accounts.GetTransactions(info.id, rootContext.dateRange , out dr, out cr);
                        return new VCAmount( dr - cr);
                    }
                // drtran and crtran run the same period query and keep only one side each.
                case "drtran":
                    {
                        decimal dr, cr;
                        OLManager.Accounts.GetTransactions(info.id, rootContext.dateRange, out dr, out cr);
                        return new VCAmount(dr);
                    }
                case "crtran":
                    {
                        decimal dr, cr;
                        OLManager.Accounts.GetTransactions(info.id, rootContext.dateRange, out dr, out cr);
                        return new VCAmount(cr);
                    }
                case "name": return new VCString(info.name);
                case "descr": return new VCString(info.descr);
                // Falls back to the name when the description is empty or only whitespace;
                // prname_name applies the same rule to the print name.
                case "descr_name": return new VCString((info.descr.Trim() == "") ? info.name : info.descr);
                case "prname": return new VCString(info.prName);
                case "prname_name": return new VCString((info.prName.Trim() == "") ? info.name : info.prName);
                case "cusfld" : return new VCCusFld(info.id);
                default: return ret;
            }
            return ret;
        }

        /// <summary>
        /// Empty when no account was found; otherwise a non-blank print name wins over the account
        /// name.
        /// </summary>
        public override string ToString()
        {
            if (info == null) return "";

            if(info.prName.Trim() != "" ) return info.prName;  // always show the aliad name.
            return info.name;
        }
    }
}
