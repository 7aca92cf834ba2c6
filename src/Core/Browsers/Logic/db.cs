/*
 * Builds the daybook: each voucher in the date range that passes the browser filter, in the order
 * VoucherLoop returns them, with its id, date, number, type, remark and reference. Rows get
 * attributes for locked vouchers, vouchers with a note, and vouchers with an attached reminder.
 * Those three attributes are the ones listed in VisibleAttribs. Drill-in and preview go to
 * vouListHelper, which reads the voucher id from the hidden first column.
 */
using System;
using System.Collections.Generic;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class db
    {
        public static void Generate(LoadedBrowser data)
        {
            // VisibleAttribs names exactly the three attributes the loop below may set on a row.
            data.Init(new LoadedBrInitParams { colDef = db.cols, VisibleAttribs = new uint[] { (uint)cellFlags.Deleted, (uint)cellFlags.Remarks, (uint)cellFlags.Reminder }, isVouList = true, hasCheckboxes = true });

            data.title = "Daybook";

            VoucherLoop loop = new VoucherLoop(data.prms.dr);

            using (loop)
            {
                while (loop.Read())
                {
                    if (data.CanWriteVoucher(loop.info))
                    {
                        data.BeginRec();
                        data.BeginLine();
                        // Attributes are set after BeginLine and before the cells: locked gives
                        // Deleted, a non-empty note gives Remarks, and an attached reminder gives
                        // Reminder.
                        if (loop.info.locked)
                            data.SetAttribute((uint)cellFlags.Deleted);
                        if (loop.info.note != null && loop.info.note != "")
                            data.SetAttribute((uint)cellFlags.Remarks);
                        if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, loop.info.id) != null)
                            data.SetAttribute((uint)cellFlags.Reminder);
                        // Write order follows the column order in cols, so the two lists must
                        // change together.
                        data.Write(loop.info.id);   // 0 db.VouId
                        data.Write(loop.info.date); // 1 db.Date
                        data.Write(loop.info.vounum); // 2 db.VouNum
                        data.Write(loop.info.type); // 3 db.Type
                        data.Write(loop.info.remark);   // 4 db.Remark
                        data.Write(loop.info.refer);    // 5 db.Reference
                    }
                }

                data.EndRec();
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

        /// <summary>
        /// Title for this browser's menu entry; Generate sets the same text as the grid title.
        /// </summary>
        public static string menuTitle = "Daybook";
        public static int version = 0;

        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>
        {
            new ColDef( new BrColId(new Guid("57d1f4f6-8e43-42f1-96d1-008962a24f53")), "VouId", ColumnType.CT_GUID, columnFlags.HasId | columnFlags.Internal ), // 0
            new ColDef( new BrColId(new Guid("aab29904-b467-4c04-9ea8-beb365bf8219")), "Date", ColumnType.CT_DATE, 15 ), // 1
            new ColDef( new BrColId(new Guid("4113c361-c0b3-42db-b1f3-31bb06d2a03a")), "Voucher Number", ColumnType.CT_STRING, 25 ), // 2
            new ColDef( new BrColId(new Guid("dcbc1048-ccf9-4747-990b-80588f3e6247")), "Type", ColumnType.CT_VOUTYPE, 20 ), // 3
        	new ColDef( new BrColId(new Guid("003fc2c3-b6e2-42ef-974e-5557e3f3e2fa")), "Remark", ColumnType.CT_STRING, 250 ), // 4
        	new ColDef( new BrColId(new Guid("27eb8dc6-7f4f-4b0a-a2d4-480dbf857b95")), "Reference", ColumnType.CT_STRING, 30 ) // 5
        });
    }
}
