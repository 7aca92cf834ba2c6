/*
 * Builds two account ledger browsers limited to cost centers. AccCsLedger shows one account's
 * ledger for a single cost center, and AccCsGrpLedger shows it for a cost center group. In each
 * class, Generate looks up the account, prepares the browser with AccLedHelper.InitData and then
 * has AccLedHelper.GenerateLedgerFast write the rows. It passes either the cost center id or the
 * group id, with Guid.Empty in the other position. DrillIn and GetPreview reuse the voucher list
 * helpers; the only change is that account edit actions are pointed at the ledger's own account.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using System;
    using System.Collections.Generic;
    using GARTEVEX.Core;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using GARTEVEX.Core.OLHelper;
    using GARTEVEX.Core.Browsers;

    static class AccCsLedger
    {
        public static int version = 1;

        /// <summary>
        /// The only option is "mode". Its default is "det", and "compact" carries help text saying
        /// each voucher gets a single line.
        /// </summary>
        public static BroserOptDef[] options = new[]
                                                  {
                                                      new BroserOptDef
                                                          {
                                                              id = "mode",
                                                              defval = "det",
                                                              vals =
                                                                  new List<BroserOptVal>
                                                                      {
                                                                          new BroserOptVal
                                                                              {
                                                                                  title = "Detailed Mode",
                                                                                  val = "det"
                                                                              },
                                                                          new BroserOptVal
                                                                              {
                                                                                  title = "Compact Mode",
                                                                                  help =
                                                                                      "Show single line for every voucher.",
                                                                                  val = "compact"
                                                                              }
                                                                      }
                                                          }
                                                  };

        /// <summary>
        /// There is one criteria field for each parameter Generate reads, accId and csId, and both
        /// start as SelectionCriteria.all.
        /// </summary>
        public static SelectionCriteria accIdSC = SelectionCriteria.all;
        public static SelectionCriteria csIdSC = SelectionCriteria.all;

        public static void Generate(LoadedBrowser data)
        {
            // The account lookup only feeds the title. A null result skips the title assignment,
            // but InitData and GenerateLedgerFast still run for data.prms.accId.
            AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
            AccLedHelper.InitData(data, false);
            if (accInfo != null)
            {
                // The title joins the account name with the cost center name that csDefs returns
                // for data.prms.csId.
                data.title =
                    "Ledger for Cost Center '" + accInfo.name + "' (" +
                    OLManager.csDefs.GetName(data.prms.csId) + ")";
            }

            // The third argument carries csId and the fourth is Guid.Empty. AccCsGrpLedger
            // reverses this, so each call sets exactly one of the two.
            AccLedHelper.GenerateLedgerFast(data, data.prms.accId, data.prms.csId, Guid.Empty, true);
        }

        /// <summary>
        /// This delegates to vouListHelper.DrillIn. An editacc action gets data.prms.accId as its
        /// id, so the edit targets the ledger's account; every other action type is returned as the
        /// helper built it.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = vouListHelper.DrillIn(data);
            if (ret.type == brDrillInActionType.editacc)
            {
                ret.id = data.prms.accId;
            }

            return ret;
        }

        /// <summary>
        /// The preview is the voucher list preview, with no changes.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }

    /// <summary>
    /// Same members as AccCsLedger, but keyed on data.prms.csGrpId (a cost center group) rather
    /// than a single cost center.
    /// </summary>
    static class AccCsGrpLedger
    {
        public static int version = 1;

        /// <summary>
        /// This is the same "mode" option as AccCsLedger, with "det" as the default and "compact"
        /// as the alternative.
        /// </summary>
        public static BroserOptDef[] options = new[]
                                                  {
                                                      new BroserOptDef
                                                          {
                                                              id = "mode",
                                                              defval = "det",
                                                              vals =
                                                                  new List<BroserOptVal>
                                                                      {
                                                                          new BroserOptVal
                                                                              {
                                                                                  title = "Detailed Mode",
                                                                                  val = "det"
                                                                              },
                                                                          new BroserOptVal
                                                                              {
                                                                                  title = "Compact Mode",
                                                                                  help =
                                                                                      "Show single line for every voucher.",
                                                                                  val = "compact"
                                                                              }
                                                                      }
                                                          }
                                                  };

        /// <summary>
        /// These are the criteria for the two parameters Generate reads, accId and csGrpId.
        /// </summary>
        public static SelectionCriteria accIdSC = SelectionCriteria.all;
        public static SelectionCriteria csGrpIdSC = SelectionCriteria.all;

        public static void Generate(LoadedBrowser data)
        {
            AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
            AccLedHelper.InitData(data, false);
            if (accInfo != null)
            {
                // The bracketed name comes from csGroups, not csDefs.
                data.title =
                    "Ledger for Cost Center Group '" + accInfo.name + "' (" +
                    OLManager.csGroups.GetName(data.prms.csGrpId) + ")";
            }

            // Guid.Empty is in the cost center position and csGrpId in the group position, the
            // reverse of AccCsLedger.
            AccLedHelper.GenerateLedgerFast(data, data.prms.accId, Guid.Empty, data.prms.csGrpId, true);
        }

        /// <summary>
        /// As in AccCsLedger, only editacc actions change: their id becomes data.prms.accId.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = vouListHelper.DrillIn(data);
            if (ret.type == brDrillInActionType.editacc)
            {
                ret.id = data.prms.accId;
            }

            return ret;
        }

        /// <summary>
        /// Delegates to the voucher list preview.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
}
