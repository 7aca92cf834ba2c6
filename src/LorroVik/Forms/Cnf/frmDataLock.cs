/*
 * Lets the user set, change or clear the company's data lock date, using DataBase.MinDate as the
 * "not locked" value. On load it shows a message for the current state, fills the date field when
 * a lock exists, and hides the unlock button when there is none. Accepting the form stores the
 * entered date in Company.lockdate. The unlock button stores MinDate and closes the form. Both
 * paths raise EngineEvents.LockDateChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.Cnf
{
  public class frmDataLock: af
  {
    private System.ComponentModel.IContainer components = null;
    private pfSML lockInfo;
    private AqDate fldDate;

    public frmDataLock()
    : base()
    {
      InitializeComponent();

      fldDate.ReferanceDate = UserConfigManager.config.CurDate;

      _VidNames.Insert ( 0, "lock" );
      HelpTag = "bg_lock";
    }

    public override void ProcessButton(string btn)
    {
      switch (btn)
      {
        case "b_unlockdata":

          // The unlock goes ahead only when the confirmation dialog returns 0; any other result
          // leaves the lock date and the form unchanged.
          if (MsgBox.Show("y_unlockdata") == 0)
          {
            Company.lockdate = DataBase.MinDate;
            EngineEvents.LockDateChanged();
            this.Close();
          }

          break;

        default:
          base.ProcessButton(btn);
          break;
      }
    }

    public override bool CanAcceptData()
    {
      // An empty date field (MinDate) while a lock exists means unlocking, so the user must
      // confirm it; returning false keeps the form open.
      if (Company.lockdate != DataBase.MinDate && this.fldDate.Get() == DataBase.MinDate)
      {
        if (MsgBox.Show ("y_unlockdata") != 0) return false;
      }

      // LockDateChanged is raised only when the stored date really changes, so saving the same
      // date again fires no event.
      if (Company.lockdate != this.fldDate.Get())
      {
        Company.lockdate = this.fldDate.Get();
        EngineEvents.LockDateChanged();
      }

      return base.CanAcceptData();
    }

    private void frmDataLock_Load(object sender, EventArgs e)
    {
      string msg;

      // When no lock exists the date field keeps its default value and the unlock button is
      // hidden, since there is nothing to unlock.
      if(Company.info.lockdate == DataBase.MinDate)
      {
        msg = "You can lock the data to prevent accidental changes. Currently data is not locked. Please specify the date till which the data should be locked.";
        this.HideButton("b_unlockdata");
      }
      else
      {
        msg = "Currently the data is locked upto (including) the date [.hl " + Util.DateToStringDisp(Company.lockdate) + "]. You can either change the lock date or unlock the data";
        this.fldDate.Set(Company.lockdate);
      }

      this.lockInfo.SMLText = msg;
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
      this.lockInfo = new pfSML();
      this.fldDate = new AqDate();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.SuspendLayout();

      // panExHelp
      this.panExHelp.Location = new Point(0, 39);
      this.panExHelp.Size = new Size(490, 141);

      // panCtrls
      this.panCtrls.Controls.Add(this.fldDate);
      this.panCtrls.Controls.Add(this.lockInfo);
      this.panCtrls.Location = new Point(4, 4);
      this.panCtrls.Size = new Size(386, 133);

      // panButtons
      this.panButtons.Location = new Point(394, 4);
      this.panButtons.Size = new Size(92, 70);

      // panAnch
      this.panAnch.Location = new Point(394, 78);
      this.panAnch.Size = new Size(92, 59);

      // lockInfo
      this.lockInfo.aqStrID = null;
      this.lockInfo.BackColor = Color.Transparent;
      this.lockInfo.Location = new Point(6, 6);
      this.lockInfo.Name = "lockInfo";
      this.lockInfo.Size = new Size(376, 84);
      this.lockInfo.SMLText = "";
      this.lockInfo.TabIndex = 0;

      // fldDate
      this.fldDate.aqStrID = "l_lock_upto";
      this.fldDate.BackColor = Color.Transparent;
      this.fldDate.Error = "";
      this.fldDate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.fldDate.IsNonAccounting = true;
      this.fldDate.LableAlignID = null;
      this.fldDate.Location = new Point(7, 96);
      this.fldDate.Margin = new Padding(1);
      this.fldDate.Name = "fldDate";
      this.fldDate.Size = new Size(249, 31);
      this.fldDate.TabIndex = 1;

      // frmDataLock
      this.aqButtons = "b_ok|b_cancel||b_unlockdata";
      this.aqProfFeatureStrId = "none";
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(490, 180);
      this.ControlBox = false;
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Name = "frmDataLock";
      this.Load += new EventHandler(this.frmDataLock_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
