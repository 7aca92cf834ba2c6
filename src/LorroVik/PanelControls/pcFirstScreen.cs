/*
 * Drives the start-up screen from which a company is chosen, created, restored, backed up or
 * imported. FillCompanyList reads the companies under the configured data path into companyList
 * and into the grid, and the Open, Backup, Enter and double-click paths then look up the selected
 * grid Guid in that dictionary. Opening goes through OpenCompany, which records the company as
 * recent and raises CompanySelected. Actions that change the data on disk call ShowPanel or
 * FillCompanyList afterwards so the grid is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Gartevex.Engine;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.BaloonHelp;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.LorroVik.Forms.Comp;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.PanelControls
{
    public partial class pcFirstScreen : Gartevex.LorroVik.Engine.Panels.ap
    {
        /// <summary>
        /// Raised with no arguments by the Create button; the list is refilled after the handler
        /// returns, and nothing happens while no handler is attached.
        /// </summary>
        public GARTEVEXEvent CreateClicked;
        /// <summary>
        /// Raised only after Company.Open succeeds and the recent company has been written to the
        /// config.
        /// </summary>
        public GARTEVEXEvent CompanySelected;

        /// <summary>
        /// Null until FillCompanyList has run, and left null if the company list comes back null,
        /// so every handler checks it before use.
        /// </summary>
        private Dictionary<Guid, List<CompanyListInfo>> companyList;// Key is guid of unique companies which is same for multiple versions. and list is of specific companies, each specific company is unique for the version
        // Contructor.
        public pcFirstScreen()
        {
            InitializeComponent();
            // The version label is filled once, when the control is built, from the running
            // program's full version.
            lblVersion.Text = Util.VersionToDisplayString(aqVersion.FullVersion);
        }

        public override void PlaceControls()
        {
            base.PlaceControls();
            // Each control is placed relative to the neighbours passed in, with a spacing of 8;
            // CompList is placed last because it is bounded by lblCompList, panCompListButtons and
            // chkReadOnly.
            UITools.PlaceControl(panCompListButtons, null, lblCompList, panComp, panComp, 8);
            UITools.PlaceControl(chkReadOnly, panComp, null, panCompListButtons, panComp, 8);
            UITools.PlaceControl(CompList, panComp, lblCompList, panCompListButtons, chkReadOnly, 8);
            UITools.PlaceControl(cmdRefreshList, null, panComp, panCompListButtons, null, 8);
        }
        private void pcFirstScreen_Load(System.Object sender, System.EventArgs e)
        {
            // Skipped in the designer, where the data path and the company store should not be
            // touched.
            if (!this.DesignMode)
            {
                PrepairControl();

                // Subscribing to the data path event keeps the Restore and Backup buttons in step
                // with later path changes; the direct call sets their state for the current path.
                EngineEvents.onDataPathChanged += EnableDisableDataPathButtons;
                EnableDisableDataPathButtons();

                CompList.Focus();
            }
        }
        private void EnableDisableDataPathButtons()
        {
            // Restore and Backup are offered only for an available SQL CE data path, the same test
            // cmdRestore_Click repeats before opening its dialog.
            cmdRestore.Visible = DataPath.IsDatapathAvailable && DataPath.IsSQLCE;
            cmdBackup.Visible = DataPath.IsDatapathAvailable && DataPath.IsSQLCE;

        }
        private void FillCompanyList()
        {
            lblDataPath.Text = DataPath.DisplayValue;
            companyList = Company.GetCompanyListGridData(Config.DataPath);

            EditGridData gridData = new EditGridData();
            // Nine columns; the third is titled as a file or as a database depending on the
            // storage type, and each full row must add exactly one cell per column.
            gridData.Init(new List<GridColumn>(new GridColumn[] { 
                new GridColumn() { Title = "t_name", Width = 200, type = ColumnType.CT_STRING }
                ,new GridColumn() { Title = "t_descr", Width = 220, type = ColumnType.CT_STRING }
                ,new GridColumn() { Title = DataPath.IsSQLCE ? "t_file" : "t_database", Width = 120, type = ColumnType.CT_STRING }
                ,new GridColumn() { Title = "t_ver", Width = 120, type = ColumnType.CT_STRING }
                ,new GridColumn() { Title = "t_data_ver", Width = 120, type = ColumnType.CT_INT }
                ,new GridColumn() { Title = "t_enterdupto", Width = 120, type = ColumnType.CT_DATE }
                ,new GridColumn() { Title = "ct_lockupto", Width = 120, type = ColumnType.CT_DATE }
                ,new GridColumn() { Title = "t_lopen_on", Width = 120, type = ColumnType.CT_DATETIME }
                ,new GridColumn() { Title = "t_lopen_by", Width =  120, type = ColumnType.CT_STRING }
            }));

            // On a null list the grid keeps its previous contents and the count label is not
            // updated.
            if (companyList == null) return;

            int numberOfCompanies = 0;
            foreach (KeyValuePair<Guid, List<CompanyListInfo>> cmpList in companyList)
            {
                // Groups with no entries produce no row and are not counted.
                if (cmpList.Value.Count > 0)
                {
                    // The row id is the first entry's id, and the row takes its name and
                    // description from that first entry.
                    gridData.BegingRow(cmpList.Value[0].id);
                    gridData.AddCell(cmpList.Value[0].name);
                    gridData.AddCell(cmpList.Value[0].descr);

                    
                    if (cmpList.Value.Count == 1)
                    {
                        gridData.AddCell(Path.GetFileName(cmpList.Value[0].path));
                        gridData.AddCell(Util.VersionToString(cmpList.Value[0].version));
                        gridData.AddCell(cmpList.Value[0].dataVersion);
                        gridData.AddCell(cmpList.Value[0].EnteredUpto);
                        gridData.AddCell(cmpList.Value[0].LockedUpto);
                        gridData.AddCell(cmpList.Value[0].LastOpenOn);
                        gridData.AddCell(cmpList.Value[0].LastOpenBy);

                        // Version checks run in order: below the fixed minimum 10104001 is an
                        // error, newer than this program is an error, older is only a warning, and
                        // an equal version leaves the row clean.
                        if (cmpList.Value[0].version < 10104001) gridData.SetRowError("e_cmp_no_open_old");
                        else if (cmpList.Value[0].version > aqVersion.FullVersion) gridData.SetRowError("e_cmp_open_new", Util.VersionToString(cmpList.Value[0].version));
                        else if (cmpList.Value[0].version < aqVersion.FullVersion) gridData.SetRowWaning("e_cmp_open_old", Util.VersionToString(cmpList.Value[0].version));
                    }
                    else
                    {
                        // A group with several versions fills only the file, version and
                        // data-version columns; the date and last-opened columns get no cells.
                        gridData.AddCell("<Multiple Versions>");
                        gridData.AddCell((string)null);
                        gridData.AddCell((string)null);

                        // The warning passes the number of versions in the group and depends only
                        // on the first entry's version.
                        if (cmpList.Value[0].version < aqVersion.FullVersion) gridData.SetRowWaning("e_cmp_open_multver", cmpList.Value.Count);
                    }

                    numberOfCompanies++;
                    gridData.EndRow();
                }
            }
            // For example, with 3 rows the label reads the translated list title followed by " (3
            // " plus the translated plural word and ")".
            lblCompList.Text = StrTable.GetString("t_cmp_list") + " (" + numberOfCompanies + " " + StrTable.GetString("t_cmps") + ")";

            lblDataPath.Text = DataPath.DisplayValue;

            CompList.Init(gridData);
            CompList.Visible = true;
            cmdCreate.Visible = true;
            cmdSelect.Visible = true;

            // Guid.Empty means no company has been opened before, so no row is preselected.
            if (Config.RecentComp != Guid.Empty)
            {
                CompList.SelectRow(Config.RecentComp);
            }
        }
        private void ShowPanel()
        {
            bool dataPathChanged = true;

            if (dataPathChanged)
            {
                FillCompanyList();
            }

            CompList.Focus();
        }
        /// <summary>
        /// The language is stored first so that PrepairControl and the refilled grid use the new
        /// strings.
        /// </summary>
        private void cmdEnglish_Click(System.Object sender, System.EventArgs e)
        {
            Config.SetLanguage(languages.english);
            PrepairControl();
            ShowPanel();
        }
        private void cmdMarathi_Click(System.Object sender, System.EventArgs e)
        {
            Config.SetLanguage(languages.marathi);
            PrepairControl();
            ShowPanel();
        }
        private void OpenCompany(string dir, bool forceReadOnly)
        {
            // The begin and end calls bracket the whole attempt, so the end call also runs when
            // dir is null or the database cannot be opened.
            Company.BeginNonDestructiveWrite();

            if (dir != null && AMDatabase.CanOpenCompay())
            {
                DataPath.SetCurrentDatabase(dir);
                // The company opens read-only when the caller forces it or when the user ticked
                // the read-only box.
                if (Company.Open(forceReadOnly || chkReadOnly.Checked))
                {
                    Config.RecentComp = Company.info.id;
                    Config.WriteConfig(false);

                    if (CompanySelected != null)
                    {
                        CompanySelected();
                    }
                }
            }

            Company.EndNonDestructiveWrite();
        }
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            Guid id = CompList.GetSelectedGuid();
            // Nothing happens when the list is not loaded, the selection is not a known key, or
            // its group is empty.
            if (companyList == null || !companyList.ContainsKey(id) || companyList[id].Count == 0) return;

            if (companyList[id].Count == 1)
            {
                // A single version is opened directly and returns without refreshing the list.
                OpenCompany(companyList[id][0].path, false);
                return;
            }
            else
            {
                // Several versions go through a picker dialog; the chosen one is always opened
                // read-only, and the list is refreshed whatever the dialog returned.
                Gartevex.LorroVik.Forms.Comp.frmSelectWC dlg = new Forms.Comp.frmSelectWC(companyList[id]);
                if (dlg.ShowDialog() == DialogResult.Yes)
                {
                    OpenCompany(dlg.selectedcompany, true);
                }
            }

            ShowPanel();
        }

        private void cmdCreate_Click(System.Object sender, System.EventArgs e)
        {
            if (CreateClicked != null)
            {
                CreateClicked();
                FillCompanyList();
            }
        }
        private void CompList_aqDoubleClick(object id)
        {
            // A double-click behaves exactly like the Open button.
            cmdSelect_Click(null, null); 
        }

        internal void Shown()
        {
            ShowPanel();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            bool handled = true;

            switch (keyData)
            {
                // Enter opens the selected company from anywhere on the screen.
                case Keys.Return:
                    cmdSelect_Click(null, null);
                    break;

                case Keys.Escape:
                    // Escape closes the in-dialog help only when it is the first child control;
                    // Escape is reported handled either way, so the base class never sees it.
                    if (this.Controls[0] is pcInDlgHelp)
                    {
                        Controls.RemoveAt(0);
                    }
                    break;

                default:
                    handled = false;
                    break;
            }

            // Only keys not matched above fall through to the base processing.
            return handled || base.ProcessCmdKey(ref msg, keyData);
        }
        private void cmdRestore_Click(object sender, EventArgs e)
        {
            if (DataPath.IsDatapathAvailable && DataPath.IsSQLCE)
            {
                frmRestoreCE dlgRestoreCE = new frmRestoreCE();
                dlgRestoreCE.ShowDialog();
                ShowPanel();
            }
        }

        private void cmdBaloonHelp_Click(object sender, System.EventArgs e)
        {
            // The help panel is positioned at the logo's top edge and given this control as its
            // owner.
            new pcInDlgHelp(pbLogo.Top, this, InDlgHelp.GetHelp("firstScreen"));
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const Int32 WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;

            // Key-down and system-key-down messages are not passed to the base handler; every
            // other message is.
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                Keys keyDown = (Keys)((int)m.WParam & 0xFFFF);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        private void pcFirstScreen_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }
        private void cmdHelp_Click(object sender, EventArgs e)
        {
            WinformUtil.ShowHelp("FirstScreen");
        }
        private void cmdVideo_Click(object sender, EventArgs e)
        {
            VideoList.ShowVideo("vid_tute");
        }
        private void pbLogo_Click(object sender, EventArgs e)
        {
        }

        private void lblName_Click(object sender, EventArgs e)
        {

        }

        private void VersionClicked(object sender, EventArgs e)
        {
        }

        private void cmdImpTxt_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.DefaultExt = ".txt";
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                // UI updates stay suspended while the import runs, then the list is rebuilt so
                // imported companies appear.
                EngineEvents.SuspendUIUpdates();
                Gartevex.Engine.Import.ImportFromTextFile(fileDlg.FileName);
                EngineEvents.ResumeUIUpdates();
                ShowPanel();
            }
        }

        private void cmdImpTally_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.DefaultExt = ".xml";
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                EngineEvents.SuspendUIUpdates();
                Gartevex.Engine.Import.ImportFromTallyFiles(fileDlg.FileName);
                EngineEvents.ResumeUIUpdates();
                ShowPanel();
            }
        }
        private void CompList_aqValueChangedByUser()
        {
            // Open is enabled only for exactly one selected row, while Backup works on the whole
            // multi-selection.
            cmdSelect.Enabled = CompList.GetSelectedGuidList().Count == 1;
        }

        private void cmdBackup_Click(object sender, EventArgs e)
        {
            List<List<CompanyListInfo>> companiesToBackup = new List<List<CompanyListInfo>>();
            List<Guid> selectedRows = CompList.GetSelectedGuidList();
            foreach (Guid id in selectedRows)
            {
                // Selected ids that are not keys of companyList are skipped; each accepted id adds
                // its whole version group.
                if (companyList != null && companyList.ContainsKey(id)) companiesToBackup.Add(companyList[id]);
            }

            if (companiesToBackup.Count > 0)
            {
                // Validation may drop groups, so the emptiness check is repeated before asking for
                // a folder.
                companiesToBackup = BackupManager.ValidateCompaniesForBackup(companiesToBackup);
                if (companiesToBackup.Count > 0)
                {
                    FolderBrowserDialog backupFolderDlg = new FolderBrowserDialog();
                    backupFolderDlg.RootFolder = Environment.SpecialFolder.MyComputer;

                    // The backup runs only if a folder is chosen and BackupManager.CanOverwrite
                    // approves writing there.
                    if (backupFolderDlg.ShowDialog() == DialogResult.OK &&
                        BackupManager.CanOverwrite(companiesToBackup, backupFolderDlg.SelectedPath))
                    {
                        CSVList exceptions = new CSVList();
                        CSVList success = new CSVList();

                        BackupManager.BackupCompanies(companiesToBackup, backupFolderDlg.SelectedPath, exceptions, success);
                        // Failures are collected per company; with any failure the message lists
                        // both the failed and the succeeded ones.
                        if (exceptions.Count == 0)
                            MsgBox.Show("b_bkup_done");
                        else
                            MsgBox.Show("b_bkup_done_error", exceptions.GetListString(), success.GetListString());
                    }
                }
            }
        }
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            FillCompanyList();
        }
        private void cmdDataPath_Click(object sender, EventArgs e)
        {
            // Raising the event first updates the Restore and Backup buttons through the
            // subscription made on load, then the grid is rebuilt for the new path.
            if (DataPath.Edit(""))
            {
                EngineEvents.DataPathChanged();
                FillCompanyList();
            }
        }
        private MainForm GetMainForm()
        {
            // Walks up the parent chain and returns the first MainForm found, or null if none
            // encloses this control.
            Control c = this.Parent;
            while ((c is MainForm == false) && (c != null)) c = c.Parent;

            if (c != null) return c as MainForm;
            return null;
        }
        private void cmdUpdates_Click(object sender, EventArgs e)
        {
            frmUpdates dlg = new frmUpdates(true);
            dlg.ShowDialog();
            if (dlg.result_InslallNewVersion)
            {
                // The flag is set before closing so it is already in place when the main form
                // closes; if no main form is found, only the flag is set.
                Program.installNewVersion = true; 

                MainForm mf = GetMainForm();
                if (mf != null)
                {
                    mf.Close();
                }
            }
        }
		private void pcFirstScreen_Enter(object sender, EventArgs e)
        {
            // Focus goes to the grid whenever the screen is entered, so Enter and the arrow keys
            // act on the company list.
            CompList.Focus();
        }
    }
}
