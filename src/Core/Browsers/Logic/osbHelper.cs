/*
 * Fills a LoadedBrowser with outstanding-balance listings, grouping voucher lines into one record
 * per outstanding reference. GenerateTest and GenerateRef pick one of four static column layouts,
 * depending on whether a party is given. They then stream rows from OSBLoopFast, or from OSBLoop
 * plus per-reference OSBDetails. GenerateBillOld and GenerateBill scan every reference and split
 * its entries into bills, opposite-sign entries and same-sign entries. They spread the latter two
 * over the bills in order and write labelled blocks of lines per reference; GenerateBill adds a
 * block dividing the reference's remaining balance into paid, advance and outstanding figures.
 * Every method calls Init before writing, and each line's Write and Skip calls line up one-to-one
 * with the columns of the layout in use.
 */
namespace Gartevex.Core.Browsers.Logic
{
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

/// <summary>
/// Stateless apart from the four shared, read-only-in-use column layouts below; every public method
/// takes the target browser and writes straight into it.
/// </summary>
internal static class osbHelper
{
    /// <summary>
    /// Layout for GenerateRef when no party is given. Its last two columns, Party and Outstanding
    /// Amount, are written only on the first line of each record. Its column ids are reused by
    /// colsFastNoParty, so changing a Guid here affects that layout too.
    /// </summary>
    private static brColumnLayout colsRefNoParty = new brColumnLayout("refNoParty", new List<ColDef> { new ColDef(new BrColId(new Guid("9d007565-503d-4f2d-a24b-aa41fccf9a05")), "VouId", ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId), new ColDef(new BrColId(new Guid("842748ef-ff80-42c2-8adb-1f981e70ae13")), "Date", ColumnType.CT_DATE, 15), new ColDef(new BrColId(new Guid("2ffed85c-dfb6-4f3d-ade5-8ac3b18ae07c")), "Voucher Number", ColumnType.CT_STRING, 0x19), new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", ColumnType.CT_STRING, 0x19), new ColDef(new BrColId(new Guid("0b9dcbaf-1995-4837-8f37-7c162edb9b87")), "Type", ColumnType.CT_VOUTYPE, 20), new ColDef(new BrColId(new Guid("ddc81990-5da1-466f-b537-0f47851eea2f")), "Account", ColumnType.CT_ACCOUNT), new ColDef(new BrColId(new Guid("54a1c7cb-5224-4d1d-b55f-a4d36cd2f01d")), "Remark", ColumnType.CT_STRING, 250), new ColDef(new BrColId(new Guid("814a334e-191b-435e-83ad-58a8fde3c199")), "Amount", ColumnType.CT_SAMT), new ColDef(new BrColId(new Guid("3a713cf2-c5d7-490d-a49b-d39a9f2f9214")), "Party", ColumnType.CT_ACCOUNT), new ColDef(new BrColId(new Guid("8834f765-bcdd-4d59-b21a-982a296cbc1b")), "Outstanding Amount", ColumnType.CT_SAMT) });
    /// <summary>
    /// Layout for GenerateRef with a fixed party, so it has no Party column. It adds a Reference
    /// column before Amount, matching the Write order in GenerateRef. Column ids are shared with
    /// colsFastParty.
    /// </summary>
    private static brColumnLayout colsRefParty = new brColumnLayout("refParty", new List<ColDef> { new ColDef(new BrColId(new Guid("193c69fe-8769-4080-9055-ac29766474b8")), "VouId", ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId), new ColDef(new BrColId(new Guid("0272f588-ce7a-4dd8-8269-52abd71aeda6")), "Date", ColumnType.CT_DATE, 15), new ColDef(new BrColId(new Guid("6a554c23-1228-4998-a006-6d1804653c9f")), "Voucher Number", ColumnType.CT_STRING, 0x19), new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", ColumnType.CT_STRING, 0x19), new ColDef(new BrColId(new Guid("4866467e-9951-4e25-8d9a-7489c3e2354b")), "Type", ColumnType.CT_VOUTYPE, 20), new ColDef(new BrColId(new Guid("c1203193-64a5-4985-8d13-c8cb65ddc027")), "Account", ColumnType.CT_ACCOUNT), new ColDef(new BrColId(new Guid("138012ab-d81e-49d5-a57c-89c15bc4a0f7")), "Remark", ColumnType.CT_STRING, 250), new ColDef(new BrColId(new Guid("a32c63fb-e1eb-42e9-953f-0bb3c7df8840")), "Reference", ColumnType.CT_STRING, 30), new ColDef(new BrColId(new Guid("b160b044-2c32-4dc0-9e2e-9694dfa850b9")), "Amount", ColumnType.CT_SAMT), new ColDef(new BrColId(new Guid("b179430c-8e11-44b7-84fd-8796f6ed4cdd")), "Outstanding Amount", ColumnType.CT_SAMT) });
    /// <summary>
    /// Layout for GenerateTest with no party. The order VouId, vid, Party, Outstanding Amount, then
    /// the voucher fields, is exactly the order GenerateTest writes. The vid column carries a
    /// voucher source with vouType -1 and the Party column an account source, in addition to their
    /// captions.
    /// </summary>
    private static brColumnLayout colsFastNoParty = new brColumnLayout("fastNoParty", new List<ColDef> { new ColDef(new BrColId(new Guid("9d007565-503d-4f2d-a24b-aa41fccf9a05")), "VouId", ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId),new ColDef(new BrColId(new Guid("c192f1f0-a9a2-4fdb-b09a-42048bd2efb5")), "vid", ColumnType.CT_GUID, columnFlags.Internal, 
                new ColCFSrcDef{name="Voucher",type=CFSrcType.vouchers,vouType=-1},AttrSrcType.vouchers),
         new ColDef(new BrColId(new Guid("3a713cf2-c5d7-490d-a49b-d39a9f2f9214")), "Party", ColumnType.CT_ACCOUNT, columnFlags.None, 
                new ColCFSrcDef{name="Party",type=CFSrcType.accounts },AttrSrcType.accounts){attrSrcName="Party"},
        new ColDef(new BrColId(new Guid("8834f765-bcdd-4d59-b21a-982a296cbc1b")), "Outstanding Amount", ColumnType.CT_SAMT), 
        new ColDef(new BrColId(new Guid("842748ef-ff80-42c2-8adb-1f981e70ae13")), "Date", ColumnType.CT_DATE, 15), 
        new ColDef(new BrColId(new Guid("2ffed85c-dfb6-4f3d-ade5-8ac3b18ae07c")), "Voucher Number", ColumnType.CT_STRING, 0x19), 
        new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", ColumnType.CT_STRING, 0x19), 
        new ColDef(new BrColId(new Guid("0b9dcbaf-1995-4837-8f37-7c162edb9b87")), "Type", ColumnType.CT_VOUTYPE, 20), 
        new ColDef(new BrColId(new Guid("54a1c7cb-5224-4d1d-b55f-a4d36cd2f01d")), "Remark", ColumnType.CT_STRING, 250), 
        new ColDef(new BrColId(new Guid("a32c63fb-e1eb-42e9-953f-0bb3c7df8840")), "Reference", ColumnType.CT_STRING, 30), 
        new ColDef(new BrColId(new Guid("814a334e-191b-435e-83ad-58a8fde3c199")), "Amount", ColumnType.CT_SAMT) });
    /// <summary>
    /// Same as colsFastNoParty minus the Party column, used by GenerateTest when a party is given;
    /// GenerateTest skips its party write in that case so the remaining cells stay aligned.
    /// </summary>
    private static brColumnLayout colsFastParty = new brColumnLayout("fasetParty", new List<ColDef> { new ColDef(new BrColId(new Guid("193c69fe-8769-4080-9055-ac29766474b8")), "VouId", ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId),new ColDef(new BrColId(new Guid("c192f1f0-a9a2-4fdb-b09a-42048bd2efb5")), "vid", ColumnType.CT_GUID, columnFlags.Internal, 
                new ColCFSrcDef{name="Voucher",type=CFSrcType.vouchers,vouType=-1},AttrSrcType.vouchers),
        new ColDef(new BrColId(new Guid("b179430c-8e11-44b7-84fd-8796f6ed4cdd")), "Outstanding Amount", ColumnType.CT_SAMT), 
        new ColDef(new BrColId(new Guid("0272f588-ce7a-4dd8-8269-52abd71aeda6")), "Date", ColumnType.CT_DATE, 15), 
        new ColDef(new BrColId(new Guid("6a554c23-1228-4998-a006-6d1804653c9f")), "Voucher Number", ColumnType.CT_STRING, 0x19), 
        new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", ColumnType.CT_STRING, 0x19), 
        new ColDef(new BrColId(new Guid("4866467e-9951-4e25-8d9a-7489c3e2354b")), "Type", ColumnType.CT_VOUTYPE, 20), 
        new ColDef(new BrColId(new Guid("138012ab-d81e-49d5-a57c-89c15bc4a0f7")), "Remark", ColumnType.CT_STRING, 250), 
        new ColDef(new BrColId(new Guid("a32c63fb-e1eb-42e9-953f-0bb3c7df8840")), "Reference", ColumnType.CT_STRING, 30), 
        new ColDef(new BrColId(new Guid("b160b044-2c32-4dc0-9e2e-9694dfa850b9")), "Amount", ColumnType.CT_SAMT) });
    /// <summary>
    /// Builds a fresh, unnamed layout on each call. Column ids are the same for sales and
    /// purchases; only the captions of the paired Received/Paid and Additional columns swap with
    /// isSale. The first thirteen columns, through Outstanding Amount, are filled by every
    /// bill-method line. The two Due columns are filled by adjusted and New Entry lines, and the
    /// last five only by GenerateBill's New Entry lines.
    /// </summary>
    private static brColumnLayout GetBillColumnDef(bool isSale)
    {
        return new brColumnLayout("", new List<ColDef>
        {
            new ColDef(new BrColId(new Guid("88491afe-2bd3-43ff-8361-abc4d3d79f65")), "VouId", ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId), 
            new ColDef(new BrColId(new Guid("50efbda2-9fc4-4ca1-9562-ef60b0ac78bb")), "Date", ColumnType.CT_DATE, 15), 
            new ColDef(new BrColId(new Guid("d1a847dc-9920-452a-baa7-4a6ffe447dd3")), "entrytype", ColumnType.CT_STRING, 10), 
            new ColDef(new BrColId(new Guid("01d5e8e3-51db-4e96-b602-9da8adebce53")), "Voucher Number", ColumnType.CT_STRING, 0x19), 
            new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", ColumnType.CT_STRING, 0x19), 
            new ColDef(new BrColId(new Guid("f27060f5-96ee-4780-9198-c1a3f4c0bf4a")), "Type", ColumnType.CT_VOUTYPE, 20), 
            new ColDef(new BrColId(new Guid("f5eedef4-ccf7-4bd3-a41d-dee075cbc90e")), "Account", ColumnType.CT_ACCOUNT), 
            new ColDef(new BrColId(new Guid("c47ca2a8-67c4-4f50-bf5c-27216bc45e74")), "Remark", ColumnType.CT_STRING, 250), 
            new ColDef(new BrColId(new Guid("c986ab18-0f3c-430d-80fa-bddc6baeef76")), "Amount", ColumnType.CT_SAMT), 
            new ColDef(new BrColId(new Guid("bb77ac2b-f0f3-433f-9c2a-abafab3d550e")), "Party", ColumnType.CT_ACCOUNT), 
            new ColDef(new BrColId(new Guid("ef89f192-be70-4cce-af7d-4686217d23cb")), isSale ? "Received" : "Paid", ColumnType.CT_SAMT), 
            new ColDef(new BrColId(new Guid("881401e3-7c6e-4a60-8395-47e8496d417c")), isSale ? "Paid" : "Received", ColumnType.CT_SAMT), 
            new ColDef(new BrColId(new Guid("75348d6c-5862-4e7c-8272-76a6e88a5ff4")), "Outstanding Amount", ColumnType.CT_SAMT), 
            new ColDef(new BrColId(new Guid("e1a12d84-2d9a-4685-8522-37672e04506e")), "Due In (Days)", ColumnType.CT_INT), 
            new ColDef(new BrColId(new Guid("08c07b78-0308-4b8c-9003-eb48adeade77")), "Due For (Days)", ColumnType.CT_INT), 
            new ColDef(new BrColId(new Guid("6d8ec5f7-cba9-48b1-b950-edb30fc5d826")), isSale ? "Received" : "Paid", ColumnType.CT_UAMT), 
            new ColDef(new BrColId(new Guid("1fb93e4f-0558-4548-b777-6cb6f577d236")), "Bill Outstanding Amount", ColumnType.CT_UAMT), 
            new ColDef(new BrColId(new Guid("f5065411-7e26-4649-88d5-14a9f7e02f81")), isSale ? "Additional Receipts" : "Additional Payents", ColumnType.CT_UAMT), 
            new ColDef(new BrColId(new Guid("e60cbdc6-b268-43ff-b20b-42233179692c")), isSale ? "Additional Payents" : "Additional Receipts", ColumnType.CT_UAMT), 
            new ColDef(new BrColId(new Guid("b5cb2d59-d769-4c76-bbb2-03de57e8a3b6")), "Total Outstanding Amount", ColumnType.CT_UAMT)
        });
    }

    /// <summary>
    /// Lists outstanding lines from OSBLoopFast, starting a new record whenever the loop's RefId
    /// changes, so rows for one reference must arrive consecutively to end up in one record.
    /// </summary>
    public static void GenerateTest(LoadedBrowser data, Guid party, bool? isCredit, string title, bool showClosed = false)
    {
        // An empty party means all parties, which needs the layout with a Party column.
        if (party == Guid.Empty)
        {
            // The visible attributes are the same three flags that GenerateRef sets for locked,
            // noted and reminded vouchers.
            data.Init(new LoadedBrInitParams { colDef = colsFastNoParty ,
                VisibleAttribs = new uint[] { 8, 0x20, 0x10 }, isVouList = true , hasCheckboxes = true});
        }
        else
        {
            data.Init(new LoadedBrInitParams
            {
                colDef = colsFastParty,
                VisibleAttribs = new uint[] { 8, 0x20, 0x10 },
                isVouList = true,
 hasCheckboxes = true
            });
        }
        data.title = title;
        // Holds the RefId of the record currently open; starting at Guid.Empty makes the first row
        // open a record unless its RefId is also empty.
        Guid id = Guid.Empty;
        bool isNew;
        // True once a record has been opened, so EndRec is only called for a record that BeginRec
        // started.
        bool flag2 = false;



        
        // The loop is disposed by the using block even if writing throws.
        using (OSBLoopFast loop = new OSBLoopFast(party, isCredit, showClosed))
        {
            while (loop.Read())
            {
                if (id != loop.RefId)
                {
                    // Close the previous reference's record before opening the next one.
                    if (flag2)
                    {
                        data.EndRec();
                    }
                    data.BeginRec();
                    flag2 = true;
                    id = loop.RefId;
                    isNew = true;
                }
                else
                {
                    isNew = false;
                }
                data.BeginLine();
                // VouId is written twice because the layout has both a VouId and a vid column, and
                // both take the voucher id.
                data.Write(loop.VouId);
                data.Write(loop.VouId);
                // The Party cell exists only in the no-party layout; it is filled on the first
                // line of a reference and skipped on later lines so the following cells keep their
                // positions.
                if (party == Guid.Empty)
                {
                    if (isNew)
                    {
                        data.Write(loop.Party);
                    }
                    else
                    {
                        data.Skip();
                    }
                }
                // Outstanding Amount is likewise shown once per reference, on its first line, with
                // later lines skipping the cell.
                if (isNew)
                {
                    data.Write(loop.OSAmt);
                }
                else
                {
                    data.Skip();
                }
                data.Write(loop.Date);
                data.Write(loop.VounNum);
                data.Write(loop.PartyVounNum);
                data.Write(loop.VouType);
                data.Write(loop.Remark);
                data.Write(loop.Reference);
                data.Write(loop.Amount);
                data.EndLine();
            }
            // Closes the last record; when the loop yields no rows nothing was opened and nothing
            // is closed.
            if (flag2)
            {
                data.EndRec();
            }
        }
    }
    /// <summary>
    /// Lists each outstanding reference from OSBLoop with the voucher entries that make it up,
    /// loaded through OSBDetails, as one record per reference.
    /// </summary>
    public static void GenerateRef(LoadedBrowser data, Guid party, bool? isCredit, string title, bool showClosed = false)
    {
        if (party == Guid.Empty)
        {
            data.Init(new LoadedBrInitParams { colDef = colsRefNoParty ,
                VisibleAttribs = new uint[] { 8, 0x20, 0x10 }, isVouList = true , hasCheckboxes = true})        ;
        }
        else
        {
            data.Init(new LoadedBrInitParams
            {
                colDef = colsRefParty,
                VisibleAttribs = new uint[] { 8, 0x20, 0x10 },
                isVouList = true,
 hasCheckboxes = true
            });
        }
        data.title = title;

        OSBDetails details;
        // showClosed is passed through to the loop; isCredit may be null.
        using (OSBLoop loop = new OSBLoop(party, isCredit, showClosed))
        {
            while (loop.Read())
            {
                // Details are loaded per reference id; the second argument is false in every call
                // in this class.
                details = new OSBDetails(loop.Id, false);
                if (details.list.Count > 0)
                {
                    for (int i = 0; i < details.list.Count; i++)
                    {
                        // Entries whose voucher header fails CanWriteVoucher are left out
                        // entirely, with no line written.
                        if (data.CanWriteVoucher(details.list[i].vou.hdr))
                        {
                            // The record is opened at entry index 0, so the first entry decides
                            // where a reference's record starts.
                            if (i == 0)
                            {
                                data.BeginRec();
                            }
                            data.BeginLine();
                            // Attribute flags mark the line: 8 for a locked voucher, 0x20 when the
                            // header has a non-empty note, 0x10 when a reminder is attached.
                            if (details.list[i].vou.hdr.locked)
                            {
                                data.SetAttribute(8);
                            }
                            if (!string.IsNullOrEmpty(details.list[i].vou.hdr.note))
                            {
                                data.SetAttribute(0x20);
                            }
                            if (OLManager.Reminders.GetAttachedReminder(2, details.list[i].vou.hdr.id) != null)
                            {
                                data.SetAttribute(0x10);
                            }
                            // Cell order is id, date, number, party's number, type, account,
                            // remark, reference, amount, which is the order of the party layout's
                            // columns.
                            data.Write(details.list[i].vou.hdr.id);
                            data.Write(details.list[i].date);
                            data.Write(details.list[i].vounum);
                            data.Write(details.list[i].partyVounum);
                            data.Write(details.list[i].voutype);
                            data.Write(details.list[i].acc);
                            data.Write(details.list[i].remark);
                            data.Write(details.list[i].Reference);
                            data.Write(details.list[i].amt);
                            // Only the first line of a reference gets the trailing cells: the
                            // party account when listing all parties, then the reference's
                            // outstanding amount from the loop.
                            if (i == 0)
                            {
                                if (party == Guid.Empty)
                                {
                                    data.Write(loop.acc);
                                }
                                data.Write(loop.OsAmt);
                            }
                        }
                    }
                }
            }
            // A single EndRec is issued after the loop finishes.
            data.EndRec();
        }
    }
    /// <summary>
    /// Decides whether an entry counts as a bill: never when its voucher type equals the given
    /// return type, otherwise when any account split of its voucher posts to an account whose
    /// parent group lies under BillGroup.
    /// </summary>
    private static bool IsBill(OSBDetailsEntry entry, Guid BillGroup, int returnType, int vouType)
    {
        if (vouType == returnType)
        {
            return false;
        }
        // Stops at the first qualifying split; a voucher with no splits is not a bill.
        foreach (GARTEVEX.Core.OLHelper.CashedASplitInfo info in entry.vou.aSplit)
        {
            // The account is fetched through gcGet and cast to AccountInfo to read its parent
            // group.
            Guid parent = ((AccountInfo)OLManager.Accounts.gcGet(info.aSplit.acc)).parent;
            if (OLManager.Groups.IsUnder(parent, BillGroup))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Builds, for every outstanding reference of every party including closed ones, a record
    /// showing bills, counter entries and how the counter entries are spread over the bills; sale
    /// and purchase pick the bill group and return type.
    /// </summary>
    public static void GenerateBillOld(LoadedBrowser data, bool isSale, string title)
    {
        OSBDetails details;
        Guid bill = isSale ? GroupList.PDG_SALE : GroupList.PDG_PURCHASE;
        // The return type excluded from bills is 0x10 for sales and 0x11 for purchases.
        int returnType = isSale ? 0x10 : 0x11;
        int num = default(int);
        decimal num4 = default(decimal), num5 = default(decimal);

        data.Init(new LoadedBrInitParams
        {
            colDef = GetBillColumnDef(isSale),
            VisibleAttribs = new uint[] { 8, 0x20, 0x10 },
            isVouList = true,
            hasCheckboxes = true
        });
        data.title = title;

        // Guid.Empty with a null isCredit and showClosed true walks all references, open and
        // closed.
        using (OSBLoop loop = new OSBLoop(Guid.Empty, null, true))
        {
            while (loop.Read())
            {
                details = new OSBDetails(loop.Id, false);
                List<BillDetails> list = new List<BillDetails>();
                List<OSBDetailsEntry> list2 = new List<OSBDetailsEntry>();
                List<OSBDetailsEntry> list3 = new List<OSBDetailsEntry>();
                // Each entry goes into exactly one of three lists: bills, against entries (list2)
                // or same-side entries (list3).
                foreach (OSBDetailsEntry entry in details.list)
                {
                    if (IsBill(entry, bill, returnType, entry.voutype))
                    {
                        list.Add(new BillDetails(entry));
                    }
                    else
                    {
                        // For sales a negative amount counts as against, for purchases a positive
                        // one; zero amounts always land in list3.
                        if ((isSale && (entry.amt < 0M)) || (!isSale && (entry.amt > 0M)))
                        {
                            list2.Add(entry);
                        }
                        else
                        {
                            list3.Add(entry);
                        }
                    }
                }
                // References without any bill produce no record at all.
                if (list.Count > 0)
                {
                    data.BeginRec();
                    // Two empty lines open the record, then a line carrying only a SetCell on
                    // column 7, which also separates each later block.
                    data.BeginLine();
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    // Bill lines are written before the adjustment calls, so their against and
                    // same cells show the values BillDetails held at construction.
                    foreach (BillDetails details2 in list)
                    {
                        data.BeginLine();
                        data.Write(details2.entry.vou.hdr.id);
                        data.Write(details2.entry.date);
                        data.Write("bill");
                        data.Write(details2.entry.vounum);
                        data.Write(details2.entry.partyVounum );
                        data.Write(details2.entry.voutype);
                        data.Write(details2.entry.acc);
                        data.Write(details2.entry.remark);
                        data.Write(details2.entry.amt);
                        data.Write(loop.acc);
                        data.Write(details2.against);
                        data.Write(details2.same);
                        // Outstanding for a bill is its amount plus whatever has been set against
                        // it and from the same side.
                        data.Write(details2.entry.amt + details2.against + details2.same);
                    }
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    // Against lines write no party's voucher number, so their cells follow a
                    // different order than the bill lines.
                    foreach (OSBDetailsEntry entry2 in list2)
                    {
                        data.BeginLine();
                        data.Write(entry2.vou.hdr.id);
                        data.Write(entry2.date);
                        data.Write("against");
                        data.Write(entry2.vounum);
                        data.Write(entry2.voutype);
                        data.Write(entry2.acc);
                        data.Write(entry2.remark);
                        data.Write(entry2.amt);
                        data.Write(loop.acc);
                        // Counter entries show their adjusted amount in the first paid/received
                        // column and 0 in the second, with amount plus adjusted amount as
                        // outstanding.
                        data.Write(entry2.adjAmt);
                        data.Write(0);
                        data.Write(entry2.amt + entry2.adjAmt);
                    }
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    foreach (OSBDetailsEntry entry2 in list3)
                    {
                        data.BeginLine();
                        data.Write(entry2.vou.hdr.id);
                        data.Write(entry2.date);
                        data.Write("same");
                        data.Write(entry2.vounum);
                        data.Write(entry2.voutype);
                        data.Write(entry2.acc);
                        data.Write(entry2.remark);
                        data.Write(entry2.amt);
                        data.Write(loop.acc);
                        data.Write(entry2.adjAmt);
                        data.Write(0);
                        data.Write(entry2.amt + entry2.adjAmt);
                    }
                    // Totals of the against and same entries, to be distributed over the bills.
                    num4 = 0;
                    foreach (OSBDetailsEntry entry2 in list2)
                    {
                        num4 += entry2.amt;
                    }
                    num5 = 0;
                    foreach (OSBDetailsEntry entry2 in list3)
                    {
                        num5 += entry2.amt;
                    }
                    // Bills absorb the totals in list order, each call taking the remainder by
                    // ref; the loops stop once the remainder hits zero or the bills run out.
                    for (num = 0; (num < list.Count) && (num4 != 0); num++)
                    {
                        list[num].AdjustAgainst(ref num4);
                    }
                    for (num = 0; (num < list.Count) && (num5 != 0); num++)
                    {
                        list[num].AdjustSame(ref num5);
                    }
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    // The adjusted block repeats each bill with the figures left after the
                    // distribution above.
                    foreach (BillDetails details3 in list)
                    {
                        data.BeginLine();
                        data.Write(details3.entry.vou.hdr.id);
                        data.Write(details3.entry.date);
                        data.Write("adjusted");
                        data.Write(details3.entry.vounum);
                        data.Write(details3.entry.voutype);
                        data.Write(details3.entry.acc);
                        data.Write(details3.entry.remark);
                        data.Write(details3.entry.amt);
                        data.Write(loop.acc);
                        data.Write(details3.against);
                        data.Write(details3.same);
                        data.Write(details3.entry.amt + details3.against + details3.same);
                        // Due days are the bill date minus today, plus the party account's credit
                        // period. A bill dated 10 days ago with a 30-day period gives 20; one
                        // dated 45 days ago gives -15.
                        int days = ((details3.entry.date - new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day))).Days + ((AccountInfo)OLManager.Accounts.gcGet(loop.acc)).creditperiod;
                        // A negative count leaves Due In empty and shows the overdue days as a
                        // positive number in Due For; 20 goes to Due In, -15 shows as 15 under Due
                        // For.
                        if (days < 0)
                        {
                            data.Skip();
                            data.Write(-days);
                        }
                        else
                        {
                            data.Write(days);
                            data.Skip();
                        }
                    }
                    // Any remainder the bills could not absorb is shown on one extra line, with
                    // the against remainder at cell 9 and the same-side remainder at cell 10.
                    if ((num4 != 0) || (num5 != 0))
                    {
                        data.BeginLine();
                        data.SetCell(2, "Aditional");
                        data.SetCell(5, Guid.Empty, 0x5000);
                        data.SetCell(9, num4);
                        data.SetCell(10, num5);
                    }
                    // A final separator and two blank lines close the record's visible block
                    // before EndRec.
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    data.BeginLine();
                    data.BeginLine();
                    data.EndRec();
                }
            }
        }
    }

    /// <summary>
    /// Does everything GenerateBillOld does, writing the party's voucher number on every line. It
    /// then adds a New Entry block that divides the reference's remaining balance, after removing
    /// bill amounts, into amounts paid against each bill, advance and outstanding.
    /// </summary>
    public static void GenerateBill(LoadedBrowser data, bool isSale, string title)
    {
        OSBDetails details;
        Guid bill = isSale ? GroupList.PDG_SALE : GroupList.PDG_PURCHASE;
        int returnType = isSale ? 0x10 : 0x11;
        int num = default(int);
        decimal num4 = default(decimal), num5 = default(decimal);

        data.Init(new LoadedBrInitParams
        {
            colDef = GetBillColumnDef(isSale),
            VisibleAttribs = new uint[] { 8, 0x20, 0x10 },
            isVouList = true,
            hasCheckboxes = true
        });
        data.title = title;

        using (OSBLoop loop = new OSBLoop(Guid.Empty, null, true))
        {
            while (loop.Read())
            {
                // refInfo on the loaded details supplies the reference's outstanding amount used
                // below.
                details = new OSBDetails(loop.Id, false);
               

                List<BillDetails> list = new List<BillDetails>();
                List<OSBDetailsEntry> list2 = new List<OSBDetailsEntry>();
                List<OSBDetailsEntry> list3 = new List<OSBDetailsEntry>();
                // remAmt starts as the reference's outstanding amount and has each bill amount
                // subtracted, leaving the part not made up of bills.
                decimal remAmt = details.refInfo.  osAmt;
                foreach (OSBDetailsEntry entry in details.list)
                {
                    if (IsBill(entry, bill, returnType, entry.voutype))
                    {
                        list.Add(new BillDetails(entry));
                        // With an outstanding amount of 30 and bills of 100 and 80, remAmt ends at
                        // 30 - 100 - 80 = -150.
                        remAmt -= entry.amt;

                    }
                    else
                    {
                        // Same sign rule as GenerateBillOld: negative for sales, positive for
                        // purchases, counts as against.
                        if ((isSale && (entry.amt < 0M)) || (!isSale && (entry.amt > 0M)))
                        {
                            list2.Add(entry);
                        }
                        else
                        {
                            list3.Add(entry);
                        }
                    }
                }


                
                if (list.Count > 0)
                {
                    data.BeginRec();
                    data.BeginLine();
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    foreach (BillDetails details2 in list)
                    {
                        data.BeginLine();
                        data.Write(details2.entry.vou.hdr.id);
                        data.Write(details2.entry.date);
                        data.Write("bill");
                        data.Write(details2.entry.vounum);
                        data.Write(details2.entry.partyVounum);
                        data.Write(details2.entry.voutype);
                        data.Write(details2.entry.acc);
                        data.Write(details2.entry.remark);
                        data.Write(details2.entry.amt);
                        data.Write(loop.acc);
                        data.Write(details2.against);
                        data.Write(details2.same);
                        data.Write(details2.entry.amt + details2.against + details2.same);
                    }
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    foreach (OSBDetailsEntry entry2 in list2)
                    {
                        data.BeginLine();
                        data.Write(entry2.vou.hdr.id);
                        data.Write(entry2.date);
                        data.Write("against");
                        data.Write(entry2.vounum);
                        data.Write(entry2.partyVounum);
                        data.Write(entry2.voutype);
                        data.Write(entry2.acc);
                        data.Write(entry2.remark);
                        data.Write(entry2.amt);
                        data.Write(loop.acc);
                        data.Write(entry2.adjAmt);
                        data.Write(0);
                        data.Write(entry2.amt + entry2.adjAmt);
                    }
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    foreach (OSBDetailsEntry entry2 in list3)
                    {
                        data.BeginLine();
                        data.Write(entry2.vou.hdr.id);
                        data.Write(entry2.date);
                        data.Write("same");
                        data.Write(entry2.vounum);
                        data.Write(entry2.partyVounum);
                        data.Write(entry2.voutype);
                        data.Write(entry2.acc);
                        data.Write(entry2.remark);
                        data.Write(entry2.amt);
                        data.Write(loop.acc);
                        data.Write(entry2.adjAmt);
                        data.Write(0);
                        data.Write(entry2.amt + entry2.adjAmt);
                    }
                    num4 = 0;
                    foreach (OSBDetailsEntry entry2 in list2)
                    {
                        num4 += entry2.amt;
                    }
                    num5 = 0;
                    foreach (OSBDetailsEntry entry2 in list3)
                    {
                        num5 += entry2.amt;
                    }
                    // Same in-order spreading as GenerateBillOld, stopping once the remainder is
                    // zero.
                    for (num = 0; (num < list.Count) && (num4 != 0); num++)
                    {
                        list[num].AdjustAgainst(ref num4);
                    }
                    for (num = 0; (num < list.Count) && (num5 != 0); num++)
                    {
                        list[num].AdjustSame(ref num5);
                    }
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    foreach (BillDetails details3 in list)
                    {
                        data.BeginLine();
                        data.Write(details3.entry.vou.hdr.id);
                        data.Write(details3.entry.date);
                        data.Write("adjusted");
                        data.Write(details3.entry.vounum);
                        data.Write(details3.entry.partyVounum);
                        data.Write(details3.entry.voutype);
                        data.Write(details3.entry.acc);
                        data.Write(details3.entry.remark);
                        data.Write(details3.entry.amt);
                        data.Write(loop.acc);
                        data.Write(details3.against);
                        data.Write(details3.same);
                        data.Write(details3.entry.amt + details3.against + details3.same);
                        // Due-day split into Due In and Due For follows the same rule as in
                        // GenerateBillOld.
                        int days = ((details3.entry.date - new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day))).Days + ((AccountInfo)OLManager.Accounts.gcGet(loop.acc)).creditperiod;
                        if (days < 0)
                        {
                            data.Skip();
                            data.Write(-days);
                        }
                        else
                        {
                            data.Write(days);
                            data.Skip();
                        }
                    }
                    // Unabsorbed remainders again get their own Additional line before the New
                    // Entry block.
                    if ((num4 != 0) || (num5 != 0))
                    {
                        data.BeginLine();
                        data.SetCell(2, "Aditional");
                        data.SetCell(5, Guid.Empty, 0x5000);
                        data.SetCell(9, num4);
                        data.SetCell(10, num5);
                    }
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);

                     decimal advAmt;
           decimal osAmt;


            // The sign of remAmt, read through le(0), decides which figure takes it. For a sale,
            // an le result makes its negation an advance; otherwise it is outstanding. For a
            // purchase the roles are reversed. Either way one of advAmt and osAmt is set to zero.
            if(isSale )//bill is sale 
            {
                // For a sale with remAmt -150, advAmt becomes 150 and osAmt 0.
                if(remAmt.le( 0))//account has paid 
                {
                    //all  paid
                    advAmt = 0- remAmt;
                    osAmt=0;
                }else
                {//account as to pay
                    //if sale :remAmt is credit: else remAmt will be debit 
                    //paid = 0
                    osAmt=remAmt ;
                    advAmt =0;
                }

            }else
            {//bill is purchase 
                // For a purchase with remAmt -150, osAmt becomes 150 and advAmt 0; a positive
                // remAmt becomes the advance instead.
                if(remAmt.le(0))//account has paid 
                {
                    //all  paid
                    osAmt= 0 - remAmt;
                    advAmt =0;
                }else
                {//account as to pay
                    //if sale :remAmt is credit: else remAmt will be debit 
                    //paid = 0
                    advAmt =remAmt ;
                    osAmt=0;
                }
            }

            // v and os carry the leftover advance and the outstanding amount, written on the last
            // bill's line only.
            decimal v;
            decimal os;

            // The advance is used up bill by bill in list order. With advAmt 150 and bills of 100
            // and 80, the first line pays 100, leaving 50; the second pays 50 and keeps 30 unpaid.
            for(int i=0 ;i<list.Count;i++)
            {
                decimal amtPaid ;
                // amtPaid is the smaller of the bill's absolute amount and the advance still left,
                // so it never exceeds either.
                if( list[i].entry.amt.abs() >advAmt)
                {
                    amtPaid=advAmt;
                }else
                {
                    amtPaid =list[i].entry.amt.abs();
                }


                // Reduces the advance so later bills only get what earlier ones did not consume.
                advAmt-=amtPaid;



                // Only the last bill's line receives the leftover advance and the outstanding
                // amount, so they appear once per reference even when several bills exist.
                if(i+1==list.Count)
                {
                    v=advAmt;//in case more than 1 bill exists 
                    os=osAmt;
                }else
                {
                    v=0;
                    os=0;
                }

                data.BeginLine();
                data.Write(list[i].entry.vou.hdr.id);
                data.Write(list[i].entry.date);
                data.Write("New Entry");
                data.Write(list[i].entry.vounum);
                data.Write(list[i].entry.partyVounum);
                data.Write(list[i].entry.voutype);
                data.Write(list[i].entry.acc);
                data.Write(list[i].entry.remark);
                data.Write(list[i].entry.amt);
                data.Write(loop.acc);
                data.Write(list[i].against);
                data.Write(list[i].same);
                data.Write(list[i].entry.amt + list[i].against + list[i].same);
                // Due days are computed from bill date, today and the party's credit period,
                // exactly as in the adjusted block.
                int days = ((list[i].entry.date - new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day))).Days + ((AccountInfo)OLManager.Accounts.gcGet(loop.acc)).creditperiod;
                if (days < 0)
                {
                    data.Skip();
                    data.Write(-days);
                }
                else
                {
                    data.Write(days);
                    data.Skip();
                }

                // The five trailing cells are paid amount, unpaid part of the bill, leftover
                // advance, outstanding amount and total outstanding.
                data.Write(amtPaid);
                data.Write(list[i].entry.amt.abs() - amtPaid);
                data.Write(v);
                data.Write(os);
                // Total is unpaid part plus outstanding minus leftover advance. In the example the
                // first bill gives 0 + 0 - 0 = 0 and the last gives 30 + 0 - 0 = 30; a leftover
                // advance on the last bill would make it negative.
                data.Write((list[i].entry.amt.abs() - amtPaid)+os-v);




                }//for
                    // Closing separator and two blank lines, then EndRec ends the record,
                    // mirroring GenerateBillOld.
                    data.BeginLine();
                    data.SetCell(7, 0M, 4);
                    data.BeginLine();
                    data.BeginLine();
                    data.EndRec();
                }
            }
        }
    }
}
}
