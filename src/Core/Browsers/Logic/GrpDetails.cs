using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Trial balance figures of one group: the group, its sub-groups and its accounts as a tree,
    /// opened from a group line of the trial balance, balance sheet, cash flow or depreciation
    /// reports, or from the menu after picking the group.
    /// </summary>
    internal static class GrpDetails
    {
        public static int version = 0;
        public static SelectionCriteria grpIdSC = SelectionCriteria.all;

        /// <summary>
        /// The id "deadacc" is the key Generate reads from optVals.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]{
            new BroserOptDef(){
                id="deadacc",
                defval="hide",
                vals=new List<BroserOptVal>(){
                    new BroserOptVal(){ title="Hide Dead Accounts", val="hide" },
                    new BroserOptVal(){ title="Show Dead Accounts", val="show" }
                }
            }
        };

        /// <summary>
        /// This one progress step stands for the ComputeTrialBalance call that Generate makes
        /// first.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[]{
                "Computing Trial Balance"
            };
        }

        /// <summary>
        /// Same columns as the group-wise trial balance, so saved settings look alike.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout(
            "grp",
            new List<ColDef>() {
                new ColDef(
                    new BrColId(new Guid("6c33394d-549f-4491-b39e-8a122494a999")),
                    "Account / Group",
                    ColumnType.CT_MIXED,
                    columnFlags.HasId,
                    new ColCFSrcDef(){
                        name="Account",
                        type=CFSrcType.accounts
                    },
                    AttrSrcType.accounts
                ),
                new ColDef(new BrColId(new Guid("828cad30-8c15-4cf1-b8b5-162938b9d8cc")), "Opening", ColumnType.CT_SAMT),
                new ColDef(new BrColId(new Guid("de9391b2-aee8-4bcc-8011-9bd05ccdc472")), "Debit", ColumnType.CT_UAMT),
                new ColDef(new BrColId(new Guid("0d214134-849e-4e40-a9bc-beba2cdaa53c")), "Credit", ColumnType.CT_UAMT),
                new ColDef(new BrColId(new Guid("3e96bb1f-3de0-4bc9-a815-7ab446d33705")), "Closing", ColumnType.CT_SAMT)
            }
        );

        /// <summary>
        /// The group itself is the top line (its figures are the report's totals); what is under
        /// it follows in tree order, so sorting is off.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            // Computed before any line is written, since the group lines take their figures from
            // it.
            OLManager.Accounts.ComputeTrialBalance(data.prms.dr, data.prog);

            data.Init(new LoadedBrInitParams() { colDef = cols, canSort = false });
            data.title = "Group Details - " + OLManager.Groups.GetName(data.prms.grpId);

            GroupTree tree = new GroupTree(data.prms.grpId);
            // A group id with no tree gives a report with only its title.
            if (tree.root == null)
            {
                return;
            }
            // Dead accounts are left out only while the option reads exactly "hide", its default;
            // any other value shows them.
            BsplHelper.WriteGroupDetails(data, tree.root, 0, data.optVals["deadacc"] == "hide", false, null);
            data.EndRec();
        }

        /// <summary>
        /// Drill-in goes through the same helper that wrote the group lines.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return BsplHelper.DrillIn(data);
        }
    }
}
