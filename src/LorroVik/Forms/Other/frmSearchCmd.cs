using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Forms.Other
{
    /// <summary>
    /// Finds a menu command by the words of its caption. Every word typed must occur in the caption
    /// (AqCommands.Find); commands the user has no access to are not listed. On OK, result holds the
    /// chosen command.
    /// </summary>
    public partial class frmSearchCmd : af
    {
        public QSearchItem result;

        public frmSearchCmd()
        {
            InitializeComponent();
            result = null;
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            // Redraw is held off while the list is rebuilt. The list is cleared first, so an empty
            // find box leaves no results.
            lstCmds.BeginUpdate();
            lstCmds.Items.Clear();
            // Text that is only spaces counts as empty and runs no search.
            string text = txtFind.Text.Trim();
            if (text != "")
            {
                List<QSearchItem> found = AqCommands.Find(text);
                foreach (QSearchItem item in found)
                    lstCmds.Items.Add(item);
                // The first match is preselected so Return can accept it without touching the
                // list.
                if (lstCmds.Items.Count > 0)
                    lstCmds.SelectedIndex = 0;
            }
            lstCmds.EndUpdate();
        }

        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            // The arrow keys move through the results while the typing stays in the find box.
            if (e.KeyCode == Keys.Down && lstCmds.SelectedIndex < lstCmds.Items.Count - 1)
            {
                // The bound checks keep SelectedIndex inside the list. At either end the key goes
                // on to the text box, and Handled stops the caret from moving.
                lstCmds.SelectedIndex++;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up && lstCmds.SelectedIndex > 0)
            {
                lstCmds.SelectedIndex--;
                e.Handled = true;
            }
        }

        private void lstCmds_DoubleClick(object sender, EventArgs e)
        {
            if (lstCmds.SelectedItem != null)
                AcceptDialog();
        }

        /// <summary>
        /// Return accepts at once rather than moving to the next control.
        /// </summary>
        protected override bool ProcessReturnKey()
        {
            AcceptDialog();
            return true;
        }

        public override bool ValidateValues()
        {
            // With nothing selected the dialog stays open and the focus goes back to the find box.
            if (lstCmds.SelectedItem == null)
            {
                txtFind.Focus();
                return false;
            }
            return true;
        }

        public override void ReadData()
        {
            result = (QSearchItem)lstCmds.SelectedItem;
        }
    }
}
