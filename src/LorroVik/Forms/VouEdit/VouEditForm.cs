/*
 * Edits the header of one voucher: date, number, reference, party document, remark, posted and
 * cancelled flags, reminder and note, and custom fields, with panDetails left free for
 * type-specific extensions. The constructor wraps the voucher in a VouEditInfo and sets field
 * limits and hotkeys; Load reads the lock state, shows the lock and pre-dated banners, and calls
 * ReadOnlyChanged then OnReadOnlyChanged to enable controls, while each date change recomputes the
 * voucher number series. On accept, ReadData copies the fields into vou.hdr and CanAcceptData runs
 * permission, GST-number, accounting-year and adjustment checks before adding or updating through
 * VoucherList. Ctrl+R cycles recent remarks or numbers with a coral highlight that a timer clears,
 * and static helpers build cost-centre splits and describe adjustments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.BaloonHelp;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Forms.Accept;
using Gartevex.Core.OLHelper;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Responsible for displaying a voucher to in edit mode
    /// </summary>
    /// <remarks>
    /// This dialog behaves in diffrent ways for different voucher
    /// Vouchers of diffrent types have different extensions as panels.
    /// </remarks>

    public partial class VouEditForm : Gartevex.LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// The voucher being edited; the constructor sets it to edInfo.info, so ReadData and the
        /// checkbox handlers write into the object that edInfo holds, not necessarily the
        /// constructor argument.
        /// </summary>
        protected GARTEVEX.Core.OLHelper.VoucherInfo vou;

        /// <summary>
        /// Navigation flags read in Load: when CanNextPrev is false both navigation buttons are
        /// hidden; otherwise HasPrev and HasNext only disable the button on their side.
        /// </summary>
        bool CanNextPrev;
        bool HasPrev;
        bool HasNext;

        // -----------------------------------------------------------------------

        public GARTEVEX.Core.OLHelper.VouEditInfo edInfo;
        /// <summary>
        /// Filled by ReadData from fldRmdNote and passed to both AddVoucherFromDlg and
        /// UpdateVoucherFromDlg.
        /// </summary>
        public GARTEVEX.Core.ObjList.ReminderInfo remind;
        public string remindComment;

        /// <summary>
        /// Both stay null when the voucher has no custom type (cvId is empty); cvInfo supplies the
        /// dialog title and cvDef the hidden custom fields.
        /// </summary>
        protected GARTEVEX.Core.ObjList.cusVouInfo cvInfo;
        protected GARTEVEX.Core.ObjList.CusVouDet cvDef;

        /// <summary>
        /// Created in Load only for saved vouchers, so it stays null for a new voucher;
        /// CanAcceptData tests for null before reading IsVoucherLocked.
        /// </summary>
        GARTEVEX.Core.OLHelper.VoucherLockInfo LockInfo;

        /// <summary>
        /// Out values of vnumSers.GetNext in EnaDisVouNum: series type 1 lets the user type the
        /// number, any other type disables the field, and type 2 also shows the Edit button.
        /// </summary>
        int vNumSerType;
        bool isVNumRequired;
        /// <summary>
        /// First split amount captured in Load for a saved voucher, later handed to
        /// NeedToEditOSBAfterVouEdit to detect a changed amount.
        /// </summary>
        decimal partyAmount;
        /// <summary>
        /// Reset to false in the constructor; when set, CanAcceptData reopens adjustment editing
        /// for a saved voucher even if nothing else calls for it.
        /// </summary>
        public bool isOSBCheangeRequeted;
        /// <summary>
        /// First split amount captured in the constructor, only when at least one split exists
        /// (else 0); compared with the current amount to tell EditOSBDetails whether the amount
        /// changed.
        /// </summary>
        decimal orgamt;

        /// <summary>
        /// Kept alongside the copy already handed to VouEditInfo in the constructor.
        /// </summary>
        public Guid pasteVouId;

        /// <summary>
        /// Backing field for IsModified; it is a field so CanAcceptData can pass it by ref to
        /// NeedToEditOSBAfterVouEdit.
        /// </summary>
        bool _IsModified;

        /// <summary>
        /// Set true in Load when the voucher is locked and cleared by a temporary unlock in
        /// cmdLockInfo_Click; OnReadOnlyChanged applies it to every editor and button.
        /// </summary>
        protected bool isReadOnly;
        /// <summary>
        /// True after a temporary unlock; it keeps delete and lock disabled and makes CanAcceptData
        /// store the lock back before updating.
        /// </summary>
        protected bool isTempUnlocked;

        /// <summary>
        /// Size of panel containing detals was quite inadequte in most of
        /// the voucher types. This variable record the default size.
        /// </summary>
        int orgPanSplitterHeight;

        /// <summary>
        /// Registers the in-dialog help texts, each keyed by a control name or a button id from
        /// aqButtons.
        /// </summary>
        public override void AddInDlgHelp(IDHInfo hlp)
        {
            hlp.tips.AddRange( new List<IDHTip>() {
                new IDHTip() { names=new string[]{"fldDate"}, text="This is voucher date" },
                new IDHTip() { names=new string[]{"fldPartyDoc"}, text="This field is typically useful for purchase vouchers. In this field you can enter the number from the invoice issued by your supplier." },
                new IDHTip() { names=new string[]{"fldRef"}, text="This field can be used for small reference such as cheque number." },
                new IDHTip() { names=new string[]{"panLock"}, text="GARTEVEX supports elaborate access control and allows locking of data at different levels.\nThe voucher may not be non-editable if you do not have enough access rights or if the voucher is locked in some way." },
                new IDHTip() { names=new string[]{"cmdLockInfo"}, text="Use this button to see why the voucher is not editable.\n This button also allows you to unlock the voucher temporarily if you have access rights." },
                new IDHTip() { names=new string[]{"fldRemark"}, text="In this field you can write a remark explaining the voucher." },
                new IDHTip() { names=new string[]{"panRemonder"}, text="You can attach a reminder to a voucher. You typically attach a reminder to a voucher if some information form the voucher is missing, and you wish to complete it in future." },
                new IDHTip() { names=new string[]{"panNote"}, text="A short text can be written in remark field which is a single line height. If you need to write a long paragraph about the voucher, you can use the note field." },
                new IDHTip() { names=new string[]{"chkPosed"}, text="When a voucher is posted, its effect are reflected in the account books. Typically all the vouchers are posted. You can un-post a voucher (clear the check box) if you do not want it to be reflected in books, but not sure yet whether to delete it. If future, you can post it again by turning this check box ON" },
                new IDHTip() { names=new string[]{"chkCanceled"}, text="Cancelled vouchers are not reflected in accounting books. They represent the vouchers which were once created, but were cancelled for some reason or the other." },

                new IDHTip() { names=new string[]{"b_lock"}, text="This button locks the voucher and closes it." },
                new IDHTip() { names=new string[]{"b_del_vou"}, text="Delete the voucher." },
                new IDHTip() { names=new string[]{"b_prev"}, text="Open previous voucher." },
                new IDHTip() { names=new string[]{"b_next"}, text="Open next voucher." }
            });
        }

        // -----------------------------------------------------------------------

        public override bool ProcessKey(KeyEventArgs e)
        {
            // Ctrl+R in the remark or voucher-number field fills it from recently used entries;
            // the first press takes the latest and each press while the highlight timer runs takes
            // the next, so repeated presses cycle.
            if ((e.Modifiers & Keys.Control) != 0)
            {
                if (e.KeyCode == Keys.R)
                {
                    if (fldRemark.HasFocus)
                    {
                        string s;
                        // The running timer marks a cycle in progress: within its 3200 ms interval
                        // the next entry is fetched, afterwards the list restarts from its first
                        // entry.
                        if (tmrRecRem.Enabled)
                            s = RecRemark.GetNext(vou.hdr.type);
                        else
                            s = RecRemark.Get(vou.hdr.type);

                        // Null means no recent entry; the field stays unchanged but the key is
                        // still consumed below.
                        if (s != null)
                        {
                            fldRemark.Set(s);
                            fldRemark.SelectAll();

                            if (tmrRecRem.Enabled)
                            {
                                // Switching the timer off and on restarts its interval, so the
                                // highlight lasts 3200 ms from the latest press rather than the
                                // first.
                                tmrRecRem.Enabled = false;
                                tmrRecRem.Enabled = true;
                            }
                            else
                            {
                                tmrRecRem.Enabled = true;
                                // The original colour is saved only on the first press; saving on
                                // later presses would store Coral as the colour to restore.
                                this.remBackColor = fldRemark.BackColor;
                                fldRemark.BackColor = Color.Coral;
                            }
                        }

                        // True consumes Ctrl+R whenever the remark has focus, even when nothing
                        // was found.
                        return true;
                    }
                    else if (fldVNum.HasFocus)
                    {
                        // With auto numbering the field is disabled, so the key is not consumed
                        // and falls through to return false.
                        if (fldVNum.Enabled)
                        {
                            string s;
                            // Recent numbers are grouped by the series id derived from voucher
                            // type and custom type, so the cycle stays within the current
                            // numbering series.
                            if (tmrRecVNum.Enabled)
                                s = RecVNum.GetNext(OLManager.vnumSers.GetSerId(vou.hdr.type, vou.hdr.cvId));
                            else
                                s = RecVNum.Get(OLManager.vnumSers.GetSerId(vou.hdr.type, vou.hdr.cvId));

                            if (s != null)
                            {
                                fldVNum.Set(s);
                                fldVNum.SelectAll();

                                if (tmrRecVNum.Enabled)
                                {
                                    tmrRecVNum.Enabled = false;
                                    tmrRecVNum.Enabled = true;
                                }
                                else
                                {
                                    tmrRecVNum.Enabled = true;
                                    this.vNumBackColor = fldVNum.BackColor;
                                    fldVNum.BackColor = Color.Coral;
                                }
                            }

                            return true;
                        }
                    }
                }
            }

            // False leaves every other key, and Ctrl+R in other fields, to the normal handling.
            return false;
        }

        // -----------------------------------------------------------------------

        public VouEditForm(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext,Guid pasteVouId)
        {
            // Stored before InitializeComponent and only used later by Load to show or disable the
            // navigation buttons.
            this.CanNextPrev = CanNextPrev;
            this.HasPrev = HasPrev;
            this.HasNext = HasNext;
            
            InitializeComponent();

            // VouEditInfo receives the GST status control created by InitializeComponent, so it
            // must be built after that call.
            edInfo = new GARTEVEX.Core.OLHelper.VouEditInfo(vou, GSTStat, pasteVouId);
            this.vou = edInfo.info;
            this.pasteVouId =pasteVouId;
            // The date field's reference date is either today or the user's configured current
            // date.
            if (UserConfigManager.config.curDateToday)
                fldDate.ReferanceDate = DateTime.Now.Date;
            else
                fldDate.ReferanceDate = UserConfigManager.config.CurDate;
            isOSBCheangeRequeted = false;

            // These limits replace the designer's 32767; cmdEditVNum_Click also caps the number at
            // 25 characters.
            fldVNum.MaxLength = 25;
            fldRef.MaxLength = 30;
            fldRemark.MaxLength = 500;
            fldPartyDoc.MaxLength = 25;

            // initialize last remarks --------------------------------------

            fldRemark.DataSource = OLManager.StdRems.GetListForVouEdit(new VoucherType(vou.hdr.type,vou.hdr.cvId));

            // initialize custom voucher relared stuffs ---------------------

            if (vou.hdr.cvId == Guid.Empty)
            {
                cvInfo = null;
                cvDef = null;
            }
            else
            {
                cvInfo = (cusVouInfo)OLManager.cusVous.gcGet(vou.hdr.cvId);
                cvDef = CusVouDet.strtoobj(cvInfo.def);
            }

            // Per-type configuration id, made from the type's short name between "frm" and "vou".
            _ConfigId = "frm" + const_voutype.GetShortName(vou.hdr.type)+"vou";

            // orgamt stays 0 when the voucher has no account splits.
            if (vou.aSplit.Count > 0)
                orgamt = vou.aSplit[0].aSplit.Amount;

            // Alt-style shortcuts focus the named fields or press the named buttons; PageUp and
            // PageDown move to the previous or next voucher.
            hotkeys.Add(Keys.R, false, true, "fldDate");
            hotkeys.Add(Keys.F, false, true, "fldRef");
            hotkeys.Add(Keys.K, false, true, "fldRemark");
            hotkeys.Add(Keys.N, false, true, "fldVNum");
            hotkeys.Add(Keys.L, false, true, "b_lock");
            hotkeys.Add(Keys.PageUp, false, false, "b_prev");
            hotkeys.Add(Keys.PageDown, false, false, "b_next");
        }

        /// <summary>
        /// Called when designer is being used
        /// </summary>

        public VouEditForm()
        {
            // Designer-only constructor: vou and edInfo stay null, and Load returns early when vou
            // is null.
            this.IsCanceled = false;
            this.vou = null;
            this.edInfo = null;
            InitializeComponent();
        }

        // -----------------------------------------------------------------------

        public bool IsModified
        {
            // Set by VouModified from every field's aqValueChangedByUser, by the checkbox handlers
            // and by the number Edit button; it decides the discard prompt, prev/next saving and
            // whether an existing voucher is updated.
            get { return _IsModified; }
            set { _IsModified = value; }
        }

        public bool IsCanceled { get; set; }

        /// <summary>
        /// An unmodified voucher closes at once; a modified one closes only when the
        /// "y_discard_vou" prompt returns 0.
        /// </summary>
        protected override bool CanCancel()
        {
            if (IsModified == false || MsgBox.Show("y_discard_vou") == 0)
                return true;

            return false;
        }


        /// <summary>
        /// Banners and splitter are sized to panCtrls, then Panel1 is laid out from the bottom up:
        /// note at the bottom, remark above the posted checkbox, add button beside the remark, and
        /// details filling what is left under the top table.
        /// </summary>
        public override void RearrangeControls()
        {
            base.RearrangeControls();

            // Top Most
            panLock.Left = 0;
            // Both banners start at the top; ShowHidePreDatedPan later stacks them and shifts the
            // splitter down below whichever are visible.
            panLock.Top = 0;
            panLock.Width = this.panCtrls.ClientSize.Width;
            panPreDated.Left = 0;
            panPreDated.Top = 0;
            panPreDated.Width = this.panCtrls.ClientSize.Width;
            // Top most

            MainSplitter.Left = 0;
            MainSplitter.Top = 0;
            MainSplitter.Width = this.panCtrls.ClientSize.Width;
            MainSplitter.Height = this.panCtrls.ClientSize.Height;

            // The note is pinned to the bottom of Panel1 whatever the splitter height.
            fldRmdNote.Top = MainSplitter.Panel1.ClientSize.Height - fldRmdNote.Height;
            fldRmdNote.Left = 0;

            fldRemark.Top = chkPosed.Top - fldRemark.Height;
            fldRemark.Left = 0;
            // Leaves room for the add button plus a 2 px gap on each side: with Panel1 649 wide
            // and a 26 px button, the remark is 623 wide and the button's Left is 625.
            fldRemark.Width = MainSplitter.Panel1.Width - cmdAddStdRem.Width - 4;

            // Sits 2 px below the remark's top so it lines up inside the remark row.
            cmdAddStdRem.Top = chkPosed.Top - fldRemark.Height + 2;
            cmdAddStdRem.Left = fldRemark.Right + 2;


            tblTop.Top = 0;
            tblTop.Left = 0;
            tblTop.Width = MainSplitter.Panel1.Width;

            panDetails.Left = 0;
            panDetails.Width = MainSplitter.Panel1.Width;
            // Details must be placed after fldRemark.Top is set, since its height is the gap
            // between them: a remark at 388 under a 56 px table gives 332 px.
            panDetails.Top = tblTop.Bottom;
            panDetails.Height = fldRemark.Top - tblTop.Bottom;
        }

        // -----------------------------------------------------------------------

        protected virtual void ReadOnlyChanged()
        { }

        /// <summary>
        /// Asks the series for the next number using the edited date and whether the user set the
        /// number by hand; besides producing a number, this decides whether the field is editable
        /// and required.
        /// </summary>
        void EnaDisVouNum()
        {
            string vnum;
            OLManager.vnumSers.GetNext(true, edInfo.isVnumEditedByUser, 
                edInfo.EditedDate, vou.hdr.type, vou.hdr.cvId, out vnum,
                out vNumSerType, out isVNumRequired);

            // Manual series: editable unless the voucher is read-only.
            if (vNumSerType == 1)
            {
                fldVNum.Enabled = !isReadOnly;
            }
            else
            {
                // Only a new voucher receives the generated number; a saved voucher keeps its
                // stored one.
                if (vou.hdr.id == Guid.Empty && vNumSerType != 1)
                {
                    // A number the user set through the Edit button on a type 2 series is not
                    // overwritten when a date change reruns this method.
                    if (!(vNumSerType == 2 && edInfo.isVnumEditedByUser))
                        fldVNum.Set(vnum);
                }

                fldVNum.Enabled = false;
                this.cmdEditVNum.Visible = vNumSerType == 2;
            }

            // Runs after OnReadOnlyChanged's own assignment, so the series' required flag is the
            // one that stays.
            fldVNum.IsFieldRequired = isVNumRequired;
        }

        void OnReadOnlyChanged()
        {
            // Applies isReadOnly to every editor and button; the vnum settings here are
            // provisional because EnaDisVouNum just below recomputes them.
            fldVNum.Enabled =!isReadOnly && vNumSerType == 1;
            // Chained assignment: the date field's Enabled and the number's required flag both
            // take !isReadOnly.
            fldVNum.IsFieldRequired = fldDate.Enabled = !isReadOnly;
            EnaDisVouNum();

            fldRef.Enabled = !isReadOnly;
            // The party document field is enabled only when the voucher type defines a label id
            // for it.
            fldPartyDoc.Enabled = !isReadOnly && VouDef.def[vou.hdr.type].partyDocStrId != null;
            fldRemark.Enabled =!isReadOnly;

            if (isReadOnly)
            {
                DisableButton("b_lock");
                DisableButton("b_del_vou");
                DisableButton("b_ok");
            }
            else
            {
                // Delete stays off while the voucher is only temporarily unlocked or when the user
                // may not delete it.
                if (isTempUnlocked == true || !OLManager.Users.access.CanDeleteVoucher(vou, false))
                    DisableButton("b_del_vou");
                else
                    EnableButton("b_del_vou");

                // Lock is off when the voucher is already locked or temporarily unlocked,
                // otherwise it follows the user's lock permission.
                if (vou.hdr.locked == true || isTempUnlocked == true)
                    DisableButton("b_lock");
                else
                {
                    if (OLManager.Users.access.CanLockVoucher(vou))
                        EnableButton("b_lock");
                    else
                        DisableButton("b_lock");
                }

                // OK is enabled only on the editable path; the read-only path disables it with
                // lock and delete.
                EnableButton("b_ok");
            }

            fldRmdNote.EnaDis(!isReadOnly);
            fldCusFld.EnaDis(!isReadOnly);
            chkPosed.Enabled = !isReadOnly;
            chkCanceled.Enabled=!isReadOnly;

            // Keeps the flag rule the checkbox handlers also enforce: an unposted voucher cannot
            // be cancelled, and a cancelled one stays posted with its posted box locked.
            if (chkPosed.Get() == false)
            {
                chkCanceled.Set(false);
                chkCanceled.Enabled = false;
            }

            if (chkCanceled.Get() == true)
            {
                chkPosed.Set(true);
                chkPosed.Enabled = false;
            }

            // Vouchers with a system type keep their date fixed, whatever the read-only state.
            if (vou.hdr.sysType != Guid.Empty)
            {
                fldDate.Disable("t_sysvou_date");
            }
        }

        /// <summary>
        /// Fills the fields from the header; the posted box shows the inverse of IsUnposted.
        /// </summary>
        protected override void SetValues()
        {
            if (vou != null)
            {
                this.fldDate.Set(vou.hdr.date);
                this.fldRef.Set(vou.hdr.refer);
                this.fldVNum.Set(vou.hdr.vounum);
                this.fldPartyDoc.Set(vou.hdr.partyVounum);
                this.fldRemark.Set(vou.hdr.remark);
                this.chkPosed.Set(!vou.hdr.IsUnposted);
                chkCanceled.Set(vou.hdr.IsCanceled);
            }

            if (vou.hdr.id == Guid.Empty)
                ValidateDate();

        }

        void ValidateDate()
        {
        }

        /// <summary>
        /// A custom type sets the title to its name plus the type name; for types with
        /// postItemsOnFlag a suffix from postItems is appended to whatever title is set.
        /// </summary>
        protected void RefreshDialogTitle()
        {
            if (cvInfo != null)
                this.Text = cvInfo.name + " (" + const_voutype.GetName(vou.hdr.type) + ")";
            if (VouDef.def[vou.hdr.type].postItemsOnFlag)
                this.Text += " - " + (vou.hdr.postItems ? "Invoice cum Challan" : "Invoice");
        }

        /// <summary>
        /// Runs once the controls exist: sets up type-dependent fields, reads the lock state,
        /// configures buttons, applies read-only state, then runs the date logic once.
        /// </summary>
        private void dlgEditVouBase_Load(object sender, EventArgs e)
        {
            if (vou == null)
                return;

            // Types without a party document label hide the field; others use the type's label id.
            if (VouDef.def[vou.hdr.type].partyDocStrId == null)
            {
                fldPartyDoc.Visible = false;
            }
            else
            {
                fldPartyDoc.Visible = true;
                fldPartyDoc.aqStrID = VouDef.def[vou.hdr.type].partyDocStrId;
            }

            RefreshDialogTitle();

            // Custom fields are scoped to the voucher type, and a custom definition may hide some
            // of them.
            fldCusFld.SetContext(new GARTEVEX.Core.ObjList.CFContextId(ieCFCotextType.voucher, Guid.Empty, vou.hdr.type), vou.cusData.data,
                cvDef == null ? null : cvDef.GetVouCFHidden());
            // The reminder and note control is bound to the voucher's id and its stored note.
            fldRmdNote.Initialize( 2, vou.hdr.id, vou.hdr.note);

            isTempUnlocked = false;
            // Captured before any banner is shown, so ShowHidePreDatedPan subtracts banner heights
            // from the full height each time instead of from an already reduced one.
            this.orgPanSplitterHeight = MainSplitter.Height;
            if (vou.hdr.id != Guid.Empty)
            {
                // Lock state is evaluated only for saved vouchers; a locked voucher shows the lock
                // banner and becomes read-only.
                this.LockInfo = new GARTEVEX.Core.OLHelper.VoucherLockInfo(vou);

                if (LockInfo.IsLocked)
                {
                    this.SuspendLayout();
                    panLock.Visible = true;

                    this.isReadOnly = true;
                    this.ResumeLayout();
                }

                // Reads the first split directly, so a saved voucher is expected to have at least
                // one.
                this.partyAmount = vou.aSplit[0].aSplit.Amount;
            }
            else
            {
                // A new voucher has nothing to delete and no neighbours, so these buttons are
                // hidden.
                HideButton("b_del_vou");
                HideButton("b_prev");
                HideButton("b_next");
            }

            if (CanNextPrev == false)
            {
                HideButton("b_prev");
                HideButton("b_next");
            }
            else
            {
                if (HasPrev == false)
                    DisableButton("b_prev");
                if (HasNext == false)
                    DisableButton("b_next");
            }

            // The derived hook runs before the base enabling logic, the same order
            // cmdLockInfo_Click uses.
            ReadOnlyChanged();
            OnReadOnlyChanged();

            // Called with a null field to run the date logic once: records the date, computes the
            // number series and shows the pre-dated banner.
            fldDate_aqLostFocus(null);

            ShowHidePreDatedPan();

            // Creates the shared custom-field buffer if absent; FormClosing releases it.
            if (OLManager.Items.cfBuffer == null)
                OLManager.Items.cfBuffer = new CusFldDataBuffer();            
        }
        /// <summary>
        /// This will be called when the voucher date changes
        /// </summary>
        protected virtual void DateChanged()
        { }

        /// <summary>
        /// Only a valid date updates EditedDate, and DateChanged runs only when the value actually
        /// differs; the number series and pre-dated banner are refreshed on every focus loss.
        /// </summary>
        void fldDate_aqLostFocus(Gartevex.LorroVik.Engine.Fields.BaseField fld)
        {
            if (fldDate.HasError == false)
            {
                if (edInfo.EditedDate != fldDate.Get())
                {
                    edInfo.EditedDate = fldDate.Get();
                    this.DateChanged();
                    ValidateDate();
                }
            }

            EnaDisVouNum();
            ShowHidePreDatedPan();
        }

        void ShowHidePreDatedPan()
        {
            // A voucher dated before the books start date shows the pre-dated banner, stacked
            // under the lock banner when both are visible.
            this.panPreDated.Visible = edInfo.EditedDate < Company.info.bksStartDate;
            if (this.panPreDated.Visible)
            {
                if (panLock.Visible)
                {
                    // Both banners: with a 482 px original height and two 33 px banners, the
                    // splitter becomes 416 px and starts at 66, below the pre-dated banner at 33.
                    MainSplitter.Height = orgPanSplitterHeight - panLock.Height - panPreDated.Height;
                    panPreDated.Top = panLock.Bottom;
                    MainSplitter.Top =  panPreDated.Bottom;
                }
                else
                {
                    MainSplitter.Height = orgPanSplitterHeight - panPreDated.Height;
                    panPreDated.Top = 0;
                    MainSplitter.Top = panPreDated.Bottom;
                }
            }
            else
            {
                if (panLock.Visible)
                {
                    // Only the lock banner: the splitter shrinks by its height and starts just
                    // below it.
                    MainSplitter.Height = orgPanSplitterHeight - panLock.Height;
                    MainSplitter.Top =panLock.Bottom;
                }
                else
                {
                    // No banner: the splitter gets its full original height back at the top.
                    MainSplitter.Height = orgPanSplitterHeight;
                    MainSplitter.Top = 0;
                }
            }
        }

        /// <summary>
        /// Copies every field into the header before CanAcceptData runs; the reminder and its
        /// comment are kept in remind and remindComment for the save call.
        /// </summary>
        public override void ReadData()
        {
            vou.hdr.date = fldDate.Get();
            vou.hdr.refer = fldRef.Get();
            vou.hdr.vounum = fldVNum.Get();
            vou.hdr.partyVounum = fldPartyDoc.Get();
            vou.hdr.remark = fldRemark.Get();
            vou.hdr.IsUnposted = !chkPosed.Get();
            vou.hdr.IsCanceled = chkCanceled.Get();

            remind = fldRmdNote.GetReminderToAdd(out remindComment);
            vou.hdr.note = fldRmdNote.note;

            fldCusFld.ReadValues();
        }

        /// <summary>
        /// Checks run in order and the first failure returns false: add permission, GST number
        /// rules, the out-of-year prompt, adjustment editing, then the add or update itself.
        /// </summary>
        public override bool CanAcceptData()
        {
            if (!OLManager.Users.access.CanAddVoucher(vou))
                return false;

            if (CompSettingManager.settings.IsIndiaGST)
            {
                // Only these two voucher types are checked, and only when the company uses India
                // GST.
                if (vou.hdr.type== 6 || vou.hdr.type== 16)
                {
                    string vnum = fldVNum.Get();

                    // A typed number is checked for invalid characters and a 16-character limit,
                    // so a 17-character number is rejected with its length; a generated number is
                    // checked for GST format instead.
                    if (this.fldVNum.Enabled)
                    {
                        string badChar = vnumSerList.GetInvalidGSTChars(vnum);
                        if (badChar!="")
                        {
                            MsgBox.Show("e_bad_gst_vnum_char_man", badChar);
                            fldVNum.Focus();
                            return false;
                        }
                        else if (vnum.Length>16)
                        {
                            MsgBox.Show("e_bad_gst_vnum_len_man", vnum.Length);
                            fldVNum.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        if (vnumSerList.IsValidGSTFormat(vnum) == false)
                        {
                            MsgBox.Show("e_bad_gst_vnum_auto");
                            fldVNum.Focus();
                            return false;
                        }
                    }
                }
            }

            if (vou.hdr.id == Guid.Empty)
            {
                // A new voucher outside the current accounting year needs confirmation; any answer
                // other than 0 aborts.
                if (Util.IsInCurAccYear(vou.hdr.date) == false)
                {
                    if (MsgBox.Show("y_ooy_vou", Util.DateToStringDisp(vou.hdr.date),
                        Util.GetCurYearString())!=0)
                    {
                        return false;
                    }
                }
            }

            // Voucher types whose first split needs outstanding adjustments handled before saving.
            if (vou.hdr.type== 6 ||
               vou.hdr.type== 4 ||
               vou.hdr.type== 16 ||
               vou.hdr.type== 17 ||
               vou.hdr.type== 14 ||
               vou.hdr.type== 15 ||
               vou.hdr.type== 25 ||
               vou.hdr.type== 26)
            {
                if (vou.hdr.id == Guid.Empty)
                {
                    // A new voucher always opens adjustment editing with the action stored in
                    // edInfo.
                    if (OLManager.osbRefs.EditOSBDetails(vou.hdr, vou.aSplit[0],
                        true, edInfo.osbAction) == false)
                    {
                        return false;
                    }
                }
                // Adjustments must be updated if the amount refered in the adjustment
                // changes... so, this must be taken care of.

                else if (this.isOSBCheangeRequeted ||
                    OLManager.osbRefs.NeedToEditOSBAfterVouEdit(partyAmount, vou.aSplit[0], ref _IsModified))
                {
                    // For a saved voucher, adjustments are reopened when requested or when
                    // NeedToEditOSBAfterVouEdit reports a change against partyAmount; the flag
                    // passed says whether the first split's amount now differs from orgamt.
                    IsModified = true;
                    if (OLManager.osbRefs.EditOSBDetails(vou.hdr, vou.aSplit[0],
                        vou.aSplit[0].aSplit.Amount.ne(orgamt),
                        VouEditOSBAction.edit_sp_change) == false)
                    {
                        return false;
                    }
                }
            }

            if (vou.hdr.id == Guid.Empty)
            {
                // A new voucher is saved through AddVoucherFromDlg; isSaved is set only on
                // success.
                if (VoucherList.AddVoucherFromDlg(vou, edInfo, remind, remindComment, edInfo.shipAddrIsBillAddr))
                {
                    this.isSaved = true;
                    return true;
                }
                else
                    return false;
            }

            // This is the new mode for locking
            // The lock is typically obtained through business logic, so
            // may not be stored in DB. Here we store this information in DB

            if (isTempUnlocked ==true && LockInfo!=null && LockInfo.IsVoucherLocked)
                vou.hdr.locked = true;

            // A saved voucher is updated only when edited, being locked by the user, or changing
            // type; otherwise the base check decides.
            if (this.IsModified || edInfo.userIsLockingVoucher || edInfo.vouTypeChangeTo!=0)
            {
                if (VoucherList.UpdateVoucherFromDlg(vou, edInfo, remind, remindComment))
                {
                    this.isSaved = true;
                    return true;
                }
                else
                    return false;
            }

            return base.CanAcceptData();
        }

        /// <summary>
        /// Outcome flags: isSaved tells whether data was written or the voucher deleted;
        /// EditPrevVou and EditNextVou tell which neighbour to open after closing.
        /// </summary>
        public bool isSaved;
        public bool EditPrevVou;
        public bool EditNextVou;

        public override void ProcessButton(string btn)
        {
            // Reset on every button so only the navigation button pressed this time is reported.
            EditPrevVou = false;
            EditNextVou = false;

            switch (btn)
            {
                case "b_del_vou":
                    {
                        // Deletes only after the "n_delvou" prompt returns 0; on failure the
                        // reason comes from WhyCannotDelete.
                        if (MsgBox.Show("n_delvou") == 0)
                        {
                            if (VoucherList.Delete(vou.hdr.id, false, false, false))
                            {
                                this.isSaved = true;
                                CloseAndOK();
                            }
                            else
                                MsgBox.Show("e_str", 
                                    "Cannot delete voucher.\n\n"+VoucherList.WhyCannotDelete(vou.hdr.id));
                        }
                    }
                    break;

                case "b_lock":
                    {
                        // Set only for the duration of AcceptDialog so CanAcceptData updates the
                        // voucher even when nothing else changed.
                        edInfo.userIsLockingVoucher = true;
                        AcceptDialog();
                        edInfo.userIsLockingVoucher = false;
                    }
                    break;

                case "b_prev":
                    {
                        // Moving away saves when modified and otherwise cancels; either way
                        // EditPrevVou stays set for the caller.
                        EditPrevVou = true;
                        if (IsModified)
                            AcceptDialog();
                        else
                            CancelDialog();
                    }
                    break;

                case "b_next":
                    {
                        EditNextVou = true;
                        if (IsModified)
                            AcceptDialog();
                        else
                            CancelDialog();
                    }
                    break;

                default:
                    base.ProcessButton(btn);
                    break;
            }
        }
        
        /// <summary>
        /// Handler wired to every user-editable field's change event.
        /// </summary>
        void VouModified()
        {
            IsModified = true;
        }

        /// <summary>
        /// Builds a list of "cost centre name:amount" entries, one per cost-centre split of the
        /// given split, joined by CSVList.
        /// </summary>
        public static string GetCSSplitDetails(GARTEVEX.Core.OLHelper.CashedASplitInfo split, System.Guid vouid)
        {
            int i;

            GARTEVEX.Core.Common.CSVList cvl = new GARTEVEX.Core.Common.CSVList(false);
            for (i = 0; i < split.cSplit.cSplit.Count; i++)
            {
                cvl.Add(OLManager.csDefs.GetName(split.cSplit.cSplit[i].csId) + ":" +
                    DecimalExtentions.aAmt(split.cSplit.cSplit[i].Amount));
            }

            return cvl.GetListString();
        }

        private static bool CreateDefaultCSSplits(Guid acc, decimal amt,
                 List<GARTEVEX.Core.ObjList.cSplitInfo> splits)
        {
            /*
             * This function does not check whether the splits
             * will add upto the amount since it can check only 100%
             * specifications. Other specifications have to verified
             * after the user edits.
             */

            GARTEVEX.Core.ObjList.AccountInfo lAccInfo;
            // Walk target: DefGrp ends as the account itself when it does not inherit, else the
            // nearest ancestor group that does not inherit, else Guid.Empty.
            GARTEVEX.Core.ObjList.GroupInfo lGrpInfo;
            Guid DefGrp = Guid.Empty;
            Guid CurGrp;

            // Go up.. as long as the default split is obtained ---------------

            lAccInfo = (GARTEVEX.Core.ObjList.AccountInfo)OLManager.Accounts.gcGet(acc);
            // An unknown account leaves DefGrp empty, so no defaults are created and the method
            // returns false.
            if (lAccInfo != null)
            {
                if (lAccInfo.noInheritCsSplit == false)
                {
                    CurGrp = lAccInfo.parent;

                    lGrpInfo = (GARTEVEX.Core.ObjList.GroupInfo)OLManager.Groups.gcGet(CurGrp);
                    // Climbs parent groups until one stops inheritance or the lookup returns null
                    // at the top.
                    while (lGrpInfo != null)
                    {
                        if (lGrpInfo.noInheritCsSplit == true)
                        {
                            DefGrp = lGrpInfo.id;
                            break;
                        }

                        CurGrp = lGrpInfo.parent;
                        lGrpInfo = (GARTEVEX.Core.ObjList.GroupInfo)OLManager.Groups.gcGet(CurGrp);
                    }
                }
                else
                    DefGrp = lAccInfo.id;
            }

            // -----------------------------------------------------------------

            if (DefGrp != Guid.Empty)
            {
                decimal Sum;
                decimal SumObtained;
                decimal lAmt;
                int c;

                System.Collections.Generic.List<GARTEVEX.Core.ObjList.csDefSplitInfo> lResult =
                    OLManager.csDefSplits.LoadList(DefGrp);

                if (lResult.Count > 0)
                {
                    // Sums the default percentages to see whether they cover exactly 100%.
                    Sum = 0;
                    foreach (GARTEVEX.Core.ObjList.csDefSplitInfo di in lResult)
                        Sum += di.perc;

                    SumObtained = 0;

                    // When the total is 100 the last entry is left out of the loop and c ends
                    // pointing at it.
                    for (c = 0; c < lResult.Count - (Sum == 100 ? 1 : 0); c++)
                    {
                        lAmt = amt * lResult[c].perc / 100;
                        splits.Add(new GARTEVEX.Core.ObjList.cSplitInfo()
                        { Amount = lAmt, csId = lResult[c].csId });
                        SumObtained += lAmt;
                    }

                    // The last entry gets the remainder so the splits add up exactly: amount 10
                    // with 33.33, 33.33 and 33.34% gives 3.333, 3.333 and 10 - 6.666 = 3.334; with
                    // any other total every split is just its percentage.
                    if (Sum == 100)
                        splits.Add(new GARTEVEX.Core.ObjList.cSplitInfo()
                        { Amount = amt - SumObtained, csId = lResult[c].csId });

                    // True whenever defaults were found, even if they do not add up to the amount.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Edit cost center splits of a single account split... if required.
        /// </summary>
        public static bool EditCSplit(GARTEVEX.Core.OLHelper.CashedASplitInfo split, bool isNewSplit,
            Guid prevAcc, decimal prevAmt, bool isCSSplitEditRequired)
        {
            // Decides whether the cost-centre dialog must open for this split; returns false only
            // when that dialog is not confirmed.
            GARTEVEX.Core.ObjList.AccountInfo lAccInfo;
            GARTEVEX.Core.ObjList.AccountInfo lPrevAcc;

            bool isPrevAccUnderRevenueGrp = false;
            bool isCurAccUnderRevenueGrp = false;

            bool cSplitRequired = isCSSplitEditRequired;
            // ------------------------------------------------

            if (OLManager.csDefs.GetCount() == 0)
                return true;

            // Without a forced edit, a company with cost centres turned off skips the whole check.
            if (isCSSplitEditRequired == false && Company.info.noCostCenter == true)
                return true;

            // ------------------------------------------------

            if (split.aSplit.Amount == 0)
            {
                // A zero amount needs no cost-centre breakdown, so any existing splits are
                // dropped.
                split.cSplit.Clear();
                return true;
            }

            // The previous account is looked up only for an existing split, identified by a
            // non-empty id.
            if (split.aSplit.id != Guid.Empty)
            {
                lPrevAcc = (GARTEVEX.Core.ObjList.AccountInfo)OLManager.Accounts.gcGet(prevAcc);
                if (lPrevAcc != null)
                {
                    isPrevAccUnderRevenueGrp = OLManager.Groups.IsUnder(lPrevAcc.parent, GroupList.PDG_REVENUE);
                }
            }

            lAccInfo = (GARTEVEX.Core.ObjList.AccountInfo)OLManager.Accounts.gcGet(split.aSplit.acc);
            if (lAccInfo != null)
            {
                isCurAccUnderRevenueGrp = OLManager.Groups.IsUnder(lAccInfo.parent, GroupList.PDG_REVENUE);
            }

            // ------------------------------------------------

            if (isNewSplit)
            {
                // A new split on a revenue account needs the dialog unless default splits could be
                // created, in which case it falls back to the caller's flag.
                if (isCurAccUnderRevenueGrp == true)
                {
                    cSplitRequired = true;

                    {
                        if (CreateDefaultCSSplits(split.aSplit.acc, split.aSplit.Amount,
                            split.cSplit.cSplit) == true)
                            cSplitRequired = isCSSplitEditRequired;
                    }
                }
            }
            else
            {
                // related account is same
                if (split.aSplit.acc == prevAcc)
                {
                    // amount chaged
                    if (split.aSplit.Amount != prevAmt && isCurAccUnderRevenueGrp)
                    {
                        // Same account under revenue with a changed amount: the splits must be
                        // re-entered.
                        cSplitRequired = true;
                    }
                    // amount same => nothing changes
                }
                else // related account is changed
                {
                    // from rev. grp to some other
                    if (isPrevAccUnderRevenueGrp == true)
                    {
                        if (isCurAccUnderRevenueGrp == true)
                        {
                            // Moving between two revenue accounts needs the dialog only when the
                            // amount changed as well.
                            if (split.aSplit.Amount != prevAmt)
                                cSplitRequired = true;
                        }
                        else  // no more rev group, remove cost cnetre
                        {
                            // Moving out of revenue drops the cost-centre splits.
                            split.cSplit.Clear();
                        }
                    }
                    else // old acc is not under rev group
                    {
                        // to rev grp
                        if (isCurAccUnderRevenueGrp == true)
                        {
                            // Moving into revenue from a non-revenue account always needs splits
                            // entered.
                            cSplitRequired = true;
                        }
                    }
                }
            }

            if (cSplitRequired)
            {
                // The dialog edits the split's cost-centre list in place.
                frmCsSplit dlgSplits = new frmCsSplit(split);
                if (dlgSplits.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This function returns the name of the voucher to which the
        /// osb selected is adjusted.
        /// </summary>
        public static string GetOSBDetails(GARTEVEX.Core.OLHelper.CashedASplitInfo split, System.Guid vouid)
        {
            // Describes the adjustment: none means on account, more than one means multiple
            // vouchers, and exactly one is resolved through its reference.
            if (split.osbSplit.osbSplit.Count == 0)
            {
                return "Not adjusted (on account)";
            }
            else
            {
                if (split.osbSplit.osbSplit.Count == 1)
                {
                    int c;

                    OSBDetails Orig = new OSBDetails(split.osbSplit.osbSplit[0].refId,
                        split.aSplit.Amount < 0);

                    // A reference with a single entry has not been matched against anything yet.
                    if (Orig.list.Count == 1)
                        return "Outstanding (Not adjusted)";

                    // Finds the first entry from another voucher whose amount lies on the opposite
                    // side of this split's adjustment; its voucher name is returned.
                    for (c = 0; c < Orig.list.Count; c++)
                    {
                        if (Orig.list[c].vou.hdr.id != vouid &&
                            split.osbSplit.osbSplit[0].amt.OnOppositSide(Orig.list[c].amt))
                            break;
                    }

                    if (c < Orig.list.Count)
                        return Orig.list[c].vou.GetDispName();
                }
                else
                    return "Adjusted against multiple vouchers";
            }

            // Reached when a single adjustment finds no such entry.
            return "";
        }

        /// <summary>
        /// Shows why the voucher is locked; a Yes answer unlocks it for this session only.
        /// </summary>
        private void cmdLockInfo_Click(object sender, EventArgs e)
        {
            frmVouLockInfo dlg = new frmVouLockInfo(LockInfo);

            if (dlg.ShowDialog() == DialogResult.Yes)
            {
                // Clears read-only, reruns both enabling steps and swaps the banner text;
                // CanAcceptData sets locked back before updating when LockInfo still reports a
                // lock.
                isTempUnlocked = true;
                isReadOnly = false;

                vou.hdr.locked = false;
                ReadOnlyChanged();
                OnReadOnlyChanged();

                lblLockMessage.Text = "The voucher is temporarly unlocked for editing.";
                lblLockMessage.ForeColor = Color.LightYellow;

                cmdLockInfo.Visible = false;
            }
        }

        /// <summary>
        /// Ignored during initialisation, so SetValues does not mark the voucher modified.
        /// </summary>
        private void chkPosed_aqValueChanged()
        {
            if (IsInitComplete == false)
                return;

            this.VouModified();

            // Unposting forces cancelled off and locks that box; posting frees it again.
            if (chkPosed.Get() == false)
            {
                chkCanceled.Set(false);
                chkCanceled.Enabled = false;
            }
            else
            {
                chkCanceled.Enabled = true;
            }

            // Written to the header at once as well as in ReadData.
            this.vou.hdr.IsUnposted = !chkPosed.Get();
        }

        private void chkCanceled_aqValueChanged()
        {
            if (IsInitComplete == false)
                return;

            this.VouModified();

            // Cancelling forces posted on and locks that box; clearing the cancelled flag frees
            // it.
            if (chkCanceled.Get()==true)
            {
                chkPosed.Set(true);
                chkPosed.Enabled = false;
            }
            else
            {
                chkPosed.Enabled = true;
            }

            this.vou.hdr.IsCanceled = chkCanceled.Get();
        }

        private void cmdAddStdRem_Click(object sender, EventArgs e)
        {
            // Saves the current remark text as a standard remark for this voucher type and reloads
            // the remark list to include it.
            OLManager.StdRems.Add(fldRemark.Get(), vou.hdr.type,vou.hdr.cvId);
            fldRemark.DataSource = OLManager.StdRems.GetListForVouEdit(new VoucherType(vou.hdr.type, vou.hdr.cvId));
        }

        // Recent Entry - vnum & remark -------------------------------------

        Color remBackColor;
        /// <summary>
        /// Colours saved on the first Ctrl+R press and restored when the highlight ends.
        /// </summary>
        Color vNumBackColor;

        /// <summary>
        /// The interval elapsed: the cycle ends and the next Ctrl+R starts again from the first
        /// entry.
        /// </summary>
        private void tmrRecRem_Tick(object sender, EventArgs e)
        {
            tmrRecRem.Enabled = false;
            this.fldRemark.BackColor = this.remBackColor;
        }

        private void fldRemark_Leave(object sender, EventArgs e)
        {
            // Leaving the remark ends the cycle early; the colour is restored only while the timer
            // runs, the only time a saved colour exists.
            if (tmrRecRem.Enabled)
            {
                tmrRecRem.Enabled = false;
                fldRemark.BackColor = this.remBackColor;
            }
        }

        private void tmrRecVNum_Tick(object sender, EventArgs e)
        {
            tmrRecVNum.Enabled = false;
            this.fldVNum.BackColor = this.vNumBackColor;
        }

        private void fldVNum_Leave(object sender, EventArgs e)
        {
            // Leaving the number field always stops the timer and puts back the saved colour.
            tmrRecVNum.Enabled = false;
            this.fldVNum.BackColor = this.vNumBackColor;
        }

        private void cmdPreDatedInfo_Click(object sender, EventArgs e)
        {
        }

        private void cmdEditVNum_Click(object sender, EventArgs e)
        {
            // Prompts for a new number of at most 25 characters.
            frmAcceptString dlg = new frmAcceptString(fldVNum.Get(), "t_vnum", "t_vnum", 25);

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.vou.hdr.vounum = dlg.result;
                // Marks the number as user-set so EnaDisVouNum does not overwrite it on a type 2
                // series.
                edInfo.isVnumEditedByUser = true;
                fldVNum.Set(vou.hdr.vounum);
                IsModified = true;
            }
        }

        private void VouEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the shared custom-field buffer that Load created when absent.
            OLManager.Items.cfBuffer.ReleaseBuffers();
        }
    }
}
