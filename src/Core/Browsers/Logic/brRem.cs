/*
 * Lists reminders in the date range, one row per reminder read from ReminderLoop, with its id in a
 * hidden first column. DrillIn and GetPreview read that id back from the selected row to open or
 * preview the reminder. Both return a "none" result when the row holds no reminder id.
 */
using System;
using System.Collections.Generic;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class brRem
    {
        public static int version = 0;
        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams { colDef = brRem.cols });

            data.title = "Reminders";
            using (ReminderLoop loop = new ReminderLoop(data.prms.dr))
            {
                while (loop.Read())
                {
                    data.BeginRec();
                    data.BeginLine();
                    data.Write(loop.info.id);
                    data.Write(loop.info.duedate);
                    data.Write(loop.info.subject);
                    // Status 1 shows "Completed", 2 shows "Closed", and any other value leaves the
                    // cell blank.
                    data.Write(loop.info.status == 1 ? "Completed" : loop.info.status == 2 ? "Closed" : "");
                    // A closed reminder shows no assignee; Guid.Empty is written in its place.
                    data.Write(loop.info.status == 2 ? Guid.Empty :  loop.info.assignee);
                    data.Write(loop.info.complitedby);
                    data.Write(loop.info.complitedon);
                    data.Write(loop.info.closedon);
                    data.EndLine();
                    // Each record opened with BeginRec is closed before the next row.
                    data.EndRec();
                }
            }
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret;
            // Only a non-empty Guid leads to editing, so any other value, including null, leaves
            // the action at none.
            object selectedLine = data.GetSelectedLineId();

            ret = new brDrillInAction(data);
            ret.type = brDrillInActionType.none;

            if (selectedLine is Guid && (Guid)selectedLine != Guid.Empty)
            {
                ret.type = brDrillInActionType.editreminder;
                ret.id = (Guid)selectedLine;
            }
            return ret;
        }
        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            brPreviewObject ret = new brPreviewObject();

            ret.type = brPreviewObjectType.reminder;
            object id;
            uint l, p;

            // l and p are required out arguments and are not used here.
            id = data.GetSelectedLineId(out l, out p);

            if (id is Guid)
                ret.id = (Guid)id;
            else
                ret.id = Guid.Empty;

            // A missing or non-Guid id ends up as Guid.Empty, which turns the preview off.
            if (ret.id == Guid.Empty)
                ret.type = brPreviewObjectType.none;

            return ret;
        }
        /// <summary>
        /// Column order matches the eight Write calls in Generate; RemId carries the reminder id
        /// that DrillIn and GetPreview expect as a Guid.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>
        {
 	        new ColDef( new BrColId(new Guid("7314b6a1-93bc-414e-924d-4b3d95c7b7b2")), "RemId", ColumnType.CT_GUID, columnFlags.HasId | columnFlags.Internal ), // 0
            new ColDef( new BrColId(new Guid("4e6aed3e-2f6e-449f-8587-0c8520280bd4")), "Due Date", ColumnType.CT_DATE, 15 ),  // 1
            new ColDef( new BrColId(new Guid("2f5092e2-cf2b-48ae-b051-ea008f2241c3")), "Subject", ColumnType.CT_STRING, 80 ),            // 2
            new ColDef( new BrColId(new Guid("d7d09590-51fd-4f37-833e-ce75e925f64f")), "Status", ColumnType.CT_STRING, 10 ),  // 3
            new ColDef( new BrColId(new Guid("743aaf8b-3a76-49a8-aa76-ca27eecbfd89")), "Assigned To", ColumnType.CT_USER ),             // 4
            new ColDef( new BrColId(new Guid("5ad4d737-be3c-4a60-b2d7-b99cb953561c")), "Completed By", ColumnType.CT_USER ),             // 5
            new ColDef( new BrColId(new Guid("374d67d9-c5e5-4eb0-ad0a-ebc13742564f")), "Completed On", ColumnType.CT_DATE, 15 ),           // 6
            new ColDef( new BrColId(new Guid("e61598fd-9bd1-4db9-8a62-f28153314e6d")), "Closed On", ColumnType.CT_DATE, 15 ),              // 7
        });

    }
}
