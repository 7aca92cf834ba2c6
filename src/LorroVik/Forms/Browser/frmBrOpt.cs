/*
 * Shows one ucBrOption control per option definition, stacked in panOptions, each built over the
 * shared vals object. ReadData asks each such control to read its value back and skips any other
 * control in the panel.
 */
using System;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Browsers;

namespace Gartevex.LorroVik.Forms.Browser
{
  public partial class frmBrOpt : af
  {
    brOptVals vals;
    BroserOptDef[] options;

    public frmBrOpt(BroserOptDef[] options, brOptVals vals)
    {
      this.options = options;
      this.vals = vals;

      InitializeComponent();
    }

    private void frmBrOpt_Load(object sender, EventArgs e)
    {
      ucBrOption opt;
      foreach (BroserOptDef d in options)
      {
        opt = new ucBrOption(d, vals);
        panOptions.Controls.Add(opt);
      }
    }

    public override void ReadData()
    {
      foreach (object o in panOptions.Controls)
      {
        if (o is ucBrOption)
          ((ucBrOption)o).ReadValue();
      }
    }
  }
}
