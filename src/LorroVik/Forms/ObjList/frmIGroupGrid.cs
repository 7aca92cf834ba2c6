/*
 * Lists item groups from OLManager.IGroups and adds a CSV import for them. Adding, editing and
 * deleting use the base form's behaviour unchanged. ImportIGrpHelper follows the same steps as the
 * account group importer: CanStart requires name and parent columns and resets per-run state, then
 * ProcessLine validates each row and stores an IGroupInfo when create is true. Names are checked
 * against the item groups, never the account groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using System.Windows.Forms;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmIGroupGrid : ObjListForm
    {
        private IContainer components = null;

        /// <summary>
        /// The constructor flags match frmGroupGrid's, including the import button name that
        /// ProcessButton handles below.
        /// </summary>
        public frmIGroupGrid(LorroVik.Engine.Forms.ObjListMode mode, Guid defValue, SelectionCriteria sc)
            : base(mode, OLManager.IGroups, defValue, sc, true, true, true, "b_imp_csv")
        {
            InitializeComponent();
            FeatureAccessId = "iGrp";
            RefreshOnFormCancel = true;
            // The import is gated by "impItem", the same key frmItemGrid checks, rather than
            // "impAcc".
            if (!OLManager.Users.access.HasAccessToFeature("impItem"))
            {
                HideButton("b_imp_csv");
            }
        }

        /// <summary>
        /// Only the import button is handled here, and a successful import refreshes with a null id
        /// because many groups may be added.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_imp_csv":
                    ImportIGrpHelper helper = new ImportIGrpHelper();
                    frmImpCSV f = new frmImpCSV(helper);
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        ListDataChanged(null);
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmIGroupGrid";
        }

        #endregion
    }

    /// <summary>
    /// Uses the same string ids as the account group importer, so both imports show the same title
    /// and create label. Only name, description and parent columns are offered, and canUpdate is
    /// false.
    /// </summary>
    public class ImportIGrpHelper : ImportHelper
    {
        HashSet<string> grpNames;

        public ImportIGrpHelper()
            : base(null)
        {
            stridCreate = "t_crea_grp";
            stridTitle = "frmImpGrp";
            hasCusFields = false;
            canUpdate = false;
        }

        public override void FillAvailableTypes(object FillParam)
        {
            availableTypes.Add(impColType.name);
            availableTypes.Add(impColType.descr);
            availableTypes.Add(impColType.parent);
        }

        /// <summary>
        /// Both scans end at map.Count when no column has the wanted type. A mapping without a name
        /// column, or without a parent column, shows a message and stops the import. Success clears
        /// the error count and starts a new name set for this run.
        /// </summary>
        public override bool CanStart()
        {
            int i;
            for (i = 0; i < map.Count; i++)
                if (map[i].type == impColType.name)
                    break;
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_name");
                return false;
            }

            for (i = 0; i < map.Count; i++)
                if (map[i].type == impColType.parent)
                    break;
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_parent");
                return false;
            }

            data.ErrorCount = 0;
            grpNames = new HashSet<string>();

            return true;

        }

        /// <summary>
        /// Two passes per row. The first checks the name, and the second, run only if the first
        /// found no error, fills parent and description. Bad rows flag the failing column,
        /// increment data.ErrorCount and still return true.
        /// </summary>
        public override Boolean ProcessLine(ImpEntry entry, Boolean create)
        {
            int j;
            IGroupInfo gender = null;
            Boolean hasError = false;
            Guid id;

            string name = "";

            // In update mode gender stays null until the name lookup loads the existing item
            // group.
            if (!IsUpdate)
            {
                gender = new IGroupInfo();
                gender.SetDefaults();
            }

            String s;
            for (j = 0; !hasError && j < map.Count; j++)
            {
                switch (map[j].type)
                {
                    case impColType.name:
                        if (entry.cols.Count > j)
                            name = entry.cols[j].Trim();
                        else
                            name = "";
                        // Example: "  Tools " is trimmed to "Tools". It must not be empty, must be
                        // at most 60 characters, and must not match "TOOLS" seen earlier in this
                        // run.
                        if (name == "")
                        {
                            entry.error = StrTable.GetString("e_ai_no_name");
                            entry.hasError[j] = true; hasError = true;
                        }

                        else if (name.Length > 60)
                        {
                            entry.error = String.Format(StrTable.GetString("e_ai_long_name"), 60);
                            entry.hasError[j] = true; hasError = true;
                        }

                        else if (grpNames.Contains(name.ToUpper()))
                        {
                            entry.error = String.Format(StrTable.GetString("e_ai_dup_name"), name);
                            entry.hasError[j] = true; hasError = true;
                        }

                        else
                        {
                            // New groups need a name absent from OLManager.IGroups, while updates
                            // need one that is present.
                            id = OLManager.IGroups.GetIdFromDatabase(name);

                            if (IsUpdate)
                            {
                                if (id == Guid.Empty)
                                {
                                    entry.error = String.Format(StrTable.GetString("e_ai_notfound"), name);
                                    entry.hasError[j] = true; hasError = true;
                                }
                                else
                                {
                                    gender = (IGroupInfo)OLManager.IGroups.gcGet(id);
                                }
                            }
                            else
                            {
                                if (id != Guid.Empty)
                                {
                                    entry.error = String.Format(StrTable.GetString("e_ai_exsists"), name);
                                    entry.hasError[j] = true; hasError = true;
                                }
                                else
                                {
                                    gender.name = name;
                                }
                            }
                        }
                        break;
                }
            }

            // The trimmed cell text s feeds the description case. Like the first loop, this one
            // stops at the first error.
            for (j = 0; !hasError && j < map.Count; j++)
            {
                if (entry.cols.Count > j)
                    s = entry.cols[j].Trim();
                else
                    s = "";

                switch (map[j].type)
                {
                    case impColType.parent:
                        if (entry.cols.Count > j)
                            s = entry.cols[j].Trim();
                        else
                            s = "";
                        // An empty or unknown parent name gives Guid.Empty and marks the row as
                        // bad.
                        id = OLManager.IGroups.GetIdFromDatabase(s);
                        if (id == Guid.Empty)
                        {
                            entry.error = String.Format(StrTable.GetString("e_badarent"), s);
                            entry.hasError[j] = true; hasError = true;
                        }
                        gender.parent = id;
                        break;
                    case impColType.descr:
                        gender.descr = s;
                        break;
                }
            }
            // Failed rows are counted here and never stored.
            if (hasError)
            {
                data.ErrorCount++;
                return true;
            }

            // Recording the name even without create makes duplicates inside the same run fail.
            // Storing uses gcSet in update mode and gcAdd otherwise.
            grpNames.Add(name.ToUpper());
            if (create)
            {
                gender.Truncate();

                if (IsUpdate)
                    OLManager.IGroups.gcSet(gender);
                else
                    OLManager.IGroups.gcAdd(gender);
            }
            return true;
        }
    }
}
