using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.UIProvider;
using Gartevex.LorroVik.Engine.BaloonHelp;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.Browser;

namespace Gartevex.LorroVik.PanelControls {
  public partial class pBrPanel {

    #region helper types

    /// <summary>
    /// One tab of the panel: the report opened in it and, above it, the reports drilled into
    /// from it (Back pops them).
    /// </summary>
    class brTabData {
      public Stack<LoadedBrowser> stk = new Stack<LoadedBrowser>();
    }

    /// <summary>
    /// A report panel shortcut: a command run by a key with Alt and/or Ctrl held.
    /// </summary>
    class HotkeyDef {
      public string cmd;
      public Keys key;
      public bool alt;
      public bool ctrl;

      public HotkeyDef(string cmd, Keys key, bool alt, bool ctrl) {
        this.cmd = cmd;
        this.key = key;
        this.alt = alt;
        this.ctrl = ctrl;
      }

      /// <summary>
      /// Shift must be up for any shortcut to match, so Shift combinations stay free for extending
      /// the selection and for Shift+F3. Alt and Ctrl must match exactly, so Ctrl+Alt+X does not
      /// run a Ctrl+X shortcut.
      /// </summary>
      public bool Matches(Keys keyData) {
        return (keyData & Keys.KeyCode) == key
          && ((keyData & Keys.Alt) != 0) == alt
          && ((keyData & Keys.Control) != 0) == ctrl
          && (keyData & Keys.Shift) == 0;
      }
    }

    /// <summary>
    /// Builds the context menu for one mouse position: an item is added only when the position
    /// is among those it is offered for. Items carry their command in Tag; separators never
    /// start the menu or follow each other.
    /// </summary>
    class MenuMaker {
      EventHandler handler;
      MousePos pos;
      ContextMenuStrip menu = new ContextMenuStrip();

      public MenuMaker(EventHandler handler, MousePos pos) {
        this.handler = handler;
        this.pos = pos;
      }

      public void Add(string text, string cmd, bool enabled, MousePos showFor) {
        Add(text, cmd, enabled, showFor, false);
      }

      public void Add(string text, string cmd, bool enabled, MousePos showFor, bool isChecked) {
        // showFor and pos are flag sets, and the item is kept when they share any bit.
        if ((showFor & pos) == 0)
          return;
        ToolStripMenuItem item = new ToolStripMenuItem(text);
        item.Tag = cmd;
        item.Enabled = enabled;
        item.Checked = isChecked;
        item.Click += handler;
        menu.Items.Add(item);
      }

      public void Sep() {
        // No separator goes first or right after another separator.
        if (menu.Items.Count > 0 && !(menu.Items[menu.Items.Count - 1] is ToolStripSeparator))
          menu.Items.Add(new ToolStripSeparator());
      }

      public ContextMenuStrip GetMenu() {
        // Trailing separators are dropped, so the menu never ends with one.
        while (menu.Items.Count > 0 && menu.Items[menu.Items.Count - 1] is ToolStripSeparator)
          menu.Items.RemoveAt(menu.Items.Count - 1);
        return menu;
      }
    }

    /// <summary>
    /// Line attribute bits read when a data line is drawn: a checkbox goes on the first line of
    /// a record (the engine's first-line bit), the lock mark on lines of locked vouchers, and
    /// the exclamation mark on fully adjusted bills.
    /// </summary>
    enum RowIdType : uint {
      Checkbox = 1,
      Locked = BrAttrIds.Locked,
      BillExhausted = 0x40
    }

    /// <summary>
    /// Line attribute bits of title lines: LA_TITLE lines show their lineLookup text across the
    /// columns, right-aligned with LA_RIGHT, in plain cell colours with LA_PAGEBREAK.
    /// </summary>
    enum lineAttrib : uint {
      LA_TITLE = BrAttrIds.HasGrouping,
      LA_RIGHT = 0x200,
      LA_PAGEBREAK = 0x400
    }

