/*
 * Lists recently added or edited vouchers, one row per entry from the recent-voucher loop, with
 * header fields read from the full voucher each time. Generate sets up a checkbox voucher list and
 * writes cells in column order. Its row attributes flag locked vouchers, vouchers with a note and
 * vouchers with an attached reminder. DrillIn opens the selected voucher for editing, and
 * GetPreview hands preview work to the shared voucher list helper.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.Browsers.Logic {
    /// <summary>
    /// brRecVou - Recent Vouchers
    /// </summary>
    static class brRecVou {

        /// <summary>
        /// Cells are written by position, so each Write in Generate must match this column order.
        /// The first two columns are internal and both hold the voucher id.
        /// </summary>
        private static brColumnLayout cols = new brColumnLayout("",
                new List<ColDef>(){
                    new ColDef(
                        new BrColId(new Guid("cef34e60-f765-4eb8-a8fc-5724488f9d93"))
                        , "VouId"
                        , ColumnType.CT_GUID 
                        , columnFlags.Internal | columnFlags.HasId
                    ),
                    new ColDef( 
                        new BrColId(new Guid("d06d7544-5967-4ae3-af2c-0dfdbb3bc80a"))
                        , "vid"
                        , ColumnType.CT_GUID
                        , columnFlags.Internal
                        , new ColCFSrcDef() { name = "Voucher", type = CFSrcType.vouchers, vouType = -1 }
                        , AttrSrcType.vouchers
                    ),
                    new ColDef(
                        new BrColId(new Guid("dd6f1797-4f7a-4888-9b49-a4f317a4eda0"))
                        , "Modified On"
                        , ColumnType.CT_DATETIME 
                    ),
                    new ColDef(
                        new BrColId(new Guid("dabd987d-a79e-48eb-845b-1684e0c81128"))
                        , "Action"
                        , ColumnType.CT_STRING 
			            , 10
                    ),
                    new ColDef(
                        new BrColId(new Guid("bc9df976-c633-4c9c-a645-16de98620a84"))
                        , "Voucher Date"
                        , ColumnType.CT_DATE
                        ),
                    new ColDef(
                        new BrColId(new Guid("4b67165a-4519-4fe3-8685-19074238957a"))
                        , "Voucher Number"
                        , ColumnType.CT_STRING 
			            , 25

                    ),
                    new ColDef(
                        new BrColId(new Guid("36ad1719-8006-4b7e-b19f-966fb6a6f98a"))
                        , "Type"
                        ,  ColumnType.CT_VOUTYPE 
                    ),
                    new ColDef(
                        new BrColId(new Guid("f2b76ec8-e427-422a-84ed-aeac320aaf5e"))
                        , "Custom Vou Name"
                        , ColumnType.CT_CUSVTYPE 
                    ),
                    new ColDef(
                        new BrColId(new Guid("bb6aa5f1-681d-4211-b650-de1bb3db605c"))
                        , "Voucher Amount"
                        , ColumnType.CT_UAMT 
			            , columnFlags.NoTotals
                    ),
                    new ColDef(
                        new BrColId(new Guid("931b9e47-3b92-40cd-b494-c2b72fd336fe"))
                        , "Remark"
                        , ColumnType.CT_STRING 
			            , 250
                    ),
                    new ColDef(
                        new BrColId(new Guid("28c759c1-a2be-43ff-a855-67d8983a4f27"))
                        , "Reference"
                        , ColumnType.CT_STRING 
			            , 30
                    )
                }
            );

        public static int version = 0;

        public static void Generate(LoadedBrowser data) {
            // The VisibleAttribs values match the attribute numbers set per row below: 8 for
            // locked, 32 for a note and 16 for a reminder.
            data.Init(new LoadedBrInitParams() {
                colDef = cols,
                isVouList = true,
                hasCheckboxes = true,
                VisibleAttribs = new uint[] { 8, 32, 16 } ,
                entryName = "Vouchers"
            });

            data.title = "Recent Vouchers";
            VoucherInfo vi;
            decimal amt;

            RecVoucherLoop il = new RecVoucherLoop();
            while (il.Read()) {
                data.BeginRec();
                data.BeginLine();

                // Each loop entry gives only an id, a time and an edit flag; the date, number,
                // type and amounts come from reading the full voucher.
                vi = VoucherList.Read(il.info.id);
                // Attributes are set after BeginLine and before the row's first cell is written.
                if(vi.hdr.locked)
                    data.SetAttribute(8);
                if (!string.IsNullOrEmpty(vi.hdr.note))
                    data.SetAttribute(32);
                if (OLManager.Reminders.GetAttachedReminder(2, vi.hdr.id) != null)
                    data.SetAttribute(16);

                // The same id goes into the hidden id column that DrillIn reads and into the
                // column tied to voucher custom fields and attributes.
                data.Write(il.info.id);
                data.Write(il.info.id);
                data.Write(il.info.tm);
                // The time written is when the voucher was added or edited, not its voucher date.
                data.Write(il.info.isEdit ? "Edited" : "Added");
                // Voucher Amount adds only positive split amounts, so splits of 500, -300 and -200
                // show 500.
                amt = 0;
                foreach (CashedASplitInfo asi in vi.aSplit) {
                    if (asi.aSplit.Amount > 0) amt += asi.aSplit.Amount;
                }
                data.Write(vi.hdr.date);
                data.Write(vi.hdr.vounum);
                data.Write(vi.hdr.type);
                data.Write(vi.hdr.cvId);
                data.Write(amt);
                data.Write(vi.hdr.remark);
                data.Write(vi.hdr.refer);
                data.EndLine();
                data.EndRec();
            }
        }

        /// <summary>
        /// Falls back to no action when no row is selected or when its id is not a non-empty Guid.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data) {
            brDrillInAction a = new brDrillInAction(data);
            a.type = brDrillInActionType.none;
            object o = data.GetSelectedLineId();
            if (o != null && o is Guid && (Guid)o != Guid.Empty) {
                a.type = brDrillInActionType.editvou;
                a.id = (Guid)o;
            }
            return a;
        }
        public static brPreviewObject GetPreview(LoadedBrowser data) {
            return vouListHelper.GetPreview(data);
        }
    }
}
