/*
 * Edits one dashboard tile: its command, picked from a searchable tree of menu, voucher and
 * saved-report commands, plus its title, a color index and an optional hotkey. Picking a command
 * fills in its name as the title and preselects the hotkey already bound to it. On accept,
 * ReadData writes the fields back into item and binds the chosen hotkey. The delete button instead
 * closes with OK and item set to null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using Gartevex.UI.other;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.OLDUI;

namespace Gartevex.LorroVik.Forms.Cnf {
    public partial class frmEditDBItem : af {
        /// <summary>
        /// Null after the delete button even though DialogResult is OK, so callers must check it
        /// before use.
        /// </summary>
        public DashBoardItem item;

        /// <summary>
        /// Current color index, copied from item and written back only in ReadData, so a swatch
        /// click alone leaves item.col unchanged.
        /// </summary>
        private int col;
        public frmEditDBItem(DashBoardItem item) {
            // A null argument is replaced with a fresh DashBoardItem, so item is non-null until a
            // delete.
            if (item == null)
                item = new DashBoardItem();
            this.item = item;
            col = item.col;

            InitializeComponent();
            
            // Set after InitializeComponent, which assigns 32767, so this 60-character limit is
            // the one that holds.
            fldTitle.MaxLength = 60;
        }

        private void frmEditDBItem_Load(object sender, EventArgs e) {

            var mainMenu = Core.Common.AqCommands.GetMainMenu(false);
            UIUtils.FillTreeWithCommands(fldCmd.GetControl(), mainMenu);
            UIUtils.AddVoucherCommands(fldCmd.GetControl());
            UIUtils.AddSavedReports(fldCmd.GetControl());
            // The index is built only after all three command sources are added to the tree.
            fldCmd.BuildSearchIndex();

            fldTitle.Set(item.title);
            fldCmd.Set(item.cmd);

            cbHotkey.DataSource = Hotkeys.GetQList();
            // The combo is filled only after DataSource is set, and before the hotkey preselection
            // below that needs its entries.
            cbHotkey.FillList();


            // If the tile already has a command, this preselects its hotkey and fills in the
            // command's name; a stored title is then put back.
            fldCmd_aqValueChangedByUser();
            if (!string.IsNullOrEmpty(item.title))
                fldTitle.Set(item.title);


        }
        #region FormHooks

        public override bool ValidateValues() {
            // A null or empty command fails validation; the title and hotkey are not checked.
            return (fldCmd.Get() != null) && ((string)fldCmd.Get() != "");
        }

        public override void ReadData() {
            item.title = (string)fldTitle.Get();
            item.cmd = (string)fldCmd.Get();
            item.col = col;

            // -1 means no hotkey was chosen, and Hotkeys is then left as it is.
            if(cbHotkey.GetInt() != -1) {
                Hotkeys.SetCommand(cbHotkey.GetInt(), item.cmd);
            }

        }

#endregion

        private void fldCmd_aqValueChangedByUser() {
            var cmd = (string) fldCmd.Get();
            if (!string.IsNullOrEmpty(cmd)) {
                var title = Core.Common.AqCommands.GetCommandName(cmd);
                // Commands without a registered name fall back to the text of the selected tree
                // node.
                if (title == "")
                    title = fldCmd.GetItemText();
                fldTitle.Set(title);


                // Replaces any hotkey picked earlier with the one bound to the newly chosen
                // command.
                cbHotkey.Set(Hotkeys.GetHotkeyForCommand(cmd));



            }
        }

        public override void ProcessButton(string btn) {
            switch (btn) {
                case "b_del":
                    item = null;
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
            }
        }

        private void fldCmd_aqDoubleClick(object id) {
            var cmd = (string) fldCmd.Get();
            if (!string.IsNullOrEmpty(cmd)) {
                // Double-clicking a node that carries a command accepts the dialog; other nodes
                // are ignored.
                AcceptDialog();
            }
        }



        #region Picking colors

        private void PaintColor(Graphics g, Rectangle r, int col) {

            var color = Util.GetColor(col);

            // Shrinking by one pixel keeps the outline inside the panel, since DrawRectangle
            // covers Width+1 by Height+1 pixels.
            r.Width -= 1;
            r.Height -= 1;
            g.FillRectangle(new SolidBrush(color), r);
            g.DrawRectangle(new Pen(skinOld.Lighter(color, 0.6)), r);
            
        }

        private void col_Paint(object sender, PaintEventArgs e) {
            // Each swatch panel's Tag holds its color index as text, 0 to 15 across two rows of
            // eight.
            PaintColor(e.Graphics, ((Control)sender).ClientRectangle, int.Parse((string)((Control)sender).Tag));
        }

        private void panCol_Paint(object sender, PaintEventArgs e) {
            // The preview panel paints the current selection, not its own Tag.
            PaintColor(e.Graphics, ((Control)sender).ClientRectangle, col);
        }

        private void col_Click(object sender, EventArgs e) {
            col = int.Parse((string)((Control)sender).Tag);
            // Repaints the preview so it shows the new index.
            panCol.Invalidate();
        }
        #endregion
    }
}
