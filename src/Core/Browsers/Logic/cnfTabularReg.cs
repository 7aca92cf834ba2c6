/*
 * Builds configurable tabular voucher registers. The user picks extra amount columns, each fed by
 * listed accounts, by accounts whose parent is under listed groups, or by assessable quantities.
 * CnfTblRegCol holds one such column and reads itself back from a DeSerializer.
 * CnfTabularRegHelper runs the column dialog and writes and reads the column list. GenerateReg
 * lays out fifteen fixed columns, then the configured ones, then Other Accounts. For each voucher
 * it spreads every split after the first into those columns. Other Accounts receives whatever is
 * left of the party amount.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Browsers.Logic.UI;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// One user-defined column: its title, its kind (colType) and the ids whose splits feed it.
    /// </summary>
    public class CnfTblRegCol
    {
        /// <summary>
        /// With type_acc, a split matches by exact account id. With type_grp, it matches when the
        /// account's parent is under a listed group. With type_ases, the column sums the assessable
        /// quantity of the listed accounts instead of amounts.
        /// </summary>
        public const int type_acc = 0;
        public const int type_grp = 1;
        public const int type_ases = 2;

        public String title;
        /// <summary>
        /// GetColumns uses ids[0] as the browser column id, so a column needs at least one id
        /// before the register is generated.
        /// </summary>
        public List<Guid> ids;
        public int colType;

        public CnfTblRegCol()
        {
            ids = new List<Guid>();
        }

        /// <summary>
        /// Expects dsr to be just past the column's begin token. Returns at the first end token not
        /// consumed by ReadIds. Tags it does not know are ignored. Values that are absent keep
        /// their defaults: title is null and colType is 0, which is type_acc.
        /// </summary>
        internal static CnfTblRegCol Read(DeSerializer dsr)
        {
            CnfTblRegCol rv = new CnfTblRegCol();

            while (dsr.GetNext())
            {
                if (dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "ids":
                            // ReadIds consumes tokens up to and including the ids block's own end
                            // token, so that end token does not stop this loop.
                            ReadIds(rv, dsr);
                            break;
                    }
                }
                else
                {
                    if (dsr.IsEnd)
                        break;
                    switch (dsr.Tag)
                    {
                        case "title":
                            rv.title = dsr.StrVal;
                            break;
                        case "colType":
                            rv.colType = (dsr.NumVal);
                            break;
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Appends id values in stream order and keeps duplicates. Any other tag is skipped. Stops
        /// at the block's end token or when input runs out.
        /// </summary>
        private static void ReadIds(CnfTblRegCol rv, DeSerializer dsr)
        {
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    return;
                switch (dsr.Tag)
                {
                    case "id":
                        rv.ids.Add(dsr.GuidVal);
                        break;
                }
            }
        }
    }

    static class CnfTabularRegHelper
    {
        /// <summary>
        /// version is always 0. The menu title is the voucher type's name plus a fixed suffix, and
        /// accessId is the type's short name plus "_reg".
        /// </summary>
        internal static void InitReg(int type, out String menuTitle, out int version, out String accessId)
        {
            menuTitle = const_voutype.GetName(type) + " Register (Configurable)";
            accessId = const_voutype.GetShortName(type) + "_reg";
            version = 0;
        }

        /// <summary>
        /// Lays out columns 0–14 as fixed columns. Next comes one CT_SAMT column per configured
        /// column, in list order, and Other Accounts is last. With three configured columns,
        /// firstCnfCol is 15, they occupy 15–17 and Other Accounts is 18. HasAssesCols becomes true
        /// if any column is type_ases.
        /// </summary>
        static brColumnLayout GetColumns(LoadedBrowser data, int type, List<CnfTblRegCol> cnfCols, out int firstCnfCol, out bool HasAssesCols)
        {
            HasAssesCols = false;
            ColDef c;
            // GenerateReg writes cells 0–14 in this exact order and hides column 3 by index.
            // Reordering these entries needs matching changes there.
            List<ColDef> list = new List<ColDef>(new ColDef[] {
				new ColDef(new BrColId(new Guid("2048cfb1-d2a3-4009-91a2-253dcab87849")), "VouId", ColumnType.CT_GUID, columnFlags.Internal
					| columnFlags.HasId, new ColCFSrcDef() { name = "Voucher", type = CFSrcType.vouchers,vouType=type}, AttrSrcType.vouchers),
				new ColDef(new BrColId(new Guid("70f4c77d-f965-48a1-9feb-4f3c1712c7c1")), "Date", ColumnType.CT_DATE),
				new ColDef(new BrColId(new Guid("26093156-a077-47e0-896c-b2bf1a3739be")), "Voucher Number", ColumnType.CT_STRING, 25),
                new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", ColumnType.CT_STRING, 25),
				new ColDef( new BrColId(new Guid("7ac74b0e-7f7f-4bd8-bd3b-ed0775f0cfdf")), "Type", ColumnType.CT_VOUTYPE),
				new ColDef( new BrColId(new Guid("64eb9afe-7271-4984-9e7c-418e790b9609")), "Custom Vou Name", ColumnType.CT_CUSVTYPE),
				new ColDef(new BrColId(new Guid("580c0691-83e4-4e07-9945-3b4c2ec04ec4")), "Party", ColumnType.CT_ACCOUNT, columnFlags.None
					, new ColCFSrcDef() { name = "Account", type = CFSrcType.accounts}, AttrSrcType.accounts),
                new ColDef(new BrColId(new Guid("2735ac48-f8e2-43aa-9b53-9aa95fe15469")), "GSTIN", ColumnType.CT_STRING, 60),
				new ColDef(new BrColId(new Guid("20cff293-72a2-462d-a83f-e253e182cf85")), "Party Amount", ColumnType.CT_SAMT,
					(type == (const_voutype.sales) ? columnFlags.External : columnFlags.Negate)),
				new ColDef(new BrColId(new Guid("1479f1b8-4a60-40b9-b8e6-84d9a06ff386")), "Remark", ColumnType.CT_STRING, 250),
				new ColDef(new BrColId(new Guid("798b9e26-1b06-4cf0-b79d-8d303f7d3af2")), "Reference", ColumnType.CT_STRING, 30),
				new ColDef(new BrColId(new Guid("cb3d5a93-4d8e-4fd6-926b-e01715b3bdb8")), "Created By", ColumnType.CT_USER),
				new ColDef(new BrColId(new Guid("3e0e674c-9b8a-4505-869a-cf8acdd26c44")), "Created On", ColumnType.CT_DATETIME),
				new ColDef(new BrColId(new Guid("f5bfaf11-112f-4399-a641-05b1b3120348")), "Modified By", ColumnType.CT_USER),
				new ColDef(new BrColId(new Guid("40e15036-4bd2-498b-9df6-20beef2d4281")), "Modified On", ColumnType.CT_DATETIME)
			});
            firstCnfCol = list.Count;
            foreach (CnfTblRegCol s in cnfCols)
            {
                // The sign flag here is the reverse of Party Amount's: Negate for sales and
                // External for every other type. Other Accounts uses the same rule.
                c =
                 new ColDef(new BrColId(s.ids[0]), s.title, ColumnType.CT_SAMT,
                     (type == (const_voutype.sales) ? columnFlags.Negate : columnFlags.External));

                if (s.colType == CnfTblRegCol.type_ases)
                    HasAssesCols = true;
                list.Add(c);
            }
            c =
                 new ColDef(new BrColId(new Guid("7741f832-c54b-4947-9238-1750f411b960")), "Other Accounts", ColumnType.CT_SAMT,
                     (type == (const_voutype.sales) ? columnFlags.Negate : columnFlags.External));
            list.Add(c);

            return new brColumnLayout("", list);
        }

        /// <summary>
        /// Adds one row per voucher of the given type read through VoucherLoop. Split 0 is taken as
        /// the party, and the remaining splits are bucketed into the configured columns. cnfCols
        /// must not be null, and its order must match the columns GetColumns built from it.
        /// </summary>
        public static void GenerateReg(LoadedBrowser data, List<CnfTblRegCol> cnfCols, int type)
        {
            VoucherInfo voucher = new VoucherInfo();
            // otherColIndex receives firstCnfCol, the index of the first configured column. Other
            // Accounts is at otherColIndex + cnfCols.Count.
            int colIndex, cnfColIndex, otherColIndex = 0;
            // These caches last for the whole call. GetAccIndex, with its group lookups, therefore
            // runs at most once per distinct account across all vouchers.
            Dictionary<Guid, int> accToColMap = new Dictionary<Guid, int>();
            HashSet<Guid> unmatchedAccs = new HashSet<Guid>();

            // The same caching applies to assessable matches, so GetAsesIndex also runs at most
            // once per distinct account.
            Dictionary<Guid, int> asesToColMap = new Dictionary<Guid, int>();
            HashSet<Guid> unmatchedAses = new HashSet<Guid>();

            // Holds one slot per configured column plus a last slot at index cnfCols.Count. Both
            // index lookups return values below cnfCols.Count, so no split ever adds to that last
            // slot and it stays 0.
            decimal[] colTotals = new decimal[cnfCols.Count + 1];
            bool HasAssesCols;

            // GetColumns runs inside this initializer, so otherColIndex and HasAssesCols are set
            // before the voucher loop reads them.
            data.Init(new LoadedBrInitParams()
            {
                colDef = GetColumns(data, type, cnfCols, out otherColIndex, out HasAssesCols),
                VisibleAttribs =
					(new uint[] { BrAttrIds.Locked, BrAttrIds.Noted, BrAttrIds.Reminded, }),
                isVouList = true,
                hasCheckboxes = true
            });

            // This grid title ends in "(Tabular)", unlike the "(Configurable)" menu title from
            // InitReg.
            data.title = const_voutype.GetName(type) + " Register (Tabular)"; ;

            // The -1 check comes first because VouDef.def is indexed by type. When the type has no
            // partyDocStrId, the Party's Voucher Number column is made internal.
            if (type != -1 && VouDef.def[type].partyDocStrId == null)
                data.cols[3].flags |= columnFlags.Internal;

            // The using block disposes the VoucherLoop even if reading a voucher throws.
            using (VoucherLoop vl = new VoucherLoop(data.prms.dr, type))
            {

                uint tag;
                while (vl.Read())
                {
                    // One VoucherInfo is reused for every voucher. Its header is replaced here and
                    // its splits are reloaded by ReadASplits.
                    voucher.hdr = vl.info;
                    voucher.ReadASplits();
                    // Every cell of an unposted or canceled voucher carries the Cancelled
                    // attribute; other vouchers pass 0.
                    tag = (uint)((voucher.hdr.IsUnposted || voucher.hdr.IsCanceled) ? BrAttrIds.Cancelled : 0);
                    // A row is added only when CanWriteVoucher returns true. Other vouchers are
                    // still read but produce no row.
                    if (data.CanWriteVoucher(voucher.hdr))
                    {
                        data.BeginRec();
                        data.BeginLine();
                        //Set Attribs
                        if (vl.info.locked)
                            data.SetAttribute(BrAttrIds.Locked);
                        if (!String.IsNullOrEmpty(vl.info.note))
                            data.SetAttribute(BrAttrIds.Noted);
                        if (OLManager.Reminders.GetAttachedReminder(VouDef.reminderTypeId, vl.info.id) != null)
                            data.SetAttribute(BrAttrIds.Reminded);
                        //Set Normal cells
                        data.SetCell(0, vl.info.id);
                        data.SetCell(1, vl.info.date, tag);
                        data.SetCell(2, vl.info.vounum, tag);
                        data.SetCell(3, vl.info.partyVounum, tag);
                        data.SetCell(4, vl.info.type, tag);
                        data.SetCell(5, vl.info.cvId, tag);
                        // Split 0 supplies the Party and Party Amount cells, so each voucher is
                        // assumed to have at least one split.
                        data.SetCell(6, voucher.aSplit[0].aSplit.acc, tag);
                        data.SetCell(7, OLManager.Addresss.GetGstin(voucher.hdr.billAddr), tag);
                        data.SetCell(8, voucher.aSplit[0].aSplit.Amount, tag);
                        data.SetCell(9, vl.info.remark, tag);
                        data.SetCell(10, vl.info.refer, tag);
                        data.SetCell(11, vl.info.createdby, tag);
                        data.SetCell(12, vl.info.createdon, tag);
                        data.SetCell(13, vl.info.editdby, tag);
                        data.SetCell(14, vl.info.editon, tag);

                        // Totals are cleared for each voucher so amounts never carry from one row
                        // to the next.
                        for (colIndex = 0; colIndex < cnfCols.Count + 1; colIndex++)
                            colTotals[colIndex] = 0;

                        // The loop starts at 1 to skip the party split. A split can add its amount
                        // to one account or group column and, separately, its assessable quantity
                        // to one type_ases column.
                        for (colIndex = 1; colIndex < voucher.aSplit.Count; colIndex++)
                        {
                            // Accounts already found to match no column skip the lookup entirely.
                            if (!unmatchedAccs.Contains(voucher.aSplit[colIndex].aSplit.acc))
                            {

                                if (accToColMap.ContainsKey(voucher.aSplit[colIndex].aSplit.acc))
                                {
                                    colTotals[accToColMap[voucher.aSplit[colIndex].aSplit.acc]] += voucher.aSplit[colIndex].aSplit.Amount;
                                }
                                else
                                {
                                    cnfColIndex = GetAccIndex(voucher.aSplit[colIndex].aSplit.acc, cnfCols);
                                    if (cnfColIndex == -1)
                                        unmatchedAccs.Add(voucher.aSplit[colIndex].aSplit.acc);
                                    else
                                    {
                                        accToColMap[voucher.aSplit[colIndex].aSplit.acc] = cnfColIndex;
                                        colTotals[accToColMap[voucher.aSplit[colIndex].aSplit.acc]] += voucher.aSplit[colIndex].aSplit.Amount;
                                    }
                                }
                            }
                            // Assessable quantities are collected only when some column is
                            // type_ases, and only from splits whose entryType is ASSESABLE.
                            if (HasAssesCols)
                                if (voucher.aSplit[colIndex].aSplit.entryType == EntryType.ASSESABLE)
                                {
                                    if (!unmatchedAses.Contains(voucher.aSplit[colIndex].aSplit.acc))
                                    {
                                        if (asesToColMap.ContainsKey(voucher.aSplit[colIndex].aSplit.acc))
                                        {
                                            colTotals[asesToColMap[voucher.aSplit[colIndex].aSplit.acc]] += voucher.aSplit[colIndex].aSplit.enteredQtyAses;
                                        }
                                        else
                                        {
                                            cnfColIndex = GetAsesIndex(voucher.aSplit[colIndex].aSplit.acc, cnfCols);
                                            if (cnfColIndex == -1)
                                                unmatchedAses.Add(voucher.aSplit[colIndex].aSplit.acc);
                                            else
                                            {
                                                asesToColMap[voucher.aSplit[colIndex].aSplit.acc] = cnfColIndex;
                                                colTotals[asesToColMap[voucher.aSplit[colIndex].aSplit.acc]] += voucher.aSplit[colIndex].aSplit.enteredQtyAses;
                                            }
                                        }
                                    }
                                }
                        }
                        // total sums every configured non-assessable column for the voucher.
                        decimal total = 0;
                        for (colIndex = 0; colIndex < cnfCols.Count + 1; colIndex++)
                        {
                            // The last pass writes the always-zero Other slot; the SetCell after
                            // this loop overwrites that cell.
                            data.SetCell(otherColIndex + colIndex, colTotals[colIndex], tag);
                            // type_ases columns hold quantities rather than amounts, so they are
                            // left out of the amount total.
                            if (colIndex == cnfCols.Count || cnfCols[colIndex].colType != CnfTblRegCol.type_ases)
                                total += colTotals[colIndex];
                        }

                        // Other Accounts is the negated party amount minus the configured total,
                        // so configured columns plus Other Accounts always sum to the negated
                        // party amount. Example: a party amount of -500 with configured totals of
                        // 300 and 150 gives 500 - 450 = 50.
                        data.SetCell(otherColIndex + cnfCols.Count, (0 - voucher.aSplit[0].aSplit.Amount) - total, tag);

                        data.EndLine();
                        data.EndRec();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first type_ases column, in list order, that lists accid exactly, or -1 if
        /// none does. If an id appears in two such columns, the earlier column wins.
        /// </summary>
        static int GetAsesIndex(Guid accid, List<CnfTblRegCol> cnfCols)
        {
            int indx;
            for (indx = 0; indx < cnfCols.Count; indx++)
                if (cnfCols[indx].colType == CnfTblRegCol.type_ases)
                    foreach (Guid nxtAccId in cnfCols[indx].ids)
                        if (accid == nxtAccId)
                            return indx;
            return -1;
        }

        /// <summary>
        /// Scans columns in list order and skips type_ases columns. A group column matches when
        /// OLManager.Groups.IsUnder puts the account's parent under one of its ids. An account
        /// column matches on an exact id. The first match wins, so an account in column 2 whose
        /// parent is under a group in column 0 lands in column 0. Returns -1 if nothing matches.
        /// </summary>
        static int GetAccIndex(Guid accid, List<CnfTblRegCol> cnfCols)
        {
            int indx;
            Guid parent;
            for (indx = 0; indx < cnfCols.Count; indx++)
                if (cnfCols[indx].colType == CnfTblRegCol.type_grp)
                {
                    // The parent is looked up again for every group column, always with the same
                    // accid.
                    parent = OLManager.Accounts.GetParent(accid);
                    foreach (Guid nxtGrpId in cnfCols[indx].ids)
                        if (OLManager.Groups.IsUnder(parent, nxtGrpId))
                            return indx;
                }
                else if (cnfCols[indx].colType == CnfTblRegCol.type_acc)
                {
                    foreach (Guid nxtAccId in cnfCols[indx].ids)
                        if (accid == nxtAccId)
                            return indx;
                }
            return -1;
        }

        /// <summary>
        /// Swaps the caller's list for a new empty one through ref and shows the dialog on it.
        /// Returns true only for OK. On any other result the caller still holds the new list.
        /// </summary>
        public static bool AcceptUserInput(ref List<CnfTblRegCol> cols, int vouType)
        {
            cols = new List<CnfTblRegCol>();
            frmCnfTblRegCol frm = new frmCnfTblRegCol(cols, vouType);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the dialog on the existing list rather than a copy. Returns true only when the
        /// dialog closes with OK.
        /// </summary>
        public static bool EditUserInput(List<CnfTblRegCol> cols, int vouType)
        {
            frmCnfTblRegCol frm = new frmCnfTblRegCol(cols, vouType);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes each column as a col block containing an ids block, then colType and title, the
        /// layout Read parses back. An empty list writes nothing.
        /// </summary>
        public static void WriteUserInput(Serializer sr, List<CnfTblRegCol> cols)
        {
            foreach (CnfTblRegCol col in cols)
            {
                sr.Begin("col");
                sr.Begin("ids");
                foreach (Guid id in col.ids)
                    sr.Add("id", id);
                sr.End();
                sr.Add("colType", col.colType);
                sr.Add("title", col.title);
                sr.End();
            }
        }

        /// <summary>
        /// Replaces cols with a new list and reads dsr to its end, building one column from each
        /// col begin token. Any other tokens are ignored. Always returns true; empty input yields
        /// an empty list.
        /// </summary>
        public static bool ReadUserInput(DeSerializer dsr, ref List<CnfTblRegCol> cols)
        {
            cols = new List<CnfTblRegCol>();
            while (dsr.GetNext())
            {
                if (dsr.IsBegin)
                {
                    if (dsr.Tag == "col")
                    {
                        CnfTblRegCol col = CnfTblRegCol.Read(dsr);
                        if (col != null)
                            cols.Add(col);
                    }
                }
            }
            return true;
        }
    }
}
