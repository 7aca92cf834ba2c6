/*
 * Dialog for choosing where accounting data is stored, either a local directory with a backup
 * directory or an SQL server, plus a list of recent data paths. A non-empty error message passed
 * to the constructor replaces the welcome panel with an error panel. SetValues fills the recent
 * list and the current settings while isSettingControls is true, which makes the radio handlers
 * ignore the programmatic changes. EnaDis then enables only the fields for the chosen mode. On OK,
 * ValidateValues saves the backup path and checks directories, and ReadData writes the chosen mode
 * to DataPath and saves it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Cnf
{
  public class frmDataPath: af
  {
    private string errmsg;

    private System.ComponentModel.IContainer components = null;
    private acRadioButton radCE;
    private Label label2;
    private acRadioButton radSQL;
    private Label label1;
    private AqString fldServer;
    private AqString fldDir;
    private Label label4;
    private Label label5;
    private Label label3;
    private Panel panCustMsg;
    private TextBox txtMessage;
    private Label label7;
    private Label label6;
    private Panel panDefaultMsg;
    private acGroupBox grpSQL;
    private acGroupBox grpCE;
    private Label label8;
    private AqString fldBackupPath;
    private AqQListBox fldRecDataPath;
    private acButton cmdClearRecList;

    public frmDataPath(string errmsg)
    : base()
    {
      InitializeComponent();

      // These limits override the 32767 set in InitializeComponent, so they must run after it.
      this.fldDir.MaxLength = 255;
      this.fldBackupPath.MaxLength = 255;

      this.fldServer.MaxLength = 100;
      this.errmsg = errmsg;
    }

    private void dlgDataPath_Load ( object sender, System.EventArgs e )
    {
      if(string.IsNullOrEmpty(this.errmsg))
      {
        this.panCustMsg.Visible = false;
        this.panDefaultMsg.Visible = true;
      }
      else
      {
        this.panCustMsg.Visible = true;
        this.panDefaultMsg.Visible = false;
        this.txtMessage.Text = this.errmsg;
      }
    }

    void EnaDis()
    {
      this.fldDir.Enabled = this.radCE.Checked;
      this.fldBackupPath.Enabled = this.radCE.Checked;

      this.fldServer.Enabled = this.radSQL.Checked;
    }

    void ShowDataPath()
    {
      // A null or empty configured backup path falls back to a fixed default folder.
      if(string.IsNullOrEmpty(GARTEVEX.Core.Common.Config.BackupPath))
      {
        this.fldBackupPath.Set("c:\\aqBackup");
      }
      else
      {
        this.fldBackupPath.Set(GARTEVEX.Core.Common.Config.BackupPath);
      }

      // With no data path configured, the dialog defaults to directory mode with a default folder.
      if(GARTEVEX.Core.Database.DataPath.IsDatapathAvailable)
      {
        if(GARTEVEX.Core.Database.DataPath.IsSQLCE)
        {
          this.radCE.Checked = true;
          this.radSQL.Checked = false;
          this.fldDir.Set ( GARTEVEX.Core.Database.DataPath.DataDirectory );
        }
        else
        {
          this.radCE.Checked = false;
          this.radSQL.Checked = true;
          this.fldServer.Set ( GARTEVEX.Core.Database.DataPath.Server );
        }
      }
      else
      {
        this.radCE.Checked = true;
        this.radSQL.Checked = false;

        fldDir.Set("c:\\accounts");
      }
    }

    protected override void SetValues()
    {
      // The flag stops radCE/radSQL_CheckedChanged from reacting while ShowDataPath sets both
      // radios. EnaDis is called once afterwards to match the enabled fields to the final state.
      this.isSettingControls = true;

      this.fldRecDataPath.DataSource = GARTEVEX.Core.Database.DataPath.recentPaths.GetQList();
      this.fldRecDataPath.FillList();

      this.ShowDataPath();

      this.isSettingControls = false;

      this.EnaDis();
    }

    bool isSettingControls;

    private void radCE_CheckedChanged(object sender, System.EventArgs e)
    {
      if(this.isSettingControls)
        return;

      // Only the button that became checked acts. The other button is unchecked under the flag, so
      // its handler returns at once instead of running again.
      if(this.radCE.Checked)
      {
        this.isSettingControls = true;

        this.radSQL.Checked = false;

        this.isSettingControls = false;

        this.EnaDis();
      }
    }

    private void radSQL_CheckedChanged(object sender, System.EventArgs e)
    {
      if(this.isSettingControls)
        return;

      if(this.radSQL.Checked)
      {
        this.isSettingControls = true;

        this.radCE.Checked = false;

        this.isSettingControls = false;

        this.EnaDis();
      }
    }

    public override bool ValidateValues()
    {
      // The backup path is written to config and saved before any check. So it is kept even when
      // validation then fails, or when SQL mode is chosen.
      string newDir = this.fldDir.Get().Trim();
      GARTEVEX.Core.Common.Config.BackupPath = this.fldBackupPath.Get().Trim();
      GARTEVEX.Core.Common.Config.WriteConfig(false);

      if(this.radCE.Checked)
      {
        // Writability is checked only in directory mode; the server name is not checked here.
        if(!Util.IsDirectoryWritable(newDir, "data directory"))
        {
          this.fldDir.Focus();
          return false;
        }

        if(!Util.IsDirectoryWritable(GARTEVEX.Core.Common.Config.BackupPath, "backup directory"))
        {
          this.fldBackupPath.Focus();
          return false;
        }
      }

      return true;
    }

    public override void ReadData()
    {
      GartevexLicence.Close();

      // The unused setting is cleared so that only one of DataDirectory or Server holds a value
      // when DataPath is saved.
      if(this.radCE.Checked)
      {
        GARTEVEX.Core.Database.DataPath.Server = "";
        GARTEVEX.Core.Database.DataPath.DataDirectory = this.fldDir.Get().Trim();
      }
      else
      {
        GARTEVEX.Core.Database.DataPath.DataDirectory = "";
        GARTEVEX.Core.Database.DataPath.Server = this.fldServer.Get().Trim();
      }

      GARTEVEX.Core.Database.DataPath.Save();
    }

    private void fldRecDataPath_aqValueChangedByUser()
    {
      int sel = this.fldRecDataPath.GetInt();

      // -1 is treated as no selection. Otherwise the chosen entry becomes the current DataPath,
      // and ShowDataPath reloads the radios and fields. Because the flag is not set here, the
      // radio handlers run and call EnaDis.
      if(sel != -1)
      {
        GARTEVEX.Core.Database.DataPath.SetRecentDataPath(sel);
        this.ShowDataPath();
      }
    }

    private void cmdClearRecList_Click(object sender, System.EventArgs e)
    {
      // After the history is cleared, the list is rebound to the now-empty recent paths so the
      // display matches.
      GARTEVEX.Core.Database.DataPath.ClearDataPathHistory();
      this.fldRecDataPath.DataSource = GARTEVEX.Core.Database.DataPath.recentPaths.GetQList();
      this.fldRecDataPath.FillList();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.label1 = new Label();
      this.radCE = new acRadioButton();
      this.fldDir = new AqString();
      this.fldServer = new AqString();
      this.label2 = new Label();
      this.radSQL = new acRadioButton();
      this.label3 = new Label();
      this.label4 = new Label();
      this.label5 = new Label();
      this.panDefaultMsg = new Panel();
      this.panCustMsg = new Panel();
      this.txtMessage = new TextBox();
      this.label7 = new Label();
      this.label6 = new Label();
      this.grpSQL = new acGroupBox();
      this.grpCE = new acGroupBox();
      this.label8 = new Label();
      this.fldBackupPath = new AqString();
      this.fldRecDataPath = new AqQListBox();
      this.cmdClearRecList = new acButton();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.panDefaultMsg.SuspendLayout();
      this.panCustMsg.SuspendLayout();
      this.grpSQL.SuspendLayout();
      this.grpCE.SuspendLayout();
      this.SuspendLayout();

      // panExHelp
      this.panExHelp.Location = new Point(0, 39);
      this.panExHelp.Size = new Size(646, 544);

      // panCtrls
      this.panCtrls.Controls.Add(this.cmdClearRecList);
      this.panCtrls.Controls.Add(this.grpCE);
      this.panCtrls.Controls.Add(this.fldRecDataPath);
      this.panCtrls.Controls.Add(this.grpSQL);
      this.panCtrls.Controls.Add(this.panCustMsg);
      this.panCtrls.Controls.Add(this.panDefaultMsg);
      this.panCtrls.Location = new Point(4, 4);
      this.panCtrls.Size = new Size(551, 536);

      // panButtons
      this.panButtons.Location = new Point(559, 4);
      this.panButtons.Size = new Size(83, 473);

      // panAnch
      this.panAnch.Location = new Point(559, 481);
      this.panAnch.Size = new Size(83, 59);

      // label1
      this.label1.Location = new Point(24, 31);
      this.label1.Name = "label1";
      this.label1.Size = new Size(505, 36);
      this.label1.TabIndex = 1;
      this.label1.Text = "With this option, you do not need SQL server installed on your computer, but multiple users will not be able to use the same data over the network.";

      // radCE
      this.radCE.aqStrID = "t_dp_dir";
      this.radCE.AutoSize = true;
      this.radCE.FlatStyle = FlatStyle.Flat;
      this.radCE.Location = new Point(6, 9);
      this.radCE.Name = "radCE";
      this.radCE.Size = new Size(200, 19);
      this.radCE.TabIndex = 0;
      this.radCE.TabStop = true;
      this.radCE.Text = "Store Data in Specified Directory";
      this.radCE.UseVisualStyleBackColor = true;
      this.radCE.CheckedChanged += new EventHandler(this.radCE_CheckedChanged);

      // fldDir
      this.fldDir.aqStrID = "@Data Directory (Folder)";
      this.fldDir.BackColor = Color.Transparent;
      this.fldDir.Error = "";
      this.fldDir.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.fldDir.LableAlignID = "1";
      this.fldDir.Location = new Point(27, 68);
      this.fldDir.Margin = new Padding(1);
      this.fldDir.MaxLength = 32767;
      this.fldDir.Name = "fldDir";
      this.fldDir.Size = new Size(446, 31);
      this.fldDir.TabIndex = 2;

      // fldServer
      this.fldServer.aqStrID = "t_server";
      this.fldServer.BackColor = Color.Transparent;
      this.fldServer.Error = "";
      this.fldServer.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.fldServer.Location = new Point(27, 73);
      this.fldServer.Margin = new Padding(0);
      this.fldServer.MaxLength = 32767;
      this.fldServer.Name = "fldServer";
      this.fldServer.Size = new Size(282, 31);
      this.fldServer.TabIndex = 2;

      // label2
      this.label2.Location = new Point(24, 31);
      this.label2.Name = "label2";
      this.label2.Size = new Size(505, 39);
      this.label2.TabIndex = 1;
      this.label2.Text = "To use this option, you will need an SQL server installed on some computer connected in your LAN. This option allows multiple users to use the same data over the network.";

      // radSQL
      this.radSQL.aqStrID = "t_dp_sql";
      this.radSQL.AutoSize = true;
      this.radSQL.FlatStyle = FlatStyle.Flat;
      this.radSQL.Location = new Point(6, 9);
      this.radSQL.Name = "radSQL";
      this.radSQL.Size = new Size(214, 19);
      this.radSQL.TabIndex = 0;
      this.radSQL.TabStop = true;
      this.radSQL.Text = "Store Data in Specified SQL Server";
      this.radSQL.UseVisualStyleBackColor = true;
      this.radSQL.CheckedChanged += new EventHandler(this.radSQL_CheckedChanged);

      // label3
      this.label3.AutoSize = true;
      this.label3.Location = new Point(3, 3);
      this.label3.Name = "label3";
      this.label3.Size = new Size(119, 15);
      this.label3.TabIndex = 2;
      this.label3.Text = "Welcome to GARTEVEX.";

      // label4
      this.label4.Location = new Point(3, 26);
      this.label4.Name = "label4";
      this.label4.Size = new Size(435, 35);
      this.label4.TabIndex = 2;
      this.label4.Text = "GARTEVEX needs to store accounting data. The data can either be stored in a directory or in SQL database. Please select the data storage option.";

      // label5
      this.label5.AutoSize = true;
      this.label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.label5.ForeColor = Color.Blue;
      this.label5.Location = new Point(3, 61);
      this.label5.Name = "label5";
      this.label5.Size = new Size(380, 15);
      this.label5.TabIndex = 2;
      this.label5.Text = "You can just click the OK button and should be good to go.";

      // panDefaultMsg
      this.panDefaultMsg.BackColor = Color.Transparent;
      this.panDefaultMsg.Controls.Add(this.label3);
      this.panDefaultMsg.Controls.Add(this.label4);
      this.panDefaultMsg.Controls.Add(this.label5);
      this.panDefaultMsg.Location = new Point(8, 8);
      this.panDefaultMsg.Name = "panDefaultMsg";
      this.panDefaultMsg.Size = new Size(519, 83);
      this.panDefaultMsg.TabIndex = 3;

      // panCustMsg
      this.panCustMsg.BackColor = Color.Transparent;
      this.panCustMsg.Controls.Add(this.txtMessage);
      this.panCustMsg.Controls.Add(this.label7);
      this.panCustMsg.Controls.Add(this.label6);
      this.panCustMsg.Location = new Point(8, 8);
      this.panCustMsg.Name = "panCustMsg";
      this.panCustMsg.Size = new Size(538, 106);
      this.panCustMsg.TabIndex = 4;

      // txtMessage
      this.txtMessage.BackColor = Color.FromArgb(230, 230, 255);
      this.txtMessage.BorderStyle = BorderStyle.None;
      this.txtMessage.Location = new Point(9, 22);
      this.txtMessage.Multiline = true;
      this.txtMessage.Name = "txtMessage";
      this.txtMessage.ReadOnly = true;
      this.txtMessage.ScrollBars = ScrollBars.Vertical;
      this.txtMessage.Size = new Size(522, 57);
      this.txtMessage.TabIndex = 1;
      this.txtMessage.TabStop = false;

      // label7
      this.label7.AutoSize = true;
      this.label7.Location = new Point(6, 83);
      this.label7.Name = "label7";
      this.label7.Size = new Size(293, 15);
      this.label7.TabIndex = 0;
      this.label7.Text = "Please correct the data path and click OK to continue";

      // label6
      this.label6.AutoSize = true;
      this.label6.Location = new Point(4, 2);
      this.label6.Name = "label6";
      this.label6.Size = new Size(347, 15);
      this.label6.TabIndex = 0;
      this.label6.Text = "Following error occured while connecting to selected data path";

      // grpSQL
      this.grpSQL.aqHasTitle = false;
      this.grpSQL.aqStrID = null;
      this.grpSQL.BackColor = Color.Transparent;
      this.grpSQL.Controls.Add(this.radSQL);
      this.grpSQL.Controls.Add(this.label2);
      this.grpSQL.Controls.Add(this.fldServer);
      this.grpSQL.Location = new Point(8, 301);
      this.grpSQL.Name = "grpSQL";
      this.grpSQL.Size = new Size(535, 117);
      this.grpSQL.TabIndex = 5;
      this.grpSQL.Text = "<NULL>";

      // grpCE
      this.grpCE.aqHasTitle = false;
      this.grpCE.aqStrID = null;
      this.grpCE.BackColor = Color.Transparent;
      this.grpCE.Controls.Add(this.label8);
      this.grpCE.Controls.Add(this.label1);
      this.grpCE.Controls.Add(this.radCE);
      this.grpCE.Controls.Add(this.fldBackupPath);
      this.grpCE.Controls.Add(this.fldDir);
      this.grpCE.Location = new Point(8, 120);
      this.grpCE.Name = "grpCE";
      this.grpCE.Size = new Size(535, 175);
      this.grpCE.TabIndex = 5;
      this.grpCE.Text = "<NULL>";

      // label8
      this.label8.Location = new Point(24, 100);
      this.label8.Name = "label8";
      this.label8.Size = new Size(505, 36);
      this.label8.TabIndex = 1;
      this.label8.Text = "GARTEVEX keeps backup of the data that it creates. Please specify a directory whare GARTEVEX should take backup.";

      // fldBackupPath
      this.fldBackupPath.aqStrID = "@Backup Directory (Folder)";
      this.fldBackupPath.BackColor = Color.Transparent;
      this.fldBackupPath.Error = "";
      this.fldBackupPath.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.fldBackupPath.LableAlignID = "1";
      this.fldBackupPath.Location = new Point(27, 137);
      this.fldBackupPath.Margin = new Padding(1);
      this.fldBackupPath.MaxLength = 32767;
      this.fldBackupPath.Name = "fldBackupPath";
      this.fldBackupPath.Size = new Size(446, 31);
      this.fldBackupPath.TabIndex = 2;

      // fldRecDataPath
      this.fldRecDataPath.aqStrID = "t_recent";
      this.fldRecDataPath.BackColor = Color.Transparent;
      this.fldRecDataPath.DataSource = null;
      this.fldRecDataPath.Error = "";
      this.fldRecDataPath.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.fldRecDataPath.LableAlignID = null;
      this.fldRecDataPath.Location = new Point(8, 426);
      this.fldRecDataPath.Margin = new Padding(0);
      this.fldRecDataPath.Name = "fldRecDataPath";
      this.fldRecDataPath.Size = new Size(433, 104);
      this.fldRecDataPath.TabIndex = 6;
      this.fldRecDataPath.aqValueChangedByUser += new ValueChanged(this.fldRecDataPath_aqValueChangedByUser);

      // cmdClearRecList
      this.cmdClearRecList.aqStrID = "b_clear";
      this.cmdClearRecList.BackColor = Color.Transparent;
      this.cmdClearRecList.FlatAppearance.BorderSize = 0;
      this.cmdClearRecList.FlatStyle = FlatStyle.Flat;
      this.cmdClearRecList.Location = new Point(442, 494);
      this.cmdClearRecList.Name = "cmdClearRecList";
      this.cmdClearRecList.Size = new Size(101, 25);
      this.cmdClearRecList.TabIndex = 7;
      this.cmdClearRecList.Text = "Clear";
      this.cmdClearRecList.UseVisualStyleBackColor = true;
      this.cmdClearRecList.Click += new EventHandler(this.cmdClearRecList_Click);

      // frmDataPath
      this.aqButtons = "b_ok|b_cancel";
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(646, 583);
      this.ControlBox = false;
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Name = "frmDataPath";
      this.Load += new EventHandler(this.dlgDataPath_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.panDefaultMsg.ResumeLayout(false);
      this.panDefaultMsg.PerformLayout();
      this.panCustMsg.ResumeLayout(false);
      this.panCustMsg.PerformLayout();
      this.grpSQL.ResumeLayout(false);
      this.grpSQL.PerformLayout();
      this.grpCE.ResumeLayout(false);
      this.grpCE.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
