/*
 * Update reminder whose three buttons all close through AcceptDialog; only Check Now sets
 * result_checkUpdates, and Mute first calls Config.MuteUpdateReminder.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Other
{
  public partial class frmUpdateReninder : af
  {
    public bool result_checkUpdates;

    public frmUpdateReninder()
    {
      InitializeComponent ();
    }

    private void cmdCheckNow_Click(object sender, EventArgs e)
    {
      result_checkUpdates = true;
      AcceptDialog();
    }

    private void cmdNotNow_Click(object sender, EventArgs e)
    {
      AcceptDialog();
    }

    private void cmdMute_Click(object sender, EventArgs e)
    {
      Config.MuteUpdateReminder ();
      AcceptDialog();
    }
  }
}
