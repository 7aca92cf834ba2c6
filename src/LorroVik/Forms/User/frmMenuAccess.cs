/*
 * Menu-access dialog built around a checkbox tree whose nodes use string ids; the constructor
 * keeps the given UserAccess for the form's other methods.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;

using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine;

using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.Core.Common;
using System.ComponentModel.Design;
using Gartevex.Engine;

namespace Gartevex.LorroVik.Forms.User
{
	public partial class frmMenuAccess : af
  {
    private UserAccess ua;
    public frmMenuAccess(UserAccess ua)
    {
      InitializeComponent();
      this.ua = ua;
    }

    /// <summary>
    /// Walks the tree depth-first: an untagged node is treated as a group and its children are
    /// visited, while a tagged node's Tag is cast to string and looked up in AqCommands.lookup.
    /// </summary>
    private void SetAlwaysOnOff(TreeNodeCollection nodes)
    {
      for (int i = 0; i < nodes.Count; i++)
      {
        if (nodes[i].Tag == null)
          SetAlwaysOnOff(nodes[i].Nodes);
        else if (AqCommands.lookup.ContainsKey((string)nodes[i].Tag))
        {
        }
      }
    }

    private void frmMenuAccess_Load(object sender, EventArgs e)
    {

    }
  
    public override void ReadData()
    {
    }
  }
}
