/*
 * Shows GST return data as a drill-down stack of lists in one grid. Recompute checks the date
 * range, builds the root list and pushes it; a double-click either pushes the row's next screen or
 * opens its voucher; Group By pushes a grouped statement of the current entry list; Back or Escape
 * pops. dataStack is the shared state: item 0 is always the screen on display, and each item keeps
 * its own grid snapshot, which is restored when it becomes the top again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX;
using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;

using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Forms.Browser;

namespace Gartevex.Core.GST {
    /// <summary>
    /// Pairs a list with the grid position to restore for it; a new item starts at the first row
    /// and column, scrolled fully left, with all three sort slots set to -1 and ascending.
    /// </summary>
    public class ScreenStackItem {
        public DrillinListData  data;
        public GridSnap         snap;
        public ScreenStackItem(DrillinListData data) {
            this.data = data;
            snap = new GridSnap();
            snap.TopRow      = 0;
            snap.LeftPixel   = 0;
            snap.curRow      = 0;
            snap.curCol      = 0;
            snap.sortCol[0]  = -1;
            snap.sortCol[1]  = -1;
            snap.sortCol[2]  = -1;
            snap.isDescending[0] = false;
            snap.isDescending[1] = false;
            snap.isDescending[2] = false;
        }
    };

    /// <summary>
    /// Returned by a list for a chosen row; type decides whether nextScreen or vouid is used.
    /// </summary>
    public class DrillinAction {
        public list_drillin_action_type type;
        public Guid                     vouid;
        public DrillinListData          nextScreen;
    }

    public partial class frmGSTScreen : af {

        /// <summary>
        /// Index 0 is the visible screen: Push inserts at the front and Pop removes from the front,
        /// so the root list sits at the end.
        /// </summary>
        List<ScreenStackItem> 
                            dataStack = new List<ScreenStackItem>();

        /// <summary>
        /// Array order matches the Tag values "0", "1", "2" of cmd1 to cmd3, so ShowHideCommands
        /// and Command_Clicked use the same index for the same command.
        /// </summary>
        ToolStripButton[]   cmdButtons;

        public frmGSTScreen () {
            InitializeComponent ();

            cmdButtons = new System.Windows.Forms.ToolStripButton[] {
                cmd1, cmd2, cmd3,
            };
        }

        /// <summary>
        /// Enter behaves like a double-click on the selected row; the handler does not read its
        /// argument, so null is passed.
        /// </summary>
        protected override bool ProcessReturnKey() { grid_aqDoubleClick(null); return true; }
        protected override void SetValues() {
            // cmdGo_Click writes this checkbox back to the same setting.
            this.chkURDRCM.Set( CompSettingManager.settings.URDRCM );
        }

        /// <summary>
        /// Checks run in order and later ones can overwrite earlier messages, so a blank date wins
        /// over the order check. Example: From blank sets both fields' Error to "Date cannot be
        /// blank", focus moves to fldFrom and null is returned.
        /// </summary>
        GARTEVEX.Core.Common.dateRange GetDateRange () {
            if (fldFrom.Get() > fldTo.Get()) {
                fldFrom.Error = fldTo.Error = "To date cannot be earlier than From date";
            }
            if (fldTo.FldIsBlank()) {
                fldTo.Error = fldTo.Error = "Date cannot be blank";
            }
            if (fldFrom.FldIsBlank()) {
                fldFrom.Error = fldTo.Error = "Date cannot be blank";
            }
            if (fldFrom.Error != "") {
                fldFrom.Focus();
                return null;
            }
            if (fldTo.Error != "") {
                fldTo.Focus();
                return null;
            }
            return new GARTEVEX.Core.Common.dateRange ( fldFrom.Get(), fldTo.Get() );
        }
        

        private void cmdDRange_Click (object sender, EventArgs e) {
            GARTEVEX.Core.Common.dateRange range = this.GetDateRange();
            // Invalid fields still open the dialog, seeded with MinDate to MinDate.
            if (range == null) { 
                range = new GARTEVEX.Core.Common.dateRange(
                    GARTEVEX.Core.Database.DataBase.MinDate,
                    GARTEVEX.Core.Database.DataBase.MinDate );
            }

            frmDateRange dlg = new frmDateRange ( range, DateRangeType.range );
            if (dlg.ShowDialog () == DialogResult.OK) {
                // Errors are cleared before setting so the next GetDateRange sees the new dates as
                // valid.
                fldFrom.Error = ""; fldFrom.Set(dlg.range.From);
                fldTo.Error = "";   fldTo.Set(  dlg.range.To);
            }
        }

        /// <summary>
        /// Saves the current grid position into the outgoing top item before inserting, so popping
        /// back restores its scroll, selection and sort.
        /// </summary>
        void Push ( DrillinListData list ) {
            if (dataStack.Count > 0) {
                dataStack[0].snap = grid.GetSnap();
            }
            dataStack.Insert ( 0, new ScreenStackItem ( list ) );
        }

        /// <summary>
        /// Shows one button per command with its name and hides the remaining buttons; null hides
        /// all three.
        /// </summary>
        void ShowHideCommands ( GSTRCommand[] commands ) {
            int i = 0;
            if (commands != null) {
                for (; i < commands.Length; ++i) {
                    cmdButtons[i].Visible = true;
                    cmdButtons[i].Text    = commands[i].name;
                }
            }
            for (; i < cmdButtons.Length; ++i) {
                cmdButtons[i].Visible = false;
            }
        }

        /// <summary>
        /// Rebinds the grid to the top item with its saved snapshot. Group By is offered only on a
        /// GSTEntryList, and Back only when there is a screen below.
        /// </summary>
        void InitializeList() {
            grid.Init ( dataStack[0].data, null, dataStack[0].snap );
            cmdGroup.Visible = dataStack[0].data is GSTEntryList;
            if (dataStack[0].data is GSTStatment) {
                ShowHideCommands( ((GSTStatment) dataStack[0].data).cmds );
            } else if (dataStack[0].data is GSTEntryList) {
                ShowHideCommands( ((GSTEntryList) dataStack[0].data).cmds );
            } else {
                ShowHideCommands( null );
            }
            cmdBack.Visible = dataStack.Count > 1;
        }

        private void cmdGo_Click ( object sender, EventArgs e ) {
            GARTEVEX.Core.Common.dateRange range = GetDateRange();
            if (range != null) {
                GARTEVEX.Core.Common.dateRange newRange = null;
                int regtype;

                // The validator may hand back an adjusted range and a registration type; the list
                // is rebuilt only when it succeeds and returns a range.
                if (CompSettingManager.settings.ValidateDateRangeForSingleRegType(
                    range, out newRange, out regtype, "compute GST returns" ) ) {

                    if (newRange != null) {
                        CompSettingManager.settings.URDRCM = chkURDRCM.Get();
                        GARTEVEX.Core.OLHelper.Company.MarkDirty();
                        // Starts a fresh stack; the static GSTDetails is set before the root is
                        // built and is later passed to every command callback.
                        dataStack.Clear();
                        DrillinListData.GSTDetails = new GSTReturnDetails ( newRange, regtype );
                        
                        Push ( DrillinListData.GetRoot(regtype) );

                        lblJVTitle.Text = newRange.ToString() + " : " + GARTEVEX.Core.ObjList.iePartyType.GetName(regtype);
                        InitializeList();
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Removes the top only when another screen lies beneath, so the root list is never popped.
        /// Returns true in both cases, so Escape is always treated as handled.
        /// </summary>
        private bool Pop () {
            if (dataStack.Count > 1) {
                dataStack.RemoveAt ( 0 );
                InitializeList();
                return true;
            } else {
                return true;
            }
        }
        protected override bool ProcessEscapeKey() { return this.Pop(); }

        private void cmdBack_Click ( object sender, EventArgs e ) {
            this.Pop();
        }

        private void grid_aqDoubleClick ( object id ) {
            // Saving the snapshot first means the position survives both a pushed screen and a
            // voucher edit.
            if (!grid.HasData) return;
            dataStack[0].snap = grid.GetSnap();
            int rowIndex = grid.GetSelectedInt();
            DrillinAction action = dataStack[0].data.GetDrillinAction ( rowIndex );
            if (action != null) {
                switch (action.type) {
                case list_drillin_action_type.show_next_screen:
                    Push(action.nextScreen);
                    break;
                case list_drillin_action_type.edit_voucher:
                    bool prev, next;
                    GARTEVEX.Core.OLHelper.VoucherList.EditVoucher(action.vouid, false, false, false, out prev, out next );
                    break;
                }
            }

            // Runs after every action: it shows a newly pushed screen, or redraws the same list at
            // its saved position after a voucher edit.
            InitializeList(); //refresh
        }

        /// <summary>
        /// Draws only for in-range, non-ignored rows of a GSTEntryList. The first icon at x+3 is
        /// red when bit 24 (16777216) of vouGstAttr is set and green otherwise, overlaid with a
        /// letter for PartyType 0 to 3; any other value draws no letter.
        /// </summary>
        private void grid_aqPaintCusArea ( int rowIndex, Graphics g, Rectangle rect ) {
            if (dataStack[0].data is GSTEntryList) {
                if (rowIndex >= 0 && rowIndex < ((GSTEntryList) dataStack[0].data).data.Count) {
                    GstrEntry entry = ((GSTEntryList) dataStack[0].data).data[rowIndex];
                    
                    if (!entry.ignored) {
                        string s = "";
                        switch (entry.PartyType) {
                        case 0: s = "?"; break;
                        case 1: s = "R"; break;
                        case 2: s = "U"; break;
                        case 3: s = "C"; break;
                        }

                        if ((entry.vouGstAttr & 16777216) != 0) {
                            g.DrawImage ( Gartevex.Properties.Resources.iRed, rect.X + 3, rect.Y + 3 );
                            g.DrawString ( s, this.Font, Brushes.Black, rect.X + 3, rect.Y + 3 );
                        } else {
                            g.DrawImage ( Gartevex.Properties.Resources.iGreen, rect.X + 3, rect.Y + 3 );
                            g.DrawString ( s, this.Font, Brushes.Black, rect.X + 3, rect.Y + 3 );
                        }

                        // iTaxN is the default for tax entry types not listed below; this icon is
                        // drawn 17 pixels right of the first.
                        Image img = Gartevex.Properties.Resources.iTaxN;
                        switch (entry.tType) {
                        case TaxEntryType.integratedForward:             img = Gartevex.Properties.Resources.iTaxI; break;
                        case TaxEntryType.integratedReverse:             img = Gartevex.Properties.Resources.iTaxIR; break;
                        case TaxEntryType.separatedForward:      img = Gartevex.Properties.Resources.iTaxCS; break;
                        case TaxEntryType.separatedReverse:      img = Gartevex.Properties.Resources.iTaxCSR; break;
                        }
                        g.DrawImage ( img, rect.X + 3 + 17, rect.Y + 3 );

                    }
                }
            }
        }

        private void grid_aqCusAreaClick ( int rowIndex, int x, int y ) {
            // Only clicks with x below 20 count, which covers the first icon drawn at x+3.
            if (x < 20 && dataStack[0].data is GSTEntryList) {
                if (rowIndex >= 0 && rowIndex < ((GSTEntryList)dataStack[0].data).data.Count) {
                    GstrEntry entry = ((GSTEntryList)dataStack[0].data).data[rowIndex];
                    GARTEVEX.Core.OLHelper.VoucherInfo vou = GARTEVEX.Core.OLHelper.VoucherList.Read(entry.vouId);
                    // Taxes are worked out at the voucher's own date before the attribute dialog
                    // opens; the list is not refreshed afterwards.
                    VTDetails det = VTC.GetVoucherTaxes(vou, vou.hdr.date, null, null );
                    frmGSTAttrib dlg = new frmGSTAttrib( vou, det );
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Builds a GSTStatment from the current entry list's rows grouped by a column index and
        /// pushes it. The handlers pass 1 voucher type, 5 GSTIN, 6 party location, 7 state, 9
        /// registration type, 11 HSN/SAC, 13 taxability and 14 tax rate. Nothing happens unless the
        /// top item is a GSTEntryList.
        /// </summary>
        void GroupBy ( int col ) {
            if (dataStack[0].data is GSTEntryList) {
                Push ( new GSTStatment ( ((GSTEntryList)dataStack[0].data).data, col ) );
                InitializeList();
            }
        }

        private void cmdGroupState_Click ( object sender, EventArgs e ) {
            this.GroupBy ( 7 );
        }

        private void cmdGroupReg_Click ( object sender, EventArgs e ) {
            this.GroupBy ( 9 );
        }

        private void cmdGroupLoc_Click ( object sender, EventArgs e ) {
            this.GroupBy ( 6 );
        }

        private void cmdGroupTaxability_Click ( object sender, EventArgs e ) {
            this.GroupBy ( 13 );
        }

        private void cmdGroupRate_Click ( object sender, EventArgs e ) {
            this.GroupBy ( 14 );
        }

        private void cmdGroupVouType_Click ( object sender, EventArgs e ) {
            this.GroupBy ( 1 );
        }

        private void cmdGroupGSTIN_Click ( object sender, EventArgs e ) {
            GroupBy ( 5 );
        }

        private void Command_Clicked ( object sender, EventArgs e ) {
            // The Tag text gives the command index, e.g. cmd2 has Tag "1" and runs cmds[1].
            int index = int.Parse ( (string) ((ToolStripButton) sender).Tag );
            GSTRCommand[] cmds = new GSTRCommand[0];
            if (dataStack[0].data is GSTStatment) {
                cmds = ((GSTStatment) dataStack[0].data).cmds;
            } else if (dataStack[0].data is GSTEntryList) {
                cmds = ((GSTEntryList) dataStack[0].data).cmds;
            }
            // Indexes outside the top list's commands, including any index when the top has no
            // commands, are ignored.
            if (index >= 0 && index < cmds.Length) {
                cmds[index].fp.Invoke ( DrillinListData.GSTDetails );
            }
        }

        private void cmdGroupHsn_Click (object sender, EventArgs e) {
            GroupBy ( 11 ); //hsn
        }
    }
}
