/*
 * Imports bank statement lines for the account in bankacc and turns them into vouchers through a
 * three-page wizard held in WizMain. Raw lines come from pending entries or from clipboard text
 * into one shared ImpStatList (data); the column and side pickers write into data.isp, and each
 * change starts a delayed data.Ditect through IdleTimer. The Resolve Errors page edits one entry
 * at a time through ShowEntry and the field handlers. The last page saves the remaining error
 * lines as pending rows and adds vouchers for the other entries. Every page switch is followed by
 * DisplayParams, which sets which wizard buttons show.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

#endregion

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public class frmImpStat : af
    {
        /// <summary>
        /// Entries plus their import parameters (isp); every handler reads or changes this one
        /// object, and the grids are bound to it through Init.
        /// </summary>
        private ImpStatList data;
        private Guid bankacc;
        /// <summary>
        /// True only while ShowEntry is filling the entry fields; fldAcc_aqValueChangedByUser
        /// returns early while it is set.
        /// </summary>
        private bool SettingAccount;
        /// <summary>
        /// Set by ParamChanged and cleared by IdleTimer_Tick after it runs Ditect.
        /// </summary>
        private bool ReDitectRequired;

        /// <summary>
        /// Every combo that picks a source column; each one gets the same column list whenever new
        /// raw data is loaded.
        /// </summary>
        private Engine.Fields.AqQComboBox[] rowcombos;

        private IContainer components;
        private Panel panel1;
        private Engine.Fields.AqQComboBox cmbDateSrc;
        private Panel panel2;
        private Engine.PanelFields.pfSML pfInfo;
        private Engine.Controls.acButton cmdReadCB;
        private acEditGrid listRaw;
        private Engine.Fields.AqRadioList fldAmtType;
        private Engine.Controls.acMultiPanel panAmtType;
        private Engine.Controls.MultiPanelPage pageOneColAmt;
        private Engine.Controls.MultiPanelPage pageTwoColAmt;
        private Engine.Fields.AqQComboBox cmbAmtOneSrc;
        private Engine.Fields.AqQComboBox cmbWDAmtSrc;
        private Engine.Fields.AqQComboBox cmbDPAmtSrc;
        private Engine.Fields.AqQComboBox fldDPSideType;
        private Engine.Fields.AqQComboBox fldWDSideType;
        private Engine.Fields.AqQComboBox fldWD_ditect_col;
        private Engine.Fields.AqQComboBox fldDP_ditect_col;
        private Engine.Fields.AqString fldWD_ditect_text;
        private Engine.Fields.AqString fldDP_ditect_text;
        private Timer IdleTimer;
        private Engine.Fields.AqQComboBox cmbRemSrc;
        private Engine.Fields.AqQComboBox cmbRefSrc;
        private Engine.Fields.AqQComboBox cmbDetSrc;
        private Engine.Controls.acLabel acLabel1;
        private Engine.Controls.acButton cmdADRules;
        private Engine.Controls.acButton cmdResolveErrors;
        private Engine.Controls.acMultiPanel WizMain;
        private Engine.Controls.MultiPanelPage pageRawData;
        private Engine.Controls.MultiPanelPage pageRE;
        private Engine.Controls.acButton cmdRawData;
        private acEditGrid listVou;
        private Engine.Fields.AqObjSearch fldAcc;
        private Engine.Fields.AqDate fldDate;
        private Engine.Fields.AqRadioList fldSide;
        private Engine.Fields.AqUAmt fldAmt;
        private Engine.Controls.acButton cmdEditVou1;
        private Engine.PanelFields.pfSML smlPreview;
        private Engine.Fields.AqTextBlock fldRawData;
        private Engine.Controls.acButton cmdPrevErr;
        private Engine.Controls.acButton cmdNextErr;
        private Engine.Fields.AqString fldRem;
        private Engine.Fields.AqString fldRef;
        private Engine.Controls.acButton cmdNext;
        private Engine.Controls.MultiPanelPage pageAddVou;
        private Engine.Controls.acButton cmdPrev;
        private Engine.Controls.acButton cmdAddVou;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Engine.PanelFields.pfSML smlSummary;
        private Panel panel3;
        private Panel panel4;
        private Engine.Fields.AqCheckBox chkIgnore;
        private Engine.Controls.acButton cmdADNewRule;
        private Engine.Controls.acButton cmdClear;
        private Engine.Controls.acButton cmdDel;
        private System.Windows.Forms.Panel panNoVou;
        private System.Windows.Forms.Panel panVou;
        private Engine.Controls.acButton cmdSetDefAccount;
        private Engine.Controls.acButton cmdMultipleRules;
        /// <summary>
        /// data is created before InitializeComponent and DisplayParams because DisplayParams reads
        /// data.isp. rowcombos is filled after InitializeComponent, because before that call the
        /// controls are still null.
        /// </summary>
        public frmImpStat(Guid bankacc)
        {
            this.bankacc = bankacc;

            data = new ImpStatList(bankacc);
            InitializeComponent();
            fldDate.ReferanceDate = UserConfigManager.config.CurDate;
            DisplayParams();
            rowcombos = new[]
            {
                cmbDateSrc,
                cmbAmtOneSrc,
                cmbDPAmtSrc, cmbWDAmtSrc,
                fldDP_ditect_col, fldWD_ditect_col,
                cmbRefSrc, cmbRemSrc, cmbDetSrc
            };
            // These limits replace the 32767 that the designer sets on both fields.
            fldRef.MaxLength = 30;
            fldRem.MaxLength = 500;

            dlgTitleText = StrTable.GetString("frmImpStat") + " - " +
                           OLManager.Accounts.GetName(bankacc);
        }

        /// <summary>
        /// Stopping and starting the timer restarts its 2000 ms interval. A burst of edits
        /// therefore gives one Ditect, two seconds after the last one.
        /// </summary>
        private void ParamChanged()
        {
            ReDitectRequired = true;
            IdleTimer.Enabled = false;
            IdleTimer.Enabled = true;
        }

        /// <summary>
        /// Copies data.isp into the parameter fields and sets the raw grid and info panel for empty
        /// or loaded data. It also shows or hides the wizard buttons for the current page, so it
        /// must run after every WizMain page change.
        /// </summary>
        private void DisplayParams()
        {
            pfInfo.Visible = data.IsEmpty;

            listRaw.Visible = !data.IsEmpty;
            cmbDateSrc.Set(data.isp.date_col);
            cmbRefSrc.Set(data.isp.ref_col);
            cmbRemSrc.Set(data.isp.rem_col);
            cmbDetSrc.Set(data.isp.det_col);

            cmbAmtOneSrc.Set(data.isp.amt_col);

            fldAmtType.Set(data.isp.is_two_col_amt ? 1 : 0);

            cmbDPAmtSrc.Set(data.isp.amt_DP_col);
            cmbWDAmtSrc.Set(data.isp.amt_WD_col);


            fldWDSideType.Set(data.isp.amt_WD_sidetype);
            fldDPSideType.Set(data.isp.amt_DP_sidetype);

            fldDP_ditect_col.Set(data.isp.amt_DP_ditect_col);
            fldWD_ditect_col.Set(data.isp.amt_WD_ditect_col);
            fldDP_ditect_text.Set(data.isp.amt_DP_ditect_str);
            fldWD_ditect_text.Set(data.isp.amt_WD_ditect_str);

            // The amount page follows the saved flag, so a one-column template opens on
            // pageOneColAmt.
            if (data.isp.is_two_col_amt)
            {
                panAmtType.SelectedPage = pageTwoColAmt;
            }
            else
            {
                panAmtType.SelectedPage = pageOneColAmt;
            }
            // On pageRawData only Resolve Errors shows; on pageRE, Raw Data and Next show; on
            // pageAddVou, Previous and Add Vouchers show.
            cmdRawData.Visible = WizMain.SelectedPage == pageRE;
            cmdResolveErrors.Visible = WizMain.SelectedPage == pageRawData;
            cmdPrev.Visible = WizMain.SelectedPage == pageAddVou;
            cmdAddVou.Visible = WizMain.SelectedPage == pageAddVou;
            cmdNext.Visible = WizMain.SelectedPage == pageRE;

            // With no entries the user cannot move on to the Resolve Errors page.
            cmdResolveErrors.Enabled = data.list.Count > 0;
        }

        /// <summary>
        /// The designer leaves pageRE selected, so the raw page is chosen here first. The side-type
        /// lists are filled before the DisplayParams calls below, which set their values.
        /// </summary>
        private void frmImpStat_Load(object sender, EventArgs e)
        {
            WizMain.SelectedPage = pageRawData;
            fldDPSideType.DataSource = ImpStatParams.GetAmtSideTypeList();
            fldDPSideType.FillList();
            fldWDSideType.DataSource = ImpStatParams.GetAmtSideTypeList();
            fldWDSideType.FillList();

            // Pending lines of this account are loaded the same way as clipboard text: grid,
            // column lists, fields, then a scheduled Ditect.
            if (data.ReadPendingEntries(bankacc))
            {
                listRaw.Init(data, null);
                var ql = data.GetColumnQIList();
                foreach (Engine.Fields.AqQComboBox cb in rowcombos)
                {
                    cb.DataSource = ql;
                    cb.FillList();
                }
                DisplayParams();
                ParamChanged();
            }
            // This runs even when nothing was loaded, so the buttons match pageRawData.
            DisplayParams();
            fldRawData.GetControl().ReadOnly = true;
        }

        /// <summary>
        /// Replaces the raw data with the clipboard text. The column combos are refilled because
        /// the new text may have a different set of columns.
        /// </summary>
        private void cmdReadCB_Click(object sender, EventArgs e)
        {
            data.ReadClipboard(Clipboard.GetText());
            listRaw.Init(data, null);
            var ql = data.GetColumnQIList();
            foreach (Engine.Fields.AqQComboBox cb in rowcombos)
            {
                cb.DataSource = ql;
                cb.FillList();
            }
            DisplayParams();
            ParamChanged();
        }

        /// <summary>
        /// Each parameter handler below follows the same pattern: copy the user's choice into
        /// data.isp, then call ParamChanged so detection runs again after the delay.
        /// </summary>
        private void cmbDateSrc_aqValueChangedByUser()
        {
            data.isp.date_col = cmbDateSrc.GetInt();
            ParamChanged();
        }

        /// <summary>
        /// Index 1 of fldAmtType is the two-column choice, matching the order of its aqButtons; the
        /// visible amount page switches with it.
        /// </summary>
        private void fldAmtType_aqValueChangedByUser()
        {
            data.isp.is_two_col_amt = fldAmtType.Get() == 1;
            if (data.isp.is_two_col_amt)
            {
                panAmtType.SelectedPage = pageTwoColAmt;
            }
            else
            {
                panAmtType.SelectedPage = pageOneColAmt;
            }
            ParamChanged();
        }

        private void cmbAmtOneSrc_aqValueChangedByUser()
        {
            data.isp.amt_col = cmbAmtOneSrc.GetInt();
            ParamChanged();
        }

        private void fldDPSideType_aqValueChangedByUser()
        {
            data.isp.amt_DP_sidetype = fldDPSideType.GetInt();
            ParamChanged();
        }

        private void fldWDSideType_aqValueChangedByUser()
        {
            data.isp.amt_WD_sidetype = fldWDSideType.GetInt();
            ParamChanged();
        }

        private void cmbDPAmtSrc_aqValueChangedByUser()
        {
            data.isp.amt_DP_col = cmbDPAmtSrc.GetInt();
            ParamChanged();
        }

        private void cmbWDAmtSrc_aqValueChangedByUser()
        {
            data.isp.amt_WD_col = cmbWDAmtSrc.GetInt();
            ParamChanged();
        }

        private void fldDP_ditect_col_aqValueChangedByUser()
        {
            data.isp.amt_DP_ditect_col = fldDP_ditect_col.GetInt();
            ParamChanged();
        }

        private void fldDP_ditect_text_aqValueChangedByUser()
        {
            data.isp.amt_DP_ditect_str = fldDP_ditect_text.Get();
            ParamChanged();
        }

        private void fldWD_ditect_col_aqValueChangedByUser()
        {
            data.isp.amt_WD_ditect_col = fldWD_ditect_col.GetInt();
            ParamChanged();
        }

        private void fldWD_ditect_text_aqValueChangedByUser()
        {
            data.isp.amt_WD_ditect_str = fldWD_ditect_text.Get();
            ParamChanged();
        }

        /// <summary>
        /// Runs once per ParamChanged because it switches the timer off at the end.
        /// cmdResolveErrors_Click also calls it directly to flush any pending detection at once.
        /// </summary>
        private void IdleTimer_Tick(object sender, EventArgs e)
        {
            if (ReDitectRequired)
            {
                data.Ditect();
                listRaw.RefreshDisplay();
                ReDitectRequired = false;
            }
            IdleTimer.Enabled = false;
        }

        private void cmbRefSrc_aqValueChangedByUser()
        {
            data.isp.ref_col = cmbRefSrc.GetInt();
            ParamChanged();
        }

        private void cmbRemSrc_aqValueChangedByUser()
        {
            data.isp.rem_col = cmbRemSrc.GetInt();
            ParamChanged();
        }

        private void cmbDetSrc_aqValueChangedByUser()
        {
            data.isp.det_col = cmbDetSrc.GetInt();
            ParamChanged();
        }

        /// <summary>
        /// The dialog edits data.isp.adRules in place. Detection is scheduled again and the
        /// template is stored right away, not only on closing.
        /// </summary>
        private void cmdADRules_Click(object sender, EventArgs e)
        {
            var frmADR = new frmADRulesList(data.isp.adRules);
            frmADR.ShowDialog();
            ParamChanged();
            OLManager.StatImps.SetTemplate(bankacc, data.isp);
        }

        /// <summary>
        /// Stores the current parameters for this bank account every time the form closes, whether
        /// or not vouchers were added.
        /// </summary>
        private void frmImpStat_FormClosing(object sender, FormClosingEventArgs e)
        {
            OLManager.StatImps.SetTemplate(bankacc, data.isp);
        }

        /// <summary>
        /// The pending Ditect runs before the switch, so the entries on pageRE reflect the latest
        /// parameters. SetVouMode(true) has to come before listVou.Init so the grid is built in
        /// voucher mode.
        /// </summary>
        private void cmdResolveErrors_Click(object sender, EventArgs e)
        {
            IdleTimer_Tick(null, null);
            WizMain.SelectedPage = pageRE;
            data.SetVouMode(true);
            listVou.Init(data, null);
            DisplayParams();
        }

        /// <summary>
        /// ComputeCounts must run before the summary is formatted. nVouCount also sizes the
        /// progress steps in BGAddVou.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            WizMain.SelectedPage = pageAddVou;
            data.ComputeCounts();
            smlSummary.SMLText = String.Format(StrTable.GetString("imp_stat_summ"),
                data.nVouCount,
                data.nIgnoreCount,
                data.nErrCount);
            DisplayParams();
        }

        /// <summary>
        /// Switches data back to raw mode before listRaw is rebuilt, the reverse of
        /// cmdResolveErrors_Click.
        /// </summary>
        private void cmdRawData_Click(object sender, EventArgs e)
        {
            WizMain.SelectedPage = pageRawData;
            data.SetVouMode(false);
            listRaw.Init(data, null);
            DisplayParams();
        }

        private void cmdPrev_Click(object sender, EventArgs e)
        {
            WizMain.SelectedPage = pageRE;
            DisplayParams();
        }

        /// <summary>
        /// An index of -1 means no row is selected, and then nothing is shown.
        /// </summary>
        private void listVou_aqValueChanged()
        {
            var i = listVou.GetSelectedIndex();
            if (i == -1) return;

            ShowEntry(data.list[i]);
        }

        /// <summary>
        /// Lays out the right panel in one of three ways: an ignored entry without a voucher hides
        /// all edit fields; a non-ignored entry without a voucher shows the fields and flags every
        /// value with status notfound; an entry with a voucher shows a preview instead.
        /// </summary>
        private void ShowEntry(ImpStatEntry entry)
        {
            SettingAccount = true;
            chkIgnore.Set(entry.isIgnored);
            if (entry.vou == null)
            {
                panVou.Visible = false;
                panNoVou.Visible = true;
                if (entry.isIgnored)
                {
                    fldDate.Visible = false;
                    fldAcc.Visible = false;
                    fldSide.Visible = false;
                    fldAmt.Visible = false;
                    fldRef.Visible = false;
                    fldRem.Visible = false;
                    cmdMultipleRules.Visible = false;
                }
                else
                {
                    // Tracks whether a flagged field has already taken focus. Fields are checked
                    // in the order date, account, side, amount. For example, with the date found
                    // and the account not found, the account field gets focus and the side and
                    // amount fields do not take it.
                    var isFirst = false;

                    fldDate.Error = "";
                    if (entry.dDate == DitectionStatus.notfound)
                    {
                        fldDate.Clear();
                        fldDate.Error = "sdfdsfs";
                        if (!isFirst)
                        {
                            fldDate.Focus();
                            isFirst = true;
                        }
                    }
                    else
                    {
                        fldDate.Set(entry.valDate);
                    }

                    fldAcc.Error = "";
                    if (entry.dAcc == DitectionStatus.notfound)
                    {
                        fldAcc.Clear();
                        fldAcc.Error = "sdfdsfs";
                        if (!isFirst)
                        {
                            fldAcc.Focus();
                            isFirst = true;
                        }
                        // The multiple-rules button shows only when the account was not found and
                        // more than one candidate is in valAccList.
                        cmdMultipleRules.Visible = ((entry.valAccList != null) && (entry.valAccList.Count > 1));
                    }
                    else
                    {
                        fldAcc.Set(entry.valAcc);
                    }

                    fldSide.Error = "";
                    if (entry.dSide == DitectionStatus.notfound)
                    {
                        fldSide.Clear();
                        fldSide.Error = "sdfdsfs";
                        if (!isFirst)
                        {
                            fldSide.Focus();
                            isFirst = true;
                        }
                    }
                    else
                    {
                        fldSide.Set(entry.valIsWD ? 1 : 0);
                    }

                    fldAmt.Error = "";
                    if (entry.dAmt == DitectionStatus.notfound)
                    {
                        fldAmt.Clear();
                        fldAmt.Error = "sdfdsfs";
                        if (!isFirst)
                        {
                            fldAmt.Focus();
                        }
                    }
                    else
                    {
                        fldAmt.Set(entry.valAmt);
                    }

                    fldRef.Set(entry.valRef);

                    fldRem.Set(entry.valRem);

                    // When isFirst is still false at this point, focus goes to the date field.
                    if (!isFirst)
                    {
                        fldDate.Focus();
                    }

                    fldDate.Visible = true;
                    fldAcc.Visible = true;
                    fldSide.Visible = true;
                    fldAmt.Visible = true;
                    fldRef.Visible = true;
                    fldRem.Visible = true;
                    fldRawData.Visible = true;
                    fldRawData.Set(entry.GetRawoData());
                }
                // Both layouts without a voucher offer editing only when the entry reports that a
                // voucher can be made.
                cmdEditVou1.Visible = entry.CanCreateVoucher();
            }
            else
            {
                // Once a voucher exists, its preview replaces the editable fields.
                panVou.Visible = true;
                panNoVou.Visible = false;
                cmdEditVou1.Visible = !entry.isIgnored;
                fldDate.Visible = false;
                fldAcc.Visible = false;
                fldSide.Visible = false;
                fldAmt.Visible = false;
                fldRef.Visible = false;
                fldRem.Visible = false;
                smlPreview.Visible = true;

                var vp = new VoucherPreview(entry.vou, VoucherPreviewType.none, entry.vou);
                smlPreview.SMLText = vp.Get();
                fldRawData.Visible = false;
            }
            SettingAccount = false;
        }

        /// <summary>
        /// Each field handler writes the new value into the selected entry and refreshes listVou so
        /// the grid shows the change.
        /// </summary>
        private void fldDate_aqValueChangedByUser()
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                data.list[i].SetDate(fldDate.Get());
                listVou.RefreshDisplay();
            }
        }

        private void fldAcc_aqValueChangedByUser()
        {
            // Skips updates caused by ShowEntry filling the field, so the entry's account is not
            // written back to it.
            if (SettingAccount) return;

            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                data.list[i].SetAccount(fldAcc.Get());
                listVou.RefreshDisplay();
            }
        }

        private void fldSide_aqValueChangedByUser()
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                data.list[i].SetSide(fldSide.Get() == 1);
                listVou.RefreshDisplay();
            }
        }

        private void fldAmt_aqValueChangedByUser()
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                data.list[i].SetAmount(fldAmt.Get());
                listVou.RefreshDisplay();
            }
        }

        private void fldRef_aqValueChangedByUser()
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                data.list[i].SetRef(fldRef.Get());
                listVou.RefreshDisplay();
            }
        }

        private void fldRem_aqValueChangedByUser()
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                data.list[i].SetRem(fldRem.Get());
                listVou.RefreshDisplay();
            }
        }

        /// <summary>
        /// A voucher is created on demand before the editor opens. ShowEntry runs afterwards so the
        /// panel can switch to the preview layout.
        /// </summary>
        private void cmdEditVou_Click(object sender, EventArgs e)
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                if (data.list[i].vou == null)
                {
                    data.list[i].CreateVoucher(bankacc);
                }
                bool dummy2, dummy3;
                VoucherList.EditVoucher(data.list[i].vou, false, false, false, out dummy2, out dummy3);
                ShowEntry(data.list[i]);
            }
        }

        /// <summary>
        /// Searches backwards, starting from the row above the selection, and stops at row 0
        /// without wrapping. Example: selected row 5 with errors on rows 2 and 4 selects row 4.
        /// When no error is found, the selection stays.
        /// </summary>
        private void cmdPrevErr_Click(object sender, EventArgs e)
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                while (i > 0)
                {
                    i--;
                    if (data.list[i].HasError())
                    {
                        listVou.SelectRow(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Searches forward up to the last row (Count - 1) without wrapping. Example: selected row
        /// 5 with an error on row 8 selects row 8.
        /// </summary>
        private void cmdNextErr_Click(object sender, EventArgs e)
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                while (i < data.list.Count - 1)
                {
                    i++;
                    if (data.list[i].HasError())
                    {
                        listVou.SelectRow(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Passed to eng.BGProc as its work method, with sender cast to AqProgress. One step is
        /// counted for each entry that is not ignored and can create a voucher, which is the count
        /// nVouCount was expected to hold after ComputeCounts.
        /// </summary>
        private void BGAddVou(object sender, DoWorkEventArgs e)
        {
            var prog = (AqProgress) sender;
            prog.BeginStep(data.nVouCount);
            foreach (var entry in data.list)
            {
                if (!entry.isIgnored && entry.CanCreateVoucher())
                {
                    if (entry.vou == null)
                    {
                        entry.CreateVoucher(bankacc);
                    }

                    // CreateVoucher can leave vou null; such an entry is skipped but still counted
                    // as a step.
                    if (entry.vou != null)
                    {
                        VoucherList.Add(entry.vou, false, false, false, false, false);
                    }
                    prog.DoneOneMore();
                }
            }
        }

        /// <summary>
        /// While entries remain, closing needs confirmation through MsgBox, and any non-zero answer
        /// keeps the form open. cmdAddVou_Click clears the list first, so its Close needs no
        /// confirmation.
        /// </summary>
        protected override bool CanClose()
        {
            if ((data != null) && (data.list != null) && (data.list.Count > 0) &&
                (MsgBox.Show("n_close_imp_stat") != 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The order matters. Old pending rows for this account are deleted first, then the lines
        /// still in error are saved, then vouchers are added, and finally the list is cleared so
        /// CanClose lets the form close.
        /// </summary>
        private void cmdAddVou_Click(object sender, EventArgs e)
        {
            StatImpPendingInfo siInfo;
            var lineOrder = 0;
            DataBase.NonQuery(HCSQL.DeleteImpStatPending(bankacc));

            foreach (var entry in data.list)
            {
                // Error lines that are not ignored get lineOrder values 0, 1, 2… in list order.
                // Example: entries [ok, error, ignored error, error] are saved with lineOrder 0
                // and 1.
                if (entry.HasError() && !entry.isIgnored)
                {
                    siInfo = new StatImpPendingInfo();
                    siInfo.SetDefaults();
                    siInfo.acc = bankacc;
                    siInfo.lineOrder = lineOrder++;
                    siInfo.line = entry.GetLineForPendingEntry();
                    OLManager.StatImpPendings.AddWithExsisingId(siInfo);
                }
            }

            // UI updates stay suspended while all vouchers are added, and are resumed afterwards.
            EngineEvents.SuspendUIUpdates();
            eng.BGProc("Adding Vouchers", new[] {"Adding Vouchers"}, null,
                BGAddVou, false);
            EngineEvents.ResumeUIUpdates();

            data.list.Clear();
            Close();
        }

        /// <summary>
        /// ShowEntry runs again because the layout of the panel depends on isIgnored.
        /// </summary>
        private void chkIgnore_aqValueChangedByUser()
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                data.list[i].isIgnored = chkIgnore.Get();
                ShowEntry(data.list[i]);
                listVou.RefreshDisplay();
            }
        }

        /// <summary>
        /// Unlike cmdADRules_Click, this calls Ditect at once instead of through the timer, so the
        /// entry shown at once reflects the edited rules. The template is not stored here.
        /// </summary>
        private void cmdADNewRule_Click(object sender, EventArgs e)
        {
            var i = listVou.GetSelectedIndex();
            if (i != -1)
            {
                var frmADR = new frmADRulesList(data.isp.adRules);
                frmADR.ShowDialog();
                data.Ditect();
                ShowEntry(data.list[i]);
                listVou.RefreshDisplay();
            }
        }

        /// <summary>
        /// Works on the raw grid's selected value, and rebuilds the grid after the row is removed.
        /// </summary>
        private void cmdDel_Click(object sender, EventArgs e)
        {
            var rowI = listRaw.GetSelectedInt();
            if (rowI != -1)
            {
                data.DeleteRow(rowI);
                listRaw.Init(data, null);
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            data.ClearData();
            listRaw.Init(data, null);
        }

        /// <summary>
        /// The chosen account is passed to SetAccountIfMissing for every entry that is not ignored;
        /// entries without an account take it on.
        /// </summary>
        private void cmdSetDefAccount_Click(object sender, EventArgs e)
        {
            var fAcc = new Accept.frmAcceptAccount(Guid.Empty, new SelectionCriteria(scType.asplit)
            {
                vouType = 3,
                isCr = false,
                isFirst = true,
            }, "b_set_def_acc");

            if (fAcc.ShowDialog() == DialogResult.OK)
            {
                for (var i = 0; i < data.list.Count; i++)
                {
                    if (!data.list[i].isIgnored)
                    {
                        data.list[i].SetAccountIfMissing(fAcc.result_acc);
                    }
                }

                listVou.RefreshDisplay();
            }
        }

        /// <summary>
        /// Checks the same condition that shows the button in ShowEntry before opening the list of
        /// candidate accounts.
        /// </summary>
        private void cmdMultipleRules_Click(object sender, EventArgs e)
        {
            var i = listVou.GetSelectedIndex();
            if (i == -1) return;
            if ((data.list[i].valAccList != null) && (data.list[i].valAccList.Count > 1))
            {
                var fld = new frmImpStatMultipleRules(data.list[i].valAccList);
                fld.ShowDialog();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds IdleTimer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImpStat));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdADRules = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.panAmtType = new Gartevex.LorroVik.Engine.Controls.acMultiPanel();
            this.pageOneColAmt = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.fldWD_ditect_text = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldDP_ditect_text = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldWDSideType = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldDPSideType = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldWD_ditect_col = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldDP_ditect_col = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmbAmtOneSrc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.pageTwoColAmt = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.cmbWDAmtSrc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmbDPAmtSrc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldAmtType = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.cmbDetSrc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmbRemSrc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmbRefSrc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmbDateSrc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listRaw = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.pfInfo = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.cmdClear = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdReadCB = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.IdleTimer = new System.Windows.Forms.Timer(this.components);
            this.cmdResolveErrors = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.WizMain = new Gartevex.LorroVik.Engine.Controls.acMultiPanel();
            this.pageRawData = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.pageRE = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdPrevErr = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdNextErr = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEditVou1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panNoVou = new System.Windows.Forms.Panel();
            this.cmdMultipleRules = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.chkIgnore = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldRawData = new Gartevex.LorroVik.Engine.Fields.AqTextBlock();
            this.fldRem = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAmt = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldSide = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldRef = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAcc = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.cmdADNewRule = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panVou = new System.Windows.Forms.Panel();
            this.smlPreview = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.cmdSetDefAccount = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.listVou = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.pageAddVou = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.smlSummary = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.cmdRawData = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdNext = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdPrev = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAddVou = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panAmtType.SuspendLayout();
            this.pageOneColAmt.SuspendLayout();
            this.pageTwoColAmt.SuspendLayout();
            this.panel2.SuspendLayout();
            this.WizMain.SuspendLayout();
            this.pageRawData.SuspendLayout();
            this.pageRE.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panNoVou.SuspendLayout();
            this.panVou.SuspendLayout();
            this.pageAddVou.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 61);
            this.panExHelp.Size = new System.Drawing.Size(965, 539);
            // 
            // panCtrls
            // 
            this.panCtrls.BackColor = System.Drawing.Color.Transparent;
            this.panCtrls.Controls.Add(this.WizMain);
            this.panCtrls.Controls.Add(this.cmdRawData);
            this.panCtrls.Controls.Add(this.cmdPrev);
            this.panCtrls.Controls.Add(this.cmdAddVou);
            this.panCtrls.Controls.Add(this.cmdNext);
            this.panCtrls.Controls.Add(this.cmdResolveErrors);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(957, 531);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(892, 3);
            this.panButtons.Size = new System.Drawing.Size(70, 533);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(500, 252);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmdADRules);
            this.panel1.Controls.Add(this.acLabel1);
            this.panel1.Controls.Add(this.panAmtType);
            this.panel1.Controls.Add(this.fldAmtType);
            this.panel1.Controls.Add(this.cmbDetSrc);
            this.panel1.Controls.Add(this.cmbRemSrc);
            this.panel1.Controls.Add(this.cmbRefSrc);
            this.panel1.Controls.Add(this.cmbDateSrc);
            this.panel1.Location = new System.Drawing.Point(608, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 481);
            this.panel1.TabIndex = 0;
            // 
            // cmdADRules
            // 
            this.cmdADRules.aqStrID = "b_acc_det_rules";
            this.cmdADRules.AutoSize = true;
            this.cmdADRules.BackColor = System.Drawing.Color.Transparent;
            this.cmdADRules.FlatAppearance.BorderSize = 0;
            this.cmdADRules.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdADRules.Location = new System.Drawing.Point(12, 169);
            this.cmdADRules.Name = "cmdADRules";
            this.cmdADRules.Size = new System.Drawing.Size(150, 25);
            this.cmdADRules.TabIndex = 6;
            this.cmdADRules.Text = "Account Detection Rules";
            this.cmdADRules.UseVisualStyleBackColor = true;
            this.cmdADRules.Click += new System.EventHandler(this.cmdADRules_Click);
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "msg_det_col";
            this.acLabel1.AutoSize = true;
            this.acLabel1.Location = new System.Drawing.Point(9, 120);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(269, 15);
            this.acLabel1.TabIndex = 5;
            this.acLabel1.Text = "Details column will be used to detect an account";
            // 
            // panAmtType
            // 
            this.panAmtType.BackColor = System.Drawing.Color.Transparent;
            this.panAmtType.Controls.Add(this.pageOneColAmt);
            this.panAmtType.Controls.Add(this.pageTwoColAmt);
            this.panAmtType.Location = new System.Drawing.Point(10, 261);
            this.panAmtType.Name = "panAmtType";
            this.panAmtType.SelectedPage = this.pageOneColAmt;
            this.panAmtType.Size = new System.Drawing.Size(362, 178);
            this.panAmtType.TabIndex = 4;
            // 
            // pageOneColAmt
            // 
            this.pageOneColAmt.Controls.Add(this.fldWD_ditect_text);
            this.pageOneColAmt.Controls.Add(this.fldDP_ditect_text);
            this.pageOneColAmt.Controls.Add(this.fldWDSideType);
            this.pageOneColAmt.Controls.Add(this.fldDPSideType);
            this.pageOneColAmt.Controls.Add(this.fldWD_ditect_col);
            this.pageOneColAmt.Controls.Add(this.fldDP_ditect_col);
            this.pageOneColAmt.Controls.Add(this.cmbAmtOneSrc);
            this.pageOneColAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageOneColAmt.Location = new System.Drawing.Point(0, 0);
            this.pageOneColAmt.Name = "pageOneColAmt";
            this.pageOneColAmt.Size = new System.Drawing.Size(362, 178);
            this.pageOneColAmt.TabIndex = 0;
            this.pageOneColAmt.Text = "pageOneColAmt";
            // 
            // fldWD_ditect_text
            // 
            this.fldWD_ditect_text.aqStrID = "t_text";
            this.fldWD_ditect_text.BackColor = System.Drawing.Color.Transparent;
            this.fldWD_ditect_text.Error = "";
            this.fldWD_ditect_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldWD_ditect_text.LableAlignID = null;
            this.fldWD_ditect_text.Location = new System.Drawing.Point(192, 141);
            this.fldWD_ditect_text.Margin = new System.Windows.Forms.Padding(0);
            this.fldWD_ditect_text.MaxLength = 80;
            this.fldWD_ditect_text.Name = "fldWD_ditect_text";
            this.fldWD_ditect_text.Size = new System.Drawing.Size(167, 31);
            this.fldWD_ditect_text.TabIndex = 4;
            this.fldWD_ditect_text.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldWD_ditect_text_aqValueChangedByUser);
            // 
            // fldDP_ditect_text
            // 
            this.fldDP_ditect_text.aqStrID = "t_text";
            this.fldDP_ditect_text.BackColor = System.Drawing.Color.Transparent;
            this.fldDP_ditect_text.Error = "";
            this.fldDP_ditect_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDP_ditect_text.LableAlignID = null;
            this.fldDP_ditect_text.Location = new System.Drawing.Point(192, 69);
            this.fldDP_ditect_text.Margin = new System.Windows.Forms.Padding(0);
            this.fldDP_ditect_text.MaxLength = 80;
            this.fldDP_ditect_text.Name = "fldDP_ditect_text";
            this.fldDP_ditect_text.Size = new System.Drawing.Size(167, 31);
            this.fldDP_ditect_text.TabIndex = 4;
            this.fldDP_ditect_text.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDP_ditect_text_aqValueChangedByUser);
            // 
            // fldWDSideType
            // 
            this.fldWDSideType.aqStrID = "f_WD_sidetype";
            this.fldWDSideType.BackColor = System.Drawing.Color.Transparent;
            this.fldWDSideType.DataSource = null;
            this.fldWDSideType.Error = "";
            this.fldWDSideType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldWDSideType.LableAlignID = null;
            this.fldWDSideType.Location = new System.Drawing.Point(10, 108);
            this.fldWDSideType.Margin = new System.Windows.Forms.Padding(0);
            this.fldWDSideType.Name = "fldWDSideType";
            this.fldWDSideType.Size = new System.Drawing.Size(349, 33);
            this.fldWDSideType.TabIndex = 3;
            this.fldWDSideType.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldWDSideType_aqValueChangedByUser);
            // 
            // fldDPSideType
            // 
            this.fldDPSideType.aqStrID = "f_DP_sidetype";
            this.fldDPSideType.BackColor = System.Drawing.Color.Transparent;
            this.fldDPSideType.DataSource = null;
            this.fldDPSideType.Error = "";
            this.fldDPSideType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDPSideType.LableAlignID = null;
            this.fldDPSideType.Location = new System.Drawing.Point(10, 36);
            this.fldDPSideType.Margin = new System.Windows.Forms.Padding(0);
            this.fldDPSideType.Name = "fldDPSideType";
            this.fldDPSideType.Size = new System.Drawing.Size(349, 33);
            this.fldDPSideType.TabIndex = 3;
            this.fldDPSideType.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDPSideType_aqValueChangedByUser);
            // 
            // fldWD_ditect_col
            // 
            this.fldWD_ditect_col.aqStrID = "t_column";
            this.fldWD_ditect_col.BackColor = System.Drawing.Color.Transparent;
            this.fldWD_ditect_col.DataSource = null;
            this.fldWD_ditect_col.Error = "";
            this.fldWD_ditect_col.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldWD_ditect_col.LableAlignID = null;
            this.fldWD_ditect_col.Location = new System.Drawing.Point(17, 141);
            this.fldWD_ditect_col.Margin = new System.Windows.Forms.Padding(0);
            this.fldWD_ditect_col.Name = "fldWD_ditect_col";
            this.fldWD_ditect_col.Size = new System.Drawing.Size(169, 33);
            this.fldWD_ditect_col.TabIndex = 2;
            this.fldWD_ditect_col.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldWD_ditect_col_aqValueChangedByUser);
            // 
            // fldDP_ditect_col
            // 
            this.fldDP_ditect_col.aqStrID = "t_column";
            this.fldDP_ditect_col.BackColor = System.Drawing.Color.Transparent;
            this.fldDP_ditect_col.DataSource = null;
            this.fldDP_ditect_col.Error = "";
            this.fldDP_ditect_col.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDP_ditect_col.LableAlignID = null;
            this.fldDP_ditect_col.Location = new System.Drawing.Point(17, 68);
            this.fldDP_ditect_col.Margin = new System.Windows.Forms.Padding(0);
            this.fldDP_ditect_col.Name = "fldDP_ditect_col";
            this.fldDP_ditect_col.Size = new System.Drawing.Size(169, 33);
            this.fldDP_ditect_col.TabIndex = 2;
            this.fldDP_ditect_col.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDP_ditect_col_aqValueChangedByUser);
            // 
            // cmbAmtOneSrc
            // 
            this.cmbAmtOneSrc.aqStrID = "f_amt_col";
            this.cmbAmtOneSrc.BackColor = System.Drawing.Color.Transparent;
            this.cmbAmtOneSrc.DataSource = null;
            this.cmbAmtOneSrc.Error = "";
            this.cmbAmtOneSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAmtOneSrc.LableAlignID = null;
            this.cmbAmtOneSrc.Location = new System.Drawing.Point(17, 3);
            this.cmbAmtOneSrc.Margin = new System.Windows.Forms.Padding(0);
            this.cmbAmtOneSrc.Name = "cmbAmtOneSrc";
            this.cmbAmtOneSrc.Size = new System.Drawing.Size(250, 33);
            this.cmbAmtOneSrc.TabIndex = 2;
            this.cmbAmtOneSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmbAmtOneSrc_aqValueChangedByUser);
            // 
            // pageTwoColAmt
            // 
            this.pageTwoColAmt.Controls.Add(this.cmbWDAmtSrc);
            this.pageTwoColAmt.Controls.Add(this.cmbDPAmtSrc);
            this.pageTwoColAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageTwoColAmt.Location = new System.Drawing.Point(0, 0);
            this.pageTwoColAmt.Name = "pageTwoColAmt";
            this.pageTwoColAmt.Size = new System.Drawing.Size(306, 199);
            this.pageTwoColAmt.TabIndex = 1;
            this.pageTwoColAmt.Text = "pageTwoColAmt";
            // 
            // cmbWDAmtSrc
            // 
            this.cmbWDAmtSrc.aqStrID = "f_wd_amt_col";
            this.cmbWDAmtSrc.BackColor = System.Drawing.Color.Transparent;
            this.cmbWDAmtSrc.DataSource = null;
            this.cmbWDAmtSrc.Error = "";
            this.cmbWDAmtSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbWDAmtSrc.LableAlignID = "1";
            this.cmbWDAmtSrc.Location = new System.Drawing.Point(19, 37);
            this.cmbWDAmtSrc.Margin = new System.Windows.Forms.Padding(0);
            this.cmbWDAmtSrc.Name = "cmbWDAmtSrc";
            this.cmbWDAmtSrc.Size = new System.Drawing.Size(270, 33);
            this.cmbWDAmtSrc.TabIndex = 3;
            this.cmbWDAmtSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmbWDAmtSrc_aqValueChangedByUser);
            // 
            // cmbDPAmtSrc
            // 
            this.cmbDPAmtSrc.aqStrID = "f_dp_amt_col";
            this.cmbDPAmtSrc.BackColor = System.Drawing.Color.Transparent;
            this.cmbDPAmtSrc.DataSource = null;
            this.cmbDPAmtSrc.Error = "";
            this.cmbDPAmtSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDPAmtSrc.LableAlignID = "1";
            this.cmbDPAmtSrc.Location = new System.Drawing.Point(19, 4);
            this.cmbDPAmtSrc.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDPAmtSrc.Name = "cmbDPAmtSrc";
            this.cmbDPAmtSrc.Size = new System.Drawing.Size(270, 33);
            this.cmbDPAmtSrc.TabIndex = 3;
            this.cmbDPAmtSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmbDPAmtSrc_aqValueChangedByUser);
            // 
            // fldAmtType
            // 
            this.fldAmtType.aqButtons = "f_amt_one_col|f_amt_two_col";
            this.fldAmtType.aqIsVertical = true;
            this.fldAmtType.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAmtType.aqStrID = null;
            this.fldAmtType.BackColor = System.Drawing.Color.Transparent;
            this.fldAmtType.Error = "";
            this.fldAmtType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmtType.LableAlignID = null;
            this.fldAmtType.Location = new System.Drawing.Point(4, 207);
            this.fldAmtType.Margin = new System.Windows.Forms.Padding(0);
            this.fldAmtType.Name = "fldAmtType";
            this.fldAmtType.Size = new System.Drawing.Size(308, 45);
            this.fldAmtType.TabIndex = 3;
            this.fldAmtType.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAmtType_aqValueChangedByUser);
            // 
            // cmbDetSrc
            // 
            this.cmbDetSrc.aqStrID = "f_det_col";
            this.cmbDetSrc.BackColor = System.Drawing.Color.Transparent;
            this.cmbDetSrc.DataSource = null;
            this.cmbDetSrc.Error = "";
            this.cmbDetSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDetSrc.LableAlignID = "1";
            this.cmbDetSrc.Location = new System.Drawing.Point(12, 136);
            this.cmbDetSrc.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDetSrc.Name = "cmbDetSrc";
            this.cmbDetSrc.Size = new System.Drawing.Size(292, 33);
            this.cmbDetSrc.TabIndex = 2;
            this.cmbDetSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmbDetSrc_aqValueChangedByUser);
            // 
            // cmbRemSrc
            // 
            this.cmbRemSrc.aqStrID = "f_rem_col";
            this.cmbRemSrc.BackColor = System.Drawing.Color.Transparent;
            this.cmbRemSrc.DataSource = null;
            this.cmbRemSrc.Error = "";
            this.cmbRemSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRemSrc.LableAlignID = "1";
            this.cmbRemSrc.Location = new System.Drawing.Point(4, 71);
            this.cmbRemSrc.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRemSrc.Name = "cmbRemSrc";
            this.cmbRemSrc.Size = new System.Drawing.Size(292, 33);
            this.cmbRemSrc.TabIndex = 2;
            this.cmbRemSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmbRemSrc_aqValueChangedByUser);
            // 
            // cmbRefSrc
            // 
            this.cmbRefSrc.aqStrID = "f_ref_col";
            this.cmbRefSrc.BackColor = System.Drawing.Color.Transparent;
            this.cmbRefSrc.DataSource = null;
            this.cmbRefSrc.Error = "";
            this.cmbRefSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRefSrc.LableAlignID = "1";
            this.cmbRefSrc.Location = new System.Drawing.Point(4, 38);
            this.cmbRefSrc.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRefSrc.Name = "cmbRefSrc";
            this.cmbRefSrc.Size = new System.Drawing.Size(292, 33);
            this.cmbRefSrc.TabIndex = 2;
            this.cmbRefSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmbRefSrc_aqValueChangedByUser);
            // 
            // cmbDateSrc
            // 
            this.cmbDateSrc.aqStrID = "f_date_col";
            this.cmbDateSrc.BackColor = System.Drawing.Color.Transparent;
            this.cmbDateSrc.DataSource = null;
            this.cmbDateSrc.Error = "";
            this.cmbDateSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDateSrc.LableAlignID = "1";
            this.cmbDateSrc.Location = new System.Drawing.Point(4, 5);
            this.cmbDateSrc.Margin = new System.Windows.Forms.Padding(0);
            this.cmbDateSrc.Name = "cmbDateSrc";
            this.cmbDateSrc.Size = new System.Drawing.Size(292, 33);
            this.cmbDateSrc.TabIndex = 2;
            this.cmbDateSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmbDateSrc_aqValueChangedByUser);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.listRaw);
            this.panel2.Controls.Add(this.pfInfo);
            this.panel2.Controls.Add(this.cmdClear);
            this.panel2.Controls.Add(this.cmdDel);
            this.panel2.Controls.Add(this.cmdReadCB);
            this.panel2.Location = new System.Drawing.Point(3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(599, 481);
            this.panel2.TabIndex = 1;
            // 
            // listRaw
            // 
            this.listRaw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listRaw.aqCusPaintWidht = 0;
            this.listRaw.aqFontSize = 0;
            this.listRaw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listRaw.Enabled = false;
            this.listRaw.Location = new System.Drawing.Point(5, 5);
            this.listRaw.Name = "listRaw";
            this.listRaw.Size = new System.Drawing.Size(584, 439);
            this.listRaw.TabIndex = 2;
            // 
            // pfInfo
            // 
            this.pfInfo.aqStrID = "smt_imstat";
            this.pfInfo.BackColor = System.Drawing.Color.Transparent;
            this.pfInfo.Location = new System.Drawing.Point(36, 104);
            this.pfInfo.Name = "pfInfo";
            this.pfInfo.Size = new System.Drawing.Size(488, 230);
            this.pfInfo.SMLText = resources.GetString("pfInfo.SMLText");
            this.pfInfo.TabIndex = 1;
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.aqStrID = "b_clear";
            this.cmdClear.AutoSize = true;
            this.cmdClear.BackColor = System.Drawing.Color.Transparent;
            this.cmdClear.FlatAppearance.BorderSize = 0;
            this.cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClear.Location = new System.Drawing.Point(503, 449);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(86, 25);
            this.cmdClear.TabIndex = 0;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = "b_del";
            this.cmdDel.AutoSize = true;
            this.cmdDel.BackColor = System.Drawing.Color.Transparent;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(411, 449);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(86, 25);
            this.cmdDel.TabIndex = 0;
            this.cmdDel.Text = "Delete";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // cmdReadCB
            // 
            this.cmdReadCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdReadCB.aqStrID = "b_read_cb";
            this.cmdReadCB.AutoSize = true;
            this.cmdReadCB.BackColor = System.Drawing.Color.Transparent;
            this.cmdReadCB.FlatAppearance.BorderSize = 0;
            this.cmdReadCB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdReadCB.Location = new System.Drawing.Point(5, 449);
            this.cmdReadCB.Name = "cmdReadCB";
            this.cmdReadCB.Size = new System.Drawing.Size(147, 25);
            this.cmdReadCB.TabIndex = 0;
            this.cmdReadCB.Text = "Read From Clipboard";
            this.cmdReadCB.UseVisualStyleBackColor = true;
            this.cmdReadCB.Click += new System.EventHandler(this.cmdReadCB_Click);
            // 
            // IdleTimer
            // 
            this.IdleTimer.Interval = 2000;
            this.IdleTimer.Tick += new System.EventHandler(this.IdleTimer_Tick);
            // 
            // cmdResolveErrors
            // 
            this.cmdResolveErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdResolveErrors.aqStrID = "b_res_err";
            this.cmdResolveErrors.BackColor = System.Drawing.Color.Transparent;
            this.cmdResolveErrors.FlatAppearance.BorderSize = 0;
            this.cmdResolveErrors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdResolveErrors.Location = new System.Drawing.Point(804, 503);
            this.cmdResolveErrors.Name = "cmdResolveErrors";
            this.cmdResolveErrors.Size = new System.Drawing.Size(149, 23);
            this.cmdResolveErrors.TabIndex = 7;
            this.cmdResolveErrors.Text = "Resolve Errors >";
            this.cmdResolveErrors.UseVisualStyleBackColor = true;
            this.cmdResolveErrors.Click += new System.EventHandler(this.cmdResolveErrors_Click);
            // 
            // WizMain
            // 
            this.WizMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WizMain.Controls.Add(this.pageRawData);
            this.WizMain.Controls.Add(this.pageRE);
            this.WizMain.Controls.Add(this.pageAddVou);
            this.WizMain.Location = new System.Drawing.Point(4, 5);
            this.WizMain.Name = "WizMain";
            this.WizMain.SelectedPage = this.pageRE;
            this.WizMain.Size = new System.Drawing.Size(946, 493);
            this.WizMain.TabIndex = 8;
            // 
            // pageRawData
            // 
            this.pageRawData.Controls.Add(this.panel2);
            this.pageRawData.Controls.Add(this.panel1);
            this.pageRawData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageRawData.Location = new System.Drawing.Point(0, 0);
            this.pageRawData.Name = "pageRawData";
            this.pageRawData.Size = new System.Drawing.Size(992, 488);
            this.pageRawData.TabIndex = 0;
            this.pageRawData.Text = "Raw Data";
            // 
            // pageRE
            // 
            this.pageRE.Controls.Add(this.panel3);
            this.pageRE.Controls.Add(this.cmdSetDefAccount);
            this.pageRE.Controls.Add(this.listVou);
            this.pageRE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageRE.Location = new System.Drawing.Point(0, 0);
            this.pageRE.Name = "pageRE";
            this.pageRE.Size = new System.Drawing.Size(946, 493);
            this.pageRE.TabIndex = 1;
            this.pageRE.Text = "Resolve Errors";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.cmdEditVou1);
            this.panel3.Controls.Add(this.panNoVou);
            this.panel3.Controls.Add(this.panVou);
            this.panel3.Location = new System.Drawing.Point(514, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(427, 480);
            this.panel3.TabIndex = 13;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.Gray;
            this.panel4.Controls.Add(this.cmdPrevErr);
            this.panel4.Controls.Add(this.cmdNextErr);
            this.panel4.Location = new System.Drawing.Point(-1, 444);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(427, 35);
            this.panel4.TabIndex = 13;
            // 
            // cmdPrevErr
            // 
            this.cmdPrevErr.aqStrID = "b_prev_errr";
            this.cmdPrevErr.BackColor = System.Drawing.Color.Transparent;
            this.cmdPrevErr.FlatAppearance.BorderSize = 0;
            this.cmdPrevErr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPrevErr.Location = new System.Drawing.Point(4, 6);
            this.cmdPrevErr.Name = "cmdPrevErr";
            this.cmdPrevErr.Size = new System.Drawing.Size(132, 23);
            this.cmdPrevErr.TabIndex = 11;
            this.cmdPrevErr.Text = "< Previous Error";
            this.cmdPrevErr.UseVisualStyleBackColor = true;
            this.cmdPrevErr.Click += new System.EventHandler(this.cmdPrevErr_Click);
            // 
            // cmdNextErr
            // 
            this.cmdNextErr.aqStrID = "b_next_err";
            this.cmdNextErr.BackColor = System.Drawing.Color.Transparent;
            this.cmdNextErr.FlatAppearance.BorderSize = 0;
            this.cmdNextErr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNextErr.Location = new System.Drawing.Point(290, 6);
            this.cmdNextErr.Name = "cmdNextErr";
            this.cmdNextErr.Size = new System.Drawing.Size(132, 23);
            this.cmdNextErr.TabIndex = 11;
            this.cmdNextErr.Text = "Next Error >";
            this.cmdNextErr.UseVisualStyleBackColor = true;
            this.cmdNextErr.Click += new System.EventHandler(this.cmdNextErr_Click);
            // 
            // cmdEditVou1
            // 
            this.cmdEditVou1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditVou1.aqStrID = "b_edit_vou";
            this.cmdEditVou1.BackColor = System.Drawing.Color.Transparent;
            this.cmdEditVou1.FlatAppearance.BorderSize = 0;
            this.cmdEditVou1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditVou1.Location = new System.Drawing.Point(288, 413);
            this.cmdEditVou1.Name = "cmdEditVou1";
            this.cmdEditVou1.Size = new System.Drawing.Size(132, 23);
            this.cmdEditVou1.TabIndex = 8;
            this.cmdEditVou1.Text = "Edit Voucher";
            this.cmdEditVou1.UseVisualStyleBackColor = true;
            this.cmdEditVou1.Click += new System.EventHandler(this.cmdEditVou_Click);
            // 
            // panNoVou
            // 
            this.panNoVou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panNoVou.Controls.Add(this.cmdMultipleRules);
            this.panNoVou.Controls.Add(this.chkIgnore);
            this.panNoVou.Controls.Add(this.fldRawData);
            this.panNoVou.Controls.Add(this.fldRem);
            this.panNoVou.Controls.Add(this.fldAmt);
            this.panNoVou.Controls.Add(this.fldDate);
            this.panNoVou.Controls.Add(this.fldSide);
            this.panNoVou.Controls.Add(this.fldRef);
            this.panNoVou.Controls.Add(this.fldAcc);
            this.panNoVou.Controls.Add(this.cmdADNewRule);
            this.panNoVou.Location = new System.Drawing.Point(3, 4);
            this.panNoVou.Name = "panNoVou";
            this.panNoVou.Size = new System.Drawing.Size(420, 403);
            this.panNoVou.TabIndex = 15;
            // 
            // cmdMultipleRules
            // 
            this.cmdMultipleRules.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdMultipleRules.aqStrID = "b_mult_acc_det_rules";
            this.cmdMultipleRules.BackColor = System.Drawing.Color.Transparent;
            this.cmdMultipleRules.FlatAppearance.BorderSize = 0;
            this.cmdMultipleRules.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMultipleRules.Location = new System.Drawing.Point(11, 230);
            this.cmdMultipleRules.Name = "cmdMultipleRules";
            this.cmdMultipleRules.Size = new System.Drawing.Size(148, 23);
            this.cmdMultipleRules.TabIndex = 15;
            this.cmdMultipleRules.Text = "Multiple Rules Matched";
            this.cmdMultipleRules.UseVisualStyleBackColor = true;
            this.cmdMultipleRules.Click += new System.EventHandler(this.cmdMultipleRules_Click);
            // 
            // chkIgnore
            // 
            this.chkIgnore.aqStrID = "t_ignore_line";
            this.chkIgnore.BackColor = System.Drawing.Color.Transparent;
            this.chkIgnore.Error = "";
            this.chkIgnore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIgnore.LableAlignID = null;
            this.chkIgnore.Location = new System.Drawing.Point(3, 7);
            this.chkIgnore.Margin = new System.Windows.Forms.Padding(0);
            this.chkIgnore.Name = "chkIgnore";
            this.chkIgnore.Size = new System.Drawing.Size(412, 29);
            this.chkIgnore.TabIndex = 14;
            this.chkIgnore.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkIgnore_aqValueChangedByUser);
            // 
            // fldRawData
            // 
            this.fldRawData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRawData.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldRawData.aqStrID = "t_raw_data";
            this.fldRawData.BackColor = System.Drawing.Color.Transparent;
            this.fldRawData.Error = "";
            this.fldRawData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRawData.LableAlignID = null;
            this.fldRawData.Location = new System.Drawing.Point(3, 31);
            this.fldRawData.Margin = new System.Windows.Forms.Padding(0);
            this.fldRawData.MaxLength = 32767;
            this.fldRawData.Name = "fldRawData";
            this.fldRawData.Size = new System.Drawing.Size(412, 119);
            this.fldRawData.TabIndex = 10;
            // 
            // fldRem
            // 
            this.fldRem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldRem.aqStrID = "t_rem";
            this.fldRem.BackColor = System.Drawing.Color.Transparent;
            this.fldRem.Error = "";
            this.fldRem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRem.LableAlignID = "2";
            this.fldRem.Location = new System.Drawing.Point(9, 355);
            this.fldRem.Margin = new System.Windows.Forms.Padding(0);
            this.fldRem.MaxLength = 32767;
            this.fldRem.Name = "fldRem";
            this.fldRem.Size = new System.Drawing.Size(398, 31);
            this.fldRem.TabIndex = 12;
            this.fldRem.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldRem_aqValueChangedByUser);
            // 
            // fldAmt
            // 
            this.fldAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldAmt.aqStrID = "t_amt";
            this.fldAmt.BackColor = System.Drawing.Color.Transparent;
            this.fldAmt.Error = "";
            this.fldAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmt.LableAlignID = "2";
            this.fldAmt.Location = new System.Drawing.Point(9, 293);
            this.fldAmt.Margin = new System.Windows.Forms.Padding(0);
            this.fldAmt.Name = "fldAmt";
            this.fldAmt.Size = new System.Drawing.Size(248, 31);
            this.fldAmt.TabIndex = 7;
            this.fldAmt.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAmt_aqValueChangedByUser);
            // 
            // fldDate
            // 
            this.fldDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldDate.aqStrID = "t_date";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.LableAlignID = "2";
            this.fldDate.Location = new System.Drawing.Point(9, 164);
            this.fldDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(248, 31);
            this.fldDate.TabIndex = 4;
            this.fldDate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDate_aqValueChangedByUser);
            // 
            // fldSide
            // 
            this.fldSide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldSide.aqButtons = "t_deposited|t_withdraw";
            this.fldSide.aqStrID = "t_side";
            this.fldSide.BackColor = System.Drawing.Color.Transparent;
            this.fldSide.Error = "";
            this.fldSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSide.LableAlignID = "2";
            this.fldSide.Location = new System.Drawing.Point(9, 263);
            this.fldSide.Margin = new System.Windows.Forms.Padding(0);
            this.fldSide.Name = "fldSide";
            this.fldSide.Size = new System.Drawing.Size(398, 30);
            this.fldSide.TabIndex = 6;
            this.fldSide.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldSide_aqValueChangedByUser);
            // 
            // fldRef
            // 
            this.fldRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldRef.aqStrID = "t_ref";
            this.fldRef.BackColor = System.Drawing.Color.Transparent;
            this.fldRef.Error = "";
            this.fldRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRef.LableAlignID = "2";
            this.fldRef.Location = new System.Drawing.Point(9, 324);
            this.fldRef.Margin = new System.Windows.Forms.Padding(0);
            this.fldRef.MaxLength = 32767;
            this.fldRef.Name = "fldRef";
            this.fldRef.Size = new System.Drawing.Size(248, 31);
            this.fldRef.TabIndex = 12;
            this.fldRef.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldRef_aqValueChangedByUser);
            // 
            // fldAcc
            // 
            this.fldAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldAcc.aqStrID = "t_acc";
            this.fldAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldAcc.DataSource = "account";
            this.fldAcc.Error = "";
            this.fldAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAcc.LableAlignID = "2";
            this.fldAcc.Location = new System.Drawing.Point(9, 196);
            this.fldAcc.Margin = new System.Windows.Forms.Padding(0);
            this.fldAcc.Name = "fldAcc";
            this.fldAcc.Size = new System.Drawing.Size(398, 31);
            this.fldAcc.TabIndex = 5;
            this.fldAcc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAcc_aqValueChangedByUser);
            // 
            // cmdADNewRule
            // 
            this.cmdADNewRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdADNewRule.aqStrID = "b_acc_det_rules";
            this.cmdADNewRule.BackColor = System.Drawing.Color.Transparent;
            this.cmdADNewRule.FlatAppearance.BorderSize = 0;
            this.cmdADNewRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdADNewRule.Location = new System.Drawing.Point(259, 230);
            this.cmdADNewRule.Name = "cmdADNewRule";
            this.cmdADNewRule.Size = new System.Drawing.Size(148, 23);
            this.cmdADNewRule.TabIndex = 8;
            this.cmdADNewRule.Text = "Account Detection Rules";
            this.cmdADNewRule.UseVisualStyleBackColor = true;
            this.cmdADNewRule.Click += new System.EventHandler(this.cmdADNewRule_Click);
            // 
            // panVou
            // 
            this.panVou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panVou.Controls.Add(this.smlPreview);
            this.panVou.Location = new System.Drawing.Point(10, 11);
            this.panVou.Name = "panVou";
            this.panVou.Size = new System.Drawing.Size(409, 394);
            this.panVou.TabIndex = 14;
            // 
            // smlPreview
            // 
            this.smlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smlPreview.aqStrID = null;
            this.smlPreview.BackColor = System.Drawing.Color.White;
            this.smlPreview.Location = new System.Drawing.Point(4, 12);
            this.smlPreview.Name = "smlPreview";
            this.smlPreview.Size = new System.Drawing.Size(401, 377);
            this.smlPreview.SMLText = "";
            this.smlPreview.TabIndex = 9;
            // 
            // cmdSetDefAccount
            // 
            this.cmdSetDefAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSetDefAccount.aqStrID = "b_set_def_acc";
            this.cmdSetDefAccount.AutoEllipsis = true;
            this.cmdSetDefAccount.BackColor = System.Drawing.Color.Transparent;
            this.cmdSetDefAccount.FlatAppearance.BorderSize = 0;
            this.cmdSetDefAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSetDefAccount.Location = new System.Drawing.Point(183, 457);
            this.cmdSetDefAccount.Name = "cmdSetDefAccount";
            this.cmdSetDefAccount.Size = new System.Drawing.Size(325, 23);
            this.cmdSetDefAccount.TabIndex = 8;
            this.cmdSetDefAccount.Text = "Set an Account for all Entries Without Account";
            this.cmdSetDefAccount.UseVisualStyleBackColor = true;
            this.cmdSetDefAccount.Click += new System.EventHandler(this.cmdSetDefAccount_Click);
            // 
            // listVou
            // 
            this.listVou.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listVou.aqCusPaintWidht = 0;
            this.listVou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listVou.Enabled = false;
            this.listVou.Location = new System.Drawing.Point(8, 6);
            this.listVou.Name = "listVou";
            this.listVou.Size = new System.Drawing.Size(500, 443);
            this.listVou.TabIndex = 3;
            this.listVou.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.listVou_aqValueChanged);
            // 
            // pageAddVou
            // 
            this.pageAddVou.Controls.Add(this.tableLayoutPanel1);
            this.pageAddVou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageAddVou.Location = new System.Drawing.Point(0, 0);
            this.pageAddVou.Name = "pageAddVou";
            this.pageAddVou.Size = new System.Drawing.Size(992, 488);
            this.pageAddVou.TabIndex = 2;
            this.pageAddVou.Text = "pageAddVou";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.smlSummary, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66667F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1027, 485);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // smlSummary
            // 
            this.smlSummary.aqStrID = null;
            this.smlSummary.BackColor = System.Drawing.Color.Transparent;
            this.smlSummary.Location = new System.Drawing.Point(216, 31);
            this.smlSummary.Name = "smlSummary";
            this.smlSummary.Size = new System.Drawing.Size(594, 394);
            this.smlSummary.SMLText = "";
            this.smlSummary.TabIndex = 0;
            // 
            // cmdRawData
            // 
            this.cmdRawData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRawData.aqStrID = "b_row_data";
            this.cmdRawData.BackColor = System.Drawing.Color.Transparent;
            this.cmdRawData.FlatAppearance.BorderSize = 0;
            this.cmdRawData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRawData.Location = new System.Drawing.Point(7, 503);
            this.cmdRawData.Name = "cmdRawData";
            this.cmdRawData.Size = new System.Drawing.Size(149, 23);
            this.cmdRawData.TabIndex = 7;
            this.cmdRawData.Text = "< Raw Data";
            this.cmdRawData.UseVisualStyleBackColor = true;
            this.cmdRawData.Click += new System.EventHandler(this.cmdRawData_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.aqStrID = "b_next";
            this.cmdNext.BackColor = System.Drawing.Color.Transparent;
            this.cmdNext.FlatAppearance.BorderSize = 0;
            this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNext.Location = new System.Drawing.Point(804, 503);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(149, 23);
            this.cmdNext.TabIndex = 7;
            this.cmdNext.Text = "Next";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdPrev
            // 
            this.cmdPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPrev.aqStrID = "b_prev";
            this.cmdPrev.BackColor = System.Drawing.Color.Transparent;
            this.cmdPrev.FlatAppearance.BorderSize = 0;
            this.cmdPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPrev.Location = new System.Drawing.Point(7, 503);
            this.cmdPrev.Name = "cmdPrev";
            this.cmdPrev.Size = new System.Drawing.Size(149, 23);
            this.cmdPrev.TabIndex = 7;
            this.cmdPrev.Text = "Previous";
            this.cmdPrev.UseVisualStyleBackColor = true;
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // cmdAddVou
            // 
            this.cmdAddVou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddVou.aqStrID = "b_addvou";
            this.cmdAddVou.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddVou.FlatAppearance.BorderSize = 0;
            this.cmdAddVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddVou.Location = new System.Drawing.Point(804, 503);
            this.cmdAddVou.Name = "cmdAddVou";
            this.cmdAddVou.Size = new System.Drawing.Size(149, 23);
            this.cmdAddVou.TabIndex = 7;
            this.cmdAddVou.Text = "Add Vouchers";
            this.cmdAddVou.UseVisualStyleBackColor = true;
            this.cmdAddVou.Click += new System.EventHandler(this.cmdAddVou_Click);
            // 
            // frmImpStat
            // 
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.aqProfFeatureStrId = "prev_f_impstat";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(965, 600);
            this.ControlBox = false;
            this.Name = "frmImpStat";
            this.Load += new System.EventHandler(this.frmImpStat_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImpStat_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panAmtType.ResumeLayout(false);
            this.pageOneColAmt.ResumeLayout(false);
            this.pageTwoColAmt.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.WizMain.ResumeLayout(false);
            this.pageRawData.ResumeLayout(false);
            this.pageRE.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panNoVou.ResumeLayout(false);
            this.panVou.ResumeLayout(false);
            this.pageAddVou.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