    /// <summary>
    /// GST bits of a voucher as LoadedBrowser.GetGstAttribs gives them (the voucher's tax
    /// details' vouGstAttr): party type in the low four bits (1 registered, 2 unregistered, 3
    /// composition), 0x01000000 when the tax details have errors, and 0x80 for a voucher
    /// without tax details.
    /// </summary>
    enum gstreturn {
      gstr_attrib_type_mask = 0xF,
      gstr_voutype_sale = 1,
      gstr_voutype_purc = 2,
      gstr_voutype_sjwk = 3,
      gstr_attrib_exempt = 0x80,
      gstr_attrib_needsupgd = 0x01000000
    }

    /// <summary>
    /// Cursor shown while a column title is dragged to another place.
    /// </summary>
    static class toolBarImage {
      public static readonly Cursor dragColumn = Cursors.SizeAll;
    }

    #endregion

    #region host interface

    /// <summary>
    /// Title of the report shown, for the main window.
    /// </summary>
    public string GetTitleText() {
      return curData == null ? "" : curData.VisibleTitle;
    }

    /// <summary>
    /// Name of the screen for help and search: "br:" and the report id.
    /// </summary>
    public string GetWindowName() {
      // With no report open, the control's own name is used.
      return curData == null ? this.Name : "br:" + curData.prms.id;
    }

    #endregion

    #region toolbar

    private void ProcessToolbarCommand(object sender, EventArgs e) {
      if (curData == null)
        return;
      // Toolbar items carry their command in Tag.
      DoCommand(((ToolStripItem)sender).Tag as string);
    }

    /// <summary>
    /// Back to the report this one was opened from; closing the last one closes the tab.
    /// </summary>
    private void cmdBack_Click(object sender, EventArgs e) {
      if (curData == null)
        return;
      CloseCurBrowser();
      // The stack is checked after the report is closed. If it is now empty, the tab closes,
      // because Peek on an empty Stack throws.
      if (tabs[curTab].stk.Count == 0) {
        CloseCurTab();
        return;
      }
      curData = tabs[curTab].stk.Peek();
      // The report returned to is rebuilt only when the user setting asks for it; otherwise it
      // shows its earlier data.
      if (UserConfigManager.config.autoRefreshBrowser)
        curData.RegenerateData();
      UpdateBrowserScreen();
    }

    /// <summary>
    /// The host goes back to the dashboard on LastTabClosed; the tabs stay open.
    /// </summary>
    private void cmdDashBoard_Click(object sender, EventArgs e) {
      if (LastTabClosed != null)
        LastTabClosed.Invoke();
    }

    private void cmdQHelp_Click(object sender, EventArgs e) {
      new pcInDlgHelp(toolStripOne.Height, this, InDlgHelp.GetHelp("pBrPanel"));
    }

    private void cmbModes_SelectedIndexChanged(object sender, EventArgs e) {
      // isFillingModeCombo stops a rebuild while the combo is being filled in code. Picking the
      // mode already shown does nothing.
      if (isFillingModeCombo || curData == null || cmbModes.Text == curData.prms.ModeName)
        return;
      // The mode name is set before ModeChanged and RefreshModeInfo. The rebuild then clears the
      // sort and filter.
      curData.prms.ModeName = cmbModes.Text;
      curData.ModeChanged();
      curData.RefreshModeInfo();
      curData.RegenerateDataClearSortFilter();
      UpdateBrowserScreen();
    }

    private void cmdDtRange_ButtonClick(object sender, EventArgs e) {
      if (curData == null || curData.brDef.drt == DateRangeType.none)
        return;
      frmDateRange dlg = new frmDateRange(curData.prms.dr, curData.brDef.drt);
      if (dlg.ShowDialog() == DialogResult.OK) {
        curData.prms.dr = dlg.range;
        curData.RegenerateData();
        UpdateBrowserScreen();
      }
    }

    /// <summary>
    /// Picks again the account, item, group ... the report is about.
    /// </summary>
    private void cmdSlectId_Click(object sender, EventArgs e) {
      if (curData != null && BrowserManager.SelectParams(curData)) {
        curData.RegenerateData();
        UpdateBrowserScreen();
      }
    }

    private void cmdEditUserInput_Click(object sender, EventArgs e) {
      if (curData != null && BrowserManager.EditUserInput(curData)) {
        // UserParamsChanged is set before the rebuild that reads the new input.
        curData.UserParamsChanged = true;
        curData.RegenerateData();
        UpdateBrowserScreen();
      }
    }

