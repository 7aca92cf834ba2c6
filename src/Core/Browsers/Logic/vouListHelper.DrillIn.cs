/*
 * Shared drill-in and preview handling for voucher-list browsers, driven by the id of the selected
 * row. DrillIn turns that id into an edit action and GetPreview into a voucher preview, and both
 * fall back to "none".
 */
using System;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class vouListHelper
    {
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            object selectedLine;

            brDrillInAction ret = new brDrillInAction(data);
            ret.type = brDrillInActionType.none;

            // A non-empty Guid opens the voucher; one of three known strings picks an account,
            // item or forced-balance action; anything else, including null or an unknown string,
            // gives none.
            selectedLine = data.GetSelectedLineId();

            if (selectedLine != null)
            {
                if (selectedLine is Guid && (Guid)selectedLine != Guid.Empty)
                {
                    ret.type = brDrillInActionType.editvou;
                    ret.id = (Guid)selectedLine;
                }
                else if (selectedLine is string)
                {
                    switch ((string)selectedLine)
                    {
                        case "szRowId_EditAcc":
                            ret.type = brDrillInActionType.editacc;
                            break;
                        case "szRowId_EditItem":
                            ret.type = brDrillInActionType.edititem;
                            break;
                        case "szRowId_ForcedBalance":
                            ret.type = brDrillInActionType.forcedBal;
                            break;
                    }
                }
            }

            return ret;
        }
        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            brPreviewObject ret = new brPreviewObject();

            ret.type = brPreviewObjectType.voucher;
            object id;
            uint l, p;

            // Only a non-empty Guid gives a voucher preview; any other id gives type none. l and p
            // are not used.
            id = data.GetSelectedLineId(out l,out p);

            if (id is Guid)
                ret.id = (Guid)id;
            else
                ret.id = Guid.Empty;

            if (ret.id == Guid.Empty)
                ret.type = brPreviewObjectType.none;

            return ret;
        }

    }
}
