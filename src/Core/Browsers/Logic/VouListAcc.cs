/*
 * Builds the voucher list for one account. Generate looks up the account named in the browser
 * parameters and has VoulistHelper set up the columns. It then sets a title and fills the rows
 * through VoulistHelper's ledger routine. Drill-in and preview are handed to vouListHelper, and
 * drill-in is adjusted for account editing.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;


namespace Gartevex.Core.Browsers.Logic
{
    static class VouListAcc
    {
        public static int version = 1;
        /// <summary>
        /// Defines one option, "mode", which defaults to "det". VoulistHelper branches on the
        /// values "det", "compact" and "itemdet". "itemdet" also switches to the column layout that
        /// adds item, quantity and rate.
        /// </summary>
        public static BroserOptDef[] options = {new BroserOptDef  { id = "mode", defval = "det", vals = new List<BroserOptVal>( new BroserOptVal[] {new BroserOptVal{title = "Detailed Mode", val = "det"},
                                                                                                                                            new BroserOptVal{title = "Compact Mode", help = "Show single line for every voucher.", val = "compact"},
                                                                                                                                            new BroserOptVal{title = "Detailed Mode with Item Details", val = "itemdet" } })}};


        public static SelectionCriteria accIdSC = SelectionCriteria.all;

        /// <summary>
        /// display list of vouchers fr a given account
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            AccountInfo accountInfo = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
            VoulistHelper.InitData(data);
            // Runs after InitData; when the account lookup finds nothing, no title is assigned
            // here.
            if (accountInfo != null) data.title = "List of vouchers for '" + accountInfo.name + "'";
            // Passing Guid.Empty as the last two arguments makes GenerateLedgerFast pass true as
            // ShowAmt to its multi-line writer.
            VoulistHelper.GenerateLedgerFast(data, data.prms.accId, Guid.Empty, Guid.Empty);
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction r = vouListHelper.DrillIn(data);
            // Only an editacc action is pointed at the listed account; any other action is
            // returned as vouListHelper built it.
            if (r.type == brDrillInActionType.editacc)
            {
                r.id = data.prms.accId;
            }
            return r;
        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
}