    private void cmdIncomplete_Click(object sender, EventArgs e) {
      if (curData == null)
        return;
      curData.RegenerateData();
      UpdateBrowserScreen();
    }

    private void cmdRebuildReq_Click(object sender, EventArgs e) {
      if (MsgBox.Show("y_rebuild_crash") == MessageResponce.yes) {
        Company.RebuildBooks();
        // The books are rebuilt even with no report open; only the report rebuild needs one.
        if (curData != null)
          curData.RegenerateData();
        UpdateBrowserScreen();
      }
    }

    private void cmdPreview_Click(object sender, EventArgs e) {
      // The preview choice is kept in the user config, not in this report.
      UserConfigManager.config.ShowPreview = !UserConfigManager.config.ShowPreview;
      cmdPreview.Checked = UserConfigManager.config.ShowPreview;
      if (curData != null)
        UpdateBrowserScreen();
    }

    /// <summary>
    /// Shows amounts as a percentage of the amount in the selected cell, or back as amounts.
    /// </summary>
    private void cmdPercent_Click(object sender, EventArgs e) {
      if (curData == null)
        return;
      if (curData.isPercMode) {
        curData.isPercMode = false;
      } else {
        decimal? d = GetSelectedCellAmount();
        // A missing or zero amount cannot serve as the reference, so the mode stays off and the
        // button is left as it was.
        if (d == null || d.Value == 0)
          return;
        curData.percRef = d.Value;
        curData.isPercMode = true;
      }
      cmdPercent.Checked = curData.isPercMode;
      panRows.Invalidate();
    }

    private decimal? GetSelectedCellAmount() {
      ScreenRowType type;
      int line;
      if (curData.visibleColumns.Count == 0)
        return null;
      curData.GetScreenRowType(curData.curRow, out type, out line);
      if (type != ScreenRowType.DataRow)
        return null;
      uint la, ca;
      object o = curData.GetVisibleCellData(line, curData.curCol, out la, out ca);
      // Only cells with bit 1 of their cell attributes set and a decimal value can be the
      // reference.
      if ((ca & 1u) == 0 || !(o is decimal))
        return null;
      return (decimal)o;
    }

    /// <summary>
    /// The hidden cancelled and unposted vouchers are shown through the filter.
    /// </summary>
    private void lblUnPosted_Click(object sender, EventArgs e) {
      // The hidden vouchers are reached through the filter command, not a separate one.
      if (curData != null)
        DoCommand("bcFilter");
    }

    private void pBrPanel_Enter(object sender, EventArgs e) {
      // Focus moves to the rows, so typed keys act on the report and not on a toolbar control.
      panRows.Focus();
    }

    #endregion

    #region selection totals

    /// <summary>
    /// With more than one line selected and a numeric column current, shows the count, sum and
    /// average of that column over the selected lines.
    /// </summary>
    private void UpdateSelectionTotals() {
      bool show = false;
      if (curData != null && curData.SelectedLines.Count > 1 && curData.visibleColumns.Count > 0) {
        ColumnType t = curData.cols[curData.visibleColumns[curData.curCol].index].type;
        if (t == ColumnType.CT_SAMT || t == ColumnType.CT_UAMT || t == ColumnType.CT_SQTY || t == ColumnType.CT_UQTY || t == ColumnType.CT_INT) {
          decimal total = 0;
          int count = 0;
          // The count covers only the cells actually summed. Title lines, cells without bit 1 of
          // their cell attributes, and values that are neither decimal nor int are left out. For
          // example, three selected lines, one a title and two with 10 and 20, give count 2, total
          // 30 and average 15.
          foreach (int r in curData.SelectedLines) {
            ScreenRowType type;
            int line;
            curData.GetScreenRowType(r, out type, out line);
            if (type != ScreenRowType.DataRow)
              continue;
            uint la, ca;
            object o = curData.GetVisibleCellData(line, curData.curCol, out la, out ca);
            if ((ca & 1u) == 0)
              continue;
            if (o is decimal)
              total += (decimal)o;
            else if (o is int)
              total += (int)o;
            else
              continue;
            count++;
          }
          // count > 0 keeps the average from dividing by zero.
          if (count > 0) {
            show = true;
            int dp = curData.cols[curData.visibleColumns[curData.curCol].index].numDecPoints;
            bool isQty = (t == ColumnType.CT_SQTY || t == ColumnType.CT_UQTY);
            lblSelectedCount.Text = count.ToString();
            // Quantities use the column's decimal places; amounts and CT_INT columns use the
            // amount format.
            lblSelectedTotal.Text = isQty ? total.sQty(dp) : total.sAmt();
            lblSelectedAvg.Text = isQty ? (total / count).sQty(dp) : (total / count).sAmt();
          }
        }
      }
      sepTotals.Visible = lblSelectedCount.Visible = lblSelectedCountLbl.Visible = show;
      lblSelectedTotal.Visible = lblSelectedTotalLbl.Visible = show;
      lblSelectedAvg.Visible = lblSelectedAvgLbl.Visible = show;
    }

