/*
 * Restores a company from either an automatic backup or a backup file in a chosen folder. On load,
 * the left list is filled with the companies from BackupManager.GetBackupList. Picking a company
 * fills the right list with that company's backups, and picking a backup enables the restore
 * button. On the file tab, Browse sets the folder field and Get List reads each matching file's
 * metadata into lstDirBkup and the grid. ProcessButton restores from whichever tab is selected.
 */
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Forms.Comp
{
  public partial class frmRestoreCE : af
  {
    
    /// <summary>
    /// Company entries loaded once on form load; the items in lstComp are these same objects.
    /// </summary>
    private List<CompanyBackups> bkups;
    /// <summary>
    /// Metadata of the readable files from the last Get List; grid row keys are indexes into this
    /// list, and it stays null until Get List runs.
    /// </summary>
    private List<BackupMetaData> lstDirBkup;
    public frmRestoreCE()
    {
      InitializeComponent();
      // Lowers the designer's 32767-character limit on the folder field to 1000.
      this.fldDir.MaxLength = 1000;
    }

    private void frmRestoreCE_Load(object sender, EventArgs e)
    {
      this.tabControl1_SelectedIndexChanged(null, null);
      this.bkups = BackupManager.GetBackupList();
      foreach (CompanyBackups bkup in this.bkups)
        this.lstComp.Items.Add((object) bkup);
    }

    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      int selectedIndex = this.tabType.SelectedIndex;
    }

    private void lstComp_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.FillBackupList();
    }

    private void FillBackupList()
    {
      // Cleared before the selection check so that deselecting a company leaves the backup list
      // empty.
      this.lstBkup.Items.Clear();
      if (this.lstComp.SelectedIndex == -1)
        return;
      CompanyBackups selectedItem = (CompanyBackups) this.lstComp.SelectedItem;
      // Sorts the company's own list in place with the default comparer for BackupMetaData, so the
      // order persists between selections.
      selectedItem.Backups.Sort();
      foreach (BackupMetaData backup in selectedItem.Backups)
        this.lstBkup.Items.Add((object) backup);
    }

    private void lstBkup_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index -1 means nothing is selected, so restore is available only while a backup is picked.
      if (this.lstBkup.SelectedIndex == -1)
        this.DisableButton("b_restore");
      else
        this.EnableButton("b_restore");
    }

    public override void ProcessButton(string btn)
    {
      if (btn == "b_restore")
      {
        // The selected tab, not the last list touched, decides which source is restored.
        if (this.tabType.SelectedTab == this.tabAuto)
        {
          if (this.lstBkup.SelectedIndex == -1)
            return;
          BackupManager.RestoreBackup((BackupMetaData) this.lstBkup.SelectedItem);
          MsgBox.Show("i_restored", new object[0]);
        }
        else
        {
          // The value is used as an index into lstDirBkup, matching the row keys set in
          // cmdGetList; -1 is treated as no selection.
          int selectedInt = this.lstBkupFiles.GetSelectedInt();
          if (selectedInt == -1)
            return;
          BackupManager.RestoreBackup(this.lstDirBkup[selectedInt]);
          MsgBox.Show("i_restored", new object[0]);
        }
      }
    }

    private void cmdBrowse_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
      folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
      // The dialog opens at the folder currently typed in the field.
      folderBrowserDialog.SelectedPath = this.fldDir.Get();
      if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
        return;
      this.fldDir.Set(folderBrowserDialog.SelectedPath);
    }

    private void cmdGetList_Click(object sender, EventArgs e)
    {
      string[] files;
      try
      {
        // Any failure, such as an empty or missing path, falls back to an empty file list, so the
        // grid is simply rebuilt with no rows.
        files = Directory.GetFiles(this.fldDir.Get(), "*" + Util.BackupFileExtention);
      }
      catch (Exception)
      {
        files = new string[0];
      }
      EditGridData gridData = new EditGridData();
      List<GridColumn> cols = new List<GridColumn>()
      {
        new GridColumn()
        {
          Title = "t_name",
          Width = 200,
          type = ColumnType.CT_STRING
        },
        new GridColumn()
        {
          Title = "t_fl_name",
          Width = 100,
          type = ColumnType.CT_STRING
        },
        new GridColumn()
        {
          Title = "t_bkup_date",
          Width = 100,
          type = ColumnType.CT_DATE
        },
        new GridColumn()
        {
          Title = "t_data_ver",
          Width = 60,
          type = ColumnType.CT_INT
        }
      };
      gridData.Init(cols);
      this.lstDirBkup = new List<BackupMetaData>();
      for (int index = 0; index < files.Length; ++index)
      {
        // Files whose metadata comes back null are skipped: with three files and the second
        // unreadable, lstDirBkup holds two entries keyed 0 and 1.
        BackupMetaData metaData = BackupManager.GetMetaData(files[index]);
        if (metaData != null)
        {
          this.lstDirBkup.Add(metaData);
          // The row key is the index of the entry just added, which ProcessButton later uses to
          // look it up.
          gridData.BegingRow((object)(this.lstDirBkup.Count - 1));
          gridData.AddCell((object) metaData.companyName);
          gridData.AddCell((object) Path.GetFileName(files[index]));
          gridData.AddCell((object) metaData.backedupOn);
          gridData.AddCell((object) metaData.dataversion);
          gridData.EndRow();
        }
      }
      this.lstBkupFiles.Init((IGridData) gridData, (List<LccDef>) null);
    }

    private void acSplitter1_Panel1_Paint(object sender, PaintEventArgs e)
    {
    }
  }
}
