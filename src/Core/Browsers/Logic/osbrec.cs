/*
 * Builds the outstanding-bills browser reports. Each small static report class fills a
 * LoadedBrowser through Generate by handing a title and options to a shared helper, and hands
 * drill-in to vouListHelper. osBillHelper holds the bill-matching path: GenerateBill reads entries
 * from OSBLoopFast, batches consecutive entries that share a RefId, and passes each batch to
 * WriteBillDetails. That method splits a batch into bills and the entries that adjust them, lets
 * FastBillDetails apportion the adjustments, and writes one bold header line per still-open bill
 * followed by its adjustment lines. WriteLine must emit exactly one cell per column of
 * GetBillColumnDef, in the same order.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// All-party receivables report: Guid.Empty goes in as the account and false as the flag, while
    /// osbpay below passes true for the payable side.
    /// </summary>
    static class osbrec
    {
        public static int version = 0;
        public static DateRangeType drt = DateRangeType.none;

        public static void Generate(LoadedBrowser data)
        {
            osbHelper.GenerateTest(data, Guid.Empty, false, "Outstanding Bills - Receivables");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    static class osbpay
    {
        public static int version = 0;
        public static DateRangeType drt = DateRangeType.none;

        public static void Generate(LoadedBrowser data)
        {
            osbHelper.GenerateTest(data, Guid.Empty, true, "Outstanding Bills - Payable");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    /// <summary>
    /// Same arguments as osbrec, but routed to GenerateRef instead of GenerateTest.
    /// </summary>
    static class osbrecOld
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osbHelper.GenerateRef(data, Guid.Empty, false, "Outstanding Bills - Receivables");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    static class osbpayOld
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osbHelper.GenerateRef(data, Guid.Empty, true, "Outstanding Bills - Payable");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    /// <summary>
    /// Report for the single account in data.prms.accId, with a choice between outstanding and all
    /// bills.
    /// </summary>
    static class osbparty
    {
        public static int version = 0;
        public static SelectionCriteria accIdSC = new SelectionCriteria(scType.party_entry) { vouType = 6 };

        /// <summary>
        /// The only option, "showall", defaults to "no"; Generate turns it into the last
        /// GenerateRef argument, which is true only when the value is "yes".
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[] {
            new BroserOptDef {
                id = "showall", defval = "no", vals = new List<BroserOptVal>{
                    new BroserOptVal{ title = "Outstanding Bills", val = "no"},
                    new BroserOptVal { title = "All Bills", val = "yes" }}
            } };

        public static void Generate(LoadedBrowser data)
        {
            // The account chosen for the report is looked up once; its name goes into the title
            // and its id replaces the Guid.Empty used by the all-party reports.
            AccountInfo acInfo = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
            string title = "Outstanding Bills for '" + acInfo.name + "'";
            // default(bool?) passes null for the flag, unlike the fixed true or false of the
            // all-party reports.
            osbHelper.GenerateRef(data, acInfo.id, default(bool?), title, data.optVals["showall"] == "yes");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    /// <summary>
    /// Passes true with the receivables title to osbHelper.GenerateBillOld; osbpayBillsOld passes
    /// false.
    /// </summary>
    static class osbrecBillsOld
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osbHelper.GenerateBillOld(data, true, "Outstanding Bills - Receivables Old");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    static class osbpayBillsOld
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osbHelper.GenerateBillOld(data, false, "Outstanding Bills - Payable Old");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    /// <summary>
    /// Calls osbHelper.GenerateBill, whereas osbSale and osbPurc below call
    /// osBillHelper.GenerateBill.
    /// </summary>
    static class osbrecBills
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osbHelper.GenerateBill(data, true, "Outstanding Bills - Receivables");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    static class osbpayBills
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osbHelper.GenerateBill(data, false, "Outstanding Bills - Payable");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    /// <summary>
    /// Outstanding sale or purchase bills built from OSBLoopFast; isSale picks which voucher type
    /// is a bill and which amount sign counts as an adjustment against it.
    /// </summary>
    static class osBillHelper
    {
        /// <summary>
        /// Positions matter: WriteLine fills cells by position and GenerateBill hides index 5
        /// (Party). The two settlement columns swap titles with isSale, so column 9 reads
        /// "Received" for sales and "Paid" for purchases.
        /// </summary>
        static brColumnLayout GetBillColumnDef(bool isSale)
        {
            return new brColumnLayout("", new List<ColDef>() {
                new ColDef( new BrColId(new Guid("88491afe-2bd3-43ff-8361-abc4d3d79f65")), "VouId", GARTEVEX.Core.Common.ColumnType.CT_GUID , columnFlags.Internal | columnFlags.HasId),
                new ColDef( new BrColId(new Guid("50efbda2-9fc4-4ca1-9562-ef60b0ac78bb")), "Date", GARTEVEX.Core.Common.ColumnType.CT_DATE , 15),
                new ColDef( new BrColId(new Guid("01d5e8e3-51db-4e96-b602-9da8adebce53")), "Voucher Number", GARTEVEX.Core.Common.ColumnType.CT_STRING , 25),
                new ColDef( new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", GARTEVEX.Core.Common.ColumnType.CT_STRING , 25),
                new ColDef( new BrColId(new Guid("f27060f5-96ee-4780-9198-c1a3f4c0bf4a")), "Type", GARTEVEX.Core.Common.ColumnType.CT_VOUTYPE, 20),
                new ColDef( new BrColId(new Guid("f5eedef4-ccf7-4bd3-a41d-dee075cbc90e")), "Party", GARTEVEX.Core.Common.ColumnType.CT_ACCOUNT),
                new ColDef( new BrColId(new Guid("c47ca2a8-67c4-4f50-bf5c-27216bc45e74")), "Remark", GARTEVEX.Core.Common.ColumnType.CT_STRING , 250),
                new ColDef( new BrColId(new Guid("a32c63fb-e1eb-42e9-953f-0bb3c7df8840")), "Reference", GARTEVEX.Core.Common.ColumnType.CT_STRING , 30),
                new ColDef( new BrColId(new Guid("c986ab18-0f3c-430d-80fa-bddc6baeef76")), "Amount", GARTEVEX.Core.Common.ColumnType.CT_SAMT),
                new ColDef( new BrColId(new Guid("ef89f192-be70-4cce-af7d-4686217d23cb")), isSale ? "Received" : "Paid" , GARTEVEX.Core.Common.ColumnType.CT_SAMT),
                new ColDef( new BrColId(new Guid("881401e3-7c6e-4a60-8395-47e8496d417c")), isSale ? "Paid" : "Received" , GARTEVEX.Core.Common.ColumnType.CT_SAMT),
                new ColDef( new BrColId(new Guid("75348d6c-5862-4e7c-8272-76a6e88a5ff4")), "Outstanding Amount", GARTEVEX.Core.Common.ColumnType.CT_SAMT),
                new ColDef( new BrColId(new Guid("e1a12d84-2d9a-4685-8522-37672e04506e")), "Due In (Days)", GARTEVEX.Core.Common.ColumnType.CT_INT),
                new ColDef( new BrColId(new Guid("08c07b78-0308-4b8c-9003-eb48adeade77")), "Due For (Days)", GARTEVEX.Core.Common.ColumnType.CT_INT)});
        }

        /// <summary>
        /// Only voucher type 6 is a bill on the sale side and only type 4 on the purchase side;
        /// every other entry in a batch becomes an adjustment.
        /// </summary>
        static bool IsBill(bool isSale, int vouType)
        {
            if (isSale) return vouType == 6;
            return vouType == 4;
        }

        /// <summary>
        /// Streams the loop once, collecting entries until the RefId changes and then writing that
        /// batch as zero or more bill records.
        /// </summary>
        public static void GenerateBill(LoadedBrowser data, bool isSale, string title)
        {
            Guid refGuid = Guid.Empty;
            var details = new List<FastOSBLoopEntry>();
            
            // Init receives the column layout; data.cols is indexed below only after this call.
            data.Init(new LoadedBrInitParams { colDef = GetBillColumnDef(isSale), VisibleAttribs = new uint[] { 8, 32, 16 }, isVouList = true, hasCheckboxes = true });
            data.title = title;

            // Index 5 is the Party column of GetBillColumnDef.
            if (data.prms.accId != Guid.Empty)
            {
                // if party is selected, no need to show accounts
                data.cols[5].flags |= columnFlags.Internal;
            }

            // The selected account id, possibly Guid.Empty, is passed straight to the loop; the
            // looper is disposed when the using block ends.
            using (var looper = new OSBLoopFast(data.prms.accId, null, false))
            {
                while (looper.Read())
                {
                    // Grouping works only because entries with the same RefId arrive together. On
                    // the first read refGuid is still Guid.Empty, so the flush gets an empty list
                    // and WriteBillDetails returns at once.
                    if (looper.RefId != refGuid)
                    {
                        WriteBillDetails(data, details, isSale);
                        details.Clear();
                    }
                    refGuid = looper.RefId;
                    details.Add(looper.GetEntry());
                }

                // last record may not have ended
                WriteBillDetails(data, details, isSale);
            }
        }

        /// <summary>
        /// Writes one line of 14 cells; header lines carry the bill with its totals and due days,
        /// and detail lines carry one adjustment with the last three cells left blank.
        /// </summary>
        static void WriteLine(LoadedBrowser data, FastOSBLoopEntry entry, decimal agenst, decimal same, bool isHeader)
        {
            // Header cells are bold; detail cells carry the Internal flag instead.
            uint attr = (uint)(isHeader ? columnFlags.Bold : columnFlags.Internal);
            uint attr2 = 0;
            // Only the Date cell of a detail line also gets HiddenIfEmpty.
            if (!isHeader) attr2 = (uint)columnFlags.HiddenIfEmpty;

            data.BeginLine();
            data.Write(entry.VouId, attr);
            data.Write(entry.Date, attr | attr2);
            data.Write(entry.VounNum, attr);
            // Leaves the Party's Voucher Number column empty on every line.
            data.Skip();
            data.Write(entry.VouType, attr);
            data.Write(entry.Party, attr);
            data.Write(entry.Remark, attr);
            data.Write(entry.Reference, attr);
            data.Write(entry.Amount, attr);
            data.Write(agenst, attr);
            data.Write(same, attr);
            if (isHeader)
            {
                // Outstanding is the plain sum, so the against and same values are added with
                // their own signs.
                data.Write(entry.Amount + agenst + same, attr);
                // Bill date minus today's date, plus the party's credit period. A bill dated 10
                // days ago with a 30-day period gives -10 + 30 = 20; one dated 45 days ago gives
                // -15.
                int days = (entry.Date - new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).Days + ((AccountInfo)OLManager.Accounts.gcGet(entry.Party)).creditperiod;
                // A negative result goes positive into "Due For" (15 above) with "Due In" blank;
                // zero or more goes into "Due In" (20 above).
                if (days < 0)
                {
                    data.Skip();
                    data.Write(-days, attr);
                }
                else
                {
                    data.Write(days, attr);
                    data.Skip();
                }
            }
            else
            {
                data.Skip(); // outstanding
                data.Skip(); // due in
                data.Skip(); // due for
            }
            data.EndLine();
        }

        /// <summary>
        /// Matches one RefId batch: bills are separated out, the opposite-sign entries are spread
        /// over the bills, the same-sign entries go to the first bill, and each bill still open is
        /// written as a record.
        /// </summary>
        static void WriteBillDetails(LoadedBrowser data, List<FastOSBLoopEntry> detList, bool isSale)
        {
            // GenerateBill flushes on every RefId change, including the first read, so an empty
            // batch is expected and writes nothing.
            if (detList.Count == 0) return;

            var bills = new List<FastBillDetails>();
            var adjustAgents = new List<FastOSBLoopEntry>();
            var adjustSame = new List<FastOSBLoopEntry>();
            decimal net = 0, netSame = 0;

            // On the sale side a non-bill entry with a negative Amount is an against entry; on the
            // purchase side a positive one is. Everything else, zero amounts included, is a same
            // entry.
            foreach (var eItem in detList)
                if (IsBill(isSale, eItem.VouType))
                    bills.Add(new FastBillDetails(eItem));
                else if ((isSale && eItem.Amount < 0) || (!isSale && eItem.Amount > 0))
                {
                    adjustAgents.Add(eItem);
                    net += eItem.Amount;
                }
                else
                {
                    adjustSame.Add(eItem);
                    netSame += eItem.Amount;
                }

            if (bills.Count == 0) return; // advances and stuff

            // Every against entry is offered to every bill in list order; net, the total of the
            // against entries, is passed by ref, so each call sees what the previous one left in
            // it.
            foreach (var aaItem in adjustAgents)
                for (int aiItem = 0; aiItem < bills.Count; aiItem++)
                    bills[aiItem].AdjustAgainst(ref net, aaItem);

            // All same entries attach to bills[0] only; the other bills get none.
            foreach (var asItem in adjustSame)
            {
                bills[0].AdjustSame(ref net, asItem);
            }

            foreach (var bill in bills)
            {
                // A bill whose amount plus its against and same totals is exactly 0 is skipped
                // together with its adjustment lines.
                if ((bill.entry.Amount + bill.against + bill.same) == 0) continue;

                data.BeginRec();
                WriteLine(data, bill.entry, bill.against, bill.same, true);
                // againstAmt and sameAmt are read by the same index as agenstEntries and
                // sameEntries, so each detail line shows the part of its entry applied to this
                // bill.
                for (int aiItem = 0; aiItem < bill.agenstEntries.Count; aiItem++)
                {
                    var ae = bill.agenstEntries[aiItem];
                    WriteLine(data, ae, bill.againstAmt[aiItem], 0, false);
                }

                for (int aiItem = 0; aiItem < bill.sameEntries.Count; aiItem++)
                {
                    var ae = bill.sameEntries[aiItem];
                    WriteLine(data, ae, 0, bill.sameAmt[aiItem], false);
                }
                data.EndRec();
            }
        }
    }

    /// <summary>
    /// One entry returned by OSBLoopFast.GetEntry; RefId is the key GenerateBill batches on, and
    /// WriteLine reads the voucher, party and amount fields.
    /// </summary>
    public class FastOSBLoopEntry
    {
        public Guid RefId;
        public decimal OSAmt;
        public Guid Party;
        public decimal Amount;
        public Guid VouId;
        public DateTime Date;
        public int VouType;
        public string Remark;
        public string Reference;
        public string VounNum;
        public string PartyVounNum;
        public decimal pending;
    }

    /// <summary>
    /// All-party sale bills from osBillHelper, with isSale true.
    /// </summary>
    static class osbSale
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osBillHelper.GenerateBill(data, true, "Outstanding Sale Bills");
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    /// <summary>
    /// Purchase counterpart of osbSale, with isSale false.
    /// </summary>
    static class osbPurc
    {
        public static int version = 0;

        public static void Generate(LoadedBrowser data)
        {
            osBillHelper.GenerateBill(data, false, "Outstanding Purchase Bills");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    /// <summary>
    /// Like osbSale but titled with the name of the account in data.prms.accId; GenerateBill sees
    /// that non-empty id, hides the Party column and passes the id to OSBLoopFast.
    /// </summary>
    static class osbSaleParty
    {
        public static int version = 0;
        public static SelectionCriteria accIdSC = new SelectionCriteria(scType.party_entry) { vouType = 6 };
        
        public static void Generate(LoadedBrowser data)
        {
            string pName = OLManager.Accounts.GetName(data.prms.accId);
            osBillHelper.GenerateBill(data, true, "Outstanding Sale Bills for '" + pName + "'");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }

    /// <summary>
    /// Purchase counterpart of osbSaleParty, with isSale false.
    /// </summary>
    static class osbPurcParty
    {
        public static int version = 0;
        public static SelectionCriteria accIdSC = new SelectionCriteria(scType.party_entry) { vouType = 6 };

        public static void Generate(LoadedBrowser data)
        {
            string pName = OLManager.Accounts.GetName(data.prms.accId);
            osBillHelper.GenerateBill(data, false, "Outstanding Purchase Bills for '" + pName + "'");
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }
    }
}
