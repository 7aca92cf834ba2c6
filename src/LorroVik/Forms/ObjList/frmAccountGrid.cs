/*
 * Grid of accounts, with handlers for adding, editing, locking or unlocking, and CSV import on top
 * of the generic object list form. Each handler that changes data ends by calling ListDataChanged
 * so the grid reloads. Custom-field columns for the grid come from lcc. These column settings are
 * restored from and saved to dialog attributes, passed to the account custom-field buffer, and the
 * buffer is released when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.Engine;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.LorroVik.Forms.Cnf;
using Gartevex.LorroVik.PanelControls;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public partial class frmAccountGrid : ObjListForm
    {
        /// <summary>
        /// Definitions of the custom-field columns the user added to the grid; null or empty means
        /// no extra columns.
        /// </summary>
        protected List<LccDef> lcc;

        /// <summary>
        /// Uses the account list as data source and adds the lock and import buttons. Creates the
        /// shared custom-field buffer if none exists yet, and hides import for users without the
        /// "impAcc" feature.
        /// </summary>
        public frmAccountGrid(ObjListMode mode, Guid defValue, SelectionCriteria sc) : 
                                                base(mode, OLManager.Accounts, defValue, sc,
                                                    true, true, true, "b_lock_ulock|b_imp_csv")
        {
            InitializeComponent();
            
            if (OLManager.Accounts.cfBuffer == null)
                OLManager.Accounts.cfBuffer = new CusFldDataBuffer();

            if (!OLManager.Users.access.HasAccessToFeature("impAcc"))
                HideButton("b_imp_csv");
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    // The loop runs once, since it always ends with a break; return leaves early
                    // when the account count limit is reached.
                    while (true)
                    {
                        if (!LiteLimits.Check(LiteLimitTypes.AccountCount))
                        {
                            EngineUIProvider.ShowLiteLimitMessage(
                                                LiteLimits.GetErrorText(LiteLimitTypes.AccountCount));
                            return;
                        }
                        AccountInfo ai = new AccountInfo();
                        ai.SetDefaults();
                        ai.prList = plHeaderList.defaultPrListId;
                        ai.id = Guid.Empty;
                        frmAccountInfo win = new frmAccountInfo(ai, sc);
                        // Only after OK are the audit fields set and the account saved, followed
                        // by its GST rates, custom data, addresses, csDef splits and reminder, all
                        // keyed by ai.id.
                        if (win.ShowDialog() == DialogResult.OK)
                        {
                            ai.createdby = OLManager.Users.SelectedUserId;
                            ai.createdon = DateTime.Now;
                            ai.editdby = OLManager.Users.SelectedUserId;
                            ai.editon = DateTime.Now;
                            // Outside India GST, the tax groups picked in the dialog are turned
                            // into a tax category id; under GST, rates are applied after the
                            // account is added instead.
                            if (!CompSettingManager.settings.IsIndiaGST)
                            {
                                CalcList cl = new CalcList(win.taxGroupList);
                                ai.taxCat = OLManager.TaxCats.GetCatId(cl);
                            }
                            objList.gcAdd(ai);
                            if(CompSettingManager.settings.IsIndiaGST)
                                OLManager.gstRatess.ApplyRateList(ai.id, win.GstRateList);
                            Company.sessionCounts.accAdd++;
                            OLManager.SessionDets.Log(ieSecAction.ADD_ACCOUNT, ai.id);
                            EngineEvents.AccCountChanged();
                            win.CusData.AddNew(ai.id);
                            win.chchedAddr.AddNew(ai.id);
                            OLManager.csDefSplits.SaveList(ai.id, win.cachedCsDef);
                            // The reminder keeps the id it already has but is attached to the new
                            // account; an optional first comment is linked to it before the
                            // reminders are reloaded.
                            if (win.remind != null)
                            {
                                win.remind.atchobj = ai.id;
                                OLManager.Reminders.AddWithExsisingId(win.remind);
                                if (!string.IsNullOrEmpty(win.remindComment))
                                {
                                    RemindrEntryInfo rei = OLManager.RemindrEntrys.GetNewComment(win.remindComment);
                                    rei.remid = win.remind.id;
                                    OLManager.RemindrEntrys.AddNew(rei);
                                }
                                OLManager.Reminders.ReloadReminders();
                            }
                            ListDataChanged(ai.id);
                        }
                        else
                            if (win.result_buffersUpdated)
                                ListDataChanged(ai.id);
                        break;
                    }
                    break;

                case "b_edit":
                    {
                        Guid id = list.GetSelectedGuid();
                        if (id == Guid.Empty)
                            return;

                        bool reload;
                        // After a successful edit, the buffered custom values for this account are
                        // cleared so its custom columns are read again. If the edit was not saved
                        // but a reload was asked for, the whole account cache is rebuilt.
                        if (pBrPanel.AccEdit(id, sc, out reload))
                        {
                            OLManager.Accounts.cfBuffer.ClearForDoc(id);
                            ListDataChanged(id);
                        }
                        else
                            if (reload)
                            {
                                OLManager.Accounts.CacheList();
                                ListDataChanged(id);
                            }
                    }
                    break;

                case "b_lock_ulock": 
                    {
                        List<Guid> idList = list.GetSelectedGuidList();
                        // With several rows selected, a dialog works on all of them; with one, the
                        // account is loaded, edited in the single-account lock dialog and written
                        // back with gcSet.
                        if (idList.Count > 1)
                        {
                            frmAccLockMult win1 = new frmAccLockMult(idList);
                            win1.ShowDialog();
                            ListDataChanged(null);
                        }
                        else
                        {
                            Guid id = list.GetSelectedGuid();
                            if (id == Guid.Empty)
                                return;

                            AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGetDeep(id);
                            frmAccLock win2 = new frmAccLock(acc);
                            win2.ShowDialog();
                            OLManager.Accounts.gcSet(acc);
                            ListDataChanged(id);
                        }
                    }
                    break;

                case "b_imp_csv":
                    {
                        ImportAccHelper helper = new ImportAccHelper();
                        frmImpCSV win = new frmImpCSV(helper);
                        if (win.ShowDialog() == DialogResult.OK)
                            ListDataChanged(null);
                    }
                    break;

                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        /// <summary>
        /// Called after an account is deleted: updates the account count, the session counter and
        /// the security log.
        /// </summary>
        public override void EntryDeleted(Guid id)
        {
            EngineEvents.AccCountChanged();
            Company.sessionCounts.accDel++;
            OLManager.SessionDets.Log(ieSecAction.DELETE_ACCOUNT, id);
        }

        /// <summary>
        /// With several rows selected, editing is disabled and delete depends on NoMultiDelete.
        /// With one row, each button follows the user's rights for the account's parent group. With
        /// none, all three buttons are disabled.
        /// </summary>
        public override void SelectionChanged()
        {
            if (list.SelectedLines.Count > 1)
            {
                EnaDisButton("b_edit", false);
                EnaDisButton("b_del", !NoMultiDelete);
                EnaDisButton("b_lock_ulock", true);
                return;
            }

            Guid id = list.GetSelectedGuid();
            if (id == Guid.Empty)
            {
                DisableButton("b_edit");
                DisableButton("b_del");
                DisableButton("b_lock_ulock");
                return;
            }

            AccountInfo ai = (AccountInfo)OLManager.Accounts.gcGetDeep(id);
            AccountAccess access = OLManager.Users.access.GetAccAccess(ai.parent);

            if (access.CanLockUnlock)
                EnableButton("b_lock_ulock");
            else
                DisableButton("b_lock_ulock");

            if (access.CanEdit)
                EnableButton("b_edit");
            else
                DisableButton("b_edit");

            if (access.CanDelete)
                EnableButton("b_del");
            else
                DisableButton("b_del");
        }

        /// <summary>
        /// Restores the saved column definitions and passes them to the custom-field buffer; if no
        /// "lcc" entry exists, lcc keeps its current value.
        /// </summary>
        protected override void SetDlgAttribs(Dictionary<string, string> attribs)
        {
            if (attribs.ContainsKey("lcc"))
            {
                lcc = LccDef.strtoobj(attribs["lcc"]);
                OLManager.Accounts.cfBuffer.SetLCC(lcc);
            }
        }

        /// <summary>
        /// An empty column list is saved by removing the "lcc" key rather than storing an empty
        /// string.
        /// </summary>
        protected override void GetDlgAttribs(Dictionary<string, string> attribs)
        {
            if (lcc == null || lcc.Count == 0)
            {
                if (attribs.ContainsKey("lcc"))
                    attribs.Remove("lcc");
            }
            else
                attribs["lcc"] = LccDef.objtostr(lcc);
        }

        // Setting dynamic custom field columns 
        private void list_EditColumns()
        {
            // Created here so the column dialog always has a list to edit.
            if (lcc == null)
                lcc = new List<LccDef>();
            // Only account custom field columns are offered. The dialog works on lcc itself, so
            // the buffer and list are re-initialised only on OK.
            List<int> avaSpCols = new List<int>() { LccType.AccCusField };
            frmGridCols win = new frmGridCols(avaSpCols, lcc, 0);
            if (win.ShowDialog() == DialogResult.OK)
            {
                // The buffer is given the new columns before the list is rebuilt with them.
                OLManager.Accounts.cfBuffer.SetLCC(lcc);
                list.Init(listData, lcc);
            }
        }

        /**************** Events *********************/
        private void frmAccountGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Frees the custom-field data buffered for this grid when the form closes.
            OLManager.Accounts.cfBuffer.ReleaseBuffers();
        }
    }
}
