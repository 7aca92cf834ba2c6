/*
 * Runs the browser panel's toolbar and menu commands against the current browser data, `curData`.
 * Each command string is routed through one switch. Most settings dialogs follow the same pattern:
 * show the dialog, then on OK rebuild the data and redraw the screen. Account and item commands
 * open new browser tabs that reuse the current date range. Bulk voucher work handles one voucher
 * inline and several through `eng.BGProc` with a worker method. Every path resets the shared
 * `succCount` and `failCount` fields before it starts and reads them after the work to pick a
 * message and decide whether to regenerate.
 */
namespace Gartevex.LorroVik.PanelControls {
    using GARTEVEX.Core;
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.ObjList;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.OLHelper;
    using Gartevex.Core.UIProvider;

    using Gartevex.LorroVik.Engine.Controls;
    using Gartevex.LorroVik.Engine.Common;
    using Gartevex.LorroVik.Engine.Forms;
    using Gartevex.LorroVik.Engine.Panels;

    using Gartevex.LorroVik.Forms.AdjDetails;
    using Gartevex.LorroVik.Forms.ObjList;
    using Gartevex.LorroVik.Forms.VouEdit;
    using Gartevex.LorroVik.Forms.Browser;
    using Gartevex.LorroVik.Forms.Browser.Printing;
    using Gartevex.LorroVik.Forms.Reminder;
    using Gartevex.LorroVik.Forms.Other;
    using Gartevex.LorroVik.Forms.BarCode;

    using Gartevex.LorroVik.PanelControls;


    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.IO;
    using System.ComponentModel;

    public partial class pBrPanel : ap {

