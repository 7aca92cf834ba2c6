/*
 * Lists account groups from OLManager.Groups and adds a CSV import for them. Adding and editing go
 * through frmGroupInfo. After the dialog closes with OK, the split definition cached by that form
 * is saved to OLManager.csDefSplits under the group's id. Every add, delete or edit calls
 * BuildAttribs on the group list. ImportGrpHelper drives the import: CanStart checks the column
 * mapping and resets per-run state, then ProcessLine validates each row's name and parent and
 * stores the group when create is true.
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
    public class frmGroupGrid : ObjListForm
    {
        private IContainer components = null;
        public frmGroupGrid(LorroVik.Engine.Forms.ObjListMode mode, Guid defValue, SelectionCriteria sc)
            : base(mode, OLManager.Groups, defValue, sc, true, true, true, "b_imp_csv")
        {
            InitializeComponent();
            FeatureAccessId = "Grp";
            RefreshOnFormCancel = true;
            // The import button is hidden unless the current user has the "impAcc" feature. The
            // name "b_imp_csv" passed to the base constructor must match the one hidden here and
            // the one handled in ProcessButton.
            if (!OLManager.Users.access.HasAccessToFeature("impAcc"))
            {
                HideButton("b_imp_csv");
            }
        }

        /// <summary>
        /// All three entry hooks call BuildAttribs on the whole group list rather than acting on
        /// the changed id alone.
        /// </summary>
        public override void EntryAdded()
        {
            OLManager.Groups.BuildAttribs();
        }

        public override void EntryDeleted(Guid id)
        {
            OLManager.Groups.BuildAttribs();
        }

        public override void EntryEdited(Guid id)
        {
            OLManager.Groups.BuildAttribs();
        }

        /// <summary>
        /// areBuffersUpdated is always false here. The group is added with gcAdd before its split
        /// list is saved under info's id. Cancelling adds nothing and returns false.
        /// </summary>
        protected override bool AddObject(Object info, out bool areBuffersUpdated)
        {
            areBuffersUpdated = false;
            frmGroupInfo f = new frmGroupInfo(info);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                OLManager.Groups.gcAdd(info);
                OLManager.csDefSplits.SaveList(((GroupInfo)info).id, f.cachedCsDef);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Editing saves only the cached split definition. Unlike AddObject, no list call is made
        /// here, and the return value tells whether the dialog closed with OK.
        /// </summary>
        protected override bool EditObject(Object info)
        {
            frmGroupInfo f = new frmGroupInfo(info);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                OLManager.csDefSplits.SaveList(((GroupInfo)info).id, f.cachedCsDef);
                return true;
            }
            return false;
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_imp_csv":
                    ImportGrpHelper helper = new ImportGrpHelper();
                    frmImpCSV f = new frmImpCSV(helper);
                    // ListDataChanged gets null rather than one id, because an import can add many
                    // groups.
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
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Location = new System.Drawing.Point(5, 25);
            this.list.Size = new System.Drawing.Size(651, 389);
            this.list.TabIndex = 3;
            // 
            // panButtons
            // 
            this.panButtons.Size = new System.Drawing.Size(70, 423);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(669, 431);
            this.panAnch.Size = new System.Drawing.Size(70, 37);
            // 
            // frmGroupGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.Name = "frmGroupGrid";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Import settings for groups. Only name, description and parent columns are offered, custom
    /// fields are off, and canUpdate is set to false.
    /// </summary>
    public class ImportGrpHelper : ImportHelper
    {
        HashSet<string> grpNames;

        public ImportGrpHelper()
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
        /// Each loop reaches map.Count only when no column has the wanted type. That is how a
        /// missing name or parent column is detected, and either case shows a message and stops
        /// before any row is read. Example: column types [descr, name] end the first loop at i = 1,
        /// but the second loop ends at i = 2 = Count, which gives "e_imp_no_parent". Passing both
        /// checks resets the error count and the set of names seen in this run.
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
        /// Validates one row in two passes and stores it when create is true and no error was
        /// found. The first pass looks only at name columns. The second pass runs only if the first
        /// found no error, and fills parent and description. A bad row sets entry.error and the
        /// flag of the failing column and increments data.ErrorCount, but still returns true, so
        /// the return value does not mark bad rows.
        /// </summary>
        public override Boolean ProcessLine(ImpEntry entry, Boolean create)
        {
            int j;
            GroupInfo gender = null;
            Boolean hasError = false;
            Guid id;

            string name = "";

            // In update mode no new object is made, and gender stays null until the name lookup
            // below loads the existing group.
            if (!IsUpdate)
            {
                gender = new GroupInfo();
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
                        // Names are trimmed, and a missing column counts as empty. The checks run
                        // in order: empty, longer than 60 characters, already used earlier in this
                        // run (compared in upper case), and finally the database lookup.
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
                            // A new group needs a name not yet in the database, while an update
                            // needs one that is. Example: a new import of "Sales" when a group
                            // "Sales" already exists gives "e_ai_exsists".
                            id = OLManager.Groups.GetIdFromDatabase(name);

                            if (IsUpdate)
                            {
                                if (id == Guid.Empty)
                                {
                                    entry.error = String.Format(StrTable.GetString("e_ai_notfound"), name);
                                    entry.hasError[j] = true; hasError = true;
                                }
                                else
                                {
                                    gender = (GroupInfo)OLManager.Groups.gcGet(id);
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

            // hasError stops this loop at the first bad column. The trimmed text s computed here
            // is what the description case stores.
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
                        // The parent must be an existing group name. An empty or unknown name
                        // gives Guid.Empty, which marks the row as bad and ends the loop.
                        id = OLManager.Groups.GetIdFromDatabase(s);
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
            if (hasError)
            {
                data.ErrorCount++;
                return true;
            }

            // The upper-cased name is recorded for good rows even when create is false. Later rows
            // in the same run with that name in any letter case are then rejected as duplicates.
            grpNames.Add(name.ToUpper());
            if (create)
            {
                // Truncate runs just before storing. gcSet is used in update mode and gcAdd
                // otherwise.
                gender.Truncate();

                if (IsUpdate)
                    OLManager.Groups.gcSet(gender);
                else
                    OLManager.Groups.gcAdd(gender);
            }
            return true;
        }
    }
}
