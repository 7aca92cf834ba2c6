/*
 * Lets a user's browser commands be switched off by unchecking them in a tree. Load fills the tree
 * from the browser command list, checks everything, then unchecks each key marked true in
 * DeniedBrowsers using a "br:" prefix. ReadData rebuilds DeniedBrowsers from scratch out of the
 * unchecked ids.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.Core.Common;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Forms.User
{
    public partial class frmBrowserAccess : Engine.Forms.af
    {
        private GARTEVEX.Core.OLHelper.UserAccess ua;

        public frmBrowserAccess(GARTEVEX.Core.OLHelper.UserAccess ua)
        {
            InitializeComponent();
            this.ua = ua;
        }

        private void frmBrowserAccess_Load(object sender, EventArgs e)
        {
            AqCommand c = AqCommands.GetBrowserCommands();
            // Reads subCommands[0], so the command list must have at least one entry; only a
            // leading "mnu_rpt" entry is dropped.
            if(c.subCommands[0].strid == "mnu_rpt") 
                c.subCommands.RemoveAt(0);

            UIUtils.FillTreeWithCommands(fldAccess.GetControl(), c);

            fldAccess.BuildSearchIndex();
            fldAccess.CheckAll();

            foreach (var i in ua.DeniedBrowsers)
            {
                if (i.Value)
                {
                    // Entries whose value is false stay checked, the same as absent keys.
                    fldAccess.Uncheck("br:" + i.Key);
                }
            }
        }

        public override void ReadData()
        {
            ua.DeniedBrowsers = new Dictionary<string, bool>();

            List<string> l = fldAccess.GetUnCheckedIds();
            for (int i = 0; i < l.Count; i++)
            {
                // An id such as "br:x" yields key "x"; the text after the first colon is the key.
                string[] s = l[i].Split(':');
                ua.DeniedBrowsers[s[1]] = true;
            }
        }
    }
}