        /// <summary>
        /// Dispatches one command string. Two early guards return silently, with no message:
        /// voucher commands outside a voucher list, and, in read-only company mode, any command
        /// found in `NonReadonlyCommands`. A string that matches no case falls through the switch
        /// and does nothing.
        /// </summary>
        private void DoCommand(string cmd) {
            // These seven voucher commands are only acted on when the current data is a voucher
            // list, so the individual handlers below never see another browser kind.
            if (cmd == "bcCopyVou" || cmd == "bcLock" || cmd == "bcUnlock" || cmd == "bcDelVou" || cmd == "bcBarcode" || cmd == "bcPrnVou" || cmd == "bcForceClose") {
                if (!curData.isVouList) return;
            }
            // This check runs after the voucher-list guard, and both return without telling the
            // user.
            if (Company.ReadOnlyMode && NonReadonlyCommands.Contains(cmd)) return;
            switch (cmd) {
                // The filter is saved before the column dialog and restored after OK, before
                // `RegenerateData`, so the rebuilt data keeps the user's filter. On cancel nothing
                // is restored or rebuilt.
                case "bcAccDetCols": {
                        frmBrAttrCol dlg = new frmBrAttrCol(AttrSrcType.accounts, curData.attrList);
                        curData.SaveFilter();
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            curData.RestoreFilter();
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                case "bcItemDetCols": {
                        curData.SaveFilter();
                        frmBrAttrCol dlg = new frmBrAttrCol(AttrSrcType.items, curData.attrList);
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            curData.RestoreFilter();
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                case "bcVouDetCols": {
                        curData.SaveFilter();
                        frmBrAttrCol dlg = new frmBrAttrCol(AttrSrcType.vouchers, curData.attrList);
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            curData.RestoreFilter();
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                // Changing which columns are visible needs no regeneration. Only the
                // visible-column list is rebuilt, the horizontal scrollbar is recomputed for the
                // new set, and the rows are repainted.
                case "bcShowCols": {
                        frmBrShowCols dlg = new frmBrShowCols(curData);
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                            curData.RebuildVisibleCols();
                            SetHScrollBar();
                            panRows.Invalidate(); // This could be improved to except row headers etc.
                        }
                        break;
                    }
                case "bcDRange":
                    // Reuses the date-range button's click handler, passing null for both the
                    // sender and the event args.
                    cmdDtRange_ButtonClick(null, null);
                    break;
                // Copying only happens when exactly one voucher is selected. With zero or several
                // selected, nothing happens and no message is shown.
                case "bcCopyVou": {
                        HashSet<Guid> selList = GetSelectedVoucherList();
                        Guid vouid = Guid.Empty;
                        if (selList.Count == 1) {
                            // A `HashSet` has no indexer, so this loop takes the single element
                            // and stops.
                            foreach (Guid v in selList) {
                                vouid = v;
                                break;
                            }
                            if (vouid != Guid.Empty) {
                                frmCopyVou dlg = new frmCopyVou(vouid);
                                dlg.ShowDialog();
                            }
                        }
                        break;
                    }
                // All ten `AddVou` commands share one handler, which receives the command name
                // itself to tell them apart.
                case "AddVou00":
                case "AddVou01":
                case "AddVou02":
                case "AddVou03":
                case "AddVou04":
                case "AddVou05":
                case "AddVou06":
                case "AddVou07":
                case "AddVou08":
                case "AddVou09": {
                        AddBasedOnVoucher(cmd);
                        break;
                    }
                // Opens the item under the cursor in a new tab. The user setting `showMS` swaps
                // the ledger for a monthly summary. The new browser takes the current date range.
                // If `Create` returns null, no tab is added, but the screen is still updated.
                case "itemled": {
                        Guid itemId = GetSelectedAccountID(curData.curRow, curData.curCol); // We know we are in account mode, because we've changed the menu.
                        if (itemId != Guid.Empty) {
                            brCreateParams prms = new brCreateParams();
                            prms.id = UserConfigManager.config.showMS ? "ItemMonthlySummary" : "ItemLedger";
                            prms.itemId = itemId;
                            prms.dr = curData.prms.dr;
                            LoadedBrowser loaded = BrowserManager.Create(prms, (SavedBrowInfo)null);
                            if (loaded != null) {
                                CreateNewTab(loaded);
                            }
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                // The six account commands share the account lookup. The inner switch maps each
                // one to a browser id; for example, `accosb` opens `osbparty`. An empty Guid means
                // there is no account under the cursor, so nothing opens.
                case "accled":
                case "accabstract":
                case "acctabular":
                case "accosb":
                case "accVouList":
                case "accVouSumm": {
                        Guid accountId = GetSelectedAccountID(curData.curRow, curData.curCol); // We know we are in account mode, because we've changed the menu.
                        if (accountId != Guid.Empty) {
                            brCreateParams prms = new brCreateParams();
                            switch (cmd) {
                                case "accled":
                                    prms.id = UserConfigManager.config.showMS ? "AccMonthlySummary" : "AccLedger";
                                    break;
                                case "accabstract":
                                    prms.id = "AccAbstract";
                                    break;
                                case "accosb":
                                    prms.id = "osbparty";
                                    break;
                                case "acctabular":
                                    prms.id = "TabLedger";
                                    break;
                                case "accVouList":
                                    prms.id = "VouListAcc";
                                    break;
                                case "accVouSumm":
                                    prms.id = "VouTypeSumm";
                                    break;
                            }
                            prms.accId = accountId;
                            prms.dr = curData.prms.dr;
                            LoadedBrowser loaded = BrowserManager.Create(prms, (SavedBrowInfo)null);
                            if (loaded != null) {
                                CreateNewTab(loaded);
                            }
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                // Printing and export are each gated by a named feature permission. When the user
                // lacks it, the `e_no_access` message is shown instead.
                case "bcPrint": {
                        if (OLManager.Users.access.HasAccessToFeature("BrPrint")) {
                            frmPrintRpt dlg = new frmPrintRpt(curData);
                            dlg.ShowDialog();
                        } else {
                            MsgBox.Show("e_no_access");
                        }
                        break;
                    }
                case "bcExp": {
                        if (OLManager.Users.access.HasAccessToFeature("BrCSVExp")) {
                            ExportToFile();
                        } else {
                            MsgBox.Show("e_no_access");
                        }
                        break;
                    }
                // Uses the same save-filter, dialog, restore-then-regenerate sequence as the
                // column dialogs, so computed columns are added without losing the filter.
                case "bcAddCompCol": {
                        frmCompColList dlg = new frmCompColList(curData);
                        curData.SaveFilter();
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            curData.RestoreFilter();
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                // Custom fields follow the same sequence: save the filter, then on OK restore it
                // before rebuilding.
                case "bcAddCusFld": {
                        frmBrCusFld dlg = new frmBrCusFld(curData);
                        curData.SaveFilter();
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            curData.RestoreFilter();
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                // Unlike the column dialogs, no filter is saved or restored here. `Destroy` must
                // come before `RegenerateData` so the rebuild starts from the newly chosen option
                // values.
                case "bcOptions": {
                        frmBrOpt dlg = new frmBrOpt(curData.brDef.options, curData.optVals);
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            curData.Destroy(); // This will save the options, so they are used when built newly.
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                // Each voucher operation passes a short operation name. The guard at the top of
                // the method ensures these are only reached for voucher lists.
                case "bcBarcode":
                    VoucherOperation("barcode");
                    break;
                case "bcLock":
                    VoucherOperation("lock");
                    break;
                case "bcForceClose":
                    VoucherOperation("forceClose");
                    break;
                case "bcUnlock":
                    VoucherOperation("unlock");
                    break;
                case "bcDelVou":
                    VoucherOperation("del");
                    break;
                case "bcPrnVou":
                    VoucherOperation("prn");
                    break;
                // Walks every visible screen line, from 0 to `numVisibleLines` minus one, mapping
                // each to its row type and data row number. Only data lines whose id is a
                // non-empty Guid are checked or unchecked, so other row types and non-Guid ids are
                // skipped. Only a repaint follows, because checking changes no data.
                case "bcCheckAll":
                case "bcUncheckAll":
                    for (int i = 0; i < curData.numVisibleLines; ++i) {
                        ScreenRowType rt;
                        int rowno;
                        curData.GetScreenRowType(i, out rt, out rowno);
                        if (rt == ScreenRowType.dataLine) {
                            uint rh, rl;
                            object id = curData.GetDataRowId(rowno, out rh, out rl);
                            if (id != null && id is Guid && ((Guid)id) != Guid.Empty) {
                                if (cmd == "bcCheckAll") {
                                    curData.CheckId((Guid)id);
                                } else {
                                    curData.UncheckId((Guid)id);
                                }
                            }
                        }
                    }
                    panRows.Invalidate();
                    break;
                // Same as the check-all case, but limited to the user's selected screen lines.
                case "bcCheck":
                case "bcUncheck":
                    foreach (int i in curData.SelectedLines) {
                        ScreenRowType rt;
                        int rowno;
                        curData.GetScreenRowType(i, out rt, out rowno);
                        if (rt == ScreenRowType.dataLine) {
                            uint rh, rl;
                            object id = curData.GetDataRowId(rowno, out rh, out rl);
                            if (id != null && id is Guid && ((Guid)id) != Guid.Empty) {
                                if (cmd == "bcCheck") {
                                    curData.CheckId((Guid)id);
                                } else {
                                    curData.UncheckId((Guid)id);
                                }
                            }
                        }
                    }
                    panRows.Invalidate();
                    break;
                case "bcAcc":
                    // Opens the full account manager over all accounts. The browser is not
                    // refreshed afterwards.
                    frmAccountGrid accountGrid = new frmAccountGrid(ObjListMode.manage, Guid.Empty, new SelectionCriteria(scType.all));
                    accountGrid.ShowDialog();
                    break;
                case "bcAddVou": {
                        frmAddVou dlg = new frmAddVou();
                        dlg.ShowDialog();
                        // Regenerates only when the dialog reports that vouchers were actually
                        // added, so cancelling costs no rebuild.
                        if (dlg.hasAddedVouchers) {
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                case "bcRefresh":
                    curData.RegenerateData();
                    UpdateBrowserScreen();
                    break;
                case "bcSort":
                    // Sorting is offered only when the data allows it, and `SortData` runs only
                    // after OK.
                    if (curData.canSort) {
                        frmSortOpt dlg = new frmSortOpt(curData);
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            SortData();
                        }
                    }
                    break;
                case "bcFilter":
                    if (curData.canFilter) {
                        // Editing the filter of a saved browser owned by another user is refused,
                        // and the message names that user.
                        if (curData.sbr != null && curData.sbr.IsOwnedBySomeoneElse()) {
                            MsgBox.Show("e_sbr_nofilter", OLManager.Users.GetName(curData.sbr.createdby));
                        } else {
                            // The current status flags are captured before the dialog. With no
                            // filter, the defaults are posted true, unposted false, cancelled
                            // false, locked true and unlocked true.
                            bool oldShowPosted = curData.filter == null ? true : curData.filter.showPosted;
                            bool oldShowUnposted = curData.filter == null ? false : curData.filter.showUnposted;
                            bool oldShowCancelled = curData.filter == null ? false : curData.filter.showCancelled;
                            bool oldShowLocked = curData.filter == null ? true : curData.filter.showLocked;
                            bool oldShowUnLocked = curData.filter == null ? true : curData.filter.showUnLocked;
                            frmEditFilter dlg = new frmEditFilter(curData);
                            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                                // If any status flag changed, the data is fully regenerated. If
                                // only the conditions changed, `ApplyFilter` works on the existing
                                // data and the find panel is refreshed. For example, with no
                                // filter, turning `showUnposted` on differs from the default
                                // false, so the data is regenerated.
                                if (oldShowPosted != dlg.showPosted || oldShowUnposted != dlg.showUnposted || oldShowCancelled != dlg.showCancelled || oldShowLocked != dlg.showLocked || oldShowUnLocked != dlg.showUnLocked) {
                                    curData.filter = new brFilter(curData, dlg.condList, dlg.IsOr, dlg.findMatching, dlg.showPosted, dlg.showUnposted, dlg.showCancelled, dlg.showLocked, dlg.showUnLocked);
                                    curData.RegenerateData();
                                    UpdateBrowserScreen();
                                } else {
                                    curData.filter = new brFilter(curData, dlg.condList, dlg.IsOr, dlg.findMatching, dlg.showPosted, dlg.showUnposted, dlg.showCancelled, dlg.showLocked, dlg.showUnLocked);
                                    curData.ApplyFilter();
                                    UpdateBrowserScreen();
                                    UpdateFindPanel();
                                }
                            }
                        }
                    }
                    break;
                case "bcColMoveRight":
                    if (curData.canRearrageCols) {
                        // The cursor column follows the moved column only when the move succeeded,
                        // keeping the cursor on the same column. For example, `curCol` 2 becomes
                        // 3.
                        if (curData.MoveColumnToRight(curData.curCol)) {
                            ++curData.curCol;
                            panRows.Invalidate();
                        }
                    }
                    break;
                case "bcColMoveLeft":
                    if (curData.canRearrageCols) {
                        if (curData.MoveColumnToLeft(curData.curCol)) {
                            --curData.curCol;
                            panRows.Invalidate();
                        }
                    }
                    break;
                case "SingleAmt":
                    // `visibleColumns` maps a screen position to the underlying column index, and
                    // the flags are set on that underlying index. The scrollbar is recomputed
                    // after the change.
                    curData.SetAmountColFlags(curData.visibleColumns[curData.curCol].index, columnConfigFlags.None);
                    SetHScrollBar();
                    panRows.Invalidate();
                    break;
                case "DrCrAmt":
                    curData.SetAmountColFlags(curData.visibleColumns[curData.curCol].index, columnConfigFlags.DrCrAmt);
                    SetHScrollBar();
                    panRows.Invalidate();
                    break;
                case "CrDrAmt":
                    curData.SetAmountColFlags(curData.visibleColumns[curData.curCol].index, columnConfigFlags.CrDrAmt);
                    SetHScrollBar();
                    panRows.Invalidate();
                    break;
                case "bcHideCol":
                    // Hiding a column is allowed only when columns may be rearranged, and it uses
                    // the underlying column index.
                    if (curData.canRearrageCols) {
                        curData.HideColumn(curData.visibleColumns[curData.curCol].index);
                        SetHScrollBar();
                        panRows.Invalidate();
                    }
                    break;
                case "bcNoSort":
                    // Removes the current column from the sort keys, then sorts again with the
                    // keys that remain.
                    curData.sortOpt.RemoveColumn(curData.visibleColumns[curData.curCol].index);
                    SortData();
                    break;
                case "bcColPlus":
                    // After a width change, the rows are repainted and the scrollbar range is
                    // recomputed.
                    curData.ColumnWidthPlus();
                    panRows.Invalidate();
                    SetHScrollBar();
                    break;
                case "bcColMinus":
                    curData.ColumnWidthMinus();
                    panRows.Invalidate();
                    SetHScrollBar();
                    break;
                case "bcZoomIn":
                    ZoomIn();
                    break;
                case "bcZoomOut":
                    ZoomOut();
                    break;
                case "bcFitCol":
                    // The client width is divided by the zoom so the columns fit in unzoomed
                    // units. For example, a width of 1200 at zoom 1.5 gives 800.
                    curData.FitColumns((int)(panRows.ClientSize.Width / zoom));
                    panRows.Invalidate();
                    SetHScrollBar();
                    break;
                case "bcShowAllCol":
                    curData.ShowAllColumns();
                    SetHScrollBar();
                    panRows.Invalidate();
                    break;
                case "bcZeorBlank":
                    // Toggles a user-wide setting and syncs the menu check mark. Only a repaint
                    // follows, because the setting changes how values are shown, not the data.
                    UserConfigManager.config.zeroAsBlank = !UserConfigManager.config.zeroAsBlank;
                    cmdZeroBlank.Checked = UserConfigManager.config.zeroAsBlank;
                    panRows.Invalidate();
                    break;
                case "bcPrintName":
                    UserConfigManager.config.usePrintName = !UserConfigManager.config.usePrintName;
                    cmdPrintName.Checked = UserConfigManager.config.usePrintName;
                    panRows.Invalidate();
                    break;
                case "bcSave":
                    // Saving is refused when the saved browser belongs to another user. Otherwise
                    // a snapshot of the current state goes to the dialog together with any
                    // existing saved-browser record, and on OK the returned record becomes
                    // `curData.sbr`.
                    if (curData.sbr != null && curData.sbr.IsOwnedBySomeoneElse()) {
                        MsgBox.Show("e_sbr_nosave", OLManager.Users.GetName(curData.sbr.createdby));
                    } else {
                        SavedBrowInfo info = SavedBrowInfo.Create(curData);
                        frmSaveBrower dlg = new frmSaveBrower(info, curData.sbr, curData);
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                            curData.sbr = dlg.info;
                        }
                    }
                    break;
                case "bcEditRemd": {
                        // The selected line id must be a Guid. If no reminder is attached to that
                        // voucher, nothing happens. On OK, reminders are reloaded before
                        // regenerating so the rebuilt rows see the edit.
                        object lineid = curData.GetSelectedLineId();
                        if (lineid is Guid) {
                            Guid vouId = (Guid)lineid;
                            ReminderInfo remd = OLManager.Reminders.GetAttachedReminder(ReminderInfo.AttachedTo.voucher, vouId);
                            if (remd != null) {
                                frmReminderEntry dlg = new frmReminderEntry(remd);
                                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                                    OLManager.Reminders.ReloadReminders();
                                    curData.RegenerateData();
                                    UpdateBrowserScreen();
                                }
                            }
                        }
                        break;
                    }
                case "bcDailyBal": {
                        // The daily balance dialog opens only when an account is under the cursor.
                        Guid accountID = GetSelectedAccountID(curData.curRow, curData.curCol);
                        if (accountID != Guid.Empty) {
                            frmDailyBal dlg = new frmDailyBal(accountID);
                            dlg.ShowDialog();
                        }
                        break;
                    }
                case "bcEditAcc": {
                        Guid accountID = GetSelectedAccountID(curData.curRow, curData.curCol);
                        if (accountID != Guid.Empty) {
                            bool changed;
                            // Regeneration follows `AccEdit`'s return value.
                            if (AccEdit(accountID, SelectionCriteria.all, out changed)) {
                                curData.RegenerateData();
                                UpdateBrowserScreen();
                            }
                        }
                        break;
                    }
                case "bcEditItem": {
                        Guid itemID = GetSelectedItemID(curData.curRow, curData.curCol);
                        if (itemID != Guid.Empty) {
                            bool changed;
                            // The item editor is handled the same way as the account editor: the
                            // data is rebuilt only when `ItemEdit` returns true.
                            if (ItemEdit(itemID, SelectionCriteria.all, out changed)) {
                                curData.RegenerateData();
                                UpdateBrowserScreen();
                            }
                        }
                        break;
                    }
                case "bcAddRemd": {
                        // A new reminder is created, and only after OK is it attached to the
                        // selected voucher. The attachment is set before `AddNew`, so the stored
                        // reminder carries it. An `ADD` entry with the dialog's comments is then
                        // recorded against the reminder's id, reminders are reloaded, and the data
                        // is regenerated.
                        object lineid = curData.GetSelectedLineId();
                        if (lineid is Guid) {
                            Guid vouId = (Guid)lineid;
                            if (vouId != Guid.Empty) {
                                ReminderInfo remd = ReminderList.GetNewReminder();
                                frmReminderCreate dlg = new frmReminderCreate(remd, "");
                                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                                    remd.atchtype = ReminderInfo.AttachedTo.voucher;
                                    remd.atchobj = vouId;
                                    OLManager.Reminders.AddNew(remd);
                                    RemindrEntryInfo re = OLManager.RemindrEntrys.GetEntry(remd.id, RemindrEntryInfo.ActionType.ADD, Guid.Empty, dlg.comments);
                                    OLManager.RemindrEntrys.AddNew(re);
                                    OLManager.Reminders.ReloadReminders();
                                    curData.RegenerateData();
                                    UpdateBrowserScreen();
                                }
                            }
                        }
                        break;
                    }
                case "AdjDetails": {
                        // The adjustment chart opens only for a selected line whose id is a
                        // non-empty Guid.
                        object lineid = curData.GetSelectedLineId();
                        if (lineid is Guid) {
                            Guid vouId = (Guid)lineid;
                            if (vouId != Guid.Empty) {
                                frmOsbChart dlg = new frmOsbChart(vouId);
                                dlg.ShowDialog();
                            }
                        }
                        break;
                    }
                case "detShowAll":
                    // Detail-group visibility changes the generated rows, so each show-all or
                    // hide-all is followed by a full regeneration.
                    curData.grpDet.ShowAll();
                    curData.RegenerateData();
                    UpdateBrowserScreen();
                    break;
                case "detHideAll":
                    curData.grpDet.HideAll();
                    curData.RegenerateData();
                    UpdateBrowserScreen();
                    break;
                case "gdShow": {
                        uint cellType, cellAttrib;
                        // Reads the raw cell at the cursor through the underlying column index and
                        // casts it to a Guid. The cell attribute masked with 3840 must equal 1024
                        // or 256. For example, `0x0403` masks to `0x400`, which is 1024, so it
                        // passes, while `0x0203` masks to `0x200` and nothing happens.
                        Guid Id = (Guid)curData.GetAbsCellData(curData.curRow, curData.visibleColumns[curData.curCol].index, out cellType, out cellAttrib);
                        if ((cellAttrib & 3840u) == 1024u ||
                            (cellAttrib & 3840u) == 256u) {
                            curData.grpDet.ShowDetails(Id);
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
                case "gdHide": {
                        uint cellType, cellAttrib;
                        // Same cell read and attribute test as `gdShow`, but the matching group's
                        // details are hidden.
                        Guid Id = (Guid)curData.GetAbsCellData(curData.curRow, curData.visibleColumns[curData.curCol].index, out cellType, out cellAttrib);
                        if ((cellAttrib & 3840u) == 1024u ||
                            (cellAttrib & 3840u) == 256u) {
                            curData.grpDet.HideDetails(Id);
                            curData.RegenerateData();
                            UpdateBrowserScreen();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Background worker for deleting several vouchers. The sender is the progress tracker, and
        /// the argument is the id set. An empty Guid is skipped but still advances the progress, so
        /// the step count set by `BeginStep` is reached. Results accumulate in the shared counters,
        /// which the caller resets beforehand and reads afterwards.
        /// </summary>
        public void BGDeleteVouchers(object sender, DoWorkEventArgs e) {
            AqProgress progtr = (AqProgress)sender;
            HashSet<Guid> vouIds = (HashSet<Guid>)e.Argument;
            progtr.BeginStep(vouIds.Count);

            foreach (Guid vouId in vouIds) {
                if (vouId != Guid.Empty) {
                    // The final argument is false here but true on the single-voucher path in
                    // `DeleteVouchers`.
                    if (VoucherList.Delete(vouId, false, true, false)) {
                        ++succCount;
                    } else {
                        ++failCount;
                    }
                }
                progtr.DoneOneMore();
            }
        }

        /// <summary>
        /// A single voucher asks for confirmation, checks `CanDelete`, and shows the reason when
        /// deletion is refused. Several vouchers go straight to the background worker. An empty set
        /// skips both paths. The data is rebuilt only when `succCount` is positive.
        /// </summary>
        private void DeleteVouchers(HashSet<Guid> vouIds) {
            if (vouIds.Count > 0) {
                if (vouIds.Count == 1) {
                    if (MsgBox.Show("n_delvou") == MessageResponce.yes) {
                        failCount = 0;
                        succCount = 0;
                        foreach (Guid vouId in vouIds) {
                            if (vouId != Guid.Empty) {
                                if (VoucherList.CanDelete(vouId)) {
                                    VoucherList.Delete(vouId, false, true, true);
                                    ++succCount;
                                } else {
                                    MsgBox.Show("e_str", "Cannot delete voucher.\n\n" + VoucherList.WhyCannotDelete(vouId));
                                    // Zeroing the success count on refusal means the data is not
                                    // regenerated afterwards.
                                    succCount = 0;
                                }
                            }
                        }
                    }
                } else {
                    failCount = 0;
                    succCount = 0;
                    // UI updates stay suspended from before the background run until the results
                    // have been reported.
                    EngineEvents.SuspendUIUpdates();
                    eng.BGProc("Delete Vouchers", new string[] { "Deleting Vouchers" }, vouIds, new DoWorkEventHandler(BGDeleteVouchers), false);
                    // For example, 2 failures and 5 successes show `e_del_fail_succ` with both
                    // counts, while 3 failures and no successes show `e_del_fail`.
                    if (failCount > 0) {
                        if (succCount > 0) {
                            MsgBox.Show("e_del_fail_succ", failCount, succCount);
                        } else {
                            MsgBox.Show("e_del_fail", failCount);
                        }
                    }
                    EngineEvents.ResumeUIUpdates();
                }
            }
            if (succCount > 0) {
                curData.RegenerateData();
                UpdateBrowserScreen();
            }
        }

        /// <summary>
        /// Background worker for locking. `Lock` itself increments the shared counters through
        /// `ref`, and empty ids still advance the progress.
        /// </summary>
        public void BGLockVouchers(object sender, DoWorkEventArgs e) {
            AqProgress progtr = (AqProgress)sender;
            HashSet<Guid> vouIds = (HashSet<Guid>)e.Argument;
            progtr.BeginStep(vouIds.Count);

            foreach (Guid vouId in vouIds) {
                if (vouId != Guid.Empty) {
                    VoucherList.Lock(vouId, ref succCount, ref failCount);
                }
                progtr.DoneOneMore();
            }
        }

        /// <summary>
        /// Background worker for force-closing, with the same shape as the lock worker:
        /// `ForceClose` updates the counters by `ref`.
        /// </summary>
        public void BGForceCloseVouchers(object sender, DoWorkEventArgs e) {
            AqProgress progtr = (AqProgress)sender;
            HashSet<Guid> vouIds = (HashSet<Guid>)e.Argument;
            progtr.BeginStep(vouIds.Count);

            foreach (Guid vouId in vouIds) {
                if (vouId != Guid.Empty) {
                    VoucherList.ForceClose(vouId, ref succCount, ref failCount);
                }
                progtr.DoneOneMore();
            }
        }

        /// <summary>
        /// Reads each voucher with its splits and sums the absolute quantity per item. Splits with
        /// no item, or with an absolute quantity below 1, are skipped. Each split is truncated to
        /// an integer before it is added, so quantities of -2.7 and 1.5 for one item give 2 + 1 =
        /// 3, and 0.5 is ignored. One entry is built per item and shown in the print dialog.
        /// </summary>
        private void PrintBarCodes(HashSet<Guid> vouIds) {
            List<BarcodePrintEntry> entries = new List<BarcodePrintEntry>();
            Dictionary<Guid, int> itemQtyDictionary = new Dictionary<Guid, int>();
            foreach (Guid vouId in vouIds) {
                VoucherInfo info = VoucherList.Read(vouId);
                info.ReadASplits();
                foreach (CashedASplitInfo cac in info.aSplit) {
                    if (cac.aSplit.item != Guid.Empty && System.Decimal.Compare(Math.Abs(cac.aSplit.qty), 1) >= 0) {
                        if (itemQtyDictionary.ContainsKey(cac.aSplit.item))
                            itemQtyDictionary[cac.aSplit.item] += (int)Math.Abs(cac.aSplit.qty);
                        else
                            itemQtyDictionary[cac.aSplit.item] = (int)Math.Abs(cac.aSplit.qty);
                    }
                }
            }

            foreach (KeyValuePair<Guid, int> item in itemQtyDictionary) {
                entries.Add(new BarcodePrintEntry { itemid = item.Key, qty = item.Value });
            }
            frmPrintBarCodes _printBarCodesFrm = new frmPrintBarCodes(entries);
            _printBarCodesFrm.ShowDialog();
        }

        /// <summary>
        /// Has the same structure as `LockVouchers`. A single voucher runs inline without
        /// confirmation and, on failure, shows a message without counts. Several vouchers run in
        /// the background and report their counts.
        /// </summary>
        private void ForceCloseVouchers(HashSet<Guid> vouIds) {
            if (vouIds.Count > 0) {
                if (vouIds.Count == 1) {
                    failCount = 0;
                    succCount = 0;
                    foreach (Guid vouId in vouIds) {
                        if (vouId != Guid.Empty) {
                            VoucherList.ForceClose(vouId, ref succCount, ref failCount);
                        }
                    }
                    if (failCount > 0) {
                        MsgBox.Show("e_noforceclose");
                    }
                } else {
                    failCount = 0;
                    succCount = 0;
                    // UI updates stay suspended around the background run, and failure messages
                    // are chosen by whether anything succeeded.
                    EngineEvents.SuspendUIUpdates();
                    eng.BGProc("Force Close Vouchers", new string[] { "Force Closing Vouchers" }, vouIds, new DoWorkEventHandler(BGForceCloseVouchers), false);
                    if (failCount > 0) {
                        if (succCount > 0) {
                            MsgBox.Show("e_fclose_fail_succ", failCount, succCount);
                        } else {
                            MsgBox.Show("e_fclose_fail", failCount);
                        }
                    }
                    EngineEvents.ResumeUIUpdates();
                }
            }
            if (succCount > 0) {
                curData.RegenerateData();
                UpdateBrowserScreen();
            }
        }

        /// <summary>
        /// Locks one voucher inline or several in the background. For a single voucher, the
        /// counters decide whether `e_nolock` is shown. A positive `succCount` triggers
        /// regeneration.
        /// </summary>
        private void LockVouchers(HashSet<Guid> vouIds) {
            if (vouIds.Count > 0) {
                if (vouIds.Count == 1) {
                    failCount = 0;
                    succCount = 0;
                    foreach (Guid vouId in vouIds) {
                        if (vouId != Guid.Empty) {
                            VoucherList.Lock(vouId, ref succCount, ref failCount);
                        }
                    }
                    if (failCount > 0) {
                        MsgBox.Show("e_nolock");
                    }
                } else {
                    failCount = 0;
                    succCount = 0;
                    // As with deletion, the counts are reported before UI updates resume.
                    EngineEvents.SuspendUIUpdates();
                    eng.BGProc("Lock Vouchers", new string[] { "Locking Vouchers" }, vouIds, new DoWorkEventHandler(BGLockVouchers), false);
                    if (failCount > 0) {
                        if (succCount > 0) {
                            MsgBox.Show("e_lock_fail_succ", failCount, succCount);
                        } else {
                            MsgBox.Show("e_lock_fail", failCount);
                        }
                    }
                    EngineEvents.ResumeUIUpdates();
                }
            }
            if (succCount > 0) {
                curData.RegenerateData();
                UpdateBrowserScreen();
            }
        }

        /// <summary>
        /// Background worker for unlocking. `Unlock` updates the shared counters by `ref`, and
        /// every id, including empty ones, advances the progress once.
        /// </summary>
        public void BGUnlockVouchers(object sender, DoWorkEventArgs e) {
            AqProgress progtr = (AqProgress)sender;
            HashSet<Guid> vouIds = (HashSet<Guid>)e.Argument;
            progtr.BeginStep(vouIds.Count);

            foreach (Guid vouId in vouIds) {
                if (vouId != Guid.Empty) {
                    VoucherList.Unlock(vouId, ref succCount, ref failCount);
                }
                progtr.DoneOneMore();
            }
        }

    }
}
