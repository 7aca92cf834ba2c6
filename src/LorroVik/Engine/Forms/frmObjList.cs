/*
 * Shows the entries of an IObjList in an acEditGrid and lets the user add, edit, delete, activate
 * or deactivate them, or pick one or several of them, depending on ObjListMode. The constructor
 * builds the button string and prompt from the mode, Load enables the list with the selection
 * criteria and fills the grid, and ProcessButton runs b_add, b_edit and b_del. Add and edit find
 * an edit dialog by reflection on the object type's name. Every change ends in ListDataChanged,
 * which re-enables the list, refreshes the grid and recounts. Derived forms hook in through the
 * virtual Entry*, *UsingDialog and DeletedObject methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Engine.Forms
{
    /// <summary>
    /// manage and show get a close button and the others an OK button. Only manage and fld_details
    /// can get add, edit or delete buttons, and only the three selecting or detail modes set a
    /// prompt.
    /// </summary>
    public enum ObjListMode { manage, single_select, multi_select, fld_details, show }

    /// <summary>
    /// Generic object list form
    /// </summary>
    public class ObjListForm : af
    {
        /// <summary>
        /// The parameterless constructor leaves this at manage.
        /// </summary>
        ObjListMode mode;
        /// <summary>
        /// The same object as objList, seen as grid data; it is handed to the grid in Load.
        /// </summary>
        protected IGridData listData;
        /// <summary>
        /// Load, ListDataChanged and every button command call into this, so it must be set before
        /// the form loads outside design mode.
        /// </summary>
        protected IObjList objList;

        /// <summary>
        /// contains selected id in mode single_select
        /// </summary>
        public Guid selectedValue;

        /// <summary>
        /// contains selected list of ids in mode multi_select
        /// </summary>
        public List<Guid> selectedValues;

        /// <summary>
        /// Passed to objList.Enable on load and on every refresh; the Show Inactive checkbox writes
        /// its ShowInactive flag.
        /// </summary>
        protected SelectionCriteria sc;

        /// <summary>
        /// If the form's dialog is cancelled, the list would not refresh. 
        /// Set this to true if it needs to refresh.
        /// </summary>
        protected bool RefreshOnFormCancel;

        /// <summary>
        /// When null or empty, all three Has*Access checks return true; otherwise "Add", "Edit" or
        /// "Del" is appended, so an id X is checked as XAdd, XEdit and XDel.
        /// </summary>
        public string FeatureAccessId;

        /// <summary>
        /// Set only for fld_details, multi_select and single_select; RearrangeControls hides
        /// lblPrompt when it is null or empty.
        /// </summary>
        private string szPrompt;

        /// <summary>
        /// Set this to false if you want multiple entry select, delete.
        /// </summary>
        public bool NoMultiDelete;

        /// <summary>
        /// Passed with listData to list.Init during Load; nothing in this class assigns it.
        /// </summary>
        protected List<LccDef> ej;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panActive;
        private acCheckBox chkShowInactive;
        private acButton cmdActive;
        private acButton cmdMoveBottom;
        private acButton cmdInactive;
        protected Controls.acEditGrid.acEditGrid list;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblCounts;

        /// <summary>
        /// Uses manage mode and criteria all, with no list, hotkeys or button string, so aqButtons
        /// keeps the empty value from InitializeComponent.
        /// </summary>
        public ObjListForm()
        {
            mode = ObjListMode.manage;
            objList = null;
            selectedValue = Guid.Empty;
            listData = null;

            InitializeComponent();

            sc = SelectionCriteria.all;
        }

        /// <summary>
        /// The names in each tip must match the Name values given to the controls in
        /// InitializeComponent.
        /// </summary>
        public override void AddInDlgHelp(BaloonHelp.IDHInfo hlp)
        {
            hlp.tips.AddRange(new List<BaloonHelp.IDHTip>() { 
                new BaloonHelp.IDHTip() {names = new string[] {"lblCounts"},
                    text="Shows the number of entries in the list"},
                new BaloonHelp.IDHTip() {names = new string[] {"chkShowInactive"}, 
                    text="Show or hide inactive entries"},
                new BaloonHelp.IDHTip() {names = new string[] {"cmdActive"}, 
                    text="Set selected entry (or entries) active"},
                new BaloonHelp.IDHTip() {names = new string[] {"cmdInactive"}, 
                    text="Set selected entry (or entries) inactive"},
                new BaloonHelp.IDHTip() {names = new string[] {"cmdMoveBottom"}, 
                    text="You can sort the list on any column by clicking its title. " +
                         "In such a case, the active and inactive entries will get mixed up.\n" +
                         "Use this button to push the inactive entries to the bottom of the list."}
                });
        }

        /// <summary>
        /// Turns on add, delete and edit and passes no extra buttons.
        /// </summary>
        public ObjListForm(ObjListMode mode, IObjList objList, Guid defValue, SelectionCriteria sc)
            : this(mode, objList, defValue, sc, true, true, true, "")
        {
        }
        /// <summary>
        /// Example: manage mode, not read-only, all three buttons and extras "X" give
        /// "b_close||b_add|b_edit|b_del||X". In read-only mode add and delete are left out but edit
        /// stays. Extras are appended only in manage mode.
        /// </summary>
        public ObjListForm(ObjListMode mode, IObjList objList, Guid defValue, SelectionCriteria sc, bool hasAddButton, bool hasDelButton, bool hasEditButton, string extraButtons)
        {
            this.mode = mode;
            this.objList = objList;
            selectedValue = defValue;
            // The cast goes through object, so objList must also implement IGridData or an
            // InvalidCastException is thrown here.
            listData = (IGridData)(object)objList;
            InitializeComponent();
            this.sc = sc;

            // Maps the A, E and D keys to the same command strings that ProcessButton handles.
            hotkeys.Add(Keys.A, false, true, "b_add");
            hotkeys.Add(Keys.E, false, true, "b_edit");
            hotkeys.Add(Keys.D, false, true, "b_del");

            string btns;
            // manage and show match no case here, so szPrompt stays null and no prompt is shown.
            switch (mode)
            {
                case ObjListMode.fld_details: szPrompt = string.Format(StrTable.GetString("olp_details"), GetObjectName()); break;
                case ObjListMode.multi_select: szPrompt = string.Format(StrTable.GetString("olp_multi_sel"), GetObjectNamePural()); break;
                case ObjListMode.single_select: szPrompt = string.Format(StrTable.GetString("olp_single_sel"), GetObjectName()); break;
            }

            if (mode == ObjListMode.manage || mode == ObjListMode.show)
                btns = "b_close||";
            else
                btns = "b_ok||";

            if (!GARTEVEX.Core.OLHelper.Company.ReadOnlyMode)
                if (hasAddButton)
                    if (mode == ObjListMode.manage || mode == ObjListMode.fld_details)
                        btns += "b_add|";

            if (hasEditButton)
                if (mode == ObjListMode.manage || mode == ObjListMode.fld_details)
                    btns += "b_edit|";

            if (!GARTEVEX.Core.OLHelper.Company.ReadOnlyMode)
                if (hasDelButton)
                    if (mode == ObjListMode.manage || mode == ObjListMode.fld_details)
                        btns += "b_del";
            if ((extraButtons != "") && (mode == ObjListMode.manage))
                btns = btns + "||" + extraButtons;
            this.aqButtons = btns;

            // Read-only mode also disables the Show Inactive, Set Active, Set Inactive and Move to
            // Bottom controls.
            panActive.Enabled = !GARTEVEX.Core.OLHelper.Company.ReadOnlyMode;
        }

        /// <summary>
        /// Looks up the string-table key "on_" plus the lower-cased ObjName; the plural version
        /// below uses "onp_".
        /// </summary>
        protected virtual string GetObjectName()
        {
            return StrTable.GetString("on_" + objList.ObjName.ToLower());
        }
        protected virtual string GetObjectNamePural()
        {
            return StrTable.GetString("onp_" + objList.ObjName.ToLower());
        }
        /// <summary>
        /// Example: count 10, inactive 3 and two rows selected give "10 &lt;plural&gt;; (7 + 3
        /// inactive); 2 selected". A count of exactly 1 uses the singular name, and one selected
        /// row adds nothing.
        /// </summary>
        private void UpdateCounts()
        {
            int count, inactive;
            objList.GetCounts(out count, out inactive);
            lblCounts.Text = count + " " + (count != 1 ? GetObjectNamePural() : GetObjectName());
            if (inactive > 0)
                lblCounts.Text += "; (" + (count - inactive) + " + " + inactive + " inactive)";
            int selected = list.SelectedLines.Count;
            if (selected > 1)
                lblCounts.Text += "; " + selected + " selected";
        }
        public bool HasAddAccess()
        {
            if (string.IsNullOrEmpty(FeatureAccessId)) return true;
            return OLManager.Users.access.HasAccessToFeature(FeatureAccessId + "Add");
        }
        public bool HasEditAccess()
        {
            if (string.IsNullOrEmpty(FeatureAccessId)) return true;
            return OLManager.Users.access.HasAccessToFeature(FeatureAccessId + "Edit");
        }
        public bool HasDeleteAccess()
        {
            if (string.IsNullOrEmpty(FeatureAccessId)) return true;
            return OLManager.Users.access.HasAccessToFeature(FeatureAccessId + "Del");
        }

        /// <summary>
        /// Skipped in design mode, where objList may not exist. Enable must come before Init so the
        /// grid reads rows that match sc.
        /// </summary>
        private void ObjListForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                objList.Enable(sc);
                list.Init(listData, ej);
                list.SetSortColumn(0);
                // -2 is the same sort setting that Move to Bottom applies, so the list starts in
                // that order after the column-0 sort.
                list.SetSortColumn(-2);
                // Guid.Empty means no default value, so no row is selected.
                if (selectedValue != Guid.Empty) list.SelectRow(selectedValue);

                // The access checks run after the grid is filled, and they disable the buttons
                // that the constructor added.
                if (!HasAddAccess()) DisableButton("b_add");
                if (!HasEditAccess()) DisableButton("b_edit");
                if (!HasDeleteAccess()) DisableButton("b_del");

                UpdateCounts();
            }

            // Runs even in design mode.
            if (MainListBox != null) MainListBox.Focus();
        }
        /// <summary>
        /// The order matters: the list is placed against lblCounts and panActive, so both are
        /// placed first, and each button in panActive is placed against the control before it.
        /// </summary>
        public override void RearrangeControls()
        {
            base.RearrangeControls();
            UITools.PlaceControl(panActive, panCtrls, null, panCtrls, panCtrls, 5);
            UITools.PlaceControl(cmdActive, chkShowInactive, null, null, null, 5);
            UITools.PlaceControl(cmdInactive, cmdActive, null, null, null, 5);
            UITools.PlaceControl(cmdMoveBottom, cmdInactive, null, null, null, 5);

            if (string.IsNullOrEmpty(szPrompt))
                lblPrompt.Visible = false;
            else
            {
                lblPrompt.Visible = true;
                lblPrompt.Text = szPrompt;
            }
            UITools.PlaceControl(lblPrompt, panCtrls, panCtrls, panCtrls, null, 5);
            UITools.PlaceControl(lblCounts, null, panCtrls, panCtrls, null, 5);
            UITools.PlaceControl(list, panCtrls, lblCounts, panCtrls, panActive, 5);
        }
        /// <summary>
        /// Callers read selectedValue after a single_select dialog and selectedValues after a
        /// multi_select one.
        /// </summary>
        public override void ReadData()
        {
            selectedValue = list.GetSelectedGuid();
            selectedValues = list.GetSelectedGuidList();
        }

        /// <summary>
        /// Called when a new entry is added to the list, overriden 
        /// in derived classes as and when required.
        /// </summary>
        public virtual void EntryAdded() { }

        /// <summary>
        /// Called when an entry is deleted from the list, overriden 
        /// in derived classes as and when required.
        /// </summary>
        public virtual void EntryDeleted(Guid id) { }

        /// <summary>
        /// Called when an entry is edited, overriden 
        /// in derived classes as and when required.
        /// </summary>
        public virtual void EntryEdited(Guid id) { }

        /// <summary>
        /// Called when selection changes, overriden 
        /// in derived classes as and when required.
        /// </summary>
        public virtual void SelectionChanged() { }

        /// <summary>
        /// Called if the list gets wholly refreshed.
        /// </summary>
        protected void ListDataChanged(object selectedId)
        {
            // Enable runs again so that a change to sc, such as ShowInactive, takes effect before
            // the grid reloads. selectedId is passed on to the grid, and callers pass null when no
            // row needs to be kept.
            objList.Enable(sc);
            list.DataChanged(selectedId);
            UpdateCounts();
        }

        /// <summary>
        /// use this to set some parameters before you call the add dialog.
        /// </summary>
        protected virtual void PreAddObject(object info) { }

        /// <summary>
        /// The edit form is found by name: "frm" plus the object type's name in
        /// Gartevex.LorroVik.Forms.ObjInfo. It must take the info object as its only constructor
        /// argument. If no such type is found, nothing is added and false is returned. Any
        /// exception also ends in false.
        /// </summary>
        protected virtual bool AddObject(object info, out bool areBuffersUpdated)
        {
            // Buffers are reported only when the dialog is not closed with OK; an OK result
            // returns true with this flag false.
            areBuffersUpdated = false;
            try
            {
                PreAddObject(info);

                ObjEditForm frm = null;
                // A name with no assembly qualifier is searched only in the calling assembly and
                // the core library, so the dialog type must be found there or add does nothing.
                Type type = Type.GetType("Gartevex.LorroVik.Forms.ObjInfo.frm" + objList.objType.Name);
                if (type != null) frm = (ObjEditForm)Activator.CreateInstance(type, new object[] { info });
                if (frm != null)
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The object is stored only after OK, and the hook runs after it is
                        // stored.
                        objList.gcAdd(info);
                        AddedObjectUsingDialog(frm, info);
                        return true;
                    }
                    areBuffersUpdated = frm.result_buffersUpdated;
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// in case the add dialog needs to do something... 
        /// override this here and now.
        /// </summary>
        protected virtual void AddedObjectUsingDialog(Form frm, object obj) { } 
        protected virtual void EditedObjectUsingDialog(Form frm, object obj) { }
        protected virtual void DeletedObject(object obj) { } 

        /// <summary>
        /// Uses the same lookup by name as AddObject. It does not store the object; on true the
        /// b_edit case calls gcSet.
        /// </summary>
        protected virtual bool EditObject(object info)
        {
            try
            {
                ObjEditForm frm = null;
                Type type = Type.GetType("Gartevex.LorroVik.Forms.ObjInfo.frm" + objList.objType.Name);
                if (type != null) frm = (ObjEditForm)Activator.CreateInstance(type, new object[] { info });
                if (frm != null)
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        EditedObjectUsingDialog(frm, info);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Process the predefined button commands.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                // objList.objType must have a public parameterless constructor, a public field
                // named id and a public parameterless SetDefaults. These calls sit outside
                // AddObject's try, so a missing member throws here.
                case "b_add":
                    {
                        bool areBuffersUpdated;
                        if (!HasAddAccess()) return;
                        object info = Activator.CreateInstance(objList.objType);
                        System.Reflection.FieldInfo finfo = objList.objType.GetField("id");
                        // Guid.Empty marks the object as new before SetDefaults and the dialog
                        // run.
                        finfo.SetValue(info, Guid.Empty);
                        System.Reflection.MethodInfo minfo = objList.objType.GetMethod("SetDefaults");
                        minfo.Invoke(info, new object[0]);
                        if (AddObject(info, out areBuffersUpdated))
                        {
                            // The id is read back from info after the add and passed on so the
                            // grid refresh gets the added entry's id.
                            finfo = objList.objType.GetField("id");
                            EntryAdded();
                            ListDataChanged((Guid)finfo.GetValue(info));
                        }
                        else if (areBuffersUpdated || RefreshOnFormCancel)
                        {
                            ListDataChanged(null);
                        }
                    }
                    break;
                case "b_edit":
                    {
                        Guid id = list.GetSelectedGuid();
                        // Edit needs an edit right and a selected row; with several rows selected
                        // GetSelectedGuid decides which id is used.
                        if (!HasEditAccess() || id == Guid.Empty)
                        {
                            return;
                        }
                        if (objList.CanEdit(id))
                        {
                            // The entry is locked for the whole edit, and the lock is released
                            // after every branch below.
                            if (OLManager.objLocks.LockObject(id, true, GetObjectName().ToUpper(), StrTable.GetString("b_edit").ToLower()))
                            {
                                // The object is loaded again, and an optional bool field named
                                // deleted is checked; if it is true, the cache is rebuilt and the
                                // list refreshed instead of opening the dialog.
                                object info = objList.gcGetDeep(id);
                                bool deleted = false;
                                System.Reflection.FieldInfo finfo = objList.objType.GetField("deleted");
                                if (finfo != null) deleted = (bool)finfo.GetValue(info);
                                if (deleted)
                                {
                                    MsgBox.Show("e_obj_del", GetObjectName().ToLower(), objList.GetName(id));
                                    objList.CacheList();
                                    ListDataChanged(id);
                                }
                                else if (EditObject(info))
                                {
                                    // The edited copy is stored before the refresh and before
                                    // EntryEdited runs.
                                    objList.gcSet(info);
                                    ListDataChanged(id);
                                    EntryEdited(id);
                                }
                                else if (RefreshOnFormCancel)
                                {
                                    ListDataChanged(id);
                                }
                                OLManager.objLocks.UnlockObject(id);
                            }
                        }
                    }
                    break;
                case "b_del":
                    {
                        if (!HasDeleteAccess()) return;

                        // BeginExclusive must be paired with EndExclusive. The empty-selection
                        // path ends it itself and then breaks; every other path ends it at the
                        // bottom of this case.
                        if (!GARTEVEX.Core.OLHelper.Company.BeginExclusive("delete " + objList.ObjName)) return;

                        // With several rows, one confirmation covers all of them. Each entry is
                        // deleted only if CanDelete and LockObject both succeed, and its name is
                        // collected otherwise.
                        if (list.SelectedLines.Count > 1)
                        {
                            CSVList notDeleted = new CSVList();
                            int failcount = 0, delcount = 0;
                            if (MsgBox.Show("y_delmult", list.SelectedLines.Count, GetObjectNamePural().ToLower()) == Gartevex.Core.UIProvider.MessageResponce.yes)
                            {
                                List<Guid> selectedIds = list.GetSelectedGuidList();
                                foreach (Guid id in selectedIds)
                                {
                                    if (objList.CanDelete(id, false) &&
                                        OLManager.objLocks.LockObject(id, false, GetObjectName().ToUpper(), StrTable.GetString("b_del").ToLower()))
                                    {
                                        object info = objList.gcGet(id);
                                        objList.gcDel(info);
                                        DeletedObject(info);
                                        OLManager.objLocks.UnlockObject(id);
                                        EntryDeleted(id);
                                        delcount++;
                                    }
                                    else
                                    {
                                        failcount++;
                                        notDeleted.Add(objList.GetName(id));
                                    }
                                }
                                // The list is refreshed once, after the loop. Example: 5 selected
                                // with 2 failing shows e_del_obj_fail_succ with 2 and 3; 5 failing
                                // shows e_del_obj_fail.
                                ListDataChanged(null);
                                if (failcount > 0)
                                {
                                    if (delcount > 0)
                                        MsgBox.Show("e_del_obj_fail_succ", failcount, GetObjectName(), GetObjectNamePural(), delcount);
                                    else
                                        MsgBox.Show("e_del_obj_fail", failcount, GetObjectName(), GetObjectNamePural());
                                }
                            }
                        }
                        else
                        {
                            Guid id = list.GetSelectedGuid();
                            if (id == Guid.Empty)
                            {
                                GARTEVEX.Core.OLHelper.Company.EndExclusive();
                                break;
                            }
                            if (objList.CanDelete(id, true))
                            {
                                // The entry is locked before the confirmation is shown, and it is
                                // unlocked whichever answer is given.
                                if (OLManager.objLocks.LockObject(id, true, GetObjectName().ToUpper(), StrTable.GetString("b_del").ToLower()))
                                {
                                    if (MsgBox.Show("y_delcnf", GetObjectName().ToLower(), objList.GetName(id)) == Gartevex.Core.UIProvider.MessageResponce.yes)
                                    {
                                        object info = objList.gcGet(id);
                                        objList.gcDel(info);
                                        DeletedObject(info);
                                        OLManager.objLocks.UnlockObject(id);
                                        ListDataChanged(null);
                                        EntryDeleted(id);
                                    }
                                    else
                                        OLManager.objLocks.UnlockObject(id);
                                }
                            }
                        }

                        GARTEVEX.Core.OLHelper.Company.EndExclusive();
                    }
                    break;
            }
        }

        /// <summary>
        /// Edit is offered only in manage mode; in the other modes a double-click accepts the
        /// dialog with the clicked selection.
        /// </summary>
        private void list_aqDoubleClick(object id)
        {
            if (mode == ObjListMode.manage)
                ProcessButton("b_edit");
            else
                AcceptDialog();
        }

        private void cmdActive_Click(object sender, EventArgs e)
        {
            SetInactive(false);
        }
        private void cmdInactive_Click(object sender, EventArgs e)
        {
            SetInactive(true);
        }
        /// <summary>
        /// Called after a set active/inactive
        /// </summary>
        public virtual void EntryActivationChanged(object info, bool isSetInactive) { }

        /// <summary>
        /// Each selected entry is flipped, passed to the hook and refreshed one by one; an empty id
        /// ends the loop, and the ids after it are left unchanged.
        /// </summary>
        private void SetInactive(bool inactive)
        {
            List<Guid> ids = list.GetSelectedGuidList();
            foreach (Guid id in ids)
            {
                if (id == Guid.Empty) return;
                object info = objList.gcGet(id);
                objList.gcActiveInactive(inactive, info);
                EntryActivationChanged(info, inactive);
                ListDataChanged(id);
            } 
        }
        /// <summary>
        /// Wired to the checkbox's Click event. The selected id is kept across the refresh, and the
        /// Move to Bottom button is checked again afterwards.
        /// </summary>
        private void chkShowInactive_CheckedChanged(object sender, EventArgs e)
        {
            Guid id = list.GetSelectedGuid();
            sc.ShowInactive = chkShowInactive.Checked;
            ListDataChanged(id);
            list_aqSortOrderChanged();
        }
        private void cmdMoveBottom_Click(object sender, EventArgs e)
        {
            list.SetSortColumn(-2);
        }

        /// <summary>
        /// The button is shown only while inactive entries are visible and the first sort column is
        /// not the -2 setting.
        /// </summary>
        private void list_aqSortOrderChanged()
        {
            cmdMoveBottom.Visible = (list.GetFirstSortColumn() != -2) && chkShowInactive.Checked;
        }

        /// <summary>
        /// Layout is done here only in design mode.
        /// </summary>
        private void ObjListForm_Shown(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                RearrangeControls();
            }
        }

        /// <summary>
        /// With NoMultiDelete set, delete needs exactly one selected row; otherwise it needs at
        /// least one. Edit always needs exactly one. Example: 3 rows selected with NoMultiDelete
        /// false enables delete and disables edit.
        /// </summary>
        private void list_aqValueChanged()
        {
            EnaDisButton("b_del", ((NoMultiDelete && list.SelectedLines.Count == 1) ||
                (!NoMultiDelete && list.SelectedLines.Count > 0)) && HasDeleteAccess());
            EnaDisButton("b_edit", (list.SelectedLines.Count == 1) && HasEditAccess());
            UpdateCounts();
            this.SelectionChanged();
        }

        private void ObjListForm_Enter(object sender, EventArgs e)
        {
            if (MainListBox != null) MainListBox.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The checkbox starts checked, Move to Bottom starts hidden and the grid
        /// allows multi-select. The grid is set as MainListBox, which Load and Enter focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.panActive = new System.Windows.Forms.Panel();
            this.chkShowInactive = new acCheckBox();
            this.cmdActive = new acButton();
            this.cmdMoveBottom = new acButton();
            this.cmdInactive = new acButton();
            this.list = new Controls.acEditGrid.acEditGrid();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblCounts = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panActive.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(743, 472);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblCounts);
            this.panCtrls.Controls.Add(this.lblPrompt);
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Controls.Add(this.panActive);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(661, 464);
            this.panCtrls.TabIndex = 0;
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(669, 4);
            this.panButtons.Size = new System.Drawing.Size(70, 464);
            // 
            // panActive
            // 
            this.panActive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panActive.BackColor = System.Drawing.Color.Transparent;
            this.panActive.Controls.Add(this.chkShowInactive);
            this.panActive.Controls.Add(this.cmdActive);
            this.panActive.Controls.Add(this.cmdMoveBottom);
            this.panActive.Controls.Add(this.cmdInactive);
            this.panActive.Location = new System.Drawing.Point(7, 419);
            this.panActive.Name = "panActive";
            this.panActive.Size = new System.Drawing.Size(649, 40);
            this.panActive.TabIndex = 1;
            // 
            // chkShowInactive
            // 
            this.chkShowInactive.aqStrID = "cb_show_inactive";
            this.chkShowInactive.AutoSize = true;
            this.chkShowInactive.BackColor = System.Drawing.Color.Transparent;
            this.chkShowInactive.Checked = true;
            this.chkShowInactive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowInactive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShowInactive.Location = new System.Drawing.Point(3, 11);
            this.chkShowInactive.Name = "chkShowInactive";
            this.chkShowInactive.Size = new System.Drawing.Size(98, 19);
            this.chkShowInactive.TabIndex = 0;
            this.chkShowInactive.TabStop = false;
            this.chkShowInactive.Text = "Show Inactive";
            this.chkShowInactive.UseVisualStyleBackColor = false;
            this.chkShowInactive.Click += new System.EventHandler(this.chkShowInactive_CheckedChanged);
            // 
            // cmdActive
            // 
            this.cmdActive.aqStrID = "b_set_active";
            this.cmdActive.AutoSize = true;
            this.cmdActive.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdActive.BackColor = System.Drawing.Color.Transparent;
            this.cmdActive.FlatAppearance.BorderSize = 0;
            this.cmdActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdActive.Location = new System.Drawing.Point(130, 8);
            this.cmdActive.Name = "cmdActive";
            this.cmdActive.Size = new System.Drawing.Size(69, 25);
            this.cmdActive.TabIndex = 1;
            this.cmdActive.TabStop = false;
            this.cmdActive.Text = "Set Active";
            this.cmdActive.UseVisualStyleBackColor = true;
            this.cmdActive.Click += new System.EventHandler(this.cmdActive_Click);
            // 
            // cmdMoveBottom
            // 
            this.cmdMoveBottom.aqStrID = "b_inactive_to_bottom";
            this.cmdMoveBottom.AutoSize = true;
            this.cmdMoveBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdMoveBottom.BackColor = System.Drawing.Color.Transparent;
            this.cmdMoveBottom.FlatAppearance.BorderSize = 0;
            this.cmdMoveBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMoveBottom.Location = new System.Drawing.Point(295, 8);
            this.cmdMoveBottom.Name = "cmdMoveBottom";
            this.cmdMoveBottom.Size = new System.Drawing.Size(187, 25);
            this.cmdMoveBottom.TabIndex = 3;
            this.cmdMoveBottom.TabStop = false;
            this.cmdMoveBottom.Text = "Move Inactive Entries to Bottom";
            this.cmdMoveBottom.UseVisualStyleBackColor = true;
            this.cmdMoveBottom.Visible = false;
            this.cmdMoveBottom.Click += new System.EventHandler(this.cmdMoveBottom_Click);
            // 
            // cmdInactive
            // 
            this.cmdInactive.aqStrID = "b_set_inactive";
            this.cmdInactive.AutoSize = true;
            this.cmdInactive.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdInactive.BackColor = System.Drawing.Color.Transparent;
            this.cmdInactive.FlatAppearance.BorderSize = 0;
            this.cmdInactive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdInactive.Location = new System.Drawing.Point(210, 8);
            this.cmdInactive.Name = "cmdInactive";
            this.cmdInactive.Size = new System.Drawing.Size(79, 25);
            this.cmdInactive.TabIndex = 2;
            this.cmdInactive.TabStop = false;
            this.cmdInactive.Text = "Set Inactive";
            this.cmdInactive.UseVisualStyleBackColor = true;
            this.cmdInactive.Click += new System.EventHandler(this.cmdInactive_Click);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list.aqMultiSelect = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(7, 31);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(647, 382);
            this.list.TabIndex = 0;
            this.list.aqValueChanged += new Fields.ValueChanged(this.list_aqValueChanged);
            this.list.aqDoubleClick += new Fields.ItemDoubleClicked(this.list_aqDoubleClick);
            this.list.aqSortOrderChanged += new EngineStateChangeEvent(this.list_aqSortOrderChanged);
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrompt.Location = new System.Drawing.Point(7, 8);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(47, 15);
            this.lblPrompt.TabIndex = 2;
            this.lblPrompt.Text = "label1";
            // 
            // lblCounts
            // 
            this.lblCounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCounts.BackColor = System.Drawing.Color.Transparent;
            this.lblCounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounts.Location = new System.Drawing.Point(373, 8);
            this.lblCounts.Name = "lblCounts";
            this.lblCounts.Size = new System.Drawing.Size(268, 15);
            this.lblCounts.TabIndex = 2;
            this.lblCounts.Text = "label1";
            this.lblCounts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ObjListForm
            // 
            this.aqButtons = "";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.ControlBox = false;
            this.MainListBox = this.list;
            this.Name = "ObjListForm";
            this.Load += new System.EventHandler(this.ObjListForm_Load);
            this.Shown += new System.EventHandler(this.ObjListForm_Shown);
            this.Enter += new System.EventHandler(this.ObjListForm_Enter);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panActive.ResumeLayout(false);
            this.panActive.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
