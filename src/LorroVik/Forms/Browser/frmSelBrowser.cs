/*
 * Dialog that shows the browser commands as a tree. On accept, the chosen command id is turned
 * into a LoadedBrowser, which is exposed through selection. Double-clicking an item accepts the
 * dialog at once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.Browser 
{
    public partial class frmSelBrowser : af
    {
        /// <summary>
        /// Stays null unless ValidateValues creates a browser.
        /// </summary>
        public LoadedBrowser selection;

        public frmSelBrowser()
        {
            selection = null;
            InitializeComponent();
        }

        private void frmSelBrowser_Load(object sender, EventArgs e)
        {
            var c = Gartevex.Core.Common.AqCommands.GetBrowserCommands();
            // A leading entry whose strid is "mnu_rpt" is removed before the tree is filled.
            if (c.subCommands[0].strid == "mnu_rpt")
            {
                c.subCommands.RemoveAt(0);
            }
            Gartevex.UI.other.UIUtils.FillTreeWithCommands(fldBrList.GetControl(), c);
            fldBrList.GetControl().ExpandAll();
            // Built after filling and expanding, so the index covers the finished tree.
            fldBrList.BuildSearchIndex();
        }

        public override bool ValidateValues()
        {
            string id = (string)fldBrList.Get();
            if (!string.IsNullOrEmpty(id))
            {
                // An item the user has no access to shows e_no_access and is rejected.
                if (!OLManager.Users.access.HasAccessToCommand(id))
                {
                    Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_no_access", new object[0]);
                    return false;
                }
                // A null result from Create also fails validation.
                selection = BrowserManager.Create(id);
                if (selection != null)
                    return true;
            }
            return false;
        }

        private void fldBrList_aqDoubleClick(object id)
        {
            AcceptDialog();
        }
    }
}
