/*
 * Top-level template context for one voucher. It turns keys into contexts for the party, godowns,
 * addresses, dates, users, entries, tax totals and computed amounts. Data comes from three things
 * fixed at construction: the voucher with its header and splits, its tax details, and a dictionary
 * of plain text values. Running totals come from the root context passed to Resolve. Most amount
 * keys are summed from splits, then negated when the voucher type has isPartyDr set in VouDef.def.
 * ToString is empty.
 */
using Gartevex.Core.GST;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gartevex.Engine.AQVars
{
    public class VCVou : IVarContext
    {
        /// <summary>
        /// Voucher header and split list; null makes every key resolve to null.
        /// </summary>
        VoucherInfo info;
        /// <summary>
        /// Tax details; may be null, in which case totaltax is 0 and entry lookups get no tax row.
        /// It is handed on as is to the tax-total contexts.
        /// </summary>
        VTDetails vouTaxInfo;

        /// <summary>
        /// Text values keyed by lower-case key name, read for title, exp_declaration,
        /// rcm_declaration and exp_details; it must be non-null when those keys are asked.
        /// </summary>
        Dictionary<string, string> vars;

        public static void SetInfo()
        {
            VarInfo.list["VCVou"] = new List<VarInfo> {
                new VarInfo ("togodown","To Godown","VCGodown"){},
                new VarInfo ("fromgodown","From Godown","VCGodown"){},
                new VarInfo ("party","Party Account","VCAccount") {},
                new VarInfo ("partyamt","Amount Posted to Party","VCAmount"){},
                new VarInfo ("party_to_from","To / From","VCString"),
                new VarInfo ("sptotal","Total Sale/Purchase Amount","VCAmount") {},
                new VarInfo ("date","Date","VCDate") {},
                new VarInfo ("type","Type","VCString") {},
                new VarInfo ("vnum","Voucher Number","VCString") {},
                new VarInfo ("party_vou_num","Parties Voucher Number","VCString") {},
                new VarInfo ("src_vou_num","Source Voucher Number","VCString") {},
                new VarInfo ("remark","remark","VCString") {},
                new VarInfo ("reference","reference","VCString") {},
                new VarInfo ("note","note","VCString") {},
                new VarInfo ("shipto","Shipto Address","VCAddress") {},
                new VarInfo ("billto","Billto Address","VCAddress") {},
                new VarInfo ("totalqtyrate","Total Quantity x Rate","VCAmount") {},
                new VarInfo ("discounttotal","Discount Total","VCAmount") {},
                new VarInfo ("amttotal","Amount Total","VCAmount") {},
                new VarInfo ("taxgrptotal","Tax Group Total","VCTaxGrpTotal") {},
                new VarInfo ("taxacctotal","Tax Account Total","VCTaxAccTotal") {},
                new VarInfo ("totaltax","Total Tax","VCAmount") {},
                new VarInfo ("cusfld", "Custom Field"  ,"VCString") { paramType = VarInfoParamTyoe.cusfld },
                new VarInfo ("firstdebit", "First Debit Entry"  ,"VCEntry") {  },
                new VarInfo ("firstcredit", "First Credit Entry"  ,"VCEntry") {  },
                new VarInfo ("title", "Title"  ,"VCString") {  },
                new VarInfo ("exp_declaration", "Export Declaration"  ,"VCString") {  },
                new VarInfo ("rcm_declaration", "RCM Declaration"  ,"VCString") {  },
                new VarInfo ("exp_details", "Export / Import Details"  ,"VCString") {  },
                new VarInfo ("running_total", "Running Total" ,"VCString"),
                new VarInfo ("running_dr_total", "Debit Running Total" ,"VCString"),
                new VarInfo ("running_cr_total", "Credit Running Total" ,"VCString"),
                new VarInfo ("created_by", "Voucher Created By (User)","VCUser"){},
                new VarInfo ("modified_by", "Voucher Modified By (User)","VCUser"){},
            };
        }

        public VCVou(VoucherInfo info, VTDetails vouTaxInfo, Dictionary<string, string> vars)
        {
            this.info = info;
            this.vouTaxInfo = vouTaxInfo;
            this.vars = vars;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            if (info == null) return ret;
            switch (var.Trim().ToLower())
            {
                // A creator id that matches no user yields VCEmpty instead of null; modified_by
                // does the same for the editor.
                case "created_by":
                    {
                        UserInfo u = OLManager.Users.gcGet(info.hdr.createdby) as UserInfo;
                        if (u != null) return new VCUser(u);
                        return new VCEmpty();
                    }
                case "modified_by":
                    {
                        UserInfo u = OLManager.Users.gcGet(info.hdr.editdby) as UserInfo;
                        if (u != null) return new VCUser(u);
                        return new VCEmpty();
                    }
                // Running totals come from the root context, not from this voucher; only the net
                // total is flipped for isPartyDr types, and the debit and credit totals pass
                // through as they are.
                case "running_total":
                     if (VouDef.def[info.hdr.type].isPartyDr)
                        return new VCAmount(-rootContext.vouTotal);
                    else 
                        return new VCAmount(rootContext.vouTotal);
                case "running_dr_total":
                    return new VCAmount(rootContext.vouDrTotal);
                case "running_cr_total":
                    return new VCAmount(rootContext.vouCrTotal);
                // Godown keys apply only to vouchers of type 13 with at least two splits: split 0
                // gives the from godown and split 1 the to godown. Anything else breaks to a null
                // result.
                case "fromgodown": 
                    {
                        if (info.hdr.type != 13 || info.aSplit.Count <= 1) break;
                        return new VCGodown(info.aSplit[0].aSplit.godown);
                    }
                case "togodown":
                    {
                        if (info.hdr.type != 13 || info.aSplit.Count <= 1) break;
                        return new VCGodown(info.aSplit[1].aSplit.godown);
                    }
                // The party is taken from the first split, so party and partyamt need at least one
                // split.
                case "party": return new VCAccount(info.aSplit[0].aSplit.acc);
                // The flip here is the reverse of the totals below: under isPartyDr a first-split
                // amount of 1180 prints as 1180, otherwise it prints as -1180.
                case "partyamt":
                    if (VouDef.def[info.hdr.type].isPartyDr)
                        return new VCAmount(info.aSplit[0].aSplit.Amount);
                    else
                        return new VCAmount(-info.aSplit[0].aSplit.Amount);
                // Sums the Amount of SP entries only, then negates under isPartyDr; SP amounts
                // -500 and -300 give -800, printed as 800 when isPartyDr is set. amttotal computes
                // the same value.
                case "sptotal":
                    {
                        decimal amt = 0;
                        foreach (CashedASplitInfo e in info.aSplit)
                        {
                            if (e.aSplit.entryType == EntryType.SP) amt += e.aSplit.Amount;
                        }

                        if (VouDef.def[info.hdr.type].isPartyDr)
                            return new VCAmount(-amt);
                        return (new VCAmount(amt));
                    }
                case "date": return new VCDate(info.hdr.date);
                case "type": return new VCString(const_voutype.GetName(info.hdr.type));
                case "vnum": return new VCString(info.hdr.vounum);
                case "party_vou_num": return new VCString(info.hdr.partyVounum);
                // The listed type codes print "To"; every other type prints "From".
                case "party_to_from": return new VCString((info.hdr.type == 6 || info.hdr.type == 3 || info.hdr.type == 6 || info.hdr.type == 7 || info.hdr.type == 10 || info.hdr.type == 11 || info.hdr.type == 17 || info.hdr.type == 19 || info.hdr.type == 21 || info.hdr.type == 24) ? "To" : "From");
                case "src_vou_num" : return new VCString (VoucherList.GetSrcVouNum(info));
                case "remark": return new VCString(info.hdr.remark);
                case "reference": return new VCString(info.hdr.refer);
                // These four keys are plain lookups in vars by the trimmed, lower-cased key; a key
                // absent from the dictionary prints blank.
                case "exp_declaration":
                case "rcm_declaration":
                case "exp_details":
                case "title": 
                    {
                        string ret2 = (vars.ContainsKey(var.Trim().ToLower())? vars[var.Trim().ToLower()] : "");
                        return new VCString(ret2);
                    }
                case "note": return new VCString(info.hdr.note);
                case "shipto": return new VCAddress(info.hdr.shipAddr );
                case "billto": return new VCAddress(info.hdr.billAddr);
                // For each SP entry with an item and a non-zero rate, adds rate times
                // enteredQtyAses instead of the posted amount; other SP entries add their Amount.
                // A rate of 50 on quantity 10 adds 500 even when the line was posted at 450.
                case "totalqtyrate":
                    {
                        decimal amt = 0;
                        foreach (CashedASplitInfo e in info.aSplit)
                        {
                            if (e.aSplit.entryType == EntryType.SP)
                            {
                                if (e.aSplit.item == Guid.Empty || e.aSplit.rate == 0) amt += e.aSplit.Amount;  // For liability, it could be '0'
                                else amt += e.aSplit.rate * e.aSplit.enteredQtyAses;
                            }
                        }

                        if (VouDef.def[info.hdr.type].isPartyDr)
                            return new VCAmount(-amt);
                        return (new VCAmount(amt));
                    }
                // Adds Amount minus rate times quantity for the same item entries, so the 450 line
                // above adds -50, and other entries add nothing. As a result, totalqtyrate plus
                // discounttotal equals amttotal, and all three use the same isPartyDr flip.
                case "discounttotal":
                    {
                        decimal amt = 0;
                        foreach (CashedASplitInfo e in info.aSplit)
                        {
                            if (e.aSplit.entryType == EntryType.SP && e.aSplit.item != Guid.Empty && e.aSplit.rate != 0)
                                amt += e.aSplit.Amount - e.aSplit.rate * e.aSplit.enteredQtyAses;
                        }

                        if (VouDef.def[info.hdr.type].isPartyDr)
                            return new VCAmount(-amt);
                        return (new VCAmount(amt));
                    }
                case "amttotal":
                    {
                        decimal amt = 0;
                        foreach (CashedASplitInfo e in info.aSplit)
                        {
                            if (e.aSplit.entryType == EntryType.SP)
                                amt += e.aSplit.Amount;
                        }
                        if (VouDef.def[info.hdr.type].isPartyDr)
                            return new VCAmount(-amt);
                        return (new VCAmount(amt));
                    }
                case "taxgrptotal": return new VCTaxGrpTotal(info, vouTaxInfo);
                case "taxacctotal": return new VCTaxAccTotal(info, vouTaxInfo);
                // Adds enteredTaxAmt over all tax entries with no sign flip; gives 0 when no tax
                // details were given.
                case "totaltax":
                    decimal tamt = 0;
                    if (vouTaxInfo != null)
                    {
                        foreach (TaxEntry t in vouTaxInfo.taxes ) tamt += t.enteredTaxAmt;
                    }

                    return new VCAmount(tamt);

                case "cusfld": return new VCCusFld (info.hdr.id );
                // Takes the first split with a positive amount and pairs it with the tax row at
                // the same index when that index exists, else null. Zero amounts are skipped, and
                // no match breaks to a null result.
                case "firstdebit": {
                        for (int i = 0; i < info.aSplit.Count; i++)
                        {
                            if (info.aSplit[i].aSplit.Amount > 0)
                            {
                                return new VCEntry(info,
                                    (vouTaxInfo == null || vouTaxInfo.splitTaxes == null || i < 0 || i >= vouTaxInfo.splitTaxes.Count) ? null : vouTaxInfo.splitTaxes[i],
                                    info.aSplit[i].aSplit);
                            }
                        }
                        break;
                    }

                // Same search as firstdebit, but for the first negative amount.
                case "firstcredit": {
                        for (int i = 0; i < info.aSplit.Count; i++)
                        {
                            if (info.aSplit[i].aSplit.Amount < 0)
                            {
                                return new VCEntry(info,
                                    (vouTaxInfo == null || vouTaxInfo.splitTaxes == null || i < 0 || i >= vouTaxInfo.splitTaxes.Count) ? null : vouTaxInfo.splitTaxes[i],
                                    info.aSplit[i].aSplit);
                            }
                        }
                        break;
                    }

                default: return ret;
            }
            return (ret);
        }

        /// <summary>
        /// Always empty; the voucher prints only through its keys.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }
}
