/*
 * Holds a fixed table of voucher-type definitions, indexed by type number 1 to 26, and answers
 * questions about how a voucher of one type can be pulled into another. The static constructor
 * fills def once with each type's allowed account-group sets, series id, kind, posting flags, the
 * source types it may pull from and the target types it may feed. ChangeDefAfterCompanyOpen then
 * adjusts the journal entry from company settings. GetEGList and GetCommandName turn the table
 * into menu rows and text, and GetPullRev and GetPullClose read per-pair flags.
 * GetTargetVoucherList and CanPullItem decide which targets a saved voucher can still feed by
 * following each split's source links back through VoucherList.Read.
 */
using System.Collections.Generic;
using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.OLHelper;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Every member is static. The field initializers run before the static constructor body, so
    /// the Guid fields below already hold their values when the constructor copies them into def.
    /// </summary>
    public static class VouDef
    {
        /// <summary>
        /// Indexed by voucher type number. The constructor makes the array 27 long and fills every
        /// slot from 0 to 26, so no slot is null after class load. Slot 0 gets a bare entry that
        /// the loops in this class skip by starting at 1.
        /// </summary>
        public static vouTypeDef[] def = null;
        /// <summary>
        /// A compile-time constant copied from ReminderInfo.AttachedTo.voucher, so other assemblies
        /// that read it keep the old value until they are rebuilt.
        /// </summary>
        public const int reminderTypeId = ReminderInfo.AttachedTo.voucher;
        /// <summary>
        /// The *_vnumSer_id fields are copied by the constructor into each entry's vnumSerId.
        /// GetVnumSerUsage compares against those copies, not against these fields.
        /// </summary>
        public static Guid contra_vnumSer_id = new Guid("40c52d54-bf73-4ba8-ad27-99ab5d8f5ab1");
        public static Guid journal_vnumSer_id = new Guid("18b106de-520a-4335-9854-85b21f8ecf92");
        public static Guid payment_vnumSer_id = new Guid("d1195cf3-1b54-4323-83e8-8c2975426e51");
        public static Guid purchase_vnumSer_id = new Guid("3935c95d-e20c-429c-9135-0bd14b7cf100");
        public static Guid receipt_vnumSer_id = new Guid("7a17ed7c-5326-4fe4-8ac1-0c6cb76f8b63");
        public static Guid sales_vnumSer_id = new Guid("a5e9750c-ccfa-460f-a588-dc11cc869239");
        public static Guid dcout_vnumSer_id = new Guid("47AE616E-E821-4281-A2A6-C80B69E5E6E2");
        public static Guid dcin_vnumSer_id = new Guid("64628229-368C-445d-B6E2-514A12AF569B");
        public static Guid poin_vnumSer_id = new Guid("B93EAB34-271F-4ec1-A100-792A4E316BFC");
        public static Guid poout_vnumSer_id = new Guid("39ADD688-EFFF-4c72-A1D6-BE5106FBB8EC");
        public static Guid quotout_vnumSer_id = new Guid("23A9BF2B-808E-45d6-87C1-30260594C855");
        public static Guid quotin_vnumSer_id = new Guid("CB003A1D-851E-4422-941A-79987C16D45B");
        public static Guid gtr_vnumSer_id = new Guid("1781b09b-376b-4f3c-ad06-99776dfa76ae");
        public static Guid crexp_vnumSer_id = new Guid("49961744-1d19-463e-8abe-23d863f6d3f8");
        public static Guid crast_vnumSer_id = new Guid("1a936b99-f2e0-48b5-8a42-9ec93e69d05e");
        public static Guid selRet_vnumSer_id = new Guid("0f08ac46-7796-459d-833c-22c8444d9745");
        public static Guid purcRet_vnumSer_id = new Guid("aa999a77-8865-4d07-a12e-af6cc7e00365");
        public static Guid selRetDC_vnumSer_id = new Guid("83488074-bb7f-4960-b37c-def7b3e0b3ba");
        public static Guid purcRetDC_vnumSer_id = new Guid("ee4aa48a-072b-4ed4-8a8d-3699953a5e33");
        public static Guid prod_vnumSer_id = new Guid("ff3d64f0-4fa3-4c04-9a98-cfdd9a941880");
        public static Guid jgOut_vnumSer_id = new Guid("dbab0c33-cd81-4756-b02c-b62914348de8");
        public static Guid jgIn_vnumSer_id = new Guid("0469df82-c7fc-4583-9226-31a8d4fd4a64");
        public static Guid jrIn_vnumSer_id = new Guid("f3778d8f-0b99-451c-97d7-6f8818a499f9");
        public static Guid jrOut_vnumSer_id = new Guid("75f4a7db-d934-42a6-b149-49df5b2e1e2d");
        public static Guid crexpRet_vnumSer_id = new Guid("43d91a3c-a288-4273-bf4f-44a7a0e5492d");
        public static Guid crastRet_vnumSer_id = new Guid("dc605aef-9c20-4965-b8b3-701a599f9ba9");
        /// <summary>
        /// The *_id fields are copied into each entry's id. That id keys the rows built by
        /// GetEGList and is matched by GetCommandName. These fields are static but not readonly, so
        /// a reassignment would change the comparisons in GetEGList that read them directly.
        /// </summary>
        public static Guid contra_id = new Guid("5418D28B-257E-457f-9557-9EAF2BE0BC9A");
        public static Guid journal_id = new Guid("58AF2E4E-8FFB-4acd-8E6A-42DB6EA2E526");
        public static Guid payment_id = new Guid("494BD6A9-7AA5-40c5-BDE0-0C7F033BF6F5");
        public static Guid purchase_id = new Guid("2164FDE1-8903-4206-B307-680B9BB118CF");
        public static Guid receipt_id = new Guid("4D232426-0735-4b5b-91A4-523DA0464BC0");
        public static Guid sales_id = new Guid("F3FDA073-5D49-4b9e-85EA-8E72CD21BBBE");
        public static Guid dcout_id = new Guid("561A2508-9DC1-4071-8BA7-1F76624E77ED");
        public static Guid dcin_id = new Guid("AD59CC48-E47D-4e50-985D-707AD24D28BC");
        public static Guid poin_id = new Guid("D5120C42-74AF-4aa9-AF72-D2FB9C419840");
        public static Guid poout_id = new Guid("F9832E1B-C78E-4294-8714-A4370DB5195B");
        public static Guid quotout_id = new Guid("9C4E0978-E419-4d25-8042-36DB59A3E61A");
        public static Guid quotin_id = new Guid("3639D223-AD96-46c6-A114-03C375D6E544");
        public static Guid gtr_id = new Guid("09139c50-f10b-429d-ab61-8bfb74318e1a");
        public static Guid crexp_id = new Guid("72583536-44ad-47ba-a043-208e72875fad");
        public static Guid crast_id = new Guid("7737a75f-325e-499b-aa00-2d709d5a26e2");
        public static Guid selRet_id = new Guid("efcde5ad-4d6a-42f5-8bbb-c7006558bb38");
        public static Guid purcRet_id = new Guid("c1ccd42c-177e-41b2-be87-ba435e924476");
        public static Guid selRetDC_id = new Guid("dfc66108-7d23-4d79-accd-3adea8a19c6a");
        public static Guid purcRetDC_id = new Guid("aaf2bcc5-ada2-4762-88f3-cbf7296709bb");
        public static Guid prod_id = new Guid("ec1cd1ab-2899-4e68-94ef-45b21098add3");
        public static Guid jgOut_id = new Guid("e07e3266-9336-4e04-8961-b4c516bc9ca5");
        public static Guid jgIn_id = new Guid("65f511e5-c621-4a80-952f-55adbf4f5217");
        public static Guid jrIn_id = new Guid("cc23173c-248f-4b51-9bf2-bf41275b2614");
        public static Guid jrOut_id = new Guid("7979a306-8e88-4b05-ac15-18dfea18daf7");
        public static Guid crexpRet_id = new Guid("1cb9fa88-adf7-44b3-9fc6-00ea92f267d2");
        public static Guid crastRet_id = new Guid("7b392aa7-74b1-4bf7-8462-569707407fc2");

        /// <summary>
        /// These ids are used only by GetEGList, for the second row of a type that has
        /// postItemsOnFlag. No def entry carries any of them, so GetCommandName gives the generic
        /// text for them.
        /// </summary>
        public static Guid purchase_cum_challan_id = new Guid("77e461ac-fbde-4760-9fcb-4be4df260c12");
        public static Guid sales_cum_challan_id = new Guid("f373a8bd-ac55-436f-b09f-07b2ed78e618");
        public static Guid purchase_ret_cum_challan_id = new Guid("c56850a8-cff8-4f84-ab21-b32ccb8ae9f7");
        public static Guid sales_ret_cum_challan_id = new Guid("88db4664-c0b9-4129-9285-691425ee8b2c");

        /// <summary>
        /// Evaluates once at class load to "(type=1 or type=2 ... or type=15)". The twelve numbers
        /// are exactly the types whose entries the constructor sets to postAcc = true (1, 2, 3, 4,
        /// 5, 6, 14, 15, 16, 17, 25 and 26). A change to either list is not carried over to the
        /// other.
        /// </summary>
        public static string sqlAccountingTypes = "(type=" + 1 + " or type=" + 2 + " or type=" + 3 + " or type=" + 4 + " or type=" + 5 + " or type=" + 6 + " or type=" + 16 + " or type=" + 17 + " or type=" + 25 + " or type=" + 26 + " or type=" + 14 + " or type=" + 15 + ")";

        /// <summary>
        /// Runs once, before the first use of VouDef. Each block creates one entry, fills its
        /// account-group sets through AddIds, sets its ids, numbering format, kind and flags, and
        /// fills the source lists (srcDocTypes*) and targetVouTypes that the pull methods read.
        /// Entries 7 to 12, 18 and 19 take their scParty, scSalePurc and scSundry from def[4] or
        /// def[6], so those two must be filled first, as they are here.
        /// </summary>
        static VouDef()
        {
            // 0x1b is 27 slots, indexes 0 to 26. Every loop in this class runs from 1 to 26 and
            // relies on this size.
            def = new vouTypeDef[0x1b];
            def[1] = new vouTypeDef(true);
            // The other three sides take the value of scDrFirst after it holds the three cash and
            // bank groups. This limits the type to those groups on debit and credit, first line
            // and later lines alike. The entry posts accounts only.
            def[1].AddIds(def[1].scDrFirst, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
            def[1].scCrFirst = def[1].scDrFirst;
            def[1].scDrRest = def[1].scDrFirst;
            def[1].scCrRest = def[1].scCrFirst;
            def[1].vnumSerId = contra_vnumSer_id;
            def[1].id = contra_id;
            def[1].vnumSerFormat = "#Y-#N-#5";
            def[1].kind = VouKind.acc;
            def[1].postItems = false;
            def[1].postAcc = true;
            def[2] = new vouTypeDef(false);
            vouTypeDef journalDef = def[2];
            // This long list leaves out PDG_CASH, PDG_BANK and PDG_BANKODACC.
            // ChangeDefAfterCompanyOpen adds those three groups to all four sides, or removes
            // them, depending on a company setting.
            journalDef.AddIds(journalDef.scDrFirst, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_PANDL, GroupList.PDG_CAP, GroupList.PDG_FASS, GroupList.PDG_INVEST, GroupList.PDG_LONES, GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_SUSPENCE, GroupList.PDG_MISC_EXP, GroupList.PDG_PURCHASE, GroupList.PDG_SALE, GroupList.PDG_DIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_OTHRREV, GroupList.PDG_RESERV_SURPLUS, GroupList.PDG_DEPOSITS, GroupList.PDG_LOAN_ADVANCE, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_PROVISIONS, GroupList.PDG_SUNDRY_CRED, GroupList.PDG_SECU_LOAN, GroupList.PDG_UNSECU_LOAN, GroupList.PDG_CREDIT_CARD });
            def[2].scCrFirst = def[2].scDrFirst;
            def[2].scDrRest = def[2].scDrFirst;
            def[2].scCrRest = def[2].scCrFirst;
            def[2].vnumSerId = journal_vnumSer_id;
            def[2].id = journal_id;
            def[2].vnumSerFormat = "#Y-#N-#5";
            def[2].kind = VouKind.acc;
            def[2].postItems = false;
            def[2].postAcc = true;
            def[3] = new vouTypeDef(true);
            vouTypeDef paymentDef = def[3];
            // The debit side uses the long list without the cash and bank groups. The first credit
            // line is limited to cash and bank, and later credit lines allow both kinds. scDrRest
            // is set from scDrFirst on the next line, after this list is filled.
            paymentDef.AddIds(paymentDef.scDrFirst, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_CAP, GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_INVEST, GroupList.PDG_LONES, GroupList.PDG_MISC_EXP, GroupList.PDG_SUSPENCE, GroupList.PDG_DEPOSITS, GroupList.PDG_LOAN_ADVANCE, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_PROVISIONS, GroupList.PDG_SUNDRY_CRED, GroupList.PDG_SECU_LOAN, GroupList.PDG_UNSECU_LOAN, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_SALE, GroupList.PDG_OTHRREV, GroupList.PDG_DIRECT_INC, GroupList.PDG_CREDIT_CARD });
            def[3].scDrRest = def[3].scDrFirst;
            def[3].AddIds(def[3].scCrFirst, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
            def[3].AddIds(def[3].scCrRest, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_CAP, GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_INVEST, GroupList.PDG_LONES, GroupList.PDG_MISC_EXP, GroupList.PDG_SUSPENCE, GroupList.PDG_DEPOSITS, GroupList.PDG_LOAN_ADVANCE, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_PROVISIONS, GroupList.PDG_SUNDRY_CRED, GroupList.PDG_SECU_LOAN, GroupList.PDG_UNSECU_LOAN, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_SALE, GroupList.PDG_OTHRREV, GroupList.PDG_DIRECT_INC, GroupList.PDG_CREDIT_CARD, GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
            def[3].vnumSerId = payment_vnumSer_id;
            def[3].id = payment_id;
            def[3].vnumSerFormat = "#Y-#N-#5";
            def[3].kind = VouKind.acc;
            def[3].postItems = false;
            def[3].postAcc = true;

            def[5] = new vouTypeDef(false);
            vouTypeDef receiptDef = def[5];
            // This entry mirrors payment. The first debit line must be a cash or bank group, later
            // debit lines take the long list plus cash and bank, and the credit side uses the list
            // without cash and bank.
            receiptDef.AddIds(receiptDef.scDrFirst, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
            receiptDef.AddIds(receiptDef.scDrRest, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_CAP, GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_INVEST, GroupList.PDG_LONES, GroupList.PDG_MISC_EXP, GroupList.PDG_SUSPENCE, GroupList.PDG_DEPOSITS, GroupList.PDG_LOAN_ADVANCE, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_PROVISIONS, GroupList.PDG_SUNDRY_CRED, GroupList.PDG_SECU_LOAN, GroupList.PDG_UNSECU_LOAN, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_SALE, GroupList.PDG_OTHRREV, GroupList.PDG_DIRECT_INC, GroupList.PDG_CREDIT_CARD, GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });

            receiptDef.AddIds(receiptDef.scCrFirst, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_CAP, GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_INVEST, GroupList.PDG_LONES, GroupList.PDG_MISC_EXP, GroupList.PDG_SUSPENCE, GroupList.PDG_DEPOSITS, GroupList.PDG_LOAN_ADVANCE, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_PROVISIONS, GroupList.PDG_SUNDRY_CRED, GroupList.PDG_SECU_LOAN, GroupList.PDG_UNSECU_LOAN, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_SALE, GroupList.PDG_OTHRREV, GroupList.PDG_DIRECT_INC, GroupList.PDG_CREDIT_CARD });
            // This runs after scCrFirst is filled, so later credit lines get the same groups as
            // the first one.
            def[5].scCrRest = def[5].scCrFirst;

            def[5].vnumSerId = receipt_vnumSer_id;
            def[5].id = receipt_id;
            def[5].vnumSerFormat = "#Y-#N-#5";
            def[5].kind = VouKind.acc;
            def[5].postItems = false;
            def[5].postAcc = true;

            def[4] = new vouTypeDef(true);
            vouTypeDef purchaseDef = def[4];
            // Types 8, 10, 12 and 19 later take scParty, scSalePurc and scSundry from def[4], so
            // they follow whatever is placed in these three sets.
            purchaseDef.AddIds(purchaseDef.scParty, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            purchaseDef.AddIds(purchaseDef.scSalePurc, new Guid[] { GroupList.PDG_FASS, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_PURCHASE });
            purchaseDef.AddIds(purchaseDef.scSundry, new Guid[] { GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_OTHRREV, GroupList.PDG_CREDIT_CARD });
            def[4].vnumSerId = purchase_vnumSer_id;
            def[4].id = purchase_id;
            def[4].vnumSerFormat = "#Y-#N-#5";
            def[4].kind = VouKind.purc;
            // isPartyDr is false here and true for def[6]. The return types 17 and 16 set the
            // opposite value to 4 and 6 respectively.
            def[4].isPartyDr = false;
            def[4].exExpItems = true;
            def[4].exAssetItems = true;
            def[4].partyDocStrId = "t_party_billnum";
            // Two source lists are kept: GetPullClose uses the first when the voucher posts items
            // and the second when it does not, and it returns the isPullClosed of the matching
            // entry. Only the second list includes type 8, so type 8 is accepted as a source only
            // when items are not posted.
            def[4].srcDocTypesPostItems = new OSDSource[] { new OSDSource(10, false), new OSDSource(12, false) };
            def[4].srcDocTypesNoPostItems = new OSDSource[] { new OSDSource(8, true), new OSDSource(10, false), new OSDSource(12, false) };
            // postItemsOnFlag is set only on types 4, 6, 16 and 17. When separate rows are
            // requested, GetEGList lists each of these with an extra "invoice cum challan" row.
            def[4].postItemsOnFlag = true;
            def[4].postAcc = true;
            // Each entry gets its own new set. Types 4, 6, 16 and 17 hold 2. Types 7, 8, 18 and 19
            // hold 1 and 0. Types 9 to 12 hold 2 and 1. Types 13 and 20 hold 0. No other entry is
            // given a set here.
            def[4].OptionalFields = new HashSet<int>();
            def[4].OptionalFields.Add(2);
            // GetTargetVoucherList tries these entries in order, and each entry can yield one
            // result, so both type 17 entries can appear, differing in cond and postItemVal. For a
            // purchase with hdr.postItems set, PullConditionDelivered is true at once. The
            // notDelivered entry for 8 therefore fails, while the others pass, subject to the
            // quantity check and, for 19, the item check.
            def[4].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 8, cond = TragetVouCondition.notDelivered }
                , new TargetVouInfo() { vouType = 17, cond = TragetVouCondition.none, isPullRev = true, hasPostItem = true, postItemVal = false }
                , new TargetVouInfo() { vouType = 17, cond = TragetVouCondition.Delivered, isPullRev = true, hasPostItem = true, postItemVal = true }
                , new TargetVouInfo() { vouType = 19, cond = TragetVouCondition.Delivered, isPullRev = true}
            };

            // This is the sale-kind counterpart of def[4]. Types 7, 9, 11 and 18 later take its
            // scParty, scSalePurc and scSundry.
            def[6] = new vouTypeDef(false);
            vouTypeDef salesDef = def[6];
            salesDef.AddIds(salesDef.scParty, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            salesDef.AddIds(salesDef.scSalePurc, new Guid[] { GroupList.PDG_SALE, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME });
            salesDef.AddIds(salesDef.scSundry, new Guid[] { GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_DIRECT_INC,GroupList.PDG_INDIRECT_INCOME,GroupList.PDG_SALE, GroupList.PDG_OTHRREV, GroupList.PDG_CREDIT_CARD });
            def[6].vnumSerId = sales_vnumSer_id;
            def[6].id = sales_id;
            def[6].vnumSerFormat = "#Y-#N-#5";
            def[6].kind = VouKind.sale;
            def[6].isPartyDr = true;
            def[6].exExpItems = true;
            def[6].exAssetItems = true;
            def[6].srcDocTypesPostItems = new OSDSource[] { new OSDSource(9, false), new OSDSource(11,false) };
            def[6].srcDocTypesNoPostItems = new OSDSource[] { new OSDSource(7, true), new OSDSource(9, false), new OSDSource(11,false) };
            def[6].postItemsOnFlag = true;
            def[6].postAcc = true;
            def[6].OptionalFields = new HashSet<int>();
            def[6].OptionalFields.Add(2);
            // Same shape as the purchase targets, with 7, 16 and 18 in place of 8, 17 and 19.
            def[6].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 7, cond = TragetVouCondition.notDelivered }
                , new TargetVouInfo() { vouType = 16, cond = TragetVouCondition.none, isPullRev = true, hasPostItem = true, postItemVal = false }
                , new TargetVouInfo() { vouType = 16, cond = TragetVouCondition.Delivered, isPullRev = true, hasPostItem = true, postItemVal = true }
                , new TargetVouInfo() { vouType = 18, cond = TragetVouCondition.Delivered, isPullRev = true}
            };

            // Takes def[6]'s account-group sets instead of building its own.
            def[7] = new vouTypeDef(false);
            def[7].scParty = def[6].scParty;
            def[7].scSalePurc = def[6].scSalePurc;
            def[7].scSundry = def[6].scSundry;
            def[7].vnumSerId = dcout_vnumSer_id;
            def[7].id = dcout_id;
            def[7].vnumSerFormat = "#Y-#N-#5";
            def[7].kind = VouKind.sale;
            def[7].isPartyDr = true;
            def[7].exExpItems = true;
            def[7].exAssetItems = true;
            // The post-items list holds type 6 with true as its second argument, plus 9 and 11.
            // The next line makes both lists the same array, so GetPullClose gives the same answer
            // whatever postitems is.
            def[7].srcDocTypesPostItems = new OSDSource[] { new OSDSource(6, true), new OSDSource(9, false), new OSDSource(11,false) };
            def[7].srcDocTypesNoPostItems = def[7].srcDocTypesPostItems;
            // Here postItems is true and postAcc is false. Type 6 sets postAcc true and leaves
            // item posting to postItemsOnFlag.
            def[7].postItems = true;
            def[7].postAcc = false;
            def[7].OptionalFields = new HashSet<int>();
            def[7].OptionalFields.Add(1);
            def[7].OptionalFields.Add(0);
            // A pull into 6 is allowed only while no type 6 or 4 voucher appears in the split's
            // source chain, and a pull into 16 only once one does. The 18 entry has no condition
            // beyond CanPullItem's item check.
            def[7].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 6, cond = TragetVouCondition.notInvoiced, hasPostItem=true, postItemVal = false }
                , new TargetVouInfo() { vouType = 18, cond = TragetVouCondition.none, isPullRev = true }
                , new TargetVouInfo() { vouType = 16, cond = TragetVouCondition.Invoiced, hasPostItem=true, postItemVal = false, isPullRev = true }
                , new TargetVouInfo() { vouType = 16, cond = TragetVouCondition.Invoiced, hasPostItem=true, postItemVal = true, isPullRev = true }
            };

            // This is the purchase-kind mirror of def[7]: it takes def[4]'s sets, lists 4 with
            // true, 10 and 12 as sources, and posts items but not accounts.
            def[8] = new vouTypeDef(false);
            def[8].scParty = def[4].scParty;
            def[8].scSalePurc = def[4].scSalePurc;
            def[8].scSundry = def[4].scSundry;
            def[8].vnumSerId = dcin_vnumSer_id;
            def[8].id = dcin_id;
            def[8].vnumSerFormat = "#Y-#N-#5";
            def[8].kind = VouKind.purc;
            def[8].isPartyDr = false;
            def[8].srcDocTypesPostItems = new OSDSource[] { new OSDSource(4, true), new OSDSource(10, false), new OSDSource(12, false) };
            def[8].srcDocTypesNoPostItems = def[8].srcDocTypesPostItems;
            def[8].postItems = true;
            def[8].postAcc = false;
            def[8].OptionalFields = new HashSet<int>();
            def[8].OptionalFields.Add(1);
            def[8].OptionalFields.Add(0);
            def[8].exExpItems = true;
            def[8].exAssetItems = true;
            def[8].partyDocStrId = "t_party_dc";
            // Same rules as def[7]'s targets, with 4, 19 and 17 in place of 6, 18 and 16.
            def[8].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 4, cond = TragetVouCondition.notInvoiced, hasPostItem=true, postItemVal = false }
                , new TargetVouInfo() { vouType = 19, cond = TragetVouCondition.none, isPullRev = true }
                , new TargetVouInfo() { vouType = 17, cond = TragetVouCondition.Invoiced, hasPostItem=true, postItemVal = false, isPullRev = true }
                , new TargetVouInfo() { vouType = 17, cond = TragetVouCondition.Invoiced, hasPostItem=true, postItemVal = true, isPullRev = true }
            };

            // Takes def[6]'s sets, and type 11 is its only source in both lists. Its targets 7 and
            // 6 have cond none, so for these CanPullItem returns true and only the item and
            // quantity checks in GetTargetVoucherList apply.
            def[9] = new vouTypeDef(false);
            def[9].scParty = def[6].scParty;
            def[9].scSalePurc = def[6].scSalePurc;
            def[9].scSundry = def[6].scSundry;
            def[9].vnumSerId = poin_vnumSer_id;
            def[9].id = poin_id;
            def[9].vnumSerFormat = "#Y-#N-#5";
            def[9].kind = VouKind.sale;
            def[9].isPartyDr = true;
            def[9].srcDocTypesPostItems = new OSDSource[] { new OSDSource(11,false) };
            def[9].srcDocTypesNoPostItems = def[9].srcDocTypesPostItems;
            def[9].postItems = false;
            def[9].postAcc = false;
            def[9].OptionalFields = new HashSet<int>();
            def[9].OptionalFields.Add(2);
            def[9].OptionalFields.Add(1);
            def[9].exExpItems = true;
            def[9].exAssetItems = true;
            def[9].partyDocStrId = "t_party_po";
            def[9].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 7, cond = TragetVouCondition.none },
                                                         new TargetVouInfo() { vouType = 6, cond = TragetVouCondition.none, hasPostItem = true, postItemVal = true},
                                                         new TargetVouInfo() { vouType = 6, cond = TragetVouCondition.none, hasPostItem = true, postItemVal = false},
            };

            // Purchase-kind counterpart of def[9], with 12 as its only source and 8 and 4 as
            // targets.
            def[10] = new vouTypeDef(false);
            def[10].scParty = def[4].scParty;
            def[10].scSalePurc = def[4].scSalePurc;
            def[10].scSundry = def[4].scSundry;
            def[10].vnumSerId = poout_vnumSer_id;
            def[10].id = poout_id;
            def[10].vnumSerFormat = "#Y-#N-#5";
            def[10].kind = VouKind.purc;
            def[10].isPartyDr = false;
            def[10].srcDocTypesPostItems = new OSDSource[] { new OSDSource(12,false) };
            def[10].srcDocTypesNoPostItems = def[10].srcDocTypesPostItems;
            def[10].postItems = false;
            def[10].postAcc = false;
            def[10].OptionalFields = new HashSet<int>();
            def[10].OptionalFields.Add(2);
            def[10].OptionalFields.Add(1);
            def[10].exExpItems = true;
            def[10].exAssetItems = true;
            def[10].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 8, cond = TragetVouCondition.none },
                                                         new TargetVouInfo() { vouType = 4, cond = TragetVouCondition.none, hasPostItem = true, postItemVal = true},
                                                         new TargetVouInfo() { vouType = 4, cond = TragetVouCondition.none, hasPostItem = true, postItemVal = false},
            };

            // The constructor assigns no source lists to this entry. It can feed 9, 7 and 6, each
            // with cond none.
            def[11] = new vouTypeDef(false);
            def[11].scParty = def[6].scParty;
            def[11].scSalePurc = def[6].scSalePurc;
            def[11].scSundry = def[6].scSundry;
            def[11].vnumSerId = quotout_vnumSer_id;
            def[11].id = quotout_id;
            def[11].vnumSerFormat = "#Y-#N-#5";
            def[11].kind = VouKind.sale;
            def[11].isPartyDr = true;
            def[11].postItems = false;
            def[11].postAcc = false;
            def[11].OptionalFields = new HashSet<int>();
            def[11].OptionalFields.Add(2);
            def[11].OptionalFields.Add(1);
            def[11].exExpItems = true;
            def[11].exAssetItems = true;
            def[11].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 9, cond=TragetVouCondition.none },
                                                          new TargetVouInfo() { vouType = 7, cond=TragetVouCondition.none },
                                                          new TargetVouInfo() { vouType = 6, cond = TragetVouCondition.none, hasPostItem = true, postItemVal = true},
                                                          new TargetVouInfo() { vouType = 6, cond = TragetVouCondition.none, hasPostItem = true, postItemVal = false},
            };

            // Purchase-kind counterpart of def[11]. It feeds 10, 8 and 4 with cond none.
            def[12] = new vouTypeDef(false);
            def[12].scParty = def[4].scParty;
            def[12].scSalePurc = def[4].scSalePurc;
            def[12].scSundry = def[4].scSundry;
            def[12].vnumSerId = quotin_vnumSer_id;
            def[12].id = quotin_id;
            def[12].vnumSerFormat = "#Y-#N-#5";
            def[12].kind = VouKind.purc;
            def[12].isPartyDr = false;
            def[12].postItems = false;
            def[12].postAcc = false;
            def[12].OptionalFields = new HashSet<int>();
            def[12].OptionalFields.Add(2);
            def[12].OptionalFields.Add(1);
            def[12].exExpItems = true;
            def[12].exAssetItems = true;
            def[12].partyDocStrId = "t_party_qt";
            def[12].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 10, cond=TragetVouCondition.none },
                                                          new TargetVouInfo() { vouType = 8, cond=TragetVouCondition.none },
                                                          new TargetVouInfo() { vouType = 4, cond = TragetVouCondition.none, hasPostItem = true, postItemVal = true},
                                                          new TargetVouInfo() { vouType = 4, cond = TragetVouCondition.none, hasPostItem = true, postItemVal = false},
            };

            // An entry of VouKind.gtr with no account-group sets, source lists or targets assigned
            // here. It posts items but not accounts.
            def[13] = new vouTypeDef(true);
            def[13].vnumSerId = gtr_vnumSer_id;
            def[13].id = gtr_id;
            def[13].vnumSerFormat = "#Y-#N-#5";
            def[13].kind = VouKind.gtr;
            def[13].postItems = true;
            def[13].postAcc = false;
            def[13].OptionalFields = new HashSet<int>();
            def[13].OptionalFields.Add(0);
            def[13].exExpItems = true;
            def[13].exAssetItems = true;

            // Its scSalePurc holds only the two expense groups. Its single target is 25 with
            // isPullRev true, which is what GetPullRev(25, 14) returns. noShippingBillingAddr and
            // exItems are set only on 14, 15, 25 and 26.
            def[14] = new vouTypeDef(true);
            vouTypeDef crExpDef = def[14];
            crExpDef.AddIds(crExpDef.scParty, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            crExpDef.AddIds(crExpDef.scSalePurc, new Guid[] { GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP });
            crExpDef.AddIds(crExpDef.scSundry, new Guid[] { GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_OTHRREV, GroupList.PDG_CREDIT_CARD });
            def[14].vnumSerId = crexp_vnumSer_id;
            def[14].id = crexp_id;
            def[14].vnumSerFormat = "#Y-#N-#5";
            def[14].kind = VouKind.purc;
            def[14].isPartyDr = false;
            def[14].postItems = false;
            def[14].postAcc = true;
            def[14].noShippingBillingAddr = true;
            def[14].exItems = true;
            def[14].exAssetItems = true;
            def[14].partyDocStrId = "t_party_billnum";
            def[14].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 25, cond=TragetVouCondition.none, isPullRev=true }};

            // Counterpart of def[14]: isPartyDr flips to true, and its only source list, the one
            // used when items are not posted, holds 14 with true.
            def[25] = new vouTypeDef(false);
            vouTypeDef crExpRetDef = def[25];
            crExpRetDef.AddIds(crExpRetDef.scParty, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            crExpRetDef.AddIds(crExpRetDef.scSalePurc, new Guid[] { GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP });
            crExpRetDef.AddIds(crExpRetDef.scSundry, new Guid[] { GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_OTHRREV, GroupList.PDG_CREDIT_CARD });
            def[25].vnumSerId = crexpRet_vnumSer_id;
            def[25].id = crexpRet_id;
            def[25].vnumSerFormat = "#Y-#N-#5";
            def[25].kind = VouKind.purc;
            def[25].isPartyDr = true;
            def[25].partyDocStrId = "t_party_note";
            def[25].srcDocTypesNoPostItems = new OSDSource[] { new OSDSource(14, true) };
            def[25].postItems = false;
            def[25].postAcc = true;
            def[25].noShippingBillingAddr = true;
            def[25].exItems = true;
            def[25].exAssetItems = true;

            // Same shape as def[14], but scSalePurc holds only PDG_FASS, and it sets exExpItems
            // where 14 sets exAssetItems.
            def[15] = new vouTypeDef(true);
            vouTypeDef crAstDef = def[15];
            crAstDef.AddIds(crAstDef.scParty, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            crAstDef.AddIds(crAstDef.scSalePurc, new Guid[] { GroupList.PDG_FASS });
            crAstDef.AddIds(crAstDef.scSundry, new Guid[] { GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_OTHRREV, GroupList.PDG_CREDIT_CARD });
            def[15].vnumSerId = crast_vnumSer_id;
            def[15].id = crast_id;
            def[15].vnumSerFormat = "#Y-#N-#5";
            def[15].kind = VouKind.purc;
            def[15].isPartyDr = false;
            def[15].postItems = false;
            def[15].postAcc = true;
            def[15].noShippingBillingAddr = true;
            def[15].exItems = true;
            def[15].exExpItems = true;
            def[15].partyDocStrId = "t_party_billnum";
            def[15].targetVouTypes = new TargetVouInfo[]{ new TargetVouInfo() { vouType = 26, cond=TragetVouCondition.none, isPullRev=true }};

            // Counterpart of def[15], taking 15 as its only source when items are not posted.
            def[26] = new vouTypeDef(false);
            vouTypeDef crAstRetDef = def[26];
            crAstRetDef.AddIds(crAstRetDef.scParty, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            crAstRetDef.AddIds(crAstRetDef.scSalePurc, new Guid[] { GroupList.PDG_FASS });
            crAstRetDef.AddIds(crAstRetDef.scSundry, new Guid[] { GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_OTHRREV, GroupList.PDG_CREDIT_CARD });
            def[26].vnumSerId = crastRet_vnumSer_id;
            def[26].id = crastRet_id;
            def[26].vnumSerFormat = "#Y-#N-#5";
            def[26].kind = VouKind.purc;
            def[26].isPartyDr = true;
            def[26].partyDocStrId = "t_party_note";
            def[26].srcDocTypesNoPostItems = new OSDSource[] { new OSDSource(15, true) };
            def[26].postItems = false;
            def[26].postAcc = true;
            def[26].noShippingBillingAddr = true;
            def[26].exItems = true;
            def[26].exExpItems = true;

            // A sale-kind type with isPartyDr false, the reverse of type 6. Type 6 appears in both
            // source lists with notInList set, a flag this class never reads. When items are not
            // posted, type 18 is accepted as a source as well.
            def[16] = new vouTypeDef(false);
            vouTypeDef salesRetDef = def[16];
            salesRetDef.AddIds(salesRetDef.scParty, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            salesRetDef.AddIds(salesRetDef.scSalePurc, new Guid[] { GroupList.PDG_SALE, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME });
            salesRetDef.AddIds(salesRetDef.scSundry, new Guid[] { GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_SALE, GroupList.PDG_OTHRREV, GroupList.PDG_CREDIT_CARD });
            def[16].vnumSerId = selRet_vnumSer_id;
            def[16].id = selRet_id;
            def[16].vnumSerFormat = "#Y-#N-#5";
            def[16].kind = VouKind.sale;
            def[16].isPartyDr = false;
            def[16].partyDocStrId = "t_party_note";
            def[16].srcDocTypesPostItems = new OSDSource[] { new OSDSource(6, true) { notInList = true } };
            def[16].srcDocTypesNoPostItems = new OSDSource[] { new OSDSource(18, true), new OSDSource(6, true) { notInList = true } };
            def[16].postItems = false;
            def[16].postAcc = true;
            def[16].OptionalFields = new HashSet<int>();
            def[16].OptionalFields.Add(2);
            def[16].exExpItems = true;
            def[16].exAssetItems = true;
            def[16].postItemsOnFlag = true;
            // Its only target is 18, allowed when PullConditionDelivered holds for the split and
            // PullConditionReturnedDC does not.
            def[16].targetVouTypes = new TargetVouInfo[] { new TargetVouInfo() { vouType = 18, cond = TragetVouCondition.DeleveredNotReturnedDC } };

            // Takes def[6]'s sets and accepts only 16 as a source. Like types 7 and 8, it posts
            // items but not accounts.
            def[18] = new vouTypeDef(false);
            def[18].scParty = def[6].scParty;
            def[18].scSalePurc = def[6].scSalePurc;
            def[18].scSundry = def[6].scSundry;
            def[18].vnumSerId = selRetDC_vnumSer_id;
            def[18].id = selRetDC_id;
            def[18].vnumSerFormat = "#Y-#N-#5";
            def[18].kind = VouKind.sale;
            def[18].srcDocTypesPostItems = new OSDSource[] { new OSDSource(16, true) };
            def[18].srcDocTypesNoPostItems = def[18].srcDocTypesPostItems;
            def[18].postItems = true;
            def[18].postAcc = false;
            def[18].OptionalFields = new HashSet<int>();
            def[18].OptionalFields.Add(1);
            def[18].OptionalFields.Add(0);
            def[18].isPartyDr = false;
            def[18].partyDocStrId = "t_party_dc";
            // A pull into 16 is allowed only when the split's chain reaches a type 6 or 4 voucher
            // and contains no type 16 or 17 voucher.
            def[18].targetVouTypes = new TargetVouInfo[] { new TargetVouInfo() { vouType = 16, cond = TragetVouCondition.InvoicedNotReturnInvoiced, hasPostItem = true, postItemVal = false } };
            def[18].exExpItems = true;
            def[18].exAssetItems = true;

            // Purchase-kind mirror of def[16]: isPartyDr is true, 4 is a source with notInList
            // set, and 19 is added as a source when items are not posted.
            def[17] = new vouTypeDef(false);
            vouTypeDef purcRetDef = def[17];
            purcRetDef.AddIds(purcRetDef.scParty, new Guid[] { GroupList.PDG_BRANCH, GroupList.PDG_BANK, GroupList.PDG_CASH, GroupList.PDG_BANKODACC, GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            purcRetDef.AddIds(purcRetDef.scSalePurc, new Guid[] { GroupList.PDG_FASS, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_PURCHASE });
            purcRetDef.AddIds(purcRetDef.scSundry, new Guid[] { GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_FASS, GroupList.PDG_DUTIES_TAXES, GroupList.PDG_DIRECT_EXP, GroupList.PDG_INDIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_PURCHASE, GroupList.PDG_OTHRREV, GroupList.PDG_CREDIT_CARD });
            def[17].vnumSerId = purcRet_vnumSer_id;
            def[17].id = purcRet_id;
            def[17].vnumSerFormat = "#Y-#N-#5";
            def[17].kind = VouKind.purc;
            def[17].isPartyDr = true;
            def[17].partyDocStrId = "t_party_note";
            def[17].srcDocTypesPostItems = new OSDSource[] { new OSDSource(4, true) { notInList = true } };
            def[17].srcDocTypesNoPostItems = new OSDSource[] { new OSDSource(19, true), new OSDSource(4, true) { notInList = true } };
            def[17].postItems = false;
            def[17].postAcc = true;
            def[17].OptionalFields = new HashSet<int>();
            def[17].OptionalFields.Add(2);
            def[17].exExpItems = true;
            def[17].exAssetItems = true;
            def[17].postItemsOnFlag = true;
            def[17].targetVouTypes = new TargetVouInfo[] { new TargetVouInfo() { vouType = 19, cond = TragetVouCondition.DeleveredNotReturnedDC } };

            // Mirror of def[18] on the purchase side: it takes def[4]'s sets, accepts 17 as its
            // only source, and targets 17 under the same condition.
            def[19] = new vouTypeDef(false);
            def[19].scParty = def[4].scParty;
            def[19].scSalePurc = def[4].scSalePurc;
            def[19].scSundry = def[4].scSundry;
            def[19].vnumSerId = purcRetDC_vnumSer_id;
            def[19].id = purcRetDC_id;
            def[19].vnumSerFormat = "#Y-#N-#5";
            def[19].kind = VouKind.purc;
            def[19].isPartyDr = true;
            def[19].partyDocStrId = "t_party_note";
            def[19].srcDocTypesPostItems = new OSDSource[] { new OSDSource(17, true) };
            def[19].srcDocTypesNoPostItems = def[19].srcDocTypesPostItems;
            def[19].postItems = true;
            def[19].postAcc = false;
            def[19].OptionalFields = new HashSet<int>();
            def[19].OptionalFields.Add(1);
            def[19].OptionalFields.Add(0);
            def[19].exExpItems = true;
            def[19].exAssetItems = true;
            def[19].targetVouTypes = new TargetVouInfo[] { new TargetVouInfo() { vouType = 17, cond = TragetVouCondition.InvoicedNotReturnInvoiced, hasPostItem = true, postItemVal = false } };

            // An entry of VouKind.prod, set up like def[13]: no account-group sets or pull lists,
            // and it posts items but not accounts.
            def[20] = new vouTypeDef(false);
            def[20].vnumSerId = prod_vnumSer_id;
            def[20].id = prod_id;
            def[20].vnumSerFormat = "#Y-#N-#5";
            def[20].kind = VouKind.prod;
            def[20].postItems = true;
            def[20].postAcc = false;
            def[20].OptionalFields = new HashSet<int>();
            def[20].OptionalFields.Add(0);
            def[20].exExpItems = true;
            def[20].exAssetItems = true;

            // The jobwork-kind types 21 to 24 take only the two sundry groups as party, set
            // HasNoAccount and HasNoGodown, and post neither items nor accounts. They form two
            // pairs, 21 feeding 22 and 23 feeding 24. The receiving type in each pair sets
            // CanAddOnlyOSD and lists its partner as its only source.
            def[21] = new vouTypeDef(false);
            vouTypeDef jgOutDef = def[21];
            jgOutDef.AddIds(jgOutDef.scParty, new Guid[] { GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            def[21].vnumSerId = jgOut_vnumSer_id;
            def[21].id = jgOut_id;
            def[21].vnumSerFormat = "#Y-#N-#5";
            def[21].kind = VouKind.jobwork;
            def[21].postItems = false;
            def[21].postAcc = false;
            def[21].HasNoAccount = true;
            def[21].HasNoGodown = true;
            def[21].exExpItems = true;
            def[21].exAssetItems = true;
            def[21].isPartyDr = true;
            // The TargetVouInfo sets only vouType, so cond and isPullRev keep whatever defaults
            // TargetVouInfo gives them.
            def[21].targetVouTypes = new TargetVouInfo[] { new TargetVouInfo() { vouType = 22 } };

            def[22] = new vouTypeDef(false);
            vouTypeDef jgInDef = def[22];
            jgInDef.AddIds(jgInDef.scParty, new Guid[] { GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            def[22].vnumSerId = jgIn_vnumSer_id;
            def[22].id = jgIn_id;
            def[22].vnumSerFormat = "#Y-#N-#5";
            def[22].kind = VouKind.jobwork;
            def[22].postItems = false;
            def[22].postAcc = false;
            def[22].HasNoAccount = true;
            def[22].HasNoGodown = true;
            def[22].CanAddOnlyOSD = true;
            def[22].exExpItems = true;
            def[22].exAssetItems = true;
            def[22].partyDocStrId = "t_party_note";
            def[22].srcDocTypesNoPostItems = new OSDSource[] { new OSDSource(21, true) };

            def[23] = new vouTypeDef(false);
            vouTypeDef jrInDef = def[23];
            jrInDef.AddIds(jrInDef.scParty, new Guid[] { GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            def[23].vnumSerId = jrIn_vnumSer_id;
            def[23].id = jrIn_id;
            def[23].vnumSerFormat = "#Y-#N-#5";
            def[23].kind = VouKind.jobwork;
            def[23].postItems = false;
            def[23].postAcc = false;
            def[23].HasNoAccount = true;
            def[23].HasNoGodown = true;
            def[23].exExpItems = true;
            def[23].exAssetItems = true;
            def[23].partyDocStrId = "t_party_note";
            def[23].targetVouTypes = new TargetVouInfo[] { new TargetVouInfo() { vouType = 24 } };

            def[24] = new vouTypeDef(false);
            vouTypeDef jrOutDef = def[24];
            jrOutDef.AddIds(jrOutDef.scParty, new Guid[] { GroupList.PDG_SUNDRY_DEBT, GroupList.PDG_SUNDRY_CRED });
            def[24].vnumSerId = jrOut_vnumSer_id;
            def[24].id = jrOut_id;
            def[24].vnumSerFormat = "#Y-#N-#5";
            def[24].kind = VouKind.jobwork;
            def[24].postItems = false;
            def[24].postAcc = false;
            def[24].CanAddOnlyOSD = true;
            def[24].HasNoAccount = true;
            def[24].HasNoGodown = true;
            def[24].exExpItems = true;
            def[24].exAssetItems = true;
            def[24].isPartyDr = true;
            def[24].srcDocTypesNoPostItems = new OSDSource[] { new OSDSource(23, true) };

            // Slot 0 gets an entry with nothing else set, so no index of def is null. Loops here
            // start at 1, but IsSPVou and the pull methods index def directly and can still reach
            // it.
            def[0] = new vouTypeDef(false);
        }

        /// <summary>
        /// Brings the journal entry def[2] in line with CompSettingManager.settings.CashBankInJV.
        /// When the setting is on, it adds PDG_CASH, PDG_BANK and PDG_BANKODACC to all four debit
        /// and credit sets; when it is off, it removes them. It depends on company settings being
        /// loaded, and each call acts only on the current setting, so calling it again after the
        /// setting changes switches the groups back.
        /// </summary>
        public static void ChangeDefAfterCompanyOpen()
        {
            if (CompSettingManager.settings.CashBankInJV)
            {
                def[2].AddIds(def[2].scDrFirst, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
                def[2].AddIds(def[2].scCrFirst, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
                def[2].AddIds(def[2].scDrRest, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
                def[2].AddIds(def[2].scCrRest, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
            }
            else
            {
                def[2].RemoveIds(def[2].scDrFirst, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
                def[2].RemoveIds(def[2].scCrFirst, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
                def[2].RemoveIds(def[2].scDrRest, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
                def[2].RemoveIds(def[2].scCrRest, new Guid[] { GroupList.PDG_CASH, GroupList.PDG_BANK, GroupList.PDG_BANKODACC });
            }
        }

        /// <summary>
        /// Appends the GetName text of every type from 1 to 26 whose entry's vnumSerId equals id,
        /// without clearing the list first. With the ids the constructor assigns, each series id
        /// belongs to one type, so a call adds at most one name, and an unknown id adds nothing.
        /// </summary>
        public static void GetVnumSerUsage(Guid id, CSVList list)
        {
            for (int c = 1; c < 27; c++)
                if (def[c].vnumSerId == id)
                {
                    list.Add(const_voutype.GetName(c));
                }
        }


        /// <summary>
        /// Runs the same search as the CSVList overload, but adds a VoucherType built from the type
        /// number and Guid.Empty.
        /// </summary>
        public static void GetVnumSerUsage(Guid id, List<VoucherType> list)
        {
            for (int c = 1; c < 27; c++)
                if (def[c].vnumSerId == id)
                {
                    list.Add(new VoucherType(c, Guid.Empty));
                }
        }

        /// <summary>
        /// Builds the grid of voucher types that can be added: one row per built-in type from 1 to
        /// 26, keyed by def[i].id, followed by custom voucher rows. When SeparateCuChallan is true,
        /// each type with postItemsOnFlag (4, 6, 16 and 17) is labelled " (only invoice)" and
        /// followed by a second row keyed by its cum-challan id. showInactive is passed only to the
        /// custom voucher list.
        /// </summary>
        public static EditGridData GetEGList(bool showInactive, bool SeparateCuChallan)
        {
            EditGridData gd = new EditGridData();
            gd.Init(new List<GridColumn>() { 
                new GridColumn(){Title="t_vou", type=ColumnType.CT_STRING, Width=130}, 
                new GridColumn(){Title="t_basedon", type=ColumnType.CT_STRING, Width=130} });
            // Rows follow index order, so types 25 and 26 come after 24 rather than next to 14 and
            // 15.
            for (int i = 1; i < 27; i++)
            {
                // Types 21 to 24 are left out when Util.IsAvailable(URF.jobwork) is false. The
                // check is repeated on each of those four passes.
                if (i == 21 || i == 22 || i == 23 || i == 24)
                {
                    if (Util.IsAvailable(URF.jobwork) == false)
                        continue;
                }
                gd.BegingRow(def[i].id);
                // Example: for i = 6 with SeparateCuChallan true, the text is GetName(6) + " (only
                // invoice)" and a second row follows. With it false, the text is just GetName(6)
                // and no second row is added. The second cell is empty for every built-in row.
                gd.AddCell(const_voutype.GetName(i) + (def[i].postItemsOnFlag && SeparateCuChallan ? " (only invoice)" : ""));
                gd.AddCell("");
                gd.EndRow();

                if (def[i].postItemsOnFlag)
                {
                    if (SeparateCuChallan)
                    {
                        // The conditional gives a first pick, and the if chain then sets the id
                        // for each of the four types: 4 to purchase_cum_challan_id, 6 to
                        // sales_cum_challan_id, 16 to sales_ret_cum_challan_id and 17 to
                        // purchase_ret_cum_challan_id. Any other type given postItemsOnFlag would
                        // keep sales_cum_challan_id from the conditional.
                        Guid proper_id = (def[i].id == VouDef.purchase_id) ? VouDef.purchase_cum_challan_id : VouDef.sales_cum_challan_id;
                        if (def[i].id == VouDef.sales_id)
                            proper_id = VouDef.sales_cum_challan_id;
                        else if (def[i].id == VouDef.purchase_id)
                            proper_id = VouDef.purchase_cum_challan_id;
                        else if (def[i].id == VouDef.selRet_id)
                            proper_id = VouDef.sales_ret_cum_challan_id;
                        else if (def[i].id == VouDef.purcRet_id)
                            proper_id = VouDef.purchase_ret_cum_challan_id;

                        gd.BegingRow(proper_id);
                        gd.AddCell(const_voutype.GetName(i) + " (invoice cum challan)");
                        gd.AddCell("");
                        gd.EndRow();
                    }
                }
            }
            // Custom voucher rows are added after all built-in rows, so they always come last.
            OLManager.cusVous.FillAddVouList(gd, showInactive);
            return gd;
        }

        /// <summary>
        /// Turns a type id string into menu text, "Add " + GetName(i) + " voucher", for the first
        /// type from 1 to 26 whose id matches. Any other id, including the four cum-challan ids,
        /// gives "Add voucher". The Guid constructor throws for a null or badly formed string.
        /// </summary>
        public static string GetCommandName(string strid)
        {
            Guid id = new Guid(strid);
            for (int i = 1; i < 27; i++)
            {
                if (def[i].id == id)
                {
                    return "Add " + const_voutype.GetName(i) + " voucher";
                }
            }
            return "Add voucher";
        }

        /// <summary>
        /// Returns true for the sale and purc kinds, which with the constructor's settings are
        /// types 4, 6 to 12, 14 to 19, 25 and 26. It returns false for types 1, 2, 3, 5, 13, 20 and
        /// 21 to 24. type indexes def directly, so a value outside 0 to 26 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static bool IsSPVou(int type)
        {
            if (def[type].kind == VouKind.sale || def[type].kind == VouKind.purc)
                return true;

            return false;
        }

        /// <summary>
        /// The list searched is the source type's targetVouTypes, and the first entry whose vouType
        /// equals vouType supplies isPullRev; no match gives false. Example: GetPullRev(25, 14)
        /// finds def[14]'s single entry and returns true. GetPullRev(17, 4) stops at the first of
        /// the two type 17 entries, which also has isPullRev true.
        /// </summary>
        public static bool GetPullRev(int vouType, int srcType)
        {
            foreach (TargetVouInfo tvi in def[srcType].targetVouTypes)
                if (tvi.vouType == vouType)
                    return tvi.isPullRev;
            return false;
        }

        /// <summary>
        /// Unlike GetPullRev, this searches the target type's own source lists:
        /// srcDocTypesPostItems when postitems is true, srcDocTypesNoPostItems otherwise. It
        /// returns isPullClosed of the first entry whose type is srcType, or false when none
        /// matches. Example: GetPullClose(4, true, 8) returns false, because type 8 appears only in
        /// def[4]'s no-post-items list.
        /// </summary>
        public static bool GetPullClose(int vouType, bool postitems, int srcType)
        {
            if (postitems)
            {
                foreach (OSDSource os in def[vouType].srcDocTypesPostItems)
                    if (os.type == srcType)
                        return os.isPullClosed;
            }
            else
                foreach (OSDSource os in def[vouType].srcDocTypesNoPostItems)
                    if (os.type == srcType)
                        return os.isPullClosed;
            return false;
        }

        /// <summary>
        /// Lists the targets that a saved voucher can still be pulled into. For each entry of its
        /// type's targetVouTypes, it scans the splits in order and adds one VoucherPullInfo at the
        /// first split that passes every check. A target entry that no split passes is left out.
        /// </summary>
        public static List<VoucherPullInfo> GetTargetVoucherList(Guid vouid)
        {
            List<VoucherPullInfo> list = new List<VoucherPullInfo>();
            VoucherInfo vou = VoucherList.Read(vouid);
            // A null or empty target array returns the empty list here, so the loops below never
            // run over a null array.
            if (def[vou.hdr.type].targetVouTypes == null || def[vou.hdr.type].targetVouTypes.Length == 0)
                return list;
            foreach (TargetVouInfo targ in def[vou.hdr.type].targetVouTypes)
            {
                foreach (CashedASplitInfo csplit in vou.aSplit)
                {
                    // Splits with item Guid.Empty are skipped, as are those whose qty equals
                    // adjQty. CanPullItem runs last, so its chain walk and voucher reads happen
                    // only for splits that pass the two cheaper checks.
                    if (csplit.aSplit.item != Guid.Empty && csplit.aSplit.qty != csplit.aSplit.adjQty && CanPullItem(vou, csplit, targ))
                    {
                        list.Add(new VoucherPullInfo() { vouType = targ.vouType, srcVou = vou, targ = targ });
                        // One qualifying split is enough for a target entry, and the break moves
                        // on to the next entry. A voucher with many qualifying splits therefore
                        // still gives one result per entry, while duplicate vouType entries, such
                        // as the two type 17 entries of type 4, can each give a result.
                        break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns true when the voucher itself, or any voucher reached by following split links
        /// back, is type 6 or 4 with hdr.postItems set, or is type 7 or 8. Each step reads the
        /// voucher named by the current split's srcVou, tests it, and then moves to the split in
        /// that voucher whose id equals srcSplit.
        /// </summary>
        static bool PullConditionDelivered(VoucherInfo vou, CashedASplitInfo split)
        {
            // The voucher itself is tested first, so no reads are needed when it already
            // qualifies.
            if (((vou.hdr.type == 6 || vou.hdr.type == 4) && vou.hdr.postItems) ||
                (vou.hdr.type == 7 || vou.hdr.type == 8))
                return true;

            CashedASplitInfo cursplit = split;

            // Example: a type 6 voucher without postItems whose split came from a type 7 split
            // returns true on the first read. If the split came instead from a type 11 split that
            // has no srcVou, the method reads the type 11 voucher, finds the source split, stops
            // at its empty srcVou and returns false.
            while (cursplit != null)
            {
                if (cursplit.aSplit.srcVou == Guid.Empty)
                {
                    break;
                }
                VoucherInfo curvou = VoucherList.Read(cursplit.aSplit.srcVou);
                if (((curvou.hdr.type == 6 || curvou.hdr.type == 4) && curvou.hdr.postItems) ||
                    (curvou.hdr.type == 7 || curvou.hdr.type == 8))
                    return true;
                // srcSplit is read before cursplit is cleared. If no split in curvou has that id,
                // cursplit stays null and the loop ends with false.
                Guid srcsplitId = cursplit.aSplit.srcSplit;
                cursplit = null;
                foreach (CashedASplitInfo split1 in curvou.aSplit)
                {
                    if (split1.aSplit.id == srcsplitId)
                    {
                        cursplit = split1;
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the chain the same way as PullConditionDelivered, but tests only the type: 6 or 4,
        /// whatever hdr.postItems holds. Types 7 and 8 do not count, so a type 7 split with no 6 or
        /// 4 in its chain gives false.
        /// </summary>
        static bool PullConditionInvoiced(VoucherInfo vou, CashedASplitInfo split)
        {
            if (vou.hdr.type == 6 ||
                vou.hdr.type == 4)
                return true;

            CashedASplitInfo cursplit = split;
            while (cursplit != null)
            {
                if (cursplit.aSplit.srcVou == Guid.Empty)
                {
                    break;
                }
                VoucherInfo curvou = VoucherList.Read(cursplit.aSplit.srcVou);
                if (curvou.hdr.type == 6 ||
                    curvou.hdr.type == 4)
                    return true;
                Guid srcsplitId = cursplit.aSplit.srcSplit;
                cursplit = null;
                foreach (CashedASplitInfo split1 in curvou.aSplit)
                {
                    if (split1.aSplit.id == srcsplitId)
                    {
                        cursplit = split1;
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the chain the same way, testing for type 16 or 17 with hdr.postItems set, or for
        /// type 18 or 19. CanPullItem uses it only in negated form, in the DeleveredNotReturnedDC
        /// case.
        /// </summary>
        static bool PullConditionReturnedDC(VoucherInfo vou, CashedASplitInfo split)
        {
            if (((vou.hdr.type == 16 || vou.hdr.type == 17) && vou.hdr.postItems) ||
                (vou.hdr.type == 18 || vou.hdr.type == 19))
                return true;

            CashedASplitInfo cursplit = split;

            while (cursplit != null)
            {
                if (cursplit.aSplit.srcVou == Guid.Empty)
                {
                    break;
                }
                VoucherInfo curvou = VoucherList.Read(cursplit.aSplit.srcVou);
                if (((curvou.hdr.type == 16 || curvou.hdr.type == 17) && curvou.hdr.postItems) ||
                    (curvou.hdr.type == 18 || curvou.hdr.type == 19))
                    return true;
                Guid srcsplitId = cursplit.aSplit.srcSplit;
                cursplit = null;
                foreach (CashedASplitInfo split1 in curvou.aSplit)
                {
                    if (split1.aSplit.id == srcsplitId)
                    {
                        cursplit = split1;
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the chain the same way and returns true as soon as a type 16 or 17 voucher
        /// appears, with no postItems test.
        /// </summary>
        static bool PullConditionReturnedInvoiced(VoucherInfo vou, CashedASplitInfo split)
        {
            if (vou.hdr.type == 16 ||
                vou.hdr.type == 17)
                return true;

            CashedASplitInfo cursplit = split;
            while (cursplit != null)
            {
                if (cursplit.aSplit.srcVou == Guid.Empty)
                {
                    break;
                }
                VoucherInfo curvou = VoucherList.Read(cursplit.aSplit.srcVou);
                if (curvou.hdr.type == 16 ||
                    curvou.hdr.type == 17)
                    return true;
                Guid srcsplitId = cursplit.aSplit.srcSplit;
                cursplit = null;
                foreach (CashedASplitInfo split1 in curvou.aSplit)
                {
                    if (split1.aSplit.id == srcsplitId)
                    {
                        cursplit = split1;
                        break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether one split of vou may go to targ's type. First, for targets 18 and 19, a
        /// split whose item OLManager.Items.IsTreadItem reports false is refused. Then targ.cond
        /// chooses which chain tests run; the combined conditions run two tests, and each walks the
        /// chain separately.
        /// </summary>
        public static bool CanPullItem(VoucherInfo vou, CashedASplitInfo split, TargetVouInfo targ)
        {
            if (targ.vouType == 7 || targ.vouType == 8 ||
                targ.vouType == 18 || targ.vouType == 19)
            {
                if (!OLManager.Items.IsTreadItem(split.aSplit.item))
                {
                    if (targ.vouType == 18 || targ.vouType == 19)
                        return false;
                }
            }

            // A cond value not handled by any case falls through to the final return false.
            switch (targ.cond)
            {
                case TragetVouCondition.none:
                    return true;
                case TragetVouCondition.Invoiced:
                    return PullConditionInvoiced(vou, split);
                case TragetVouCondition.notInvoiced:
                    return !PullConditionInvoiced(vou, split);
                case TragetVouCondition.Delivered:
                    return PullConditionDelivered(vou, split);
                case TragetVouCondition.notDelivered:
                    return !PullConditionDelivered(vou, split);
                // Example: take a type 16 voucher without postItems whose split came from a type 6
                // voucher with postItems set. The delivered walk finds the 6 and is true, and the
                // returned walk finds no qualifying 16, 17, 18 or 19 and is false, so the pull is
                // allowed. If postItems is set on the 16 itself, the returned test is true at once
                // and the pull is refused.
                case TragetVouCondition.DeleveredNotReturnedDC:
                    return PullConditionDelivered(vou, split) && !PullConditionReturnedDC(vou, split);
                // Example: for a type 18 split whose chain reaches a type 16 voucher, the
                // return-invoiced walk is true and the pull is refused. A type 18 split with an
                // empty srcVou fails the invoiced test straight away and is refused as well.
                case TragetVouCondition.InvoicedNotReturnInvoiced:
                    return PullConditionInvoiced(vou, split) && !PullConditionReturnedInvoiced(vou, split);
            }
            return false;
        }

    }
}
