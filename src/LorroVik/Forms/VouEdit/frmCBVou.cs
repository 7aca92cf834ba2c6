/*
 * Gathers a batch of entries against one cash or bank account, lists them with a running balance,
 * and posts them all at once. ReadNewVou turns the entry fields into a cbVouEntry kept in the
 * vouchers list, and FillList rebuilds the grid from that list after every add, edit or delete.
 * Edit mode, tracked by VoucherUnderEdit, reuses the same fields and swaps Add and the Return
 * hotkey for Update. ShowVouType keeps curVouType current, which feeds the remark lists and Ctrl+R
 * remark recall. cmdAddVou_Click runs BGAddVou to write each entry as a voucher with two splits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmCBVou : LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// The account every entry posts against; BGAddVou puts it in the first split of each
        /// voucher.
        /// </summary>
        private Guid cbAcc;
        /// <summary>
        /// Starts at the configured current date and becomes the date of each added entry, so
        /// ResetFields carries it into the next one.
        /// </summary>
        private DateTime lastUsedDate;
        /// <summary>
        /// Pending entries; grid row i is vouchers[i], which the edit and delete handlers rely on
        /// when they index by the selected row.
        /// </summary>
        private List<cbVouEntry> vouchers;
        private List<GridColumn> cols;
        private bool isCash;
        private decimal clBal;
        /// <summary>
        /// 0 while the account or amounts are incomplete or both amounts are set; otherwise the
        /// code from GetVoucherType.
        /// </summary>
        private int curVouType;

        public frmCBVou(Guid cbAcc)
        {
            this.cbAcc = cbAcc;
            InitializeComponent();
            // Return with these modifiers now triggers Add; cmdEdit_Click and EndEditing swap this
            // binding between Add and Update.
            hotkeys.Remove(Keys.Return, true, false);
            hotkeys.Add(Keys.Return, true, false, cmdAdd.Name);
            RegisterHotkeys();
            lblDate.Text = "Balance on " + Util.DateToStringDisp(Util.GetLastDayInAccYear()) + ": ";
            // Starting point for the running balance that FillList shows in lblBal.
            clBal = OLManager.Accounts.GetClosingBalanceAbs(cbAcc, Util.GetLastDayInAccYear());
            AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(cbAcc);
            fldVNum.MaxLength = 25;
            fldRef.MaxLength = 30;
            fldRemark.MaxLength = 500;
            lastUsedDate = UserConfigManager.config.CurDate;
            vouchers = new List<cbVouEntry>();
            isCash = OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_CASH);

            cols = new List<GridColumn>
            {
                new GridColumn { Title = "t_date", Width=150 , type=ColumnType.CT_DATE },
                new GridColumn { Title = "t_acc", Width=150, type=ColumnType.CT_ACCOUNT },
                new GridColumn { Title = "ct_vou_type", Width=150, type=ColumnType.CT_STRING },
                new GridColumn { Title = "t_vnum", Width=150, type=ColumnType.CT_STRING },
                new GridColumn { Title = "t_ref", Width=150, type=ColumnType.CT_STRING },
                new GridColumn { Title = "t_withdraw", Width=150, type=ColumnType.CT_UAMT },
                new GridColumn { Title = "t_deposited", Width=150, type=ColumnType.CT_UAMT },
            };

            lblAccName.Text = acc.name;
            if (isCash)
            {
                // Indices 5 and 6 are the withdraw and deposit columns in cols; the entry fields
                // get the same labels so grid and form match.
                cols[5].Title = "t_given";
                cols[6].Title = "t_received";
                fldCredit.aqStrID = "t_given";
                fldDebit.aqStrID = "t_received";
            }

        }


        /// <summary>
        /// All field checkboxes start checked before the fields are reset and the grid is built
        /// from the list.
        /// </summary>
        protected override void SetValues()
        {
            chkDate.Set(true);
            chkVNum.Set(true);
            chkRef.Set(true);
            chkRem.Set(true);
            chkDebit.Set(true);
            ckhCredit.Set(true);
            ResetFields();
            FillList();
        }

        private void ResetFields()
        {
            // The date field restarts from the last used date rather than today's, so a run of
            // entries on one day needs no retyping.
            fldDate.ReferanceDate = lastUsedDate;
            fldDate.Set(lastUsedDate);
            fldVNum.Clear();
            fldAccount.Clear();
            fldRef.Clear();
            fldRemark.Clear();
            fldDebit.Clear();
            fldCredit.Clear();
        }

        /// <summary>
        /// Account has no checkbox here and so stays enabled, which SetFocusToFirstField relies on
        /// as its last resort.
        /// </summary>
        private void EnaDis()
        {
            fldDate.Enabled = chkDate.Get();
            fldVNum.Enabled = chkVNum.Get();
            fldRef.Enabled = chkRef.Get();
            fldRemark.Enabled = chkRem.Get();
            fldDebit.Enabled = chkDebit.Get();
            fldCredit.Enabled = ckhCredit.Get();
        }

        private void chkDate_aqValueChangedByUser()
        {
            EnaDis();
        }

        /// <summary>
        /// Unchecking Withdraw forces Deposit back on (and the reverse below), so at least one
        /// amount field stays enabled.
        /// </summary>
        private void ckhCredit_aqValueChangedByUser()
        {
            if (!ckhCredit.Get()) chkDebit.Set(true);
            EnaDis();
        }

        private void chkDebit_aqValueChangedByUser()
        {
            if (!chkDebit.Get()) ckhCredit.Set(true);
            EnaDis();
        }

        /// <summary>
        /// Counterparty accounts under the bank, bank overdraft or cash groups give 1 whatever the
        /// sign; otherwise a negative amount gives 3 and a positive or zero one gives 5.
        /// </summary>
        int GetVoucherType(Guid acc, decimal amt)
        {
            AccountInfo cbAcc = (AccountInfo)OLManager.Accounts.gcGet(acc);
            if (OLManager.Groups.IsUnder(cbAcc.parent, GroupList.PDG_BANK) || OLManager.Groups.IsUnder(cbAcc.parent, GroupList.PDG_BANKODACC) ||
                OLManager.Groups.IsUnder(cbAcc.parent, GroupList.PDG_CASH))
            {
                return 1;
            }

            if (amt < 0) return 3;
            return 5;
        }

        private void FillList()
        {
            EditGridData gridData = new EditGridData();
            gridData.Init(cols);
            int i;
            // Running total: with clBal 1000 and entries +200 then -50, lblBal ends at 1150.
            decimal bal = clBal;
            for (i = 0; i < vouchers.Count; ++i)
            {
                gridData.BegingRow(i);
                bal += vouchers[i].amt;
                gridData.AddCell(vouchers[i].dt);
                gridData.AddCell(vouchers[i].acc);
                gridData.AddCell(const_voutype.GetName(vouchers[i].type));
                gridData.AddCell(vouchers[i].autoVouNum ? "<AUTOMATIC>" : vouchers[i].vnum);
                gridData.AddCell(vouchers[i].refer);
                // Amounts are signed, negative for withdraw; a -50 entry shows 50 in the withdraw
                // column and an empty deposit cell.
                if (vouchers[i].amt < 0) gridData.AddCell(0 - vouchers[i].amt);
                else gridData.AddCell(null);
                if (vouchers[i].amt > 0) gridData.AddCell(vouchers[i].amt);
                else gridData.AddCell(null);
                gridData.EndRow();
            }

            Grid.Init(gridData, null);
            lblBal.Text = bal.sAmt();
        }

        /// <summary>
        /// Returns null after focusing the first field that fails, with its Error text set; callers
        /// treat null as nothing to add or update.
        /// </summary>
        cbVouEntry ReadNewVou()
        {
            cbVouEntry vou = new cbVouEntry();
            fldDate.ValidateAndReadValue();
            if (fldDate.HasError)
            {
                fldDate.Focus();
                return null;
            }

            vou.dt = fldDate.Get();
            vou.acc = fldAccount.Get();
            if (vou.acc == Guid.Empty)
            {
                fldAccount.Focus();
                fldAccount.Error = string.Format( Gartevex.Core.Common.StrTable.GetString("err_blank_fld"), fldAccount.GetLabelText());
                return null;
            }

            decimal dbtAmt = fldDebit.Get();
            decimal crdAmt = fldCredit.Get();
            // Exactly one of the two amounts must be non-zero; both zero or both set is rejected.
            if (crdAmt == 0 && dbtAmt == 0)
            {
                fldDebit.Error = "One of the fields (Widthdraw/Depostit) must be non-zero";
                fldCredit.Error = "One of the fields (Widthdraw/Depostit) must be non-zero";
                fldDebit.Focus();
                return null;
            }

            if (crdAmt != 0 && dbtAmt != 0)
            {
                fldDebit.Error = "Cannot specify both(Widthdraw/Depostit) amounts";
                fldCredit.Error = "Cannot specify both(Widthdraw/Depostit) amounts";
                fldDebit.Focus();
                return null;
            }

            // Withdraw becomes a negative amount and deposit a positive one, the sign convention
            // FillList and BGAddVou read.
            if (dbtAmt == 0)
            {
                vou.amt = 0 - crdAmt;
            }
            else
            {
                vou.amt = dbtAmt;
            }

            vou.vnum = fldVNum.Get().Trim();
            vou.refer = fldRef.Get();
            vou.rem = fldRemark.Get();
            // The type depends on the sign just set, so this must follow the amount step.
            vou.type = GetVoucherType(vou.acc, vou.amt);

            string s;
            int i;
            bool isManual;
            // An i of 0 (Automatic) marks the number as automatic. The grid then shows
            // <AUTOMATIC> instead of the typed number.
            OLManager.vnumSers.GetNext(true, false, vou.dt, vou.type, Guid.Empty, out s, out i, out isManual);
            vou.autoVouNum = (i == 0);

            if (!vou.autoVouNum)
            {
                // A blank number is refused only when the series for this date and type reports
                // manual numbering.
                if (isManual && vou.vnum == "")
                {
                    fldVNum.Focus();
                    fldVNum.Error = string.Format(Gartevex.Core.Common.StrTable.GetString("err_blank_fld"), fldVNum.GetLabelText());
                    return null;
                }
            }

            return vou;
        }

        /// <summary>
        /// Focus goes to the first enabled of date, number and reference, else to account.
        /// </summary>
        void SetFocusToFirstField()
        {
            if (fldDate.Enabled)
            {
                fldDate.Focus();
                return;
            }

            if (fldVNum.Enabled)
            {
                fldVNum.Focus();
                return;
            }

            if (fldRef.Enabled)
            {
                fldRef.Focus();
                return;
            }

            fldAccount.Focus();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            cbVouEntry vou = ReadNewVou();
            if (vou != null)
            {
                vouchers.Add(vou);
                // The remark is recorded under the entry's type, where Ctrl+R in ProcessKey looks
                // it up.
                RecRemark.Add(vou.type, vou.rem);
                lastUsedDate = vou.dt;
                FillList();
                ResetFields();
                SetFocusToFirstField();
            }
        }

        protected override bool ProcessAcceptKey()
        {
            // Only one of Add and Update is visible at a time, so only one of these runs.
            if (cmdAdd.Visible) cmdAdd_Click(null, null);
            if (cmdUpdate.Visible) cmdUpdate_Click(null, null);
            return true;
        }

        /// <summary>
        /// Runs with an AqProgress as its argument, stepping it once per entry.
        /// </summary>
        void BGAddVou(object x, DoWorkEventArgs args)
        {
            AqProgress mPg = (AqProgress) x;
            mPg.BeginStep(vouchers.Count);
            foreach (var v in vouchers)
            {
                VoucherInfo info = new VoucherInfo(v.type, Guid.Empty);
                info.hdr.date = v.dt;
                info.hdr.vounum = v.vnum;
                info.hdr.refer = v.refer;
                info.hdr.remark = v.rem;
                // Two splits per voucher: the chosen account gets the signed amount and the
                // counterparty its negation, so they sum to zero; a +200 deposit gives +200 and
                // -200.
                info.aSplit.Add(new CashedASplitInfo(new aSplitInfo()));
                info.aSplit.Add(new CashedASplitInfo(new aSplitInfo()));
                info.aSplit[0].aSplit.SetDefaults();
                info.aSplit[1].aSplit.SetDefaults();

                info.aSplit[0].aSplit.id = Guid.NewGuid();
                info.aSplit[1].aSplit.id = Guid.NewGuid();

                info.aSplit[0].aSplit.acc = cbAcc;
                info.aSplit[0].aSplit.Amount = v.amt;

                info.aSplit[1].aSplit.acc = v.acc;
                info.aSplit[1].aSplit.Amount = 0-v.amt;


                // The fourth argument passes whether a voucher number was typed for this entry.
                VoucherList.Add(info, true, false, v.vnum != "", false, false);
                mPg.DoneOneMore();
            }
        }

        private void cmdAddVou_Click(object sender, EventArgs e)
        {
            if (vouchers == null || vouchers.Count == 0)
            {
                LorroVik.Engine.Common.MsgBox.Show("e_no_cbvou");
                return;
            }
            // UI updates are suspended around the background run and resumed once BGProc returns.
            EngineEvents.SuspendUIUpdates();
            eng.BGProc("Adding Vouchers", new[]{"Adding Vouchers"}, null, BGAddVou, false);
            EngineEvents.ResumeUIUpdates();
            // The count is shown before the list is cleared and the grid rebuilt empty.
            LorroVik.Engine.Common.MsgBox.Show("i_vou_added", vouchers.Count);
            vouchers.Clear();
            FillList();
        }

        protected override bool CanClose()
        {
            // Closing is refused while entries are pending unless the prompt returns 0.
            if (vouchers != null && vouchers.Count > 0 && Engine.Common.MsgBox.Show("n_close_mult_vou") != 0)
            {
                return false;
            }

            return true;
        }
        
        void Grid_aqValueChanged()
        {
            // -1 means no row is selected; Edit and Delete stay disabled then.
            int row = Grid.GetSelectedInt();
            cmdEdit.Enabled = row != -1 && vouchers != null;
            cmdDel.Enabled = row != -1 && vouchers != null;
        }

        private void cmdDel_Click(object sender, EventArgs e)
        {
            int row = Grid.GetSelectedInt();
            if (row != -1 && Engine.Common.MsgBox.Show("n_delvou") == 0)
            {
                // The selected grid row indexes vouchers directly, as FillList writes row i from
                // vouchers[i].
                vouchers.RemoveAt(row);
                FillList();
            }
        }

        /// <summary>
        /// Index of the entry being edited, or -1 outside edit mode.
        /// </summary>
        private int VoucherUnderEdit = -1;
        /// <summary>
        /// Remark background saved when Ctrl+R first colours the field, restored when the recall
        /// ends.
        /// </summary>
        private Color remBackColor;

        void ShowFieldsForEditing()
        {
            if (VoucherUnderEdit == -1) return;
            cbVouEntry vou = vouchers[VoucherUnderEdit];

            fldDate.Set(vou.dt);
            fldAccount.Set(vou.acc);
            // A negative amount goes back into the withdraw field as a positive value, matching
            // how ReadNewVou built it.
            if (vou.amt < 0)
            {
                fldCredit.Set(0 - vou.amt);
                fldDebit.Clear();
            }
            else
            {
                fldDebit.Set(vou.amt);
                fldCredit.Clear();
            }

            fldVNum.Set(vou.vnum);
            fldRef.Set(vou.refer);
            fldRemark.Set(vou.rem);
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            int row = Grid.GetSelectedInt();
            if (row != -1)
            {
                VoucherUnderEdit = row;
                ShowFieldsForEditing();
                // Disabling the list keeps the selection and the list fixed, so VoucherUnderEdit
                // stays a valid index until Update or Cancel.
                panList.Enabled = false;
                cmdAdd.Visible = false;
                cmdUpdate.Visible = true;
                hotkeys.Remove(Keys.Return, true, false);
                hotkeys.Add(Keys.Return, true, false, cmdUpdate.Name);
                RegisterHotkeys();
                cmdCancel.Visible = true;
                panFields.BackColor = Color.PaleGreen;
            }
        }

        /// <summary>
        /// Restores Add mode: buttons, the Return binding, and the panel colour set by
        /// cmdEdit_Click.
        /// </summary>
        private void EndEditing()
        {
            panList.Enabled = true;
            cmdAdd.Visible = true;
            cmdUpdate.Visible = false;
            cmdCancel.Visible = false;
            hotkeys.Remove(Keys.Return, true, false);
            hotkeys.Add(Keys.Return, true, false, cmdAdd.Name);
            RegisterHotkeys();
            panFields.BackColor = Color.Transparent;

            VoucherUnderEdit = -1;
            ResetFields();
            SetFocusToFirstField();
            VoucherUnderEdit = -1;
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            if (VoucherUnderEdit != -1)
            {
                cbVouEntry vou = ReadNewVou();
                if (vou != null)
                {
                    // The edited entry replaces the old one in place; unlike Add, it neither
                    // records the remark nor moves lastUsedDate.
                    vouchers[VoucherUnderEdit] = vou;
                    FillList();
                    EndEditing();
                }
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            EndEditing();
        }
        private void ShowVouType()
        {
            Guid acc = fldAccount.Get();
            decimal dbtAmt = fldDebit.Get();
            decimal crdAmt = fldCredit.Get();
            if (acc == Guid.Empty
                || (dbtAmt == 0 && crdAmt == 0)
                || (dbtAmt != 0 && crdAmt != 0)

                )
            {
                curVouType = 0;
            }
            else
            {
                // Debit minus credit gives the same sign ReadNewVou stores, e.g. withdraw 50 gives
                // -50.
                curVouType = GetVoucherType(acc, dbtAmt - crdAmt);
            }

            lblVouType.Text = const_voutype.GetName(curVouType) + " voucher";

            // The remark list is reloaded for the current type, including type 0 while input is
            // incomplete.
            fldRemark.DataSource = OLManager.StdRems.GetListForVouEdit(new VoucherType(curVouType, Guid.Empty));
        }

        private void cmdAddStdRem_Click(object sender, EventArgs e)
        {
            // A standard remark is saved only once a type is known; the list is reloaded either
            // way.
            if (curVouType != 0) OLManager.StdRems.Add(fldRemark.Get(), curVouType, Guid.Empty);
            fldRemark.DataSource = OLManager.StdRems.GetListForVouEdit(new VoucherType (curVouType, Guid.Empty));
        }

        /// <summary>
        /// Leaving the remark field ends a recall cycle early and restores its colour.
        /// </summary>
        private void fldRemark_Leave(object sender, EventArgs e)
        {
            if (tmrRecRem.Enabled)
            {
                tmrRecRem.Enabled = false;
                fldRemark.BackColor = remBackColor;
            }
        }

        public override bool ProcessKey(KeyEventArgs e)
        {
            // With no type known, no keys are handled here, Ctrl+R included.
            if (curVouType == 0) return false;
            if ((e.Modifiers & Keys.Control) != 0 && e.KeyCode == Keys.R && fldRemark.HasFocus)
            {
                string s=null;
                // The first Ctrl+R fetches a remark for the type; further presses while the timer
                // runs step through the next ones.
                if (tmrRecRem.Enabled)
                {
                    s = RecRemark.GetNext(curVouType);
                }
                else
                {
                    s = RecRemark.Get(curVouType);
                }

                if (s != null)
                {
                    fldRemark.Set(s);
                    fldRemark.SelectAll();
                    // Turning the timer off and on restarts its countdown, so each press keeps the
                    // cycle alive for another interval.
                    if (tmrRecRem.Enabled)
                    {
                        tmrRecRem.Enabled = false;
                        tmrRecRem.Enabled = true;
                    }
                    else
                    {
                        tmrRecRem.Enabled = true;
                        // The colour is saved only on the first press, so the highlight is never
                        // saved as the one to restore.
                        remBackColor = fldRemark.BackColor;
                        fldRemark.BackColor = Color.Coral;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// The timer elapsed with no further Ctrl+R, so the cycle ends and the remark's colour is
        /// restored.
        /// </summary>
        private void tmrRecRem_Tick(object sender, EventArgs e)
        {
            tmrRecRem.Enabled = false;
            fldRemark.BackColor = remBackColor;
        }
    }
}
