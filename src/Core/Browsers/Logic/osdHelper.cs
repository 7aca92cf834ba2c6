/*
 * Builds an outstanding-document voucher list for one voucher kind and type, and turns the
 * selected row back into a preview request. GenerateData initialises the browser with the layout
 * from GetColumnDef, then reads vouchers from an OSDocLoop over data.prms.dr. Each voucher becomes
 * one record with a single line, carrying lock, note and reminder flags as attributes. GetPreview
 * relies on the hidden first column holding the voucher id.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System.Data.SqlServerCe;

namespace Gartevex.Core.Browsers.Logic
{
    static class osdHelper
    {
        /// <summary>
        /// Row attributes set by GenerateData; the same three values are also passed as
        /// VisibleAttribs to Init.
        /// </summary>
        private const uint ATTRIB_LOCK = 8;
        private const uint ATTRIB_NOTE = 32;
        private const uint ATTRIB_REMINDED = 16;

        /// <summary>
        /// The order of these columns is the cell index used by SetCell in GenerateData (VouId 0
        /// through Reference 7), so adding or reordering a column means renumbering those calls.
        /// vouType reaches only the VouId column's custom-field source.
        /// </summary>
        private static brColumnLayout GetColumnDef(int vouType)
        {
            string title = "";
            List<ColDef> cds = new List<ColDef>();
            cds.Add(new ColDef(new BrColId(new Guid("593ada84-0a50-4cd4-9c3c-9322d2aad664")),
                    "VouId", GARTEVEX.Core.Common.ColumnType.CT_GUID,
                    columnFlags.Internal | columnFlags.HasId,
                    new ColCFSrcDef() { name = "Vouchers", type = CFSrcType.vouchers, vouType = vouType },
                    AttrSrcType.vouchers));
            cds.Add(new ColDef(new BrColId(new Guid("59f6017f-9663-4b0e-9b8c-733c610f1fa7")),
                     "Date", GARTEVEX.Core.Common.ColumnType.CT_DATE));
            cds.Add(new ColDef(new BrColId(new Guid("cedb5b0d-bd1b-41f5-b5d3-00de576188ba")),
                     "Voucher Number", GARTEVEX.Core.Common.ColumnType.CT_STRING, 25));
            cds.Add(new ColDef(new BrColId(new Guid("61ae8836-3e41-4092-b64a-5fc244f97121")),
                     "Type", GARTEVEX.Core.Common.ColumnType.CT_VOUTYPE));
            cds.Add(new ColDef(new BrColId(new Guid("5d19f997-5c82-48d8-bf33-845b9d51011f")),
                     "Custom Vou Name", GARTEVEX.Core.Common.ColumnType.CT_CUSVTYPE));
            cds.Add(new ColDef(new BrColId(new Guid("eeafb727-2298-49c5-a9ab-73e2e70653db")),
                     "Party", GARTEVEX.Core.Common.ColumnType.CT_ACCOUNT, columnFlags.None,
                    new ColCFSrcDef() { name = "Account", type = CFSrcType.accounts },
                    AttrSrcType.accounts) { attrSrcName = "Party" });
            cds.Add(new ColDef(new BrColId(new Guid("d7e3f391-83d3-479a-8fef-5c42c6188307")),
                     "Remark", GARTEVEX.Core.Common.ColumnType.CT_STRING, 250));
            cds.Add(new ColDef(new BrColId(new Guid("3ff9ac16-108a-4ad3-bf3b-d8b20c8b94bc")),
                     "Reference", GARTEVEX.Core.Common.ColumnType.CT_STRING, 30));

            return new brColumnLayout(title, cds);
        }

        public static void GenerateData(LoadedBrowser data, VouKind vouKind, int vouType)
        {
            data.Init(new LoadedBrInitParams() { colDef=GetColumnDef(vouType),
                isVouList=true, VisibleAttribs=new uint[]{ATTRIB_LOCK, ATTRIB_NOTE, ATTRIB_REMINDED},
                hasCheckboxes=true, isOsDocBr=true});

            // The using block disposes the loop even when a row throws partway through.
            using (OSDocLoop l = new OSDocLoop(data.prms.dr, vouKind, vouType, Guid.Empty))
            {
                while (l.Read())
                {
                    // A voucher the browser reports it cannot write produces no record at all.
                    if (!data.CanWriteVoucher(l.info.hdr)) continue;

                    data.BeginRec();
                    data.BeginLine();
                    // The three attribute tests are independent, so one row can carry any mix of
                    // lock, note and reminder.
                    if (l.info.hdr.locked)
                        data.SetAttribute(ATTRIB_LOCK);
                    if (!string.IsNullOrEmpty(l.info.hdr.note))
                        data.SetAttribute(ATTRIB_NOTE);

                    if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, l.info.hdr.id) != null)
                        data.SetAttribute(ATTRIB_REMINDED);

                    data.SetCell(0, l.info.hdr.id);
                    data.SetCell(1, l.info.hdr.date);
                    data.SetCell(2, l.info.hdr.vounum);
                    data.SetCell(3, l.info.hdr.type);
                    data.SetCell(4, l.info.hdr.cvId);
                    // Party is the account on the first entry of aSplit; later entries are not
                    // shown.
                    data.SetCell(5, l.info.aSplit[0].aSplit.acc);
                    data.SetCell(6, l.info.hdr.remark);
                    data.SetCell(7, l.info.hdr.refer);
                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            brPreviewObject p = new brPreviewObject();

            p.type = brPreviewObjectType.voucher;

            object obj;
            uint col, attrib;
            // col and attrib are required out arguments that the preview does not use. Any
            // selection that is not a Guid becomes Guid.Empty, which switches the type to none; a
            // real id keeps the voucher type, with vou_pt set to none.
            obj = data.GetSelectedLineId(out col, out attrib);
            if (obj is Guid)
                p.id = (Guid)obj;
            else
                p.id = Guid.Empty;
            if (p.id == Guid.Empty)
                p.type = brPreviewObjectType.none;
            else
                p.vou_pt = VoucherPreviewType.none;

            return p;
        }
    }
}
