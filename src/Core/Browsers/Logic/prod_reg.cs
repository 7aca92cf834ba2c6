/*
 * Builds the production register, with one record per production voucher in the requested date
 * range and one line per voucher split. Generate builds the column list on every call and
 * initialises data with it. VoucherLoop then supplies voucher headers, and their splits are read
 * into one reused VoucherInfo. The first line of a record carries the header fields plus the first
 * split, and later lines repeat only the ids and split details. Drill-in and preview go to
 * vouListHelper.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using System.Collections.Generic;

    internal static class prod_reg
    {
        public static string menuTitle;
        public static string accessId;
        public static int version;

        public static BroserOptDef[] options = RegisterHelper.DBoptions;

        static prod_reg()
        {
            menuTitle = GARTEVEX.Core.ObjList.const_voutype.GetName(const_voutype.prod) + " Register";
            // This is the id that prod_ms.DrillIn requests, so the two must stay in step.
            accessId = const_voutype.GetShortName(const_voutype.prod) + "_reg";
            version = 0;
        }


        public static void Generate(LoadedBrowser data)
        {
            GARTEVEX.Core.OLHelper.VoucherInfo info = new GARTEVEX.Core.OLHelper.VoucherInfo();
            int i;
            brColumnLayout columns;

            // Writes below are positional, so this list fixes their order: VouId 0, vid 1, splitId
            // 2, Date 3, Voucher Number 4, Custom Vou Name 5, Item 6, Qty Consumed 7, Qty Produced
            // 8, Godown 9, Item Entry Remark 10, then Remark through Modified On at 11 to 16.
            columns = new brColumnLayout("idet", new List<ColDef>
            {
            new ColDef(new BrColId ("c55a9908-9678-4d21-b7a9-3f791989560e"),"VouId",ColumnType.CT_GUID,columnFlags.Internal|columnFlags.HasId),
            new ColDef(new BrColId ("fb3fd11c-cd34-4ade-8b5d-063e176b5201"),"vid",ColumnType.CT_GUID,columnFlags.Internal,new ColCFSrcDef{name ="Voucher",type = CFSrcType.vouchers, vouType=const_voutype.prod},AttrSrcType.vouchers),
            new ColDef(new BrColId ("62a0f75d-7599-41bf-a35f-34becf933cab"),"splitId",ColumnType.CT_GUID,columnFlags.Internal,new ColCFSrcDef{name ="Voucher Entries",type = CFSrcType.splits,vouType=const_voutype.prod}),
            new ColDef(new BrColId ("660dffcc-44af-4bb5-a712-a9e9c7d49def"),"Date",ColumnType.CT_DATE),
            new ColDef(new BrColId ("6b462ae4-f0c9-434c-a110-80080ac5252c"),"Voucher Number",ColumnType.CT_STRING,25),
            new ColDef(new BrColId ("086c2545-5e44-45cc-bdfb-1197740c4c74"),"Custom Vou Name",ColumnType.CT_CUSVTYPE),
            new ColDef(new BrColId ("9520a2aa-3d44-4c67-a488-a4b05090c58e"),"Item",ColumnType.CT_ITEM,new ColCFSrcDef{name="Item",type=CFSrcType.items},AttrSrcType.items),  
            new ColDef(new BrColId ("d390f0a8-337a-44e1-b683-e16f4b506d39"),"Qty Consumed",ColumnType.CT_UQTY,columnFlags.NoTotals), 
            new ColDef(new BrColId ("aeb7e5bf-cb4d-41d2-9e3c-abade4ab328b"),"Qty Produced",ColumnType.CT_UQTY,columnFlags.NoTotals),
            new ColDef(new BrColId ("cd0c2cb7-3f89-487e-96ea-9604a9b671c2"),"Godown",ColumnType.CT_GODOWN),
            new ColDef(new BrColId ("d1e4e63c-b761-4976-a0fe-9a6f28c797d1"),"Item Entry Remark",ColumnType.CT_STRING,250),
            new ColDef(new BrColId ("d220ee0b-2d1f-4cd6-8bee-db5f530fa229"),"Remark",ColumnType.CT_STRING,250),
            new ColDef(new BrColId ("5752b01f-732e-4f91-a29b-5700efe74473"),"Reference",ColumnType.CT_STRING,30),
            new ColDef(new BrColId ("cb3d5a93-4d8e-4fd6-926b-e01715b3bdb8"),"Created By",ColumnType.CT_USER),
            new ColDef(new BrColId ("3e0e674c-9b8a-4505-869a-cf8acdd26c44"),"Created On",ColumnType.CT_DATETIME),
            new ColDef(new BrColId ("f5bfaf11-112f-4399-a641-05b1b3120348"),"Modified By",ColumnType.CT_USER),
            new ColDef(new BrColId ("40e15036-4bd2-498b-9df6-20beef2d4281"),"Modified On",ColumnType.CT_DATETIME),
            });

            // Locked, Noted and Reminded are the attribute flags made visible, and the loop below
            // sets them for each record.
            data.Init(new LoadedBrInitParams { colDef = columns, VisibleAttribs = new uint[] { BrAttrIds.Locked, BrAttrIds.Noted, BrAttrIds.Reminded }, isVouList = true, hasCheckboxes = true });
            data.title = const_voutype.GetName(const_voutype.prod) + " Register";

            using (VoucherLoop vl = new VoucherLoop(data.prms.dr, const_voutype.prod))
                while (vl.Read())
                {
                    // info is reused for every voucher, so its header is replaced before the
                    // splits are read again for that voucher.
                    info.hdr = vl.info;
                    info.ReadASplits();
                    // A voucher that CanWriteVoucher rejects is still read but produces no record.
                    if (data.CanWriteVoucher(info.hdr))
                    {
                        uint eAttrib = data.commonAttr;
                        data.BeginRec();
                        data.BeginLine();
                        // The voucher id fills both VouId and vid. Indexing aSplit[0] here
                        // requires the voucher to have at least one split.
                        data.Write(vl.info.id, eAttrib);
                        data.Write(vl.info.id, eAttrib);
                        data.Write(info.aSplit[0].aSplit.id, eAttrib);
                        data.Write(vl.info.date, eAttrib);
                        data.Write(vl.info.vounum, eAttrib);
                        data.Write(vl.info.cvId, eAttrib);
                        data.Write(info.aSplit[0].aSplit.item, eAttrib);
                        // The sign of the quantity picks the column. A quantity of -5 goes to Qty
                        // Consumed and Qty Produced is skipped; a quantity of 0 or 5 goes to Qty
                        // Produced and Qty Consumed is skipped.
                        if (info.aSplit[0].aSplit.qty < 0)
                        {
                            data.Write(info.aSplit[0].aSplit.qty, eAttrib);
                            data.Skip();
                        }
                        else
                        {
                            data.Skip();
                            data.Write(info.aSplit[0].aSplit.qty, eAttrib);
                        }
                        data.Write(info.aSplit[0].aSplit.godown, eAttrib);
                        data.Write(info.aSplit[0].aSplit.remark, eAttrib);
                        data.Write(vl.info.remark, eAttrib);
                        data.Write(vl.info.refer, eAttrib);
                        data.Write(vl.info.createdby, eAttrib);
                        data.Write(vl.info.createdon, eAttrib);
                        data.Write(vl.info.editdby, eAttrib);
                        data.Write(vl.info.editon, eAttrib);
                        data.EndLine();
                        // Attributes are set after the first line ends but while the record is
                        // still open. They come from the lock flag, a non-empty note, and any
                        // reminder attached to the voucher.
                        if (vl.info.locked)
                            data.SetAttribute(BrAttrIds.Locked);
                        if (!string.IsNullOrEmpty(vl.info.note))
                            data.SetAttribute(BrAttrIds.Noted);

                        if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, vl.info.id) != null)
                            data.SetAttribute(BrAttrIds.Reminded);

                        // Splits start at index 1 because split 0 was already written on the
                        // header line.
                        for (i = 1; i < info.aSplit.Count; i++)
                        {
                            data.BeginLine();
                            data.Write(vl.info.id, eAttrib);
                            data.Write(vl.info.id, eAttrib);
                            data.Write(info.aSplit[i].aSplit.id, eAttrib);
                            // Date, voucher number and custom type are skipped, so these lines
                            // show only split details under the header line.
                            data.Skip();
                            data.Skip();
                            data.Skip();

                            data.Write(info.aSplit[i].aSplit.item, eAttrib);
                            if (info.aSplit[i].aSplit.qty < 0)
                            {
                                data.Write(info.aSplit[i].aSplit.qty, eAttrib);
                                data.Skip();
                            }
                            else
                            {
                                data.Skip();
                                data.Write(info.aSplit[i].aSplit.qty, eAttrib);
                            }
                            data.Write(info.aSplit[i].aSplit.godown, eAttrib);
                            data.Write(info.aSplit[i].aSplit.remark, eAttrib);
                            // The line ends after the entry remark, so the header-only columns
                            // from Remark onward stay unwritten on split lines.
                            data.EndLine();
                        }
                        // The record is closed only for vouchers that passed CanWriteVoucher,
                        // which matches the BeginRec above.
                        data.EndRec();
                    }
                }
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