    #endregion

    #region vouchers

    /// <summary>
    /// Same pattern as LockVouchers, with the unlock messages.
    /// </summary>
    private void UnlockVouchers(HashSet<Guid> vouIds) {
      if (vouIds.Count > 0) {
        // The counters are fields, reset here and updated by VoucherList.Unlock or
        // BGUnlockVouchers.
        failCount = 0;
        succCount = 0;
        if (vouIds.Count == 1) {
          foreach (Guid vouId in vouIds) {
            // An empty Guid is skipped and counts neither as a success nor as a failure.
            if (vouId != Guid.Empty) {
              VoucherList.Unlock(vouId, ref succCount, ref failCount);
            }
          }
          if (failCount > 0) {
            MsgBox.Show("e_nounlock");
          }
        } else {
          // UI updates are suspended around the batch unlock and its messages, and resumed after
          // them.
          EngineEvents.SuspendUIUpdates();
          eng.BGProc("Unlock Vouchers", new string[] { "Unlocking Vouchers" }, vouIds, new System.ComponentModel.DoWorkEventHandler(BGUnlockVouchers), false);
          if (failCount > 0) {
            if (succCount > 0) {
              MsgBox.Show("e_ulock_fail_succ", failCount, succCount);
            } else {
              MsgBox.Show("e_ulock_fail", failCount);
            }
          }
          EngineEvents.ResumeUIUpdates();
        }
      }
      // The report is rebuilt only when at least one voucher was unlocked.
      if (succCount > 0) {
        curData.RegenerateData();
        UpdateBrowserScreen();
      }
    }

    #endregion

    #region find

    /// <summary>
    /// Text of a visible cell of screen row r, or null when the row shows no data line.
    /// </summary>
    private string GetScreenCellText(int r, int col) {
      ScreenRowType type;
      int line;
      curData.GetScreenRowType(r, out type, out line);
      // Title, total and other rows that are not data rows have no cell text, so callers skip
      // them.
      if (type != ScreenRowType.DataRow)
        return null;
      uint la, ca;
      return curData.GetVisibleCellString(line, col, out la, out ca);
    }

    /// <summary>
    /// Moves to the next (or previous) cell whose text contains searchText, starting at
    /// screen row from. False when there is none.
    /// </summary>
    private bool FindText(int from, bool forward) {
      if (curData == null || string.IsNullOrEmpty(searchText))
        return false;
      // The match ignores case because both sides are upper-cased.
      string s = searchText.ToUpper();
      // Rows are searched from "from" itself, so typing more text can keep the current row. Next
      // and Prev pass the row beyond it. Columns are always scanned left to right, even when
      // searching backward.
      for (int r = from; r >= 0 && r < curData.numVisibleLines; r += forward ? 1 : -1) {
        for (int c = 0; c < curData.visibleColumns.Count; c++) {
          string t = GetScreenCellText(r, c);
          if (t != null && t.ToUpper().Contains(s)) {
            SelectRow(r, c);
            SelectionChanged(forward, !forward);
            return true;
          }
        }
      }
      return false;
    }

