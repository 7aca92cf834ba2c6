/*
 * Builds tabular voucher registers with one row per voucher the browser may write. Each row has
 * fixed header columns, then one amount column per account used in the voucher's non-party splits.
 * GetColumns makes a first pass over the vouchers to collect those accounts and maps each account
 * id to its column index. GenerateReg passes that layout to data.Init, then makes a second pass
 * that fills the rows and sums amounts per account. The per-type classes fix the voucher type
 * list, reg_tbl takes it from a dialog or a saved stream, and all of them use vouListHelper for
 * drill-in and preview.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.Browsers.Logic
{
    static class TabularRegHelper
    {
        /// <summary>
        /// For exactly one voucher type, the access id is that type's short name plus "_reg". For
        /// zero or several types it is the empty string. The version is always 0.
        /// </summary>
        internal static void InitReg(int[] types, out int version, out string accessId)
        {
            if (types.Length == 1)
            {
                accessId = const_voutype.GetShortName(types[0])
                    + "_reg";
            }
            else
            {
                accessId = "";
            }
            version = 0;
        }
        /// <summary>
        /// Returns 15 fixed columns at indexes 0 to 14, which GenerateReg fills by those same
        /// indexes, followed by one CT_SAMT column per collected account. colIndexLookup maps each
        /// account id to its column index.
        /// </summary>
        private static brColumnLayout GetColumns(LoadedBrowser data, int[] types,
            out Dictionary<Guid, int> colIndexLookup)
        {
            // The order of these entries fixes the indexes used by SetCell in GenerateReg and by
            // data.cols[3], so inserting or moving one shifts every later index, including all
            // account columns. Column 0 holds the voucher id and is Internal. Its voucher source
            // carries the type only when there is exactly one type, else -1.
            List<ColDef> l = new List<ColDef>(new ColDef[] {
					new ColDef(new BrColId(new Guid("2048cfb1-d2a3-4009-91a2-253dcab87849")),
						"VouId", ColumnType.CT_GUID, columnFlags.Internal | columnFlags.HasId,
						new ColCFSrcDef { name = "Voucher", type = CFSrcType.vouchers,
							vouType = (types.Length == 1) ? types[0] : -1 },
						AttrSrcType.vouchers),
					new ColDef(new BrColId(new Guid("70f4c77d-f965-48a1-9feb-4f3c1712c7c1")),
						"Date", ColumnType.CT_DATE),
					new ColDef(new BrColId(new Guid("26093156-a077-47e0-896c-b2bf1a3739be")),
						"Voucher Number", ColumnType.CT_STRING, 25),
					new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")),
						"Party's Voucher Number", ColumnType.CT_STRING, 25),
                    new ColDef(new BrColId(new Guid("7ac74b0e-7f7f-4bd8-bd3b-ed0775f0cfdf")),
						"Type", ColumnType.CT_VOUTYPE),
					new ColDef(new BrColId(new Guid("64eb9afe-7271-4984-9e7c-418e790b9609")),
						"Custom Vou Name", ColumnType.CT_CUSVTYPE),
					new ColDef(new BrColId(new Guid("580c0691-83e4-4e07-9945-3b4c2ec04ec4")),
						"Party", ColumnType.CT_ACCOUNT, columnFlags.None,
						new ColCFSrcDef { name = "Account", type = CFSrcType.accounts },
						AttrSrcType.accounts) { attrSrcName = "Party"},
					new ColDef(new BrColId(new Guid("2735ac48-f8e2-43aa-9b53-9aa95fe15469")),
						"GSTIN", ColumnType.CT_STRING, 60),
					new ColDef(new BrColId(new Guid("20cff293-72a2-462d-a83f-e253e182cf85")),
						"Party Amount", ColumnType.CT_SAMT),
                    new ColDef(new BrColId(new Guid("1479f1b8-4a60-40b9-b8e6-84d9a06ff386")),
						"Remark", ColumnType.CT_STRING, 250),
					new ColDef(new BrColId(new Guid("798b9e26-1b06-4cf0-b79d-8d303f7d3af2")),
						"Reference", ColumnType.CT_STRING, 30),
					new ColDef(new BrColId(new Guid("cb3d5a93-4d8e-4fd6-926b-e01715b3bdb8")),
						"Created By", ColumnType.CT_USER),
					new ColDef(new BrColId(new Guid("3e0e674c-9b8a-4505-869a-cf8acdd26c44")),
						"Created On", ColumnType.CT_DATETIME),
					new ColDef(new BrColId(new Guid("f5bfaf11-112f-4399-a641-05b1b3120348")),
						"Modified By", ColumnType.CT_USER),
					new ColDef(new BrColId(new Guid("40e15036-4bd2-498b-9df6-20beef2d4281")),
						"Modified On", ColumnType.CT_DATETIME)
			});
            colIndexLookup = new Dictionary<Guid, int>();
            // s holds distinct account ids as they are found; l2 receives them in the order their
            // columns will appear.
            HashSet<Guid> s = new HashSet<Guid>();
            List<Guid> l2 = new List<Guid>();
            VoucherInfo vi = new VoucherInfo();
            // GenerateReg looks up colIndexLookup for every non-party account it meets, so this
            // pass must see the same accounts. That is why it reads the same types with the same
            // CanWriteVoucher test.
            data.RestoreFilter();
            using (VoucherLoop vl = new VoucherLoop(data.prms.dr, types))
            {
                while (vl.Read())
                {
                    vi.hdr = vl.info;
                    vi.ReadASplits();
                    if (data.CanWriteVoucher(vi.hdr))
                    {
                        // Split 0 is the party split, shown in the Party and Party Amount columns.
                        // Only splits from index 1 onward get account columns.
                        for (int i=1; i<vi.aSplit.Count; i++)
                        {
                            s.Add(vi.aSplit[i].aSplit.acc);
                        }
                    }
                }
            }
            // Accounts found in the visible account list come first, in that list's order, after
            // EnableAll(true) is called. Each match is removed from s so it is not added a second
            // time below.
            OLManager.Accounts.EnableAll(true);
            for (int i = 0; i < OLManager.Accounts.GetVisibleCount(); i++)
            {
                Guid acc = OLManager.Accounts.GetId(i);
                if (s.Contains(acc))
                {
                    l2.Add(acc);
                    s.Remove(acc);
                }
            }
            // Accounts not found in the visible list follow in HashSet enumeration order, which is
            // not sorted.
            foreach(Guid acc in s)
            {
                l2.Add(acc);
            }
            foreach (Guid acc in l2)
            {
                ColDef c = new ColDef(new BrColId(acc),
                    OLManager.Accounts.GetName(acc), ColumnType.CT_SAMT);
                // l.Count before Add is the new column's index. With 15 fixed columns the first
                // account gets 15 and the second gets 16.
                colIndexLookup[acc] = l.Count;
                l.Add(c);
            }
            return new brColumnLayout("", l);
        }
        /// <summary>
        /// Fills the browser for the given types: it builds columns through GetColumns, sets the
        /// title, then adds one record with one line per writable voucher. types must be non-null,
        /// and an empty array takes the mixed title.
        /// </summary>
        public static void GenerateReg(LoadedBrowser data, int[] types)
        {
            VoucherInfo vi = new VoucherInfo();

            Dictionary<Guid, int> colIndexLookup;
            Dictionary<Guid, decimal> lookup = new Dictionary<Guid, decimal>();
            // GetColumns runs while this argument is built, so its voucher pass finishes before
            // Init, and colIndexLookup is filled before the loop below uses it.
            data.Init(new LoadedBrInitParams
            {
                colDef = GetColumns(data, types, out colIndexLookup),
                VisibleAttribs = new uint[] {
						BrAttrIds.Locked,
						BrAttrIds.Noted,
						BrAttrIds.Reminded
					},
                isVouList = true,
                hasCheckboxes = true
            });
            if (types.Length == 1)
            {
                data.title = const_voutype.GetName(types[0]) + " Register (Tabular)";
            }
            else
            {
                data.title = "Tabular Register (Mixed)";
            }
            // For a single type whose definition has no partyDocStrId, the Party's Voucher Number
            // column at index 3 is marked Internal. Mixed registers keep it as built.
            if ((types.Length == 1) && (VouDef.def[types[0]].partyDocStrId == null))
            {
                data.cols[3].flags |= columnFlags.Internal;
            }
            using (VoucherLoop vl = new VoucherLoop(data.prms.dr, types))
            {
                while (vl.Read())
                {
                    vi.hdr = vl.info;
                    vi.ReadASplits();
                    if (data.CanWriteVoucher(vi.hdr))
                    {
                        // commonAttr is read once per voucher before the record opens and is
                        // passed to every cell except the id in column 0.
                        uint ca = data.commonAttr;
                        data.BeginRec();
                        data.BeginLine();
                        if (vl.info.locked)
                            data.SetAttribute(BrAttrIds.Locked);
                        // A note counts only when it is neither null nor empty. These three
                        // attributes match the VisibleAttribs given to Init.
                        if ((vl.info.note != null) && (vl.info.note != ""))
                            data.SetAttribute(BrAttrIds.Noted);
                        if (OLManager.Reminders.GetAttachedReminder(2,
                            vl.info.id) != null)
                            data.SetAttribute(BrAttrIds.Reminded);
                        data.SetCell(0, vl.info.id);
                        data.SetCell(1, vl.info.date, ca);
                        data.SetCell(2, vl.info.vounum, ca);
                        data.SetCell(3, vl.info.partyVounum, ca);
                        data.SetCell(4, vl.info.type, ca);
                        data.SetCell(5, vl.info.cvId, ca);
                        // Columns 6 and 8 come from split 0, the party's account and amount.
                        // Column 7 is the GSTIN of the voucher's billing address.
                        data.SetCell(6, vi.aSplit[0].aSplit.acc, ca);
                        data.SetCell(7, OLManager.Addresss.GetGstin(
                            vi.hdr.billAddr), ca);
                        data.SetCell(8, vi.aSplit[0].aSplit.Amount, ca);
                        data.SetCell(9, vl.info.remark, ca);
                        data.SetCell(10, vl.info.refer, ca);
                        data.SetCell(11, vl.info.createdby, ca);
                        data.SetCell(12, vl.info.createdon, ca);
                        data.SetCell(13, vl.info.editdby, ca);
                        data.SetCell(14, vl.info.editon, ca);
						// lookup is reused across vouchers, so it is cleared to keep one voucher's
						// totals out of the next. Splits on the same account are summed: splits of
						// 100 and 50 on one account give a cell of 150. Accounts with no split in
						// this voucher get no SetCell call.
						lookup.Clear();
                        for (int i = 1; i < vi.aSplit.Count; i++)
                        {
							if (!lookup.ContainsKey(vi.aSplit[i].aSplit.acc))
							{
								lookup[vi.aSplit[i].aSplit.acc] = vi.aSplit[i].aSplit.Amount;
							}
							else
							{
								lookup[vi.aSplit[i].aSplit.acc] += vi.aSplit[i].aSplit.Amount;
							}
                        }
						foreach (KeyValuePair<Guid, decimal> kvp in lookup)
						{
							data.SetCell(colIndexLookup[kvp.Key], kvp.Value, ca);
						}
                        data.EndLine();
                        data.EndRec();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Sales register. The static constructor fills accessId and version through InitReg before any
    /// member is used, and Generate builds the register for const_voutype.sales alone.
    /// </summary>
    static class sale_tbl
    {
        public static string accessId;
        public static int version;
        public static void Generate(LoadedBrowser data)
        {
            TabularRegHelper.GenerateReg(data, new int[] { const_voutype.sales });
        }
        static sale_tbl()
        {
            TabularRegHelper.InitReg(new int[] { const_voutype.sales },
                out version, out accessId);
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
    /// <summary>
    /// Purchase register; Generate covers const_voutype.purchase alone.
    /// </summary>
    static class purc_tbl
    {
        public static string accessId;
        public static int version;
        public static void Generate(LoadedBrowser data)
        {
            TabularRegHelper.GenerateReg(data, new int[] { const_voutype.purchase });
        }
        static purc_tbl()
        {
            TabularRegHelper.InitReg(new int[] { const_voutype.purchase },
                out version, out accessId);
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
    /// <summary>
    /// Register whose Generate covers const_voutype.crexp alone.
    /// </summary>
    static class exp_tbl
    {
        public static string accessId;
        public static int version;
        public static void Generate(LoadedBrowser data)
        {
            TabularRegHelper.GenerateReg(data, new int[] { const_voutype.crexp });
        }
        static exp_tbl()
        {
            TabularRegHelper.InitReg(new int[] { const_voutype.purchase },
                out version, out accessId);
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
    /// <summary>
    /// Register whose Generate covers const_voutype.crast alone.
    /// </summary>
    static class crast_tbl
    {
        public static string accessId;
        public static int version;
        public static void Generate(LoadedBrowser data)
        {
            TabularRegHelper.GenerateReg(data, new int[] { const_voutype.crast });
        }
        static crast_tbl()
        {
            TabularRegHelper.InitReg(new int[] { const_voutype.purchase },
                out version, out accessId);
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
    /// <summary>
    /// Register whose Generate covers const_voutype.saleRet alone.
    /// </summary>
    static class sale_ret_tbl
    {
        public static string accessId;
        public static int version;
        public static void Generate(LoadedBrowser data)
        {
            TabularRegHelper.GenerateReg(data, new int[] { const_voutype.saleRet });
        }
        static sale_ret_tbl()
        {
            TabularRegHelper.InitReg(new int[] { const_voutype.saleRet },
                out version, out accessId);
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
    /// <summary>
    /// Register whose Generate covers const_voutype.purcRet alone.
    /// </summary>
    static class purc_ret_tbl
    {
        public static string accessId;
        public static int version;
        public static void Generate(LoadedBrowser data)
        {
            TabularRegHelper.GenerateReg(data, new int[] { const_voutype.purcRet });
        }
        static purc_ret_tbl()
        {
            TabularRegHelper.InitReg(new int[] { const_voutype.purcRet },
                out version, out accessId);
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }

    /// <summary>
    /// Register over user-chosen voucher types. vouTypes is its shared state: AcceptUserInput,
    /// EditUserInput and ReadUserInput set it, WriteUserInput saves it, and Generate reads it. It
    /// starts null, so one of the setters must run before Generate. accessId stays empty, as
    /// InitReg gives for several types.
    /// </summary>
    static class reg_tbl
    {
        public static string accessId = "";
        public static int version = 0;
        public static string UserInputEditStringId = "t_vou_types";
        public static bool UserInputSaveWarning = false;
        private static int[] vouTypes;
        public static bool AcceptUserInput()
        {
            // Starts from an empty selection, so the dialog opens with nothing checked. Returns
            // true only on OK with at least one type; OK with none leaves vouTypes as an empty
            // array.
            vouTypes = new int[0];
            UI.frmTblRegVouTypes f = new UI.frmTblRegVouTypes(vouTypes);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                vouTypes = f.result_types;
                return vouTypes.Length > 0;
            }
            return false;
        }
        /// <summary>
        /// Opens with the current selection checked. On Cancel or an empty choice, vouTypes is left
        /// unchanged and false is returned.
        /// </summary>
        public static bool EditUserInput()
        {
            UI.frmTblRegVouTypes f = new UI.frmTblRegVouTypes(vouTypes);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK &&
                (f.result_types.Length > 0))
            {
                vouTypes = f.result_types;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes one "vouType" entry per selected type, in selection order, for ReadUserInput to
        /// read back.
        /// </summary>
        public static void WriteUserInput(GARTEVEX.Core.Common.Serializer sr)
        {
            foreach (int v in vouTypes)
            {
                sr.Add("vouType", v);
            }
        }
        /// <summary>
        /// Reads every "vouType" entry until GetNext returns false and skips other tags. Returns
        /// false when none were found, leaving vouTypes empty.
        /// </summary>
        public static bool ReadUserInput(GARTEVEX.Core.Common.DeSerializer dsr)
        {
            List<int> l = new List<int>();
            while (dsr.GetNext())
            {
                if (dsr.Tag == "vouType")
                {
                    l.Add(dsr.NumVal);
                }
            }
            vouTypes = l.ToArray();
            return (vouTypes.Length > 0);
        }
        public static void Generate(LoadedBrowser data)
        {
            TabularRegHelper.GenerateReg(data, vouTypes);
        }
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return vouListHelper.DrillIn(data);
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
}
