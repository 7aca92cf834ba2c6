/*
 * Lists hotkeys in a grid and lets the user bind each one to a command picked from a tree filled
 * the same way as in the tile editor. Selecting a row loads its command into the tree; picking a
 * command writes the binding to Hotkeys at once and refreshes that row. Canned keys can't be
 * rebound or cleared, because the tree is disabled for them and delete refuses. Other buttons
 * export and import the bindings.
 */
using System;
using System.Windows.Forms;
using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.UI.other;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.OLDUI;

namespace Gartevex.LorroVik.Forms.Cnf {
    public partial class frmHotkeys : af {
        public frmHotkeys() {
            InitializeComponent();
        }
        #region Form hooks

        private void frmHotkeys_Load(object sender, EventArgs e) {

            // The grid takes its rows from a Hotkeys instance; its selected value is a key index,
            // or -1 when nothing is selected.
            KeysGrid.Init(new Hotkeys(), null);

            var mainMenu = Core.Common.AqCommands.GetMainMenu(false);
            UIUtils.FillTreeWithCommands(fldCmd.GetControl(), mainMenu);
            UIUtils.AddVoucherCommands(fldCmd.GetControl());
            UIUtils.AddSavedReports(fldCmd.GetControl());
            fldCmd.BuildSearchIndex();

            // Syncs the tree with the grid's initial selection, after the tree has been filled.
            KeysGrid_aqValueChangedByUser();

        }

        #endregion

        #region pick commands


        private void fldCmd_aqValueChangedByUser() {
            
            var key = KeysGrid.GetSelectedInt();
            if (key != -1) {
                var cmd = (string) fldCmd.Get();
                // The binding is stored as soon as the command is picked.
                Hotkeys.SetCommand(key, cmd);

                KeysGrid.DataChanged(key);
            }
        }
        #endregion

        public override void ProcessButton(string btn) {
            switch (btn) {
                case "b_del":
                    var row = KeysGrid.GetSelectedInt();
                    if (row >= 0) {
                        if (Hotkeys.IsCannedKed(row)) {
                            MsgBox.Show("e_no_del_canned_hotkey");
                            return;
                        }
                        // Deleting stores an empty command for the key instead of removing its
                        // row.
                        Hotkeys.SetCommand(row,"");
                        KeysGrid.DataChanged(row);
                      
                    }
                    break;
                case "t_exp":
                    Hotkeys.Export();
                    break;

                case "b_imp_csv":
                    Hotkeys.Imoprt();
                    var key = KeysGrid.GetSelectedInt();
                    // Only the selected row is refreshed after an import.
                    KeysGrid.DataChanged(key);
                    break;
            }
        }

        private void KeysGrid_aqValueChangedByUser() {
            if (KeysGrid.GetSelectedInt() != -1) {
                var cmd = Hotkeys.GetCommand(KeysGrid.GetSelectedInt());
                fldCmd.Set(cmd);
                // The tree stays visible but disabled for canned keys, so their command can't be
                // changed.
                fldCmd.Enabled = !Hotkeys.IsCannedKed(KeysGrid.GetSelectedInt());
            }
        }
    }
}