    private void SelectRow(int r, int c) {
      curData.curRow = r;
      curData.curCol = c;
      curData.SelectedLines.Clear();
      curData.SelectedLines.Add(r);
    }

    private void lblFindText_Click(object sender, EventArgs e) {
      txtFind.Visible = true;
      txtFind.Focus();
    }

    private void txtFind_TextChanged(object sender, EventArgs e) {
      searchText = txtFind.Text;
      if (curData != null && !string.IsNullOrEmpty(searchText))
        FindText(curData.curRow, true);
      UpdateFindPanel();
    }

    private void txtFind_Leave(object sender, EventArgs e) {
      if (string.IsNullOrEmpty(txtFind.Text))
        txtFind.Visible = false;
    }

    private void cmdNext_Click(object sender, EventArgs e) {
      if (curData != null && !FindText(curData.curRow + 1, true))
        System.Media.SystemSounds.Beep.Play();
    }

    private void cmdPrev_Click(object sender, EventArgs e) {
      if (curData != null && !FindText(curData.curRow - 1, false))
        System.Media.SystemSounds.Beep.Play();
    }

    private void cmdClearSearch_Click(object sender, EventArgs e) {
      txtFind.Text = "";
      searchText = null;
      txtFind.Visible = false;
      UpdateFindPanel();
    }

    /// <summary>
    /// Shows the find buttons while there is text to find, and redraws the rows.
    /// </summary>
    private void UpdateFindPanel() {
      bool active = !string.IsNullOrEmpty(searchText);
      cmdNext.Visible = cmdPrev.Visible = cmdClearSearch.Visible = active;
      if (active)
        txtFind.Visible = true;
      panRows.Invalidate();
    }

    /// <summary>
    /// Keys typed on the rows form a quick search on the current column: the first row from
    /// the current one whose text starts with what was typed is selected. The typed text is
    /// forgotten when no key comes for the timer's interval.
    /// </summary>
    private void QuickSearch(char ch) {
      qsTimer.Stop();
      // Each key restarts the timer. A key after the timer has fired starts a new search text, and
      // keys inside the interval extend it. For example, "a" then "b" searches for "AB".
      qsString = (qsAlive ? qsString : "") + ch;
      qsAlive = true;
      qsTimer.Start();
      string s = qsString.ToUpper();
      qsFound = false;
      // The search runs downward from the current row, that row included, and does not wrap. With
      // no match, qsFound stays false and the selection stays where it was.
      for (int r = curData.curRow; r < curData.numVisibleLines; r++) {
        string t = GetScreenCellText(r, curData.curCol);
        if (t != null && t.Trim().ToUpper().StartsWith(s)) {
          qsFound = true;
          SelectRow(r, curData.curCol);
          SelectionChanged(true, false);
          break;
        }
      }
    }

    private void qsTimer_Tick(object sender, EventArgs e) {
      qsTimer.Stop();
      qsAlive = false;
      qsString = "";
    }

    /// <summary>
    /// Moves to the next (or previous) line whose first sort column repeats the value of the line
    /// before it, i.e. to the next duplicate.
    /// </summary>
    private void FindDuplicate(bool forward) {
      if (curData == null || curData.sortOpt.nCols == 0)
        return;
      // Only a visible first sort column can be searched; if it is hidden, nothing moves.
      int col = -1;
      for (int c = 0; c < curData.visibleColumns.Count; c++)
        if (curData.visibleColumns[c].index == curData.sortOpt.cols[0].col)
          col = c;
      if (col == -1)
        return;
      // The loop stops above row 0 because each row is compared with the one before it, so the
      // first line is never a duplicate. Texts are compared exactly as shown, with case, and empty
      // texts never count.
      for (int r = curData.curRow + (forward ? 1 : -1); r > 0 && r < curData.numVisibleLines; r += forward ? 1 : -1) {
        string t = GetScreenCellText(r, col);
        string p = GetScreenCellText(r - 1, col);
        if (t != null && p != null && t != "" && t == p) {
          SelectRow(r, col);
          SelectionChanged(forward, !forward);
          return;
        }
      }
    }

    private void cmdNextDup_Click(object sender, EventArgs e) {
      FindDuplicate(true);
    }

