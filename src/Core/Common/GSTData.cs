/*
 * Sets up the GST groups, accounts, sale/purchase types, tax calculations and tax groups for the
 * open company, and migrates data stored in the older GST layouts to the current one. The static
 * constructor fills fixed tables of names, parents, purchase flags and rates. The VerifyAndCreate
 * helpers compare each table row with the object of the same name held by OLManager. When a row
 * has no match they create the object; when a same-named object differs, they rename it with a
 * numbered suffix and create a fresh one, and return tagged report lines describing what they did.
 * VerifyAndCreateGSTObjects is the entry point: it fixes company settings, creates the version-3
 * objects, runs the post deltas when the stored IndiaGSTVersion is older, records the current
 * version and caches the combined tax account ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.Database;


namespace Gartevex.Core.Common {
    /// <summary>
    /// All state is static and shared by every caller. The tables are built once by the static
    /// constructor, and the four public Guid fields are assigned only in VerifyAndCreateGSTObjects.
    /// </summary>
    public static class GSTData {
        /// <summary>
        /// The "1" tables describe the version-1 layout, with In/Out accounts under per-tax groups;
        /// they drive VerifyAndCreateGSTObjectsForVersion1 and tell PostDelta2 what to merge away.
        /// The "2" tables drive versions 2 and 3 and the IsInternal checks, and gstSpTypes3 holds
        /// the two version-3 sale/purchase types.
        /// </summary>
        private static GstAccGrpSpTypeInfo[] gstGroups1, gstGroups2, gstAccounts1, gstAccounts2, gstSpTypes1, gstSpTypes2, gstSpTypes3;
        /// <summary>
        /// Holds thirty rows, one for each of the six version-1 sale/purchase types at each of five
        /// rates. Each row keeps its entries as account names in einfo; the id-based entries list
        /// is filled later, because account ids exist only after the accounts are created.
        /// </summary>
        private static GstTaxCalcInfo[] gstTaxCalcs1;
        /// <summary>
        /// Holds five rows, one per rate, each pairing the six sale/purchase types with that rate's
        /// calculation.
        /// </summary>
        private static GstTaxGrpInfo[] gstTaxGroups1;
        /// <summary>
        /// Ids of the combined accounts named IGST, CGST, SGST and Cess. They stay Guid.Empty until
        /// VerifyAndCreateGSTObjects runs, and any of them is Guid.Empty if no account of that name
        /// exists then.
        /// </summary>
        public static Guid IGST, CGST, SGST, CESS;
        /// <summary>
        /// Compared with the company's stored IndiaGSTVersion to decide which deltas to run, and
        /// then written back into that setting.
        /// </summary>
        private static int CurrentGSTVersion = 3;

        /// <summary>
        /// Runs once before the first use of the class. All names come from the GON helpers, so the
        /// tables use the same spellings that later GetId lookups use.
        /// </summary>
        static GSTData() {
            // These six sale/purchase type names serve both the type tables and the spType field
            // of each tax calculation.
            string wsPurcReg = GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered);
            string osPurcReg = GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered);
            string wsSaleReg = GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered);
            string osSaleReg = GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered);
            string wsPurcUrd = GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered);
            string osPurcUrd = GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered);

            // These Out and CreditPending account names appear in the account tables and as
            // targets of the sale and unregistered-purchase calculation entries.
            string iOut = GON.Account(GSTTaxType.Integrated, GSTTaxDirection.Out);
            string cOut = GON.Account(GSTTaxType.Central, GSTTaxDirection.Out);
            string sOut = GON.Account(GSTTaxType.State, GSTTaxDirection.Out);
            string iPend = GON.Account(GSTTaxType.Integrated, GSTTaxDirection.CreditPending);
            string cPend = GON.Account(GSTTaxType.Central, GSTTaxDirection.CreditPending);
            string sPend = GON.Account(GSTTaxType.State, GSTTaxDirection.CreditPending);

            // "GST" comes before its three children. VerifyAndCreateGSTGroup resolves the parent
            // id by name when it runs, so the parent must be created first.
            gstGroups1 = new GstAccGrpSpTypeInfo[] {
                new GstAccGrpSpTypeInfo { name = "GST", parent = "Duties & Taxes" },
                new GstAccGrpSpTypeInfo { name = GON.Group(GSTTaxType.Integrated), parent = "GST" },
                new GstAccGrpSpTypeInfo { name = GON.Group(GSTTaxType.Central), parent = "GST" },
                new GstAccGrpSpTypeInfo { name = GON.Group(GSTTaxType.State), parent = "GST" },
                new GstAccGrpSpTypeInfo { name = "GST Credit Pending", parent = "Duties & Taxes" }
            };
            // Version 2 keeps only the credit-pending group. IsInternalGroup also checks against
            // this list.
            gstGroups2 = new GstAccGrpSpTypeInfo[] {
                new GstAccGrpSpTypeInfo { name = "GST Credit Pending", parent = "Duties & Taxes" }
            };
            // One In and one Out account per tax type sit under that type's group, plus three
            // credit-pending accounts. The groups in gstGroups1 must already exist so the parent
            // ids resolve.
            gstAccounts1 = new GstAccGrpSpTypeInfo[] {
                new GstAccGrpSpTypeInfo { name = GON.Account(GSTTaxType.Integrated, GSTTaxDirection.In), parent = GON.Group(GSTTaxType.Integrated) },
                new GstAccGrpSpTypeInfo { name = iOut, parent = GON.Group(GSTTaxType.Integrated) },
                new GstAccGrpSpTypeInfo { name = GON.Account(GSTTaxType.Central, GSTTaxDirection.In), parent = GON.Group(GSTTaxType.Central) },
                new GstAccGrpSpTypeInfo { name = cOut, parent = GON.Group(GSTTaxType.Central) },
                new GstAccGrpSpTypeInfo { name = GON.Account(GSTTaxType.State, GSTTaxDirection.In), parent = GON.Group(GSTTaxType.State) },
                new GstAccGrpSpTypeInfo { name = sOut, parent = GON.Group(GSTTaxType.State) },
                new GstAccGrpSpTypeInfo { name = iPend, parent = "GST Credit Pending" },
                new GstAccGrpSpTypeInfo { name = cPend, parent = "GST Credit Pending" },
                new GstAccGrpSpTypeInfo { name = sPend, parent = "GST Credit Pending" }
            };
            // Replaces the In/Out pairs with one combined account per tax, plus Cess, directly
            // under Duties & Taxes. The credit-pending accounts are kept unchanged.
            gstAccounts2 = new GstAccGrpSpTypeInfo[] {
                new GstAccGrpSpTypeInfo { name = "IGST", parent = "Duties & Taxes" },
                new GstAccGrpSpTypeInfo { name = "CGST", parent = "Duties & Taxes" },
                new GstAccGrpSpTypeInfo { name = "SGST", parent = "Duties & Taxes" },
                new GstAccGrpSpTypeInfo { name = "Cess", parent = "Duties & Taxes" },
                new GstAccGrpSpTypeInfo { name = iPend, parent = "GST Credit Pending" },
                new GstAccGrpSpTypeInfo { name = cPend, parent = "GST Credit Pending" },
                new GstAccGrpSpTypeInfo { name = sPend, parent = "GST Credit Pending" }
            };
            // Covers registered purchase and sale, within and outside state, plus unregistered
            // purchase within and outside state. isPurc is true only for the purchase rows.
            gstSpTypes1 = new GstAccGrpSpTypeInfo[] {
                new GstAccGrpSpTypeInfo { name = wsPurcReg, isPurc = true },
                new GstAccGrpSpTypeInfo { name = osPurcReg, isPurc = true },
                new GstAccGrpSpTypeInfo { name = wsSaleReg, isPurc = false },
                new GstAccGrpSpTypeInfo { name = osSaleReg, isPurc = false },
                new GstAccGrpSpTypeInfo { name = wsPurcUrd, isPurc = true },
                new GstAccGrpSpTypeInfo { name = osPurcUrd, isPurc = true }
            };
            // Same six rows as gstSpTypes1. VerifyAndCreateGSTObjectsForVersion2 and
            // IsInternalSPType use this copy.
            gstSpTypes2 = new GstAccGrpSpTypeInfo[] {
                new GstAccGrpSpTypeInfo { name = wsPurcReg, isPurc = true },
                new GstAccGrpSpTypeInfo { name = osPurcReg, isPurc = true },
                new GstAccGrpSpTypeInfo { name = wsSaleReg, isPurc = false },
                new GstAccGrpSpTypeInfo { name = osSaleReg, isPurc = false },
                new GstAccGrpSpTypeInfo { name = wsPurcUrd, isPurc = true },
                new GstAccGrpSpTypeInfo { name = osPurcUrd, isPurc = true }
            };
            // Version 3 collapses the six types into one purchase type and one sale type.
            // PostDelta3 redirects data from the old six to these two.
            gstSpTypes3 = new GstAccGrpSpTypeInfo[] {
                new GstAccGrpSpTypeInfo { name = "GST Purchase", isPurc = true },
                new GstAccGrpSpTypeInfo { name = "GST Sale", isPurc = false }
            };

            // Rows are ordered by sale/purchase type, then by rate. Within-state rows split the
            // rate in half between central and state accounts, so 18 becomes 9 + 9. Outside-state
            // rows put the full rate on the integrated account. Unregistered purchases post to
            // credit-pending accounts and add matching isReverse entries on the Out accounts at
            // the same percent. For example, 12% within state gives cPend 6, sPend 6, cOut 6
            // reversed and sOut 6 reversed.
            gstTaxCalcs1 = new GstTaxCalcInfo[] {
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "3"), spType = wsPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "CGST In", percent = 1.5m },
                    new GstTaxCalcEntryInfo { account = "SGST In", percent = 1.5m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "5"), spType = wsPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "CGST In", percent = 2.5m },
                    new GstTaxCalcEntryInfo { account = "SGST In", percent = 2.5m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "12"), spType = wsPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "CGST In", percent = 6m },
                    new GstTaxCalcEntryInfo { account = "SGST In", percent = 6m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "18"), spType = wsPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "CGST In", percent = 9m },
                    new GstTaxCalcEntryInfo { account = "SGST In", percent = 9m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "28"), spType = wsPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "CGST In", percent = 14m },
                    new GstTaxCalcEntryInfo { account = "SGST In", percent = 14m } } },

                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "3"), spType = osPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "IGST In", percent = 3m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "5"), spType = osPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "IGST In", percent = 5m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "12"), spType = osPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "IGST In", percent = 12m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "18"), spType = osPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "IGST In", percent = 18m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered, "28"), spType = osPurcReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = "IGST In", percent = 28m } } },

                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "3"), spType = wsSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cOut, percent = 1.5m },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 1.5m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "5"), spType = wsSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cOut, percent = 2.5m },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 2.5m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "12"), spType = wsSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cOut, percent = 6m },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 6m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "18"), spType = wsSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cOut, percent = 9m },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 9m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "28"), spType = wsSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cOut, percent = 14m },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 14m } } },

                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "3"), spType = osSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iOut, percent = 3m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "5"), spType = osSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iOut, percent = 5m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "12"), spType = osSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iOut, percent = 12m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "18"), spType = osSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iOut, percent = 18m } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered, "28"), spType = osSaleReg, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iOut, percent = 28m } } },

                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "3"), spType = wsPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cPend, percent = 1.5m },
                    new GstTaxCalcEntryInfo { account = sPend, percent = 1.5m },
                    new GstTaxCalcEntryInfo { account = cOut, percent = 1.5m, isReverse = true },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 1.5m, isReverse = true } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "5"), spType = wsPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cPend, percent = 2.5m },
                    new GstTaxCalcEntryInfo { account = sPend, percent = 2.5m },
                    new GstTaxCalcEntryInfo { account = cOut, percent = 2.5m, isReverse = true },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 2.5m, isReverse = true } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "12"), spType = wsPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cPend, percent = 6m },
                    new GstTaxCalcEntryInfo { account = sPend, percent = 6m },
                    new GstTaxCalcEntryInfo { account = cOut, percent = 6m, isReverse = true },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 6m, isReverse = true } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "18"), spType = wsPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cPend, percent = 9m },
                    new GstTaxCalcEntryInfo { account = sPend, percent = 9m },
                    new GstTaxCalcEntryInfo { account = cOut, percent = 9m, isReverse = true },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 9m, isReverse = true } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "28"), spType = wsPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = cPend, percent = 14m },
                    new GstTaxCalcEntryInfo { account = sPend, percent = 14m },
                    new GstTaxCalcEntryInfo { account = cOut, percent = 14m, isReverse = true },
                    new GstTaxCalcEntryInfo { account = sOut, percent = 14m, isReverse = true } } },

                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "3"), spType = osPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iPend, percent = 3m },
                    new GstTaxCalcEntryInfo { account = iOut, percent = 3m, isReverse = true } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "5"), spType = osPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iPend, percent = 5m },
                    new GstTaxCalcEntryInfo { account = iOut, percent = 5m, isReverse = true } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "12"), spType = osPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iPend, percent = 12m },
                    new GstTaxCalcEntryInfo { account = iOut, percent = 12m, isReverse = true } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "18"), spType = osPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iPend, percent = 18m },
                    new GstTaxCalcEntryInfo { account = iOut, percent = 18m, isReverse = true } } },
                new GstTaxCalcInfo { name = GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, "28"), spType = osPurcUrd, einfo = new List<GstTaxCalcEntryInfo> {
                    new GstTaxCalcEntryInfo { account = iPend, percent = 28m },
                    new GstTaxCalcEntryInfo { account = iOut, percent = 28m, isReverse = true } } }
            };

            // Uses the same rate labels as the fifth TaxCalc argument above. Each group pairs a
            // sale/purchase type name with a calculation name built from the rate. For example, r
            // = "5" gives group "GST 5%", which maps "Within State Sale" to "Within State 5%
            // Sale".
            string[] rates = new string[] { "3", "5", "12", "18", "28" };
            // Produces one group per rate, in the same order as rates.
            gstTaxGroups1 = new GstTaxGrpInfo[rates.Length];
            for (int i = 0; i < rates.Length; i++) {
                string r = rates[i];
                gstTaxGroups1[i] = new GstTaxGrpInfo {
                    name = "GST " + r + "%",
                    entries = new List<GstTaxGrpEntryInfo> {
                        new GstTaxGrpEntryInfo { spType = "Within State Purchase", taxCalc = "Within State " + r + "% Purchase" },
                        new GstTaxGrpEntryInfo { spType = "Outside State Purchase", taxCalc = "Outside State " + r + "% Purchase" },
                        new GstTaxGrpEntryInfo { spType = "Within State Sale", taxCalc = "Within State " + r + "% Sale" },
                        new GstTaxGrpEntryInfo { spType = "Outside State Sale", taxCalc = "Outside State " + r + "% Sale" },
                        new GstTaxGrpEntryInfo { spType = "Within State URD Purchase", taxCalc = "Within State " + r + "% URD Purchase" },
                        new GstTaxGrpEntryInfo { spType = "Outside State URD Purchase", taxCalc = "Outside State " + r + "% URD Purchase" }
                    }
                };
            }
        }


        /// <summary>
        /// Looks up the group by name. It accepts the group as it is when its parent id matches the
        /// parent named here. A same-named group under another parent keeps its objects but moves
        /// to a suffixed name, and a new group takes the requested name. The return value is report
        /// lines, and it is empty when nothing changed. The parent is resolved by name, so it must
        /// exist before this call.
        /// </summary>
        public static string VerifyAndCreateGSTGroup(string name, string parent) {
            string ret = "";
            Guid id = OLManager.Groups.GetId(name), pid = OLManager.Groups.GetId(parent);
            // No group of this name exists, so a new one is created under the resolved parent.
            if (id == Guid.Empty) {
                GroupInfo info = new GroupInfo();
                info.SetDefaults();
                info.name = name;
                info.parent = pid;
                OLManager.Groups.gcAdd(info);
                ret += "[li]Created group '" + name + "'\n";
            } else {
                GroupInfo info = (GroupInfo)OLManager.Groups.gcGet(id);
                // Renaming first frees the name for the new group, because GetUniqueName picks a
                // name not yet in the list. For example, an existing "GST" under another parent
                // becomes "GST-00001" and a new "GST" is added under the right parent.
                if (info.parent != pid) {
                    info.name = GetUniqueName(info.name, OLManager.Groups);
                    OLManager.Groups.gcSet(info);
                    ret += "[lir]Renamed group '" + name + "' as '" + info.name + "'\n";
                    info = new GroupInfo();
                    info.SetDefaults();
                    info.name = name;
                    info.parent = pid;
                    OLManager.Groups.gcAdd(info);
                    ret += "[li]Created group '" + name + "'\n";
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true only for a group that matches a version-2 group row by name, ignoring case,
        /// and by the current id of that row's parent. For example, "gst credit pending" under
        /// Duties &amp; Taxes returns true. The same name under any other group returns false.
        /// </summary>
        public static bool IsInternalGroup(GroupInfo info) {
            foreach (GstAccGrpSpTypeInfo i in gstGroups2) {
                Guid pid = OLManager.Groups.GetId(i.parent);
                if (info.name.ToUpper() == i.name.ToUpper() && info.parent == pid) return true;
            }
            return false;
        }

        /// <summary>
        /// Follows the same rename-and-recreate scheme as VerifyAndCreateGSTGroup. The account name
        /// is looked up among accounts, while the parent is looked up among groups.
        /// </summary>
        private static string VerifyAndCreateGSTAccount(string name, string parent) {
            string ret = "";
            Guid id = OLManager.Accounts.GetId(name), pid = OLManager.Groups.GetId(parent);
            if (id == Guid.Empty) {
                AccountInfo info = new AccountInfo();
                info.SetDefaults();
                info.name = name;
                info.parent = pid;
                OLManager.Accounts.gcAdd(info);
                ret += "[li]Created account '" + name + "'\n";
            } else {
                AccountInfo info = (AccountInfo)OLManager.Accounts.gcGet(id);
                if (info.parent != pid) {
                    info.name = GetUniqueName(info.name, OLManager.Accounts);
                    OLManager.Accounts.gcSet(info);
                    ret += "[lir]Renamed account '" + name + "' as '" + info.name + "'\n";
                    info = new AccountInfo();
                    info.SetDefaults();
                    info.name = name;
                    info.parent = pid;
                    OLManager.Accounts.gcAdd(info);
                    ret += "[li]Created account '" + name + "'\n";
                }
            }
            return ret;
        }

        /// <summary>
        /// Checks only the gstAccounts2 rows. The combined and credit-pending accounts count, while
        /// the version-1 In/Out accounts return false.
        /// </summary>
        public static bool IsInternalAccount(AccountInfo info) {
            foreach (GstAccGrpSpTypeInfo i in gstAccounts2) {
                Guid pid = OLManager.Groups.GetId(i.parent);
                if (info.name.ToUpper() == i.name.ToUpper() && info.parent == pid) return true;
            }
            return false;
        }

        /// <summary>
        /// Sale/purchase types have no parent, so the isPurc flag decides whether an existing type
        /// matches. A same-named type with the opposite flag is renamed and replaced.
        /// </summary>
        private static string VerifyAndCreateGSTSPType(string name, bool isPurc) {
            string ret = "";
            Guid id = OLManager.spTypes.GetId(name);
            if (id == Guid.Empty) {
                spTypeInfo info = new spTypeInfo();
                info.SetDefaults();
                info.name = name;
                info.isPurc = isPurc;
                OLManager.spTypes.gcAdd(info);
                ret += "[li]Created sale / purchase type '" + name + "'\n";
            } else {
                // An existing type with the same flag is left untouched and adds no report line.
                spTypeInfo info = (spTypeInfo)OLManager.spTypes.gcGet(id);
                if (info.isPurc != isPurc) {
                    info.name = GetUniqueName(info.name, OLManager.spTypes);
                    OLManager.spTypes.gcSet(info);
                    ret += "[lir]Renamed sale / purchase type '" + name + "' as '" + info.name + "'\n";
                    info = new spTypeInfo();
                    info.SetDefaults();
                    info.name = name;
                    info.isPurc = isPurc;
                    OLManager.spTypes.gcAdd(info);
                    ret += "[li]Created sale / purchase type '" + name + "'\n";
                }
            }
            return ret;
        }

        /// <summary>
        /// Matches against gstSpTypes2, which holds the six older types and not the two types in
        /// gstSpTypes3.
        /// </summary>
        public static bool IsInternalSPType(spTypeInfo info) {
            foreach (GstAccGrpSpTypeInfo i in gstSpTypes2) {
                if (info.name.ToUpper() == i.name.ToUpper() && info.isPurc == i.isPurc) return true;
            }
            return false;
        }
        /// <summary>
        /// Resolves the account id by name at call time, so acc is Guid.Empty when no such account
        /// exists yet. ascsValAcc always starts as a single Guid.Empty element, and
        /// AreCalcEntriesSame compares that list.
        /// </summary>
        private static TaxCalcEnrty GetTaxCalcEnrty(string acc, decimal percent, bool isReverse) {
            TaxCalcEnrty ent = new TaxCalcEnrty();
            ent.acc = OLManager.Accounts.GetId(acc);
            ent.ascsValAcc = new List<Guid>();
            ent.ascsValAcc.Add(Guid.Empty);
            ent.percent = percent;
            ent.isReverse = isReverse;
            return ent;
        }

        /// <summary>
        /// Matches by name, then compares sale/purchase type and entries in full through
        /// AreTaxCalcSame. Both creation paths attach a new TaxCalulator holding the given entries
        /// and call Code() before gcAdd.
        /// </summary>
        private static string VerifyAndCreateGSTTaxCalc(string name, string spType, List<TaxCalcEnrty> entries) {
            string ret = "";
            // spTypeId comes from the name passed in. If that type is absent it is Guid.Empty, and
            // any stored calculation pointing at a real type will then not match.
            Guid id = OLManager.TaxCalcs.GetId(name), spTypeId = OLManager.spTypes.GetId(spType);
            if (id == Guid.Empty) {
                TaxCalcInfo info = new TaxCalcInfo();
                info.SetDefaults();
                info.name = name;
                info.spType = spTypeId;
                info.taxCalc = new TaxCalulator();
                info.taxCalc.entries = entries;
                info.Code();
                OLManager.TaxCalcs.gcAdd(info);
                ret += "[li]Created tax calculation '" + name + "'\n";
            } else {
                TaxCalcInfo info = (TaxCalcInfo)OLManager.TaxCalcs.gcGet(id);
                // Any difference counts as a mismatch. The stored calculation is renamed and a new
                // one is created, rather than editing the stored entries in place.
                if (!AreTaxCalcSame(info, name, spTypeId, entries)) {
                    info.name = GetUniqueName(info.name, OLManager.TaxCalcs);
                    OLManager.TaxCalcs.gcSet(info);
                    ret += "[lir]Renamed tax calculation '" + name + "' as '" + info.name + "'\n";
                    info = new TaxCalcInfo();
                    info.SetDefaults();
                    info.name = name;
                    info.spType = spTypeId;
                    info.taxCalc = new TaxCalulator();
                    info.taxCalc.entries = entries;
                    info.Code();
                    OLManager.TaxCalcs.gcAdd(info);
                    ret += "[li]Created tax calculation '" + name + "'\n";
                }
            }
            return ret;
        }
        /// <summary>
        /// First rejects on a different entry count, sale/purchase type or name, ignoring case for
        /// the name. Then every stored entry must match some new entry, regardless of order. For
        /// example, stored [CGST 9, SGST 9] and new [SGST 9, CGST 9] compare equal. Matching is
        /// checked only from stored to new and does not count repeats.
        /// </summary>
        private static bool AreTaxCalcSame(TaxCalcInfo oldCalc, string name, Guid spTypeId, List<TaxCalcEnrty> entries) {
            if (oldCalc.taxCalc.entries.Count != entries.Count || oldCalc.spType != spTypeId || oldCalc.name.ToUpper() != name.ToUpper()) return false;
            foreach (TaxCalcEnrty ente in oldCalc.taxCalc.entries) {
                int i = 0;
                for (; i < entries.Count; i++) {
                    if (AreCalcEntriesSame(ente, entries[i])) break;
                }
                if (i >= entries.Count) return false;
            }
            return true;
        }

        /// <summary>
        /// Account, percent and isReverse must be equal, and the ascsValAcc lists must hold the
        /// same ids in any order. AreAccountsSame already checks the lists, and the loop below
        /// repeats that membership test.
        /// </summary>
        private static bool AreCalcEntriesSame(TaxCalcEnrty e1, TaxCalcEnrty e2) {
            if (e1.acc != e2.acc || e1.percent != e2.percent || e1.isReverse != e2.isReverse || !AreAccountsSame(e1.ascsValAcc, e2.ascsValAcc)) return false;
            foreach (Guid id in e1.ascsValAcc) {
                int i = 0;
                for (; i < e2.ascsValAcc.Count; i++) {
                    if (id == e2.ascsValAcc[i]) break;
                }
                if (i >= e2.ascsValAcc.Count) return false;
            }
            return true;
        }

        /// <summary>
        /// The counts must match, and every id in l1 must appear in l2. For example, [A, B] and [B,
        /// A] compare equal, while [A] and [A, B] differ by count.
        /// </summary>
        private static bool AreAccountsSame(List<Guid> l1, List<Guid> l2) {
            if (l1.Count != l2.Count) return false;
            foreach (Guid id in l1) {
                int i = 0;
                for (; i < l2.Count; i++) {
                    if (id == l2[i]) break;
                }
                if (i >= l2.Count) return false;
            }
            return true;
        }

        public static bool IsInternalTaxCalc(TaxCalcInfo info) {
            return false;
        }

        /// <summary>
        /// Adds the group first and then writes its id into each entry through
        /// TaxGroupEntrys.AddNew. The sale/purchase type and calculation ids are resolved by name
        /// at that moment, so both must be created before this runs.
        /// </summary>
        private static string VerifyAndCreateGSTTaxGroup(string name, List<GstTaxGrpEntryInfo> entries) {
            string ret = "";
            Guid id = OLManager.TaxGroups.GetId(name);
            if (id == Guid.Empty) {
                TaxGroupInfo info = new TaxGroupInfo();
                info.SetDefaults();
                info.name = name;
                OLManager.TaxGroups.gcAdd(info);
                foreach (GstTaxGrpEntryInfo ent in entries) {
                    TaxGroupEntryInfo einfo = new TaxGroupEntryInfo();
                    einfo.SetDefaults();
                    // Uses the id the group holds after gcAdd, so the entries point at the row
                    // just added.
                    einfo.taxGroup = info.id;
                    einfo.spType = OLManager.spTypes.GetId(ent.spType);
                    einfo.taxcalc = OLManager.TaxCalcs.GetId(ent.taxCalc);
                    OLManager.TaxGroupEntrys.AddNew(einfo);
                }
                ret += "[li]Created tax group '" + name + "'\n";
            } else {
                TaxGroupInfo info = (TaxGroupInfo)OLManager.TaxGroups.gcGet(id);
                // On a mismatch, the old group is renamed and keeps its own entries. The new group
                // with the requested name gets a fresh set.
                if(!AreTaxGroupSame(info, name, entries)) {
                    info.name = GetUniqueName(info.name, OLManager.TaxGroups);
                    OLManager.TaxGroups.gcSet(info);
                    ret += "[lir]Renamed tax group '" + name + "' as '" + info.name + "'\n";
                    info = new TaxGroupInfo();
                    info.SetDefaults();
                    info.name = name;
                    OLManager.TaxGroups.gcAdd(info);
                    foreach (GstTaxGrpEntryInfo ent in entries) {
                        TaxGroupEntryInfo einfo = new TaxGroupEntryInfo();
                        einfo.SetDefaults();
                        einfo.taxGroup = info.id;
                        einfo.spType = OLManager.spTypes.GetId(ent.spType);
                        einfo.taxcalc = OLManager.TaxCalcs.GetId(ent.taxCalc);
                        OLManager.TaxGroupEntrys.AddNew(einfo);
                    }
                    ret += "[li]Created tax group '" + name + "'\n";
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads the stored entries by filtering on the old group's id. It compares their count and
        /// the name, ignoring case, then requires each stored entry to match some expected entry,
        /// regardless of order.
        /// </summary>
        private static bool AreTaxGroupSame(TaxGroupInfo oldTaxGrp, string name, List<GstTaxGrpEntryInfo> entries) {
            List<TaxGroupEntryInfo> l = OLManager.TaxGroupEntrys.GetList("taxGroup = '" + oldTaxGrp.id + "'");
            if (l.Count != entries.Count || oldTaxGrp.name.ToUpper() != name.ToUpper()) return false;
            foreach (TaxGroupEntryInfo ente in l) {
                int i = 0;
                for (; i < entries.Count; i++) {
                    if (AreTaxGroupEntriesSame(ente, entries[i])) break;
                }
                if (i >= entries.Count) return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves the expected names to ids on every call. A name that is not found becomes
        /// Guid.Empty and matches only a stored entry that also holds Guid.Empty.
        /// </summary>
        private static bool AreTaxGroupEntriesSame(TaxGroupEntryInfo e1, GstTaxGrpEntryInfo e2) {
            if (e1.spType != OLManager.spTypes.GetId(e2.spType) || e1.taxcalc != OLManager.TaxCalcs.GetId(e2.taxCalc)) return false;
            return true;
        }

        public static bool IsInternalTaxGroup(TaxGroupInfo info) {
            return false;
        }

        /// <summary>
        /// Cuts the name to at most 54 characters and appends "-" plus a five-digit counter,
        /// starting at 00001. It returns the first such name not in the list, so "Sales" becomes
        /// "Sales-00001", or "Sales-00002" if that is taken. Results are at most 60 characters
        /// long. If counters 1 to 99998 are all taken, it returns an empty string.
        /// </summary>
        private static string GetUniqueName(string name, IObjList list) {
            string unm = name;
            if (unm.Length > 54) unm = unm.Substring(0, 54);
            for (int i = 1; i < 99999; i++) {
                if (list.GetId(unm + "-" + i.ToString("00000")) == Guid.Empty) return unm + "-" + i.ToString("00000");
            }
            return "";
        }

        /// <summary>
        /// Creates the version-1 layout in a fixed order: groups, accounts, sale/purchase types,
        /// calculations, then tax groups. Each later step looks up ids of earlier objects by name.
        /// A report section is added only for steps that changed something.
        /// </summary>
        public static void VerifyAndCreateGSTObjectsForVersion1() {
            string err = "", s = "";
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstGroups1) {
                s += VerifyAndCreateGSTGroup(info.name, info.parent);
            }
            if (s != "") err += "[l]Veryfying Groups\n" + s;
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstAccounts1) {
                s += VerifyAndCreateGSTAccount(info.name, info.parent);
            }
            if (s != "") err += "[l]Veryfying Accounts\n" + s;
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstSpTypes1) {
                s += VerifyAndCreateGSTSPType(info.name, info.isPurc);
            }
            if (s != "") err += "[l]Veryfying Sale / Purchase Types\n" + s;
            // Rebuilds each calculation's entries from einfo on every call, replacing any earlier
            // list. This runs after the accounts step so the account ids resolve.
            for (int i = 0; i < gstTaxCalcs1.Length; i++) {
                gstTaxCalcs1[i].entries = new List<TaxCalcEnrty>();
                for (int j = 0; j < gstTaxCalcs1[i].einfo.Count; j++) {
                    gstTaxCalcs1[i].entries.Add(GetTaxCalcEnrty(gstTaxCalcs1[i].einfo[j].account, gstTaxCalcs1[i].einfo[j].percent, gstTaxCalcs1[i].einfo[j].isReverse));
                }
            }
            s = "";
            foreach (GstTaxCalcInfo info in gstTaxCalcs1) {
                s += VerifyAndCreateGSTTaxCalc(info.name, info.spType, info.entries);
            }
            if (s != "") err += "[l]Veryfying Tax Calculations\n" + s;
            s = "";
            foreach (GstTaxGrpInfo info in gstTaxGroups1) {
                s += VerifyAndCreateGSTTaxGroup(info.name, info.entries);
            }
            if (s != "") err += "[l]Veryfying Tax Groups\n" + s;

            // The dialog appears only when some step produced report lines; otherwise the method
            // finishes silently.
            if (err != "") {
                frmSMLShow f = new frmSMLShow("@", err);
                f.ShowDialog();
            }
            // BuildAttribs runs whether or not any group changed.
            OLManager.Groups.BuildAttribs();
        }

        /// <summary>
        /// Creates only the version-2 groups, accounts and six sale/purchase types. No calculations
        /// or tax groups are created.
        /// </summary>
        public static void VerifyAndCreateGSTObjectsForVersion2() {
            string err = "", s = "";
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstGroups2) {
                s += VerifyAndCreateGSTGroup(info.name, info.parent);
            }
            if (s != "") err += "[l]Veryfying Groups\n" + s;
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstAccounts2) {
                s += VerifyAndCreateGSTAccount(info.name, info.parent);
            }
            if (s != "") err += "[l]Veryfying Accounts\n" + s;
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstSpTypes2) {
                s += VerifyAndCreateGSTSPType(info.name, info.isPurc);
            }
            if (s != "") err += "[l]Veryfying Sale / Purchase Types\n" + s;

            if (err != "") {
                frmSMLShow f = new frmSMLShow("@", err);
                f.ShowDialog();
            }
            OLManager.Groups.BuildAttribs();
        }
        /// <summary>
        /// Matches version 2 except that it creates the two types from gstSpTypes3. This is the
        /// layout that VerifyAndCreateGSTObjects creates on every run.
        /// </summary>
        public static void VerifyAndCreateGSTObjectsForVersion3() {
            string err = "", s = "";
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstGroups2) {
                s += VerifyAndCreateGSTGroup(info.name, info.parent);
            }
            if (s != "") err += "[l]Veryfying Groups\n" + s;
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstAccounts2) {
                s += VerifyAndCreateGSTAccount(info.name, info.parent);
            }
            if (s != "") err += "[l]Veryfying Accounts\n" + s;
            s = "";
            foreach (GstAccGrpSpTypeInfo info in gstSpTypes3) {
                s += VerifyAndCreateGSTSPType(info.name, info.isPurc);
            }
            if (s != "") err += "[l]Veryfying Sale / Purchase Types\n" + s;

            if (err != "") {
                frmSMLShow f = new frmSMLShow("@", err);
                f.ShowDialog();
            }
            OLManager.Groups.BuildAttribs();
        }

        /// <summary>
        /// Expected to run when the company's GST objects must be checked or brought up to date.
        /// Every step either creates what is absent or does nothing, so calling it again on an
        /// up-to-date company adds nothing.
        /// </summary>
        public static void VerifyAndCreateGSTObjects() {
            // The country is compared after trimming. Any other value is overwritten and saved
            // through OLManager.Companys.Set.
            if (Company.info.addrcountry.Trim() != "India") {
                Company.info.addrcountry = "India";
                OLManager.Companys.Set(Company.info);
            }

            // Adds one default registration entry only when the list is empty, and marks the
            // company dirty so the setting is saved.
            if (CompSettingManager.settings.gstRegDet.Count == 0) {
                CompSettingManager.settings.gstRegDet.Add(new GstRegDetails { regType = 1, startDate = new DateTime(2017, 07, 01) });
                Company.MarkDirty();
            }
            // Migration runs only when the stored version is positive and below CurrentGSTVersion.
            // Zero means GST was never set up, so the current layout is created with no deltas. A
            // stored 1 runs both post deltas, 2 runs only PostDelta3, and 3 runs none.
            if (CompSettingManager.settings.IndiaGSTVersion > 0 && CompSettingManager.settings.IndiaGSTVersion < CurrentGSTVersion) {
                RunGSTDeltasPre();
            }
            // Must run before RunGSTDeltasPost. PostDelta2 moves postings into the combined
            // IGST/CGST/SGST accounts and PostDelta3 moves them into "GST Sale" and "GST
            // Purchase", and both skip their work when a target id is not found.
            VerifyAndCreateGSTObjectsForVersion3();
            if (CompSettingManager.settings.IndiaGSTVersion > 0 && CompSettingManager.settings.IndiaGSTVersion < CurrentGSTVersion) {
                RunGSTDeltasPost();
            }

            // The version is stored only after the deltas, because RunGSTDeltasPost reads the old
            // value to choose which deltas to run.
            if (CompSettingManager.settings.IndiaGSTVersion != CurrentGSTVersion) {
                CompSettingManager.settings.IndiaGSTVersion = CurrentGSTVersion;
                Company.MarkDirty();
            }
            // The ids are cached only after all creation and migration, so they point at the final
            // combined accounts.
            IGST = OLManager.Accounts.GetId("IGST");
            CGST = OLManager.Accounts.GetId("CGST");
            SGST = OLManager.Accounts.GetId("SGST");
            CESS = OLManager.Accounts.GetId("Cess");
            spTypeList.GetSPTypeIds();
        }

        /// <summary>
        /// Returns the id only when the named account sits under the named group. A same-named
        /// account elsewhere returns Guid.Empty, so PostDelta2 leaves it alone.
        /// </summary>
        private static Guid GetGSTAccountID(string name, string parent) {
            Guid id = OLManager.Accounts.GetId(name), pid = OLManager.Groups.GetId(parent);
            if (id != Guid.Empty) {
                AccountInfo info = (AccountInfo)OLManager.Accounts.gcGet(id);
                if (info.parent == pid) return id;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Converts a version-1 company to the version-2 layout. It merges each In/Out account into
        /// its combined account, moves balances and postings across, turns per-item tax group
        /// assignments into item GST rates, and then deletes the old groups, tax groups and
        /// calculations.
        /// </summary>
        private static void PostDelta2() {
            Guid sid, tid, ccid;

            // Maps each In and Out account name to its combined account name. The credit-pending
            // accounts are absent from this map, so they survive.
            Dictionary<string, string> amap = new Dictionary<string, string>() { 
                { GON.Account(GSTTaxType.Integrated, GSTTaxDirection.In), "IGST" }, { GON.Account(GSTTaxType.Integrated, GSTTaxDirection.Out), "IGST" },
                { GON.Account(GSTTaxType.Central, GSTTaxDirection.In), "CGST" }, { GON.Account(GSTTaxType.Central, GSTTaxDirection.Out), "CGST" },
                { GON.Account(GSTTaxType.State, GSTTaxDirection.In), "SGST" }, { GON.Account(GSTTaxType.State, GSTTaxDirection.Out), "SGST" }
            };
            // Collects the summed opening balance for each combined account, keyed by that
            // account's id.
            Dictionary<Guid, decimal> nob = new Dictionary<Guid, decimal>();
            foreach (GstAccGrpSpTypeInfo iacc in gstAccounts1) {
                if (amap.ContainsKey(iacc.name)) {
                    sid = GetGSTAccountID(iacc.name, iacc.parent);
                    tid = OLManager.Accounts.GetId(amap[iacc.name]);
                    if (sid != Guid.Empty && tid != Guid.Empty) {
                        // Balances add up per target. For example, IGST In at 100 and IGST Out at
                        // -40 give nob[IGST] = 60.
                        decimal ob = OLManager.Accounts.GetOpeningBalance(sid);
                        if (nob.ContainsKey(tid)) nob[tid] += ob;
                        else nob[tid] = ob;
                        // Rows referencing the old account in these four tables are repointed to
                        // the combined account before the old account is deleted.
                        DataBase.NonQuery("update tblaSplit set acc='" + tid + "' where acc='" + sid + "'");
                        DataBase.NonQuery("update tbldTranAcc set acc='" + tid + "' where acc='" + sid + "'");
                        DataBase.NonQuery("update tblmTranAcc set acc='" + tid + "' where acc='" + sid + "'");
                        DataBase.NonQuery("update tblSavedBrow set accId='" + tid + "' where accId='" + sid + "'");
                        OLManager.Accounts.gcDel(OLManager.Accounts.gcGet(sid));
                    }
                }
                // Clears the taxcalc column on split rows that use any version-1 calculation,
                // ahead of deleting those calculations at the end. This loop sits inside the
                // account loop.
                foreach (GstTaxCalcInfo icalc in gstTaxCalcs1) {
                    ccid = OLManager.TaxCalcs.GetId(icalc.name);
                    if (ccid != Guid.Empty) {
                        DataBase.NonQuery("update tblaSplit set taxcalc='" + Guid.Empty + "' where taxcalc='" + ccid + "'");
                    }
                }
            }

            // The combined account's opening balance is set to the sum, which replaces its
            // previous value rather than adding to it.
            foreach (KeyValuePair<Guid, decimal> kv in nob) {
                AccountInfo info = (AccountInfo)OLManager.Accounts.gcGet(kv.Key);
                info.openingbalance = kv.Value;
                OLManager.Accounts.gcSet(info);
            }

            // These groups are deleted only after their accounts have been moved or removed above.
            OLManager.Groups.gcDel(OLManager.Groups.gcGet(OLManager.Groups.GetId("GST")));
            OLManager.Groups.gcDel(OLManager.Groups.gcGet(OLManager.Groups.GetId(GON.Group(GSTTaxType.Integrated))));
            OLManager.Groups.gcDel(OLManager.Groups.gcGet(OLManager.Groups.GetId(GON.Group(GSTTaxType.Central))));
            OLManager.Groups.gcDel(OLManager.Groups.gcGet(OLManager.Groups.GetId(GON.Group(GSTTaxType.State))));

            // Maps each version-1 tax group name to explicit rates. CGST and SGST are each half of
            // IGST, and cess is zero.
            Dictionary<string, gstRatesInfo> hsnMap = new Dictionary<string, gstRatesInfo>() {
                { "GST 3%", new gstRatesInfo() { igst = 3, cgst = 1.5m, sgst = 1.5m, cess = 0m } },
                { "GST 5%", new gstRatesInfo() { igst = 5, cgst = 2.5m, sgst = 2.5m, cess = 0m } },
                { "GST 12%", new gstRatesInfo() { igst = 12, cgst = 6, sgst = 6, cess = 0 } },
                { "GST 18%", new gstRatesInfo() { igst = 18, cgst = 9, sgst = 9, cess = 0 } },
                { "GST 28%", new gstRatesInfo() { igst = 28, cgst = 14, sgst = 14, cess = 0 } }
            };
            // For each item whose tax category is known, every calculation-list entry that names
            // one of these tax groups is turned into item GST rates from that entry's start date.
            // The calculation for that date is then cleared. For example, a "GST 12%" entry gives
            // igst 12, cgst 6 and sgst 6.
            ItemsLoop l = new ItemsLoop();
            while (l.Read()) {
                if (OLManager.TaxCats.IdHash.ContainsKey(l.TaxCat)) {
                    foreach (TaxCalcListEntry e in OLManager.TaxCats.IdHash[l.TaxCat].calclist.calclist) {
                        if (hsnMap.ContainsKey(e.taxgrp.name)) {
                            OLManager.gstRatess.Apply(l.Id, hsnMap[e.taxgrp.name], e.startdate);
                            OLManager.TaxCats.ClearCalcOnDate(l.Id, e.startdate);
                        }
                    }
                }
            }
            // The tax groups are deleted after the item loop, because that loop reads
            // e.taxgrp.name.
            OLManager.TaxGroups.gcDel(OLManager.TaxGroups.gcGet(OLManager.TaxGroups.GetId("GST 3%")));
            OLManager.TaxGroups.gcDel(OLManager.TaxGroups.gcGet(OLManager.TaxGroups.GetId("GST 5%")));
            OLManager.TaxGroups.gcDel(OLManager.TaxGroups.gcGet(OLManager.TaxGroups.GetId("GST 12%")));
            OLManager.TaxGroups.gcDel(OLManager.TaxGroups.gcGet(OLManager.TaxGroups.GetId("GST 18%")));
            OLManager.TaxGroups.gcDel(OLManager.TaxGroups.gcGet(OLManager.TaxGroups.GetId("GST 28%")));
            // Deletes only the version-1 calculations that still exist by name. Names that are not
            // found are skipped.
            foreach (GstTaxCalcInfo info in gstTaxCalcs1) {
                ccid = OLManager.TaxCalcs.GetId(info.name);
                if (ccid != Guid.Empty) {
                    OLManager.TaxCalcs.gcDel(OLManager.TaxCalcs.gcGet(ccid));
                }
            }
        }

        /// <summary>
        /// Issues no query when either id is empty. A type that is already gone, or a target that
        /// is absent, leaves the data unchanged.
        /// </summary>
        private static void ReplaceSPType(Guid idSrc, Guid idTarget) {
            if (idSrc != Guid.Empty && idTarget != Guid.Empty) {
                DataBase.NonQuery(HCSQL.ReplaseSPSype(idSrc, idTarget));
            }
        }

        /// <summary>
        /// Redirects data from the six older sale/purchase types to the two version-3 types. Both
        /// registered sale types go to "GST Sale", and all four purchase types, registered or
        /// unregistered, go to "GST Purchase".
        /// </summary>
        private static void PostDelta3() {
            ReplaceSPType(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered)),
                    OLManager.spTypes.GetId("GST Sale"));
            ReplaceSPType(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered)),
                    OLManager.spTypes.GetId("GST Sale"));
            ReplaceSPType(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered)),
                    OLManager.spTypes.GetId("GST Purchase"));
            ReplaceSPType(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered)),
                    OLManager.spTypes.GetId("GST Purchase"));
            ReplaceSPType(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered)),
                    OLManager.spTypes.GetId("GST Purchase"));
            ReplaceSPType(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered)),
                    OLManager.spTypes.GetId("GST Purchase"));

            // Deletion comes after every replacement, so no data still points at a deleted type.
            // It relies on VerifyAndCreateGSTObjectsForVersion3 having created the targets.
            OLManager.spTypes.gcDel(OLManager.spTypes.gcGet(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered))));
            OLManager.spTypes.gcDel(OLManager.spTypes.gcGet(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered))));
            OLManager.spTypes.gcDel(OLManager.spTypes.gcGet(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered))));
            OLManager.spTypes.gcDel(OLManager.spTypes.gcGet(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.Registered))));
            OLManager.spTypes.gcDel(OLManager.spTypes.gcGet(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered))));
            OLManager.spTypes.gcDel(OLManager.spTypes.gcGet(OLManager.spTypes.GetId(GON.SPType(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered))));


        }

        static private void RunGSTDeltasPre() {
            int v = CompSettingManager.settings.IndiaGSTVersion;
        }

        /// <summary>
        /// The deltas build on each other and are both checked against the same stored version.
        /// From version 1, PostDelta2 runs first and then PostDelta3; from version 2, only
        /// PostDelta3 runs.
        /// </summary>
        static private void RunGSTDeltasPost() {
            if (CompSettingManager.settings.IndiaGSTVersion < 2) {
                PostDelta2();
            }
            if (CompSettingManager.settings.IndiaGSTVersion < 3) {
                PostDelta3();
            }
        }
    }
}
