/*
 * Presents one voucher line to print templates as named variables. SetInfo registers the names
 * under "VCEntry" in VarInfo.list. Resolve maps each name to a child context built from the line,
 * its voucher and its tax details. Amounts pass through Oriented, which flips their sign when
 * VouDef.def marks the voucher's type as party-debit. Per-account tax figures come from the line's
 * STDetails, either through Tax for the fixed GST accounts or through the nested TaxAccounts
 * context for an account given by name.
 */
using Gartevex.Core.GST;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    /// <summary>
    /// One entry (line) of a voucher with its tax details. Amounts, quantities and taxes are
    /// negated for party-debit voucher types, as VCVou and VCTaxEntry do, so lines of sales and
    /// purchases print the same way.
    /// </summary>
    public class VCEntry : IVarContext
    {
        /// <summary>
        /// vou may be null, and then IsPartyDr is false and no sign is flipped. std may be null for
        /// a line without tax details. A null entry makes Resolve return null and ToString return
        /// "".
        /// </summary>
        VoucherInfo vou;
        STDetails std;
        aSplitInfo entry;

        /// <summary>
        /// Each name listed here has a matching case in Resolve. Assigning by key replaces any
        /// earlier list stored under "VCEntry".
        /// </summary>
        public static void SetInfo()
        {
            VarInfo.list["VCEntry"] = new List<VarInfo> {
                new VarInfo ("account","Account","VCAccount"){},
                new VarInfo ("item","Item","VCItem"){},
                new VarInfo ("item_account","Item, or Account when there is no item","VCItem"){},
                new VarInfo ("qty","Quantity","VCAmount"){},
                new VarInfo ("unit","Unit","VCString"){},
                new VarInfo ("rate","Rate","VCAmount"){},
                new VarInfo ("amount","Amount","VCAmount"){},
                new VarInfo ("discount","Discount (Amount - Quantity x Rate)","VCAmount"){},
                new VarInfo ("addless","Add or Less","VCString"){},
                new VarInfo ("con_prod","Consumption or Production","VCString"){},
                new VarInfo ("remark","Remark","VCString"){},
                new VarInfo ("godown","Godown","VCGodown"){},
                new VarInfo ("batch","Batch","VCBatch"){},
                new VarInfo ("mrp","MRP","VCAmount"){},
                new VarInfo ("hsnsac","HSN/SAC code","VCString"){},
                new VarInfo ("taxableamount","Taxable Amount","VCAmount"){},
                new VarInfo ("igstrate","IGST Rate","VCAmount"){},
                new VarInfo ("igsttax","IGST Tax","VCAmount"){},
                new VarInfo ("cgstrate","CGST Rate","VCAmount"){},
                new VarInfo ("cgsttax","CGST Tax","VCAmount"){},
                new VarInfo ("sgstrate","SGST Rate","VCAmount"){},
                new VarInfo ("sgsttax","SGST Tax","VCAmount"){},
                new VarInfo ("cessrate","Cess Rate","VCAmount"){},
                new VarInfo ("cesstax","Cess Tax","VCAmount"){},
                new VarInfo ("taxacc","Tax of an account (by name): amount, rate","VCString"){ paramType = VarInfoParamTyoe.str },
                new VarInfo ("cusfld","Custom Field","VCString"){ paramType = VarInfoParamTyoe.cusfld },
            };
        }

        public VCEntry(VoucherInfo vou, STDetails std, aSplitInfo entry)
        {
            this.vou = vou;
            this.std = std;
            this.entry = entry;
        }

        /// <summary>
        /// VouDef.def is indexed by the type in the voucher header.
        /// </summary>
        bool IsPartyDr
        {
            get { return vou != null && VouDef.def[vou.hdr.type].isPartyDr; }
        }

        /// <summary>
        /// With IsPartyDr true, Oriented(-500) is 500 and Oriented(18) is -18. The rate cases below
        /// pass rates through here too, so rates flip sign exactly as amounts do.
        /// </summary>
        decimal Oriented(decimal val)
        {
            return IsPartyDr ? -val : val;
        }

        /// <summary>
        /// The entered tax of one GST account on this line, or its rate; 0 when there is none.
        /// </summary>
        decimal Tax(Guid taxAcc, bool rate)
        {
            // Scans the line's taxes in order and takes the first one for the account, so a
            // repeated account counts only once. A line without tax details gives 0.
            if (std == null || std.taxes == null) return 0;
            foreach (STaxInfo t in std.taxes)
                if (t.taxacc == taxAcc)
                    return rate ? t.rate : t.enteredTaxamt;
            return 0;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            if (entry == null) return ret;
            // Names are trimmed and lowered, so " Qty " resolves as qty. An unknown name falls
            // through to return null.
            switch (var.Trim().ToLower())
            {
                case "account": return new VCAccount(entry.acc);
                case "item":
                    // A line without an item gives VCEmpty here, whereas an unknown name gives
                    // null.
                    if (entry.item == Guid.Empty) return new VCEmpty();
                    return new VCItem(entry.item);
                case "item_account":
                    if (entry.item == Guid.Empty) return new VCAccount(entry.acc);
                    return new VCItem(entry.item);
                case "qty":
                    if (entry.item == Guid.Empty) return new VCEmpty();
                    return new VCAmount(Oriented(entry.enteredQtyAses));
                case "unit":
                    {
                        if (entry.item == Guid.Empty) return new VCString("");
                        // A line with no unit of its own uses the item's primary unit name.
                        // Otherwise the unit row is read from tblunits through unitss.Get, and a
                        // missing row prints as "".
                        if (entry.unit == Guid.Empty)
                        {
                            ItemInfo item = OLManager.Items.gcGet(entry.item) as ItemInfo;
                            return new VCString(item == null ? "" : item.prUnit);
                        }
                        unitsInfo u = OLManager.unitss.Get(entry.unit);
                        return new VCString(u == null ? "" : u.name);
                    }
                case "rate": return new VCAmount(entry.rate);
                case "amount": return new VCAmount(Oriented(entry.Amount));
                // Entries without an item or rate have no discount.
                case "discount":
                    if (entry.item == Guid.Empty || entry.rate == 0) return new VCAmount(0);
                    // Example: quantity 10 at rate 50 with amount 450 gives 450 - 500 = -50 before
                    // orientation.
                    return new VCAmount(Oriented(entry.Amount - entry.rate * entry.enteredQtyAses));
                // An entry that adds to what the party pays (or is paid) is "Add", one that
                // takes from it is "Less".
                case "addless": return new VCString(Oriented(entry.Amount) >= 0 ? "Add" : "Less");
                // Uses the raw sign rather than Oriented. A negative amount is Consumption; zero
                // or positive is Production.
                case "con_prod": return new VCString(entry.Amount < 0 ? "Consumption" : "Production");
                case "remark": return new VCString(entry.remark);
                case "godown":
                    if (entry.godown == Guid.Empty) return new VCEmpty();
                    return new VCGodown(entry.godown);
                case "batch":
                    if (entry.batchId == Guid.Empty) return new VCEmpty();
                    return new VCBatch(entry.batchId);
                case "mrp": return new VCAmount(entry.mrp);
                case "hsnsac":
                    // The code is taken from the tax details first, then from the item, and only
                    // for a line without an item from the account.
                    if (std != null && !string.IsNullOrEmpty(std.hsn)) return new VCString(std.hsn);
                    if (entry.item != Guid.Empty)
                    {
                        ItemInfo item = OLManager.Items.gcGet(entry.item) as ItemInfo;
                        return new VCString(item == null ? "" : item.hsnSac);
                    }
                    AccountInfo acc = OLManager.Accounts.gcGet(entry.acc) as AccountInfo;
                    return new VCString(acc == null ? "" : acc.hsnSac);
                // Without tax details the taxable amount falls back to the line amount. Both are
                // oriented.
                case "taxableamount": return new VCAmount(Oriented(std != null ? std.asesAmt : entry.Amount));
                case "igstrate": return new VCAmount(Oriented(Tax(GSTData.IGST, true)));
                case "igsttax": return new VCAmount(Oriented(Tax(GSTData.IGST, false)));
                case "cgstrate": return new VCAmount(Oriented(Tax(GSTData.CGST, true)));
                case "cgsttax": return new VCAmount(Oriented(Tax(GSTData.CGST, false)));
                case "sgstrate": return new VCAmount(Oriented(Tax(GSTData.SGST, true)));
                case "sgsttax": return new VCAmount(Oriented(Tax(GSTData.SGST, false)));
                case "cessrate": return new VCAmount(Oriented(Tax(GSTData.CESS, true)));
                case "cesstax": return new VCAmount(Oriented(Tax(GSTData.CESS, false)));
                // Gives no value by itself. The template must follow it with a tax account name,
                // which TaxAccounts then resolves.
                case "taxacc": return new TaxAccounts(this);
                case "cusfld": return new VCCusFld(entry.id);
            }
            return ret;
        }

        /// <summary>
        /// "taxacc->NAME": the line's tax of the account of that name (any case), with "amount"
        /// and "rate"; null when the line has no tax of it.
        /// </summary>
        class TaxAccounts : IVarContext
        {
            VCEntry owner;
            /// <summary>
            /// Null in the context that the taxacc case returns. It is set only in the copy made
            /// once an account name has matched.
            /// </summary>
            STaxInfo tax;

            public TaxAccounts(VCEntry owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Resolution takes two steps. The first call, with tax null, compares the name with
            /// each tax's account name and returns a new context holding the first match, leaving
            /// this one unchanged. The call on that new context then picks "amount" or "rate"; any
            /// other name gives null. A name that matches no tax also gives null.
            /// </summary>
            public IVarContext Resolve(string var, VarContext rootContext)
            {
                if (tax == null)
                {
                    if (owner.std == null || owner.std.taxes == null) return null;
                    foreach (STaxInfo t in owner.std.taxes)
                        if (string.Equals(OLManager.Accounts.GetName(t.taxacc), var.Trim(), StringComparison.OrdinalIgnoreCase))
                            return new TaxAccounts(owner) { tax = t };
                    return null;
                }
                switch (var.Trim().ToLower())
                {
                    case "amount": return new VCAmount(owner.Oriented(tax.enteredTaxamt));
                    case "rate": return new VCAmount(owner.Oriented(tax.rate));
                }
                return null;
            }

            public override string ToString()
            {
                // Printing taxacc->NAME without amount or rate shows the oriented entered tax.
                return tax == null ? "" : new VCAmount(owner.Oriented(tax.enteredTaxamt)).ToString();
            }
        }

        /// <summary>
        /// An entry prints as its item, or its account when it has none.
        /// </summary>
        public override string ToString()
        {
            if (entry == null) return "";
            return entry.item != Guid.Empty ? OLManager.Items.GetName(entry.item) : OLManager.Accounts.GetName(entry.acc);
        }
    }
}