    private void cmdPrevDup_Click(object sender, EventArgs e) {
      FindDuplicate(false);
    }

    #endregion

    #region keyboard

    /// <summary>
    /// Keyboard use of the rows: arrows, page and home/end keys move the selection (with Shift
    /// the selected lines grow), Enter opens the line (Ctrl+Enter in a new tab), Escape goes
    /// back, F3 finds the next match, the browHotkeys run their commands, and other characters
    /// quick-search the current column.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      // While the find box or the mode combo has focus, keys go to them unchanged.
      if (curData == null || txtFind.Focused || cmbModes.Focused)
        return base.ProcessCmdKey(ref msg, keyData);
      // Shortcuts are checked before the navigation keys, so a shortcut wins over the same key's
      // default use.
      foreach (HotkeyDef h in browHotkeys) {
        if (h.Matches(keyData)) {
          DoCommand(h.cmd);
          return true;
        }
      }
      Keys key = keyData & Keys.KeyCode;
      bool shift = (keyData & Keys.Shift) != 0;
      bool ctrl = (keyData & Keys.Control) != 0;
      int row = curData.curRow;
      switch (key) {
        case Keys.Up: row--; break;
        case Keys.Down: row++; break;
        // The page keys move one line less than a screen, so one line stays in view. For example,
        // 20 lines give a step of 19. The step is never below one, even on a very short panel.
        case Keys.PageUp: row -= Math.Max(1, numDataLine - 1); break;
        case Keys.PageDown: row += Math.Max(1, numDataLine - 1); break;
        case Keys.Home: if (ctrl) row = 0; else { curData.curCol = 0; SelectionChanged(); return true; } break;
        case Keys.End: if (ctrl) row = curData.numVisibleLines - 1; else { curData.curCol = curData.visibleColumns.Count - 1; SelectionChanged(); return true; } break;
        case Keys.Left:
          if (curData.curCol > 0) curData.curCol--;
          SelectionChanged();
          return true;
        case Keys.Right:
          if (curData.curCol + 1 < curData.visibleColumns.Count) curData.curCol++;
          SelectionChanged();
          return true;
        case Keys.Enter:
          DrillIn(ctrl);
          return true;
        case Keys.Escape:
          cmdBack_Click(null, null);
          return true;
        case Keys.F3:
          if (shift) cmdPrev_Click(null, null); else cmdNext_Click(null, null);
          return true;
        default:
          // Only keys without Ctrl or Alt are used for quick search. Anything KeyToChar cannot map
          // goes to the base handler.
          if (!ctrl && (keyData & Keys.Alt) == 0) {
            char ch = KeyToChar(key, shift);
            if (ch != '\0') {
              QuickSearch(ch);
              return true;
            }
          }
          return base.ProcessCmdKey(ref msg, keyData);
      }
      // The keys above may overshoot, so the row is clamped to the visible lines here.
      if (row < 0) row = 0;
      if (row >= curData.numVisibleLines) row = curData.numVisibleLines - 1;
      // With Shift, the lines between the old and new row are added to the selection, and none are
      // removed. Without Shift, only the new row stays selected.
      if (shift) {
        int from = Math.Min(row, curData.curRow), to = Math.Max(row, curData.curRow);
        for (int r = from; r <= to; r++)
          curData.SelectedLines.Add(r);
      } else {
        curData.SelectedLines.Clear();
        curData.SelectedLines.Add(row);
      }
      curData.curRow = row;
      SelectionChanged(key == Keys.Down || key == Keys.PageDown, key == Keys.Up || key == Keys.PageUp);
      return true;
    }

    private static char KeyToChar(Keys key, bool shift) {
      if (key >= Keys.A && key <= Keys.Z)
        return (char)((shift ? 'A' : 'a') + (key - Keys.A));
      // Shift with a top-row digit gives no character, so those keys are not searched. Keypad
      // digits ignore Shift.
      if (key >= Keys.D0 && key <= Keys.D9 && !shift)
        return (char)('0' + (key - Keys.D0));
      if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
        return (char)('0' + (key - Keys.NumPad0));
      if (key == Keys.Space)
        return ' ';
      return '\0';
    }

    #endregion
  }
}
