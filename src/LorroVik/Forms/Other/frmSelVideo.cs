/*
 * Shows the given videos as clickable tiles in a scrolling stack and returns the one the user
 * picks. Clicking a tile stores its id in SelectedVideoId and closes with OK; cancel, the only
 * button, leaves SelectedVideoId unset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Engine;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Other
{
  public partial class frmSelVideo : af
  {
    private List<vidInfo> lst;
    private CSVList missing;
    public string SelectedVideoId;

    public frmSelVideo(List<vidInfo> lst, CSVList missing)
    {
      this.lst = lst;
      this.missing = missing;
      InitializeComponent ();
      _VidNames.Clear ();
    }

    private void frmSelVideo_Load(object sender, EventArgs e)
    {
      foreach (vidInfo info in lst)
      {
        ucVidInfo uc = new ucVidInfo(info);
        uc.Clicked += new dClicked(VidClicked);
        this.pVertStack.Controls.Add(uc);
      }
      // Added after all tiles, so the warning appears last, and only when some names are missing.
      if (missing.Count > 0)
      {
        Label l = new Label();
        l.Text = missing.GetListString() + " : missing video topice";
        l.ForeColor = Color.Red;
        this.pVertStack.Controls.Add(l);
      }
    }

    void VidClicked(vidInfo info)
    {
      SelectedVideoId = info.id;
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }
  }
}
