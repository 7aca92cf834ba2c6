/*
 * Lists the script entries held in OLManager.scripts and handles three buttons itself. b_add reads
 * a crypted .aqs file. It stops if the file needs a newer program version, or if an undeleted
 * stored copy with the same id has an equal or higher ver. Otherwise it stores the script,
 * compiles it and registers its event handler. b_del unregisters the handler, deletes the row in
 * the database, then recaches and refreshes the list. Activation changes and accepted edits keep
 * each entry's handler registration in step with its state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.Accept;
using Gartevex.LorroVik.Forms.Script;
using AqScript = GARTEVEX.Core.AqScript;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmScriptGrid : ObjListForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The base form gets the script list and "t_details" as its extra button id, which
        /// ProcessButton answers by showing the selected entry's notes.
        /// </summary>
        public frmScriptGrid(ObjListMode mode, Guid defValue, SelectionCriteria sc) :
            base(mode, OLManager.scripts, defValue, sc, true, true, false, "t_details")
        {
            // Set before InitializeComponent; b_del below always works on the single selected
            // entry.
            this.NoMultiDelete = true;
            InitializeComponent();
        }
        /// <summary>
        /// Handles b_add, b_del and t_details and passes every other button id to the base form
        /// unchanged.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            scriptInfo info;
            Guid id;

            switch (btn)
            {
                case "b_add":
                    OpenFileDialog dl = new System.Windows.Forms.OpenFileDialog();
                    dl.DefaultExt = ".aqs";
                    dl.Filter = "GARTEVEX Script (*.aqs)|*.aqs";
                    dl.Multiselect = false;
                    // A cancelled file dialog leaves the cache and the list untouched.
                    if (dl.ShowDialog() != DialogResult.OK) break;
                    string data = Util.ReadCryptedFile(dl.FileName);
                    info = scriptInfo.strtoobj(data);
                    // minAqVer is compared with the running program's full version; a script that
                    // needs a later version stops here, with that version shown in the message.
                    if (info.minAqVer > aqVersion.FullVersion)
                    {
                        MsgBox.Show("e_scr_old_ver", Util.VersionToDisplayString(info.minAqVer));
                        break;
                    }
                    scriptInfo curInfo = (scriptInfo)OLManager.scripts.gcGet(info.id);
                    // An existing entry blocks the import only when it is not marked deleted and
                    // its ver is the same or newer. For example, stored ver 3 refuses file ver 2
                    // or 3 but lets file ver 4 replace it.
                    if (curInfo != null && !curInfo.deleted && curInfo.ver >= info.ver)
                    {
                        MsgBox.Show("e_scr_dup");
                        break;
                    }
                    // A new id is added to the cache under info.id. A known id, even one marked
                    // deleted, is overwritten with gcSet after the old entry's handler is
                    // unregistered.
                    if (curInfo == null)
                        OLManager.scripts.gcAdd(info, info.id);
                    else
                    {
                        AqScript.AqScriptManager.UnRegisterEventHandler(curInfo);
                        OLManager.scripts.gcSet(info);
                    }
                    // Compile runs before RegisterEventHandler, the same order
                    // EntryActivationChanged uses when an entry becomes active.
                    info.Compile();
                    AqScript.AqScriptManager.RegisterEventHandler(info);
                    ListDataChanged(info.id);
                    break;
                case "b_del":
                    id = list.GetSelectedGuid();
                    if (id == Guid.Empty) break;
                    // Stops when the list reports that the entry cannot be deleted.
                    if (!objList.CanDelete(id, true)) break;
                    info = (scriptInfo)objList.gcGet(id);
                    // The confirmation combines the lower-cased display name of the list's object
                    // type with the script name; any answer but yes cancels the delete.
                    if (MsgBox.Show("y_delcnf", Core.Common.StrTable.GetString("on_" + objList.ObjName.ToLower()).ToLower(),
                            info.name)  != Gartevex.Core.UIProvider.MessageResponce.yes)
                        break;
                    // The handler is unregistered before the row is deleted. The cache is then
                    // reloaded and the list refreshed with no id to select.
                    AqScript.AqScriptManager.UnRegisterEventHandler(info);
                    DataBase.NonQuery(HCSQL.DeleteScript(info.id));
                    OLManager.scripts.CacheList();
                    ListDataChanged(Guid.Empty);
                    break;
                case "t_details":
                    id = list.GetSelectedGuid();
                    if (id == Guid.Empty) break;
                    info = (scriptInfo)objList.gcGet(id);
                    // Shows the entry's smlNotes in a modal frmSMLShow.
                    Forms.Other.frmSMLShow frm = new Forms.Other.frmSMLShow("@", info.smlNotes);
                    frm.ShowDialog();
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        /// <summary>
        /// Receives the entry whose active state changes. Going inactive only unregisters its
        /// handler, while going active compiles the entry and registers it again.
        /// </summary>
        public override void EntryActivationChanged(object info, bool isSetInactive)
        {
            if (isSetInactive)
            {
                AqScript.AqScriptManager.UnRegisterEventHandler((scriptInfo)info);
                return;
            }
            ((scriptInfo)info).Compile();
            AqScript.AqScriptManager.RegisterEventHandler((scriptInfo)info);
        }

        /// <summary>
        /// Returns true only when frmEditScript closes with OK. The handler is then unregistered
        /// and registered again for the edited object.
        /// </summary>
        protected override bool EditObject(object obj)
        {
            scriptInfo info = (scriptInfo)obj;
            frmEditScript frm = new frmEditScript(info);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                AqScript.AqScriptManager.UnRegisterEventHandler(info);
                AqScript.AqScriptManager.RegisterEventHandler(info);
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponents

        /// <summary>
        /// Only places and sizes controls inherited from the base form, with layout suspended
        /// around the changes.
        /// </summary>
        private void InitializeComponent()
        {
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.aqFontSize = 9;
            this.list.Location = new System.Drawing.Point(5, 25);
            this.list.Size = new System.Drawing.Size(651, 389);
            this.list.TabIndex = 3;
            // 
            // panButtons
            // 
            this.panButtons.Size = new System.Drawing.Size(70, 401);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(669, 409);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // frmScriptGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.Name = "frmScriptGrid";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
