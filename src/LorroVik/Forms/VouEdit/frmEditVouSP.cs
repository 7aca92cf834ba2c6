/*
 * Edits a voucher whose split 0 holds the party account and whose other splits are item lines, tax
 * lines and other account entries. Item lines appear in iSplitsGrid through
 * edInfo.visibleSPSplits; computed taxes and the remaining entries appear in sSplitsGrid through
 * edInfo.taxes and edInfo.visibleSndSplits. The constructor fills a new voucher in one of two
 * ways: it copies the open lines of a pulled source voucher, or it asks for a party and then
 * offers that party's open documents to pull from. For a saved voucher it instead records the
 * quantities already posted against source documents. Each split change goes through edInfo
 * (AddASplit, ModifiedASplit, DeleteASplit) and is followed by FillList. FillList rebuilds both
 * grids and writes the negated grand total back into split 0, so that split always balances the
 * others.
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
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.AqScript;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Party voucher editor built on VouEditForm. The controls are created in InitializeComponent,
    /// positioned by RearrangeControls and refilled by FillList after every split change.
    /// </summary>
    public class frmEditVouSP : VouEditForm
    {
        #region Variables Block
        /// <summary>
        /// Candidate source vouchers read while offering documents to pull after party selection.
        /// FindSrouceVoucher looks here before reading from VoucherList, so later edits reuse these
        /// copies.
        /// </summary>
        List<VoucherInfo> srcVouList;
        /// <summary>
        /// Used for a saved voucher: maps each source-linked item split id to the quantity it
        /// already posted against its source, kept in the source's sign. cmdEditISplit adds it back
        /// to the source's open quantity so the line can still claim what it already consumed.
        /// </summary>
        private Dictionary<Guid, decimal> postedSrcQty;
        /// <summary>
        /// Party amount computed by the last FillList, equal to the negated sum of all other
        /// splits. GetRoundingAmount and cmdRound both read it, so it is only current after a
        /// FillList.
        /// </summary>
        decimal partyAmount;
        /// <summary>
        /// Extra item-grid columns chosen by the user. They are restored from the "lccItems"
        /// attribute in SetDlgAttribs, saved back in GetDlgAttribs and edited through frmGridCols;
        /// FillList adds one column per entry after the fixed ones.
        /// </summary>
        protected List<LccDef> lcc;
        #endregion

        #region Generated Methods Block
        private System.ComponentModel.IContainer components;
        private Engine.Controls.acButton cmdDelISplit;
        private Engine.Controls.acButton cmdEditISplit;
        private Engine.Controls.acButton cmdAddISplit;
        private Label label1;
        private acButton cmdDelSSplit;
        private acButton cmdEditSSplit;
        private acButton cmdAddSSplit;
        private Label lblBalance;
        private Label label3;
        private ToolStrip toolStrip;
        private ToolStripButton cmdOSDSrc;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel lblParty;
        private ToolStripButton cmdOSDTarg;
        private ToolStripDropDownButton cmdOsbAction;
        private ToolStripMenuItem cmdOsbOnAccount;
        private ToolStripMenuItem cmdOsbNew;
        private ToolStripMenuItem cmdOsbAdvance;
        private acEditGrid sSplitsGrid;
        private acEditGrid iSplitsGrid;
        private acSplitter listSplitter;
        private ToolStripButton cmdOsbChange;
        private ToolStripLabel lblCurOsbAction;
        private Engine.Panels.pAutoWidthRightAline panIButtons;
        private Engine.Panels.pAutoWidthRightAline panSButtons;
        private acButton cmdIsplitTaxes;
        private acButton cmdRound;
        private ToolStripLabel lblOsdStat;
        private ToolStripSeparator sepOsdStat;
        private ToolStripButton cmdForceClose;

        /// <summary>
        /// Follows isReadOnly for the add, edit and delete buttons of both grids and for the bill
        /// Change button. cmdIsplitTaxes, cmdRound and cmdForceClose are not affected here.
        /// </summary>
        protected override void ReadOnlyChanged()
        {
            cmdAddISplit.Enabled = !isReadOnly;
            cmdEditISplit.Enabled = !isReadOnly;
            cmdDelISplit.Enabled = !isReadOnly;
            cmdOsbChange.Enabled = !isReadOnly;
            cmdAddSSplit.Enabled = !isReadOnly;
            cmdEditSSplit.Enabled = !isReadOnly;
            cmdDelSSplit.Enabled = !isReadOnly;
        }

        /// <summary>
        /// Places the splitter under the tool strip inside panDetails. In each splitter pane the
        /// button panel is placed first, and the grid is then placed against that panel, so the
        /// panel must be positioned before its grid.
        /// </summary>
        public override void RearrangeControls()
        {
            base.RearrangeControls();

            UITools.PlaceControl(listSplitter, panDetails, toolStrip, panDetails, panDetails, 0); // With Gap of target splitter
            UITools.PlaceControl(panIButtons, null, listSplitter.Panel1, listSplitter.Panel1, listSplitter.Panel1, 0);
            UITools.PlaceControl(iSplitsGrid, listSplitter.Panel1, listSplitter.Panel1, panIButtons, listSplitter.Panel1, 0);

            UITools.PlaceControl(panSButtons, null, listSplitter.Panel2, listSplitter.Panel2, listSplitter.Panel2, 0);
            UITools.PlaceControl(sSplitsGrid, listSplitter.Panel2, listSplitter.Panel2, panSButtons, listSplitter.Panel2, 0);           
        }
        #endregion

        #region Custom Methods Block

        void UpdateOSBDetails()
        {
            // Bill handling applies only to the types whose saving goes through outstanding-bill
            // editing (VouEditForm): sales, purchases, expenses, asset purchases and their
            // returns. For all others every related control is hidden.
            if(vou.hdr.type == const_voutype.sales ||
                vou.hdr.type == const_voutype.purchase ||
                vou.hdr.type == const_voutype.saleRet ||
                vou.hdr.type == const_voutype.purcRet ||
                vou.hdr.type == const_voutype.crexp ||
                vou.hdr.type == const_voutype.crast ||
                vou.hdr.type == const_voutype.crexpRet ||
                vou.hdr.type == const_voutype.crastRet)
            {
                // New voucher: the default bill action follows the party account. A bill-tracking
                // party gets a new outstanding bill; any other party is posted on account. The
                // user can still pick another action from the cmdOsbAction drop-down.
                if (vou.hdr.id == Guid.Empty)
                {
                    AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(vou.aSplit[0].aSplit.acc);
                    if (accInfo.trackBills)
                    {
                        edInfo.osbAction = VouEditOSBAction.add_sp_newref;
                    }
                    else
                    {
                        edInfo.osbAction = VouEditOSBAction.add_sp_onacc;
                    }
                    // ShowOSBAction writes the drop-down text for the chosen action. The read-only
                    // label and the Change button are for saved vouchers only, so they are hidden
                    // here.
                    ShowOSBAction();

                    lblCurOsbAction.Visible = false;
                    cmdOsbChange.Visible = false;
                    cmdOsbAction.Visible = true;
                }
                else
                {
                    // Saved voucher: osbAction is reset to none and the bill state is only
                    // displayed. The bill row appears when the party tracks bills, or when the
                    // party split of a non-tracking party already carries bill allocations.
                    // Changing the bill state goes through cmdOsbChange.
                    bool showOSB = false;
                    edInfo.osbAction = VouEditOSBAction.none;
                    AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(vou.aSplit[0].aSplit.acc);
                    if (accInfo.trackBills) showOSB = true;
                    else if (vou.aSplit[0].osbSplit.osbSplit.Count > 0) showOSB = true;


                    // For saved vouchers the drop-down is never offered. The label shows the
                    // details returned by GetOSBDetails for split 0, and the Change button sits
                    // beside it.
                    cmdOsbAction.Visible = false;
                    lblCurOsbAction.Visible = true;
                    cmdOsbChange.Visible = true;
                    if (showOSB)
                        lblCurOsbAction.Text = GetOSBDetails(vou.aSplit[0], vou.hdr.id);
                    else
                    {
                        lblCurOsbAction.Visible = false;
                        cmdOsbChange.Visible = false;
                    }
                        
                }
            }
            else
            {
                // Other voucher types have no bill handling, so all three bill controls stay
                // hidden.
                lblCurOsbAction.Visible = false;
                cmdOsbChange.Visible = false;
                cmdOsbAction.Visible = false;
            }
        }

        // The first new line goes to the main godown (the field is locked while it is the only one).
        private Guid prevGodown = OLManager.Godowns.GetId("Main Godown");

        /// <summary>
        /// pullInfo non-null builds the lines from one given source voucher. A null pullInfo with
        /// an empty pasteVouId asks for the party and offers documents to pull; a non-empty
        /// pasteVouId skips both. IsCanceled is set and the constructor returns early when the
        /// party dialog is cancelled, or when a CanAddOnlyOSD type ends up with no line besides the
        /// party.
        /// </summary>
        public frmEditVouSP(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext, VoucherPullInfo pullInfo, Guid spType, Guid pasteVouId)
            : base(vou, CanNextPrev, HasPrev, HasNext, pasteVouId)
        {
            // Taxes of this form are recalculated by edInfo as splits change, which FillList then
            // reads from edInfo.taxCalcDet and edInfo.taxes.
            edInfo.NeedsTaxEntryUpdates = true;
            // Starts false; only cmdOsbChange_Click sets it before accepting the dialog.
            isOSBCheangeRequeted = false;

            #region Generated Methods Block
            InitializeComponent();

            #endregion

            // These buttons are handled in ProcessButton. The profits button is added for
            // sales only.
            this.aqButtons = this.aqButtons + "||mnu_dtParty";

            if (vou.hdr.type == const_voutype.sales)
                this.aqButtons = this.aqButtons + "|t_profits";

            // Replaced only when null, so a list already restored through SetDlgAttribs is kept.
            if (lcc == null)
                lcc = new List<LccDef>();

            // Filled only in the saved-voucher branch below; it stays empty for new vouchers, and
            // cmdEditISplit then adds nothing back.
            postedSrcQty = new Dictionary<Guid, decimal>();

            #region Copy from pulled voucher
            // Stays empty unless the party-selection path finds pullable documents.
            srcVouList = new List<VoucherInfo>();

            // An empty split list means a new voucher. A non-empty list means a saved or already
            // built voucher, for which only postedSrcQty is gathered.
            if (vou.aSplit.Count == 0)
            {
                if (pullInfo != null)
                {
                    // i1 is reused for the party split and then for each pulled item line; i2
                    // holds each copied tax line.
                    CashedASplitInfo i1, i2;

                    i1 = new CashedASplitInfo(new aSplitInfo());
                    i1.aSplit.SetDefaults();
                    i1.aSplit.id = Guid.NewGuid();
                    // The party split takes the source voucher's party account, so split 0 exists
                    // before any item line is added.
                    i1.aSplit.acc = pullInfo.srcVou.aSplit[0].aSplit.acc;

                    edInfo.AddASplit(i1);

                    // Header flags come from the source voucher and from the pull target
                    // definition, before PullVouFields copies the shared header fields.
                    vou.hdr.postItems = pullInfo.targ.postItemVal;
                    vou.hdr.spType = pullInfo.srcVou.hdr.spType;
                    vou.hdr.isImpWithBOE = pullInfo.srcVou.hdr.isImpWithBOE;
                    vou.hdr.isExpWithTaxes = pullInfo.srcVou.hdr.isExpWithTaxes;

                    // GetPullClose gives the pullClosed flag stored on every pulled line.
                    // GetPullRev tells whether quantities and amounts must change sign between the
                    // two voucher types.
                    bool close = VouDef.GetPullClose(vou.hdr.type, vou.hdr.postItems, pullInfo.srcVou.hdr.type);
                    bool isRev = VouDef.GetPullRev(vou.hdr.type, pullInfo.srcVou.hdr.type);

                    PullVouFields(pullInfo.srcVou, vou);

                    // Each open, pullable source line becomes a new prt line linked back to its
                    // source line.
                    foreach (CashedASplitInfo isplit in pullInfo.srcVou.aSplit)
                    {
                        // A line whose whole quantity is already adjusted has nothing left to
                        // pull.
                        if (isplit.aSplit.qty == isplit.aSplit.adjQty)
                        {
                            continue;
                        }

                        if (!VouDef.CanPullItem(pullInfo.srcVou, isplit, pullInfo.targ))
                            continue;

                        i1 = new CashedASplitInfo(new aSplitInfo());
                        i1.aSplit.SetDefaults();
                        i1.aSplit.id = Guid.NewGuid();
                        i1.aSplit.godown = isplit.aSplit.godown;
                        i1.aSplit.acc = isplit.aSplit.acc;
                        i1.aSplit.adjQty = 0;
                        i1.aSplit.entryType = (int)SplitType.prt;
                        i1.aSplit.item = isplit.aSplit.item;
                        // Only the open quantity is pulled: 10 ordered with 4 already adjusted
                        // gives 6.
                        i1.aSplit.qty = isplit.aSplit.qty - isplit.aSplit.adjQty;
                        i1.aSplit.mrp = isplit.aSplit.mrp;
                        i1.aSplit.remark = isplit.aSplit.remark;

                        PullEntryCustomFields(i1, isplit, vou.hdr.type);

                        // The sign is flipped before the unit, rate and amount are derived, so all
                        // of them carry the reversed sign.
                        if (isRev) i1.aSplit.qty = -i1.aSplit.qty;

                        ComputePulledQtyUnitRate(i1.aSplit, isplit.aSplit);
                        i1.aSplit.taxcalc = isplit.aSplit.taxcalc;
                        // The amount is prorated from the source line: pulling 6 of 10 units worth
                        // 500 gives 6 * 500 / 10 = 300. A reversed pull gives -300, because the
                        // quantity is already negative.
                        i1.aSplit.Amount = (i1.aSplit.qty * isplit.aSplit.Amount / isplit.aSplit.qty).trim();
                        // These links let cmdEditISplit find the source line and its open
                        // quantity, and let OISDHasSrcAdj show the source-document button.
                        i1.aSplit.srcSplit = isplit.aSplit.id;
                        i1.aSplit.srcVou = pullInfo.srcVou.hdr.id;
                        i1.aSplit.pullClosed = close;

                        edInfo.AddASplit(i1);
                        // Add Taxes for this item - Not so simple but done temp. basis
                        // Will have to check for decimal point rounding issues
                        foreach (CashedASplitInfo taxI in pullInfo.srcVou.aSplit)
                        {
                            if (taxI.aSplit.entryType != (int)SplitType.tax)
                                continue;
                            if (taxI.aSplit.parent != isplit.aSplit.id)
                                continue;

                            // Each tax line of the source line is copied under the new line with
                            // the same account and rate, and its amount scaled by the same
                            // quantity ratio: a tax of 90 on 10 units becomes 54 when 6 are
                            // pulled.
                            i2 = new CashedASplitInfo(new aSplitInfo());
                            i2.aSplit.SetDefaults();
                            i2.aSplit.id = Guid.NewGuid();
                            i2.aSplit.acc = taxI.aSplit.acc;
                            i2.aSplit.entryType = (int)SplitType.tax;
                            i2.aSplit.parent = i1.aSplit.id;
                            i2.aSplit.rate = taxI.aSplit.rate;
                            i2.aSplit.Amount = (taxI.aSplit.Amount * i1.aSplit.qty / isplit.aSplit.qty).trim();

                            edInfo.AddASplit(i2);
                        }
                    } // Entries for each item in src voucher are added

                    // If required fields are missing and the user cancels frmMissingFields, index
                    // 1 is deleted repeatedly until only the party split 0 remains.
                    if (!AcceptMissingFields())
                    {
                        while (vou.aSplit.Count > 1)
                            edInfo.DeleteASplit(1);
                    }
                }
                else
                {
                    // With a paste source, no party dialog is shown and no lines are added here.
                    if (pasteVouId == Guid.Empty)
                    {
                        SelectionCriteria sc;
                        // When the voucher definition restricts parties, the dialog lists only the
                        // configured groups; otherwise it lists party accounts suitable for this
                        // voucher type.
                        if (cvDef != null && cvDef.cvdInv != null && cvDef.cvdInv.isRestrictParty)
                        {
                            sc = new SelectionCriteria(scType.grplist) { grplist = cvDef.cvdInv.partyRistrict };
                        }
                        else
                        {
                            sc = new SelectionCriteria(scType.party_entry) { vouType = vou.hdr.type };
                        }                             

                        frmSelParty f = new frmSelParty(sc, vou.hdr.type, spType);
                        // Cancelling the party dialog stops construction here, so hotkeys and bill
                        // controls are never set up for a form the caller will see as cancelled.
                        if (f.ShowDialog() != DialogResult.OK)
                        {
                            IsCanceled = true;
                            return;
                        }

                        CashedASplitInfo i1, i2;

                        // The selected party becomes split 0 as an act entry. Header details such
                        // as addresses, party type, export and import flags and shipping data all
                        // come from the dialog's results.
                        i1 = new CashedASplitInfo(new aSplitInfo());
                        i1.aSplit.SetDefaults();
                        i1.aSplit.id = Guid.NewGuid();
                        i1.aSplit.acc = f.result_acc;
                        i1.aSplit.entryType = (int)SplitType.act;

                        vou.hdr.postItems = f.result_post_items;
                        vou.hdr.spType = f.result_spType;
                        vou.hdr.billAddr = f.result_billto;
                        vou.hdr.shipAddr = f.result_shipto;
                        vou.hdr.partyType = f.result_partyType;
                        vou.hdr.isExpWithTaxes = f.result_isExpWithTaxes;
                        vou.hdr.isImpWithBOE = f.result_isImpWithBOE;

                        vou.hdr.ieBillNum = f.result_shipnum;
                        vou.hdr.ieDate = f.result_shipdate;
                        vou.hdr.iePortCode = f.result_portcode;
                        vou.hdr.forceIgst = f.result_forceIgst;

                        edInfo.AddASplit(i1);

                        #region Pull voucher
                        // Collects, among the party's open documents, the vouchers this type may
                        // pull from, as shown by the postItems setting.
                        List<osDocInfo> docs = OLManager.osDocs.GetList(f.result_acc);

                        // The allowed source document types differ depending on whether this
                        // voucher posts items.
                        OSDSource[] valids = (vou.hdr.postItems) ? VouDef.def[vou.hdr.type].srcDocTypesPostItems : VouDef.def[vou.hdr.type].srcDocTypesNoPostItems;

                        VoucherInfo tV;
                        int i, r;

                        // A document is kept only when the inner type scan breaks early: a listed,
                        // non-hidden type matches, the voucher has the same spType, and at least
                        // one line is an open, not pull-closed trade item. A spType mismatch
                        // continues the type scan, so it runs to the end and the document is
                        // dropped.
                        foreach (osDocInfo doc in docs)
                        {
                            tV = null;

                            for (i = 0; i < valids.Length; i++)
                            {
                                if (valids[i].type == doc.type && !valids[i].notInList)
                                {
                                    tV = VoucherList.Read(doc.VouId, true);

                                    if (tV.hdr.spType != vou.hdr.spType)
                                        continue;
                                    for (r = 0; r < tV.aSplit.Count; r++)
                                    {
                                        if (tV.aSplit[r].aSplit.item != Guid.Empty &&
                                            tV.aSplit[r].aSplit.pullClosed == false &&
                                            tV.aSplit[r].aSplit.qty != tV.aSplit[r].aSplit.adjQty &&
                                            OLManager.Items.IsTreadItem(tV.aSplit[r].aSplit.item))
                                        {
                                            break;
                                        }
                                    }
                                    // r below the split count means the line loop broke on an open
                                    // trade line.
                                    if (r < tV.aSplit.Count)
                                    {
                                        break; // Found a voucher which can be pulled
                                    }
                                }
                            }
                            // i below valids.Length means the type scan broke, i.e. an open trade
                            // line was found.
                            if (i < valids.Length)
                            {
                                if (tV != null) srcVouList.Add(tV);
                            }
                        }

                        // With no candidates the voucher keeps only the party split.
                        if (srcVouList.Count != 0)
                        {
                            frmSelOSDoc fSelList = new frmSelOSDoc(srcVouList, vou);
                            if (fSelList.ShowDialog() == DialogResult.OK)
                            {
                                // Header custom fields and addresses are copied only when exactly
                                // one source is chosen; with several sources none are copied.
                                if (fSelList.result_srcdoc.Count == 1)
                                {
                                    PullVouFields(fSelList.result_srcdoc[0], vou);
                                }
                                foreach (VoucherInfo orgV in fSelList.result_srcdoc)
                                {
                                    bool close = VouDef.GetPullClose(vou.hdr.type, vou.hdr.postItems, orgV.hdr.type);
                                    bool isRev = VouDef.GetPullRev(vou.hdr.type, orgV.hdr.type);

                                    // Each chosen voucher contributes every line that is still
                                    // open and is a trade item, with the same open-quantity, sign
                                    // and tax rules as the pullInfo path above.
                                    for (int j = 0; j < orgV.aSplit.Count; j++)
                                    {
                                        if (!VoucherList.IsSplitOSDocOpen(orgV, j))
                                            continue;
                                        if (!OLManager.Items.IsTreadItem(orgV.aSplit[j].aSplit.item))
                                            continue;

                                        i1 = new CashedASplitInfo(new aSplitInfo());
                                        i1.aSplit.SetDefaults();
                                        i1.aSplit.id = Guid.NewGuid();
                                        i1.aSplit.godown = orgV.aSplit[j].aSplit.godown;
                                        i1.aSplit.acc = orgV.aSplit[j].aSplit.acc;
                                        i1.aSplit.adjQty = 0;
                                        i1.aSplit.entryType = (int)SplitType.prt;
                                        i1.aSplit.item = orgV.aSplit[j].aSplit.item;
                                        i1.aSplit.mrp = orgV.aSplit[j].aSplit.mrp;
                                        i1.aSplit.remark = orgV.aSplit[j].aSplit.remark;
                                        PullEntryCustomFields(i1, orgV.aSplit[j], vou.hdr.type);
                                        i1.aSplit.qty = orgV.aSplit[j].aSplit.qty - orgV.aSplit[j].aSplit.adjQty;
                                        if (isRev) i1.aSplit.qty = -i1.aSplit.qty;
                                        ComputePulledQtyUnitRate(i1.aSplit, orgV.aSplit[j].aSplit);
                                        i1.aSplit.taxcalc = orgV.aSplit[j].aSplit.taxcalc;
                                        // Here the amount is rate times the quantity in the
                                        // entered unit, not a share of the source amount: rate 50
                                        // per unit for 6 units gives 300.
                                        i1.aSplit.Amount = (i1.aSplit.rate * i1.aSplit.enteredQtyAses).trim();
                                        i1.aSplit.srcSplit = orgV.aSplit[j].aSplit.id;
                                        i1.aSplit.srcVou = orgV.hdr.id;
                                        i1.aSplit.pullClosed = close;

                                        edInfo.AddASplit(i1);
                                        // Add Taxes for this item - Not so simple but done temp. basis
                                        // Will have to check for decimal point rounding issues
                                        foreach (CashedASplitInfo taxI in orgV.aSplit)
                                        {
                                            if (taxI.aSplit.entryType != (int)SplitType.tax)
                                                continue;
                                            if (taxI.aSplit.parent != orgV.aSplit[j].aSplit.id)
                                                continue;

                                            // Tax lines are copied under the new line and scaled
                                            // by pulled quantity over source quantity, as in the
                                            // pullInfo path.
                                            i2 = new CashedASplitInfo(new aSplitInfo());
                                            i2.aSplit.SetDefaults();
                                            i2.aSplit.id = Guid.NewGuid();
                                            i2.aSplit.acc = taxI.aSplit.acc;
                                            i2.aSplit.entryType = (int)SplitType.tax;
                                            i2.aSplit.parent = i1.aSplit.id;
                                            i2.aSplit.rate = taxI.aSplit.rate;
                                            i2.aSplit.Amount = (taxI.aSplit.Amount * i1.aSplit.qty / orgV.aSplit[j].aSplit.qty).trim();

                                            edInfo.AddASplit(i2);
                                        }
                                    } // Entries for each item in src voucher are added
                                }

                                // On cancelled missing fields every pulled line is removed,
                                // leaving only the party split.
                                if (!AcceptMissingFields())
                                {
                                    while (vou.aSplit.Count > 1)
                                        edInfo.DeleteASplit(1);
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            else
            {
                // Saved voucher: source-linked item lines record their quantity so it can be added
                // back to the source's open quantity when edited. Lines without an item or without
                // a source are skipped.
                foreach (CashedASplitInfo isplit in vou.aSplit)
                {
                    if (isplit.aSplit.item == Guid.Empty) continue;
                    if (isplit.aSplit.srcVou == Guid.Empty) continue;
                    VouHeaderInfo vhi = OLManager.VouHeaders.Get(isplit.aSplit.srcVou);
                    bool isRev;
                    // If the source header can no longer be read, the quantity is kept unreversed.
                    if (vhi == null)
                        isRev = false;
                    else
                        isRev = VouDef.GetPullRev(vou.hdr.type, vhi.type);

                    // The quantity is stored in the source's sign: a reversed line holding -4
                    // records 4, so it adds straight onto the source's qty - adjQty.
                    postedSrcQty[isplit.aSplit.id] = (isRev) ? Decimal.Zero - isplit.aSplit.qty : isplit.aSplit.qty;
                }
            }
            #endregion

            #region Check Vou Type
            // Types limited to outstanding documents need at least one line besides the party;
            // otherwise construction is cancelled.
            if (VouDef.def[vou.hdr.type].CanAddOnlyOSD)
            {
                if (vou.aSplit.Count < 2)
                {
                    IsCanceled = true;
                    return;
                }
            }
            #endregion

            // Runs after the party split exists, because it reads the account of split 0.
            UpdateOSBDetails();

            #region Jobwork
            // Job work vouchers have no tax or other entries, so that pane is disabled and
            // collapsed.
            if (VouDef.def[vou.hdr.type].kind == VouKind.jobwork)
            {
                sSplitsGrid.Enabled = false;
                cmdAddSSplit.Enabled = false;
                cmdEditSSplit.Enabled = false;
                cmdDelSSplit.Enabled = false;
                listSplitter.Panel2Collapsed = true;
            }
            #endregion

            #region Pull Payment Voucher
            // These types take lines only from pulled documents, so manual adding is hidden.
            if (VouDef.def[vou.hdr.type].CanAddOnlyOSD)
            {
                cmdAddISplit.Visible = false;
            }
            #endregion

            // Each hotkey refers to a button by its control Name, so renaming a button breaks its
            // shortcut.
            hotkeys.Add(Keys.A, false, true, "cmdAddISplit");
            hotkeys.Add(Keys.E, false, true, "cmdEditISplit");
            hotkeys.Add(Keys.D, false, true, "cmdDelISplit");
            hotkeys.Add(Keys.T, false, true, "cmdIsplitTaxes");
            hotkeys.Add(Keys.R, false, true, "cmdRound");

        }

        /// <summary>
        /// Copies the voucher-level custom fields configured for the target voucher type, where the
        /// source holds a value, so fields the source lacks keep their current target value. It
        /// then copies the header remark, addresses, party type and import/export flags.
        /// </summary>
        private void PullVouFields(VoucherInfo src, VoucherInfo vou)
        {
            List<CFContextInfo> cfs = OLManager.CFContexts.GetCFList(ieCFCotextType.voucher, Guid.Empty, vou.hdr.type);
            foreach (CFContextInfo cfi in cfs)
            {
                if (src.cusData.data.ContainsKey(cfi.cfId))
                    vou.cusData.data[cfi.cfId] = src.cusData.data[cfi.cfId];
            }

            vou.hdr.isImpWithBOE = src.hdr.isImpWithBOE;
            vou.hdr.isExpWithTaxes = src.hdr.isExpWithTaxes;


            vou.hdr.remark = src.hdr.remark;
            vou.hdr.billAddr = src.hdr.billAddr;
            vou.hdr.shipAddr = src.hdr.shipAddr;
            vou.hdr.partyType = src.hdr.partyType;
            vou.hdr.isExpWithTaxes = src.hdr.isExpWithTaxes;
        }

        /// <summary>
        /// Copies the entry-level custom fields that are configured for vouType and present on the
        /// source line onto the new line.
        /// </summary>
        private void PullEntryCustomFields(CashedASplitInfo split, CashedASplitInfo srcSplit, int vouType)
        {
            List<CFContextInfo> cfs = OLManager.CFContexts.GetCFList(ieCFCotextType.ientry, Guid.Empty, vouType);
            foreach (CFContextInfo cfi in cfs)
            {
                if (srcSplit.cusData.data.ContainsKey(cfi.cfId))
                    split.cusData.data[cfi.cfId] = srcSplit.cusData.data[cfi.cfId];
            }
        }


        /// <summary>
        /// Scans splits from index 1, skipping the party, and stops at the first split with missing
        /// required fields. The form is then shown for the whole voucher. It returns false only
        /// when that form is not confirmed, so a voucher with only the party split returns true.
        /// </summary>
        private bool AcceptMissingFields()
        {
            int i;
            bool missing = false;
            for (i = 1; i < vou.aSplit.Count && !missing; i++)
            {
                if (Options.splitFields.AreFieldsMissing(vou, i))
                {
                    missing = true;
                }
            }

            if (missing)
            {
                frmMissingFields f = new frmMissingFields(vou);
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        

        /// <summary>
        /// Chooses how a pulled quantity is entered. The source's alternate unit is kept when the
        /// quantity converts exactly; otherwise the line falls back to the base unit with a
        /// per-base-unit rate. With ratio 12 and rate 120, qty 24 becomes 2 in that unit at rate
        /// 120. Qty 25 gives 2 at 0 digits, and 2 * 12 = 24 does not equal 25, so it stays 25 in
        /// the base unit at rate 10.
        /// </summary>
        void ComputePulledQtyUnitRate(aSplitInfo split, aSplitInfo srcSplit)
        {
            // A source line without an alternate unit is entered in the base unit at the source
            // rate.
            if (srcSplit.unit == Guid.Empty)
            {
                split.enteredQtyAses = split.qty;
                split.unit = Guid.Empty;
                split.rate = srcSplit.rate;
                return;
            }

            unitsInfo u = OLManager.unitss.Get(srcSplit.unit);

            decimal asQty = split.qty / u.ratio;
            asQty = asQty.trim(u.digits);

            if ((asQty * u.ratio).eq(split.qty))
            {
                split.enteredQtyAses = asQty;
                split.unit = srcSplit.unit;
                split.rate = srcSplit.rate;
                return;
            }

            split.enteredQtyAses = split.qty;
            split.unit = Guid.Empty;
            split.rate = srcSplit.rate / u.ratio;
        }

        /// <summary>
        /// True when any split has an adjusted quantity, i.e. other documents have adjusted against
        /// this voucher. It drives the cmdOSDTarg button.
        /// </summary>
        bool OISDHasTargAdj()
        {
            foreach (CashedASplitInfo si in vou.aSplit)
            {
                if (si.aSplit.adjQty != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// True when any split is linked to a source voucher. It drives the cmdOSDSrc button.
        /// </summary>
        bool OISDHasSrcAdj()
        {
            foreach (CashedASplitInfo si in vou.aSplit)
            {
                if (si.aSplit.srcVou != Guid.Empty) return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds both grids from the current splits. Item amounts, tax amounts and other entries
        /// are summed into tTamt; the party split 0 is then set to -tTamt so the voucher balances.
        /// It ends by running the script hook and updating the rounding button.
        /// </summary>
        void FillList()
        {
            EditGridData iSourceData, sSourceData;
            int i, j, r;
            decimal tTamt, tIamt, tIqty;
            bool ibn;
            ItemInfo ii;
            Guid taxCat, taxCalc;
            List<GridColumn> iColumns = new List<GridColumn>();
            GridColumn tcc;
            CachedCustomFields ccf = new CachedCustomFields();

            #region Generate GridColumn

            // Every row must add its cells in this column order: row number, item/account,
            // quantity, unit, tax rates, the optional rate and amount, then one cell per lcc
            // column.
            iColumns.Add(new GridColumn() { Title = "@", Width = 25, type = ColumnType.CT_INT });
            iColumns.Add(new GridColumn() { Title = "t_item_acc", Width = 200, type = ColumnType.CT_STRING });
            iColumns.Add(new GridColumn() { Title = "t_qty", Width = 80, type = ColumnType.CT_UQTY });
            iColumns.Add(new GridColumn() { Title = "t_unit", Width = 80, type = ColumnType.CT_STRING });
            iColumns.Add(new GridColumn() { Title = CompSettingManager.settings.IsIndiaGST ? "t_gst_rates" : "on_taxgroup", Width = 80, type = ColumnType.CT_STRING });
            // Rate and amount appear only when the rateamt field is not hidden; the row cells and
            // the footer check the same setting, so the column counts stay aligned.
            if (Options.splitFields.Get(vou, const_split_fields.rateamt) != const_split_fields_visibality.hide)
            {
                iColumns.Add(new GridColumn() { Title = "t_rate", Width = 80, type = ColumnType.CT_UAMT });
                iColumns.Add(new GridColumn() { Title = "t_amt", Width = 80, type = ColumnType.CT_UAMT });
            }
            // Index of the first lcc column. The footer totals each lcc column at i + fixedCols,
            // e.g. 7 when rate and amount are shown.
            int fixedCols = iColumns.Count;

            // Per row, the item's custom fields are read into ccf once, at the first item
            // custom-field column.
            bool isEItem = false;
            foreach (LccDef lc in lcc)
            {
                // The column kinds offered by iSplitsGrid_EditColumns.
                switch (lc.type)
                {
                    case LccType.SPItemCusField:
                    case LccType.SPEntryCusField:
                        tcc = GridColumn.GetColumnDefFromCustomField((CusFldDefInfo)OLManager.CusFldDefs.gcGet(lc.id));
                        if (tcc != null)
                            iColumns.Add(tcc);
                        break;
                    case LccType.SPTaxesAcc:
                        iColumns.Add(new GridColumn() { Title = "@" + OLManager.Accounts.GetName(lc.id), Width = 80, type = ColumnType.CT_UAMT });
                        break;
                    case LccType.SPTaxesGrp:
                        iColumns.Add(new GridColumn() { Title = "@" + OLManager.Groups.GetName(lc.id), Width = 80, type = ColumnType.CT_UAMT });
                        break;
                }
            }
            #endregion

            iSourceData = new EditGridData();
            iSourceData.Init(iColumns);

            tIamt = 0;
            tTamt = 0;
            tIqty = 0;
            // i is the grid row and j the index into vou.aSplit. BegingRow(i) makes GetSelectedInt
            // return i, which the edit and delete handlers map back through visibleSPSplits.
            for (i = 0; i < edInfo.visibleSPSplits.Count; i++)
            {
                isEItem = false;
                j = edInfo.visibleSPSplits[i];

                #region Item Grid
                iSourceData.BegingRow(i);

                iSourceData.AddCell(i + 1);
                // An account-only line shows the account name; an item line shows "Item
                // (Account)".
                if (vou.aSplit[j].aSplit.item == Guid.Empty)
                    iSourceData.AddCell(OLManager.Accounts.GetName(vou.aSplit[j].aSplit.acc));
                else
                    iSourceData.AddCell(OLManager.Items.GetName(vou.aSplit[j].aSplit.item) + " (" + OLManager.Accounts.GetName(vou.aSplit[j].aSplit.acc) + ")");

                if (vou.aSplit[j].aSplit.item == Guid.Empty)
                {
                    iSourceData.AddCell(null);
                    iSourceData.AddCell("");
                }
                else
                {

                    ii = (ItemInfo)OLManager.Items.gcGet(vou.aSplit[j].aSplit.item);
                    if (ii == null)
                    {
                        iSourceData.AddCell(null);
                        iSourceData.AddCell("");
                    }
                    else
                    {
                        Gartevex.Core.OLHelper.OtherUnits ou = new Gartevex.Core.OLHelper.OtherUnits(ii);

                        // For party-debit types, quantities and amounts are negated for display,
                        // so a stored -5 shows as 5.
                        if (VouDef.def[vou.hdr.type].isPartyDr)
                            iSourceData.AddCell(new QtyDecPt(0 - vou.aSplit[j].aSplit.enteredQtyAses, ou.GetUnitDecPlaces(vou.aSplit[j].aSplit.unit)));
                        else
                            iSourceData.AddCell(new QtyDecPt(vou.aSplit[j].aSplit.enteredQtyAses, ou.GetUnitDecPlaces(vou.aSplit[j].aSplit.unit)));
                        iSourceData.AddCell(ou.GetUnitName(vou.aSplit[j].aSplit.unit));
                    }

                }

                // The tax column is blank until edInfo has computed tax details for this split.
                if (edInfo.taxCalcDet == null || edInfo.taxCalcDet.splitTaxes[j] == null)
                {
                    iSourceData.AddCell("");
                }
                else
                {
                    iSourceData.AddCell(edInfo.taxCalcDet.splitTaxes[j].GetTaxDetails());
                }

                if (Options.splitFields.Get(vou, const_split_fields.rateamt) != const_split_fields_visibality.hide)
                {
                    iSourceData.AddCell(vou.aSplit[j].aSplit.rate);
                    if (VouDef.def[vou.hdr.type].isPartyDr)
                        iSourceData.AddCell(0 - vou.aSplit[j].aSplit.Amount);
                    else
                        iSourceData.AddCell(vou.aSplit[j].aSplit.Amount);
                }

                // Totals use stored signs. tIamt feeds only the item footer, while tTamt carries
                // on to include taxes and other entries.
                tTamt += vou.aSplit[j].aSplit.Amount;
                tIamt += vou.aSplit[j].aSplit.Amount;
                tIqty += vou.aSplit[j].aSplit.qty;

                // Outside Indian GST, the tax calculation now active for the item's tax category,
                // sales/purchase type and date is compared with the one stored on the line. A
                // mismatch marks the row with an error. An item with no tax category, or a line
                // with no item, expects none.
                if (!CompSettingManager.settings.IsIndiaGST)
                {
                    taxCalc = Guid.Empty;
                    ii = (ItemInfo)OLManager.Items.gcGet(vou.aSplit[j].aSplit.item);
                    if (ii != null)
                    {
                        taxCat = ii.taxCat;
                        if (taxCat != Guid.Empty)
                            taxCalc = OLManager.TaxCats.GetActiveCalc(taxCat, vou.hdr.spType, edInfo.EditedDate);
                        else
                            taxCalc = Guid.Empty;
                    }
                    if (taxCalc != vou.aSplit[j].aSplit.taxcalc)
                    {
                        iSourceData.SetRowError("e_taxcalc_mm",
                            (vou.aSplit[j].aSplit.taxcalc == Guid.Empty) ? "None" : OLManager.TaxCalcs.GetName(vou.aSplit[j].aSplit.taxcalc),
                            OLManager.TaxCalcs.GetName(taxCalc)
                            );
                    }
                }

                foreach (LccDef lc in lcc)
                {
                    switch (lc.type)
                    {
                        case LccType.SPItemCusField:
                            if (vou.aSplit[j].aSplit.item == Guid.Empty)
                            {
                                iSourceData.AddCell(null);
                            }
                            else
                            {
                                if (!isEItem)
                                {
                                    isEItem = true;
                                    ccf.Read(vou.aSplit[j].aSplit.item);
                                }
                                if (ccf.data.ContainsKey(lc.id))
                                {
                                    iSourceData.AddCell(GridColumn.GetCellDataFromCustomField(ccf, lc.id));

                                }
                                else
                                {
                                    iSourceData.AddCell(null);
                                }
                            }
                            break;
                        case LccType.SPEntryCusField:
                            if (vou.aSplit[j].cusData.data.ContainsKey(lc.id))
                            {
                                iSourceData.AddCell(GridColumn.GetCellDataFromCustomField(vou.aSplit[j].cusData, lc.id));

                            }
                            else
                            {
                                iSourceData.AddCell(null);
                            }
                            break;
                        // Shows the entered amount of the line's first tax posted to the chosen
                        // account, blank if the line has none.
                        case LccType.SPTaxesAcc:
                            if (edInfo.taxCalcDet.splitTaxes[j] != null)
                            {
                                for (r = 0; r < edInfo.taxCalcDet.splitTaxes[j].taxes.Count; r++)
                                {
                                    if (edInfo.taxCalcDet.splitTaxes[j].taxes[r].taxacc == lc.id)
                                        break;
                                }
                                if (r < edInfo.taxCalcDet.splitTaxes[j].taxes.Count)
                                {
                                    iSourceData.AddCell((VouDef.def[vou.hdr.type].isPartyDr) ?
                                        0 - edInfo.taxCalcDet.splitTaxes[j].taxes[r].enteredTaxamt :
                                        edInfo.taxCalcDet.splitTaxes[j].taxes[r].enteredTaxamt);
                                }
                                else
                                {
                                    iSourceData.AddCell(null);
                                }
                            }
                            else
                            {
                                iSourceData.AddCell(null);
                            }
                            break;
                        // Sums the line's taxes whose accounts fall under the chosen group: taxes
                        // of 9 and 9 under it show 18.
                        case LccType.SPTaxesGrp:
                            if (edInfo.taxCalcDet.splitTaxes[j] != null)
                            {
                                decimal di = 0;
                                for (r = 0; r < edInfo.taxCalcDet.splitTaxes[j].taxes.Count; r++)
                                {
                                    if (OLManager.Groups.IsUnder(OLManager.Accounts.GetParent(edInfo.taxCalcDet.splitTaxes[j].taxes[r].taxacc), lc.id))
                                        di += edInfo.taxCalcDet.splitTaxes[j].taxes[r].enteredTaxamt;
                                }
                                iSourceData.AddCell((VouDef.def[vou.hdr.type].isPartyDr) ?
                                        0 - di :
                                        di);
                            }
                            else
                            {
                                iSourceData.AddCell(null);
                            }
                            break;
                    }
                }

                iSourceData.EndRow();
            }
            // Footer cells follow the same column order. Item amounts show as an absolute total,
            // and each lcc column shows the grid's own total for that column.
            iSourceData.BegingFooter();
            iSourceData.AddCell(null);
            iSourceData.AddCell("Total");
            iSourceData.AddCell(null);
            iSourceData.AddCell(null);
            iSourceData.AddCell(null);
            if (Options.splitFields.Get(vou, const_split_fields.rateamt) != const_split_fields_visibality.hide)
            {
                iSourceData.AddCell(null);
                iSourceData.AddCell(tIamt.abs());
            }
            for (i = 0; i < lcc.Count; i++)
            {
                iSourceData.AddCell(iSourceData.GetTotal((i + fixedCols)));
            }
            iSourceData.EndRow();

            iSplitsGrid.Init(iSourceData);
            #endregion

            #region Tax and other details
            // Second grid: an Add/Less marker, the account and the amount.
            sSourceData = new EditGridData();
            sSourceData.Init(
                new List<GridColumn>()
                {
                    new GridColumn() { Title="@", Width=70, type=ColumnType.CT_STRING },
                    new GridColumn() { Title="t_acc", Width=200, type=ColumnType.CT_STRING },
                    new GridColumn() { Title="t_amt", Width=80, type=ColumnType.CT_UAMT }
                });

            // Every computed tax row uses row id -2. Selecting any of them opens the tax editor
            // through cmdEditSSplit_Click, and they cannot be deleted.
            for (i = 0; i < edInfo.taxes.Count; i++)
            {
                sSourceData.BegingRow(-2);
                // Add marks a negative tax on a party-debit type, or a positive one otherwise;
                // both enlarge the party total, which is the negated sum. A zero tax shows a blank
                // marker.
                if (edInfo.taxes[i].enteredTaxAmt == 0)
                    sSourceData.AddCell("");
                else
                    sSourceData.AddCell((
                        (VouDef.def[vou.hdr.type].isPartyDr && edInfo.taxes[i].enteredTaxAmt < 0) ||
                        (!VouDef.def[vou.hdr.type].isPartyDr && edInfo.taxes[i].enteredTaxAmt > 0)
                        ) ? "Add" : "Less"
                        , 1);
                sSourceData.AddCell(edInfo.taxes[i].accInfo.name, 1);
                tTamt += edInfo.taxes[i].enteredTaxAmt;
                // A tax whose entered amount differs from the computed one gets the ERROR cell
                // attribute.
                ibn = edInfo.taxes[i].enteredTaxAmt != edInfo.taxes[i].computedTaxAmt;
                if (VouDef.def[vou.hdr.type].isPartyDr)
                    sSourceData.AddCell(0 - edInfo.taxes[i].enteredTaxAmt, (1) | ((ibn) ? Gartevex.LorroVik.Engine.Controls.acEditGrid.EGCellAttributes.ERROR : 0));
                else
                    sSourceData.AddCell(edInfo.taxes[i].enteredTaxAmt, (1) | ((ibn) ? Gartevex.LorroVik.Engine.Controls.acEditGrid.EGCellAttributes.ERROR : 0));

                sSourceData.EndRow();
            }

            // Other account entries use their position in visibleSndSplits as row id, which
            // cmdEditSSplit_Click and cmdDelSSplit_Click map back to the split index.
            for (i = 0; i < edInfo.visibleSndSplits.Count; i++)
            {
                j = edInfo.visibleSndSplits[i];

                sSourceData.BegingRow(i);
                sSourceData.AddCell(
                    (
                    (VouDef.def[vou.hdr.type].isPartyDr && vou.aSplit[j].aSplit.Amount < 0) ||
                    (!VouDef.def[vou.hdr.type].isPartyDr && vou.aSplit[j].aSplit.Amount > 0)
                    ) ? "Add" : "Less"
                    );
                sSourceData.AddCell(OLManager.Accounts.GetName(vou.aSplit[j].aSplit.acc));
                tTamt += vou.aSplit[j].aSplit.Amount;

                if (VouDef.def[vou.hdr.type].isPartyDr)
                    sSourceData.AddCell(0 - vou.aSplit[j].aSplit.Amount);
                else
                    sSourceData.AddCell(vou.aSplit[j].aSplit.Amount);

                sSourceData.EndRow();
            }
            sSourceData.BegingFooter();
            sSourceData.AddCell("");
            sSourceData.AddCell("Total");

            sSourceData.AddCell(tTamt.abs());

            sSourceData.EndRow();
            // The party takes the balancing amount: items -1000 and tax -180 give tTamt -1180, so
            // the party amount is 1180 and the balance label shows 1180.
            partyAmount = 0 - tTamt;

            sSplitsGrid.Init(sSourceData);

            lblBalance.Text = (0 - tTamt).sAmt();
            // Writing the balance into split 0 on every rebuild keeps the party amount in step
            // with each add, edit or delete.
            vou.aSplit[0].aSplit.Amount = 0 - tTamt;
            edInfo.ModifiedASplit(0, false);

            // Shown only while some line is linked to a source voucher.
            cmdOSDSrc.Visible = OISDHasSrcAdj();

            // The grid was reinitialised, so the edit and delete buttons are re-evaluated for
            // whatever is now selected.
            sSplitsGrid_aqValueChangedByUser();
            #endregion

            // Lets a script named after the form's Name, with "_FillList" appended, adjust the
            // dialog, voucher or edit state after each rebuild.
            AqScriptManager.CallFunc(this.Name + "_FillList", new Dictionary<string, object>()
                                { {"dlg", this}, {"vou", vou}, {"edInfo", edInfo} });

            // Rounding is offered only when a rounding method and a rounding account are
            // configured. It is enabled only while the party amount differs from its rounded
            // value.
            if (CompSettingManager.settings.invoiceRoundMethod == const_rounding.none || CompSettingManager.settings.roundingAcc == Guid.Empty)
            {
                cmdRound.Visible = false;
            }
            else
            {
                cmdRound.Visible = true;
                cmdRound.Enabled = GetRoundingAmount() != 0;
            }
        }

        /// <summary>
        /// Rounded minus unrounded party amount: 1180.40 rounded to 1180 gives -0.40. Zero means
        /// nothing to round.
        /// </summary>
        decimal GetRoundingAmount()
        {
            decimal roundedPartyAmt = partyAmount.RoundAmt(CompSettingManager.settings.invoiceRoundMethod, CompSettingManager.settings.invoiceRoundTo);
            decimal diff = roundedPartyAmt - partyAmount;
            return diff;
        }

        /// <summary>
        /// A new date can change active tax calculations, so taxes are recomputed before the grids
        /// are rebuilt.
        /// </summary>
        protected override void DateChanged()
        {
            edInfo.PartyOrDateChanged();
            FillList();
        }

        /// <summary>
        /// Shows the party name in the tool strip, in red with a message if the account is deleted.
        /// It also refreshes the target-document button and the outstanding-document status.
        /// </summary>
        private void ShowPartyInformation()
        {
            lblParty.Text = OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc);

            if (OLManager.Accounts.IsDeleted(vou.aSplit[0].aSplit.acc))
            {
                lblParty.ForeColor = Color.Red;
                MsgBox.Show("e_del_party", OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc));

            }
            else
            {
                lblParty.ForeColor = Color.Black;
            }


            cmdOSDTarg.Visible = OISDHasTargAdj();
            UpdateOSDStatus();
        }

        /// <summary>
        /// For a new voucher whose party is under the cash or bank groups, frmSPDetailsCB is shown
        /// first. New vouchers that already have lines, such as pulled ones, get taxes computed.
        /// Only then are the grids filled and the party shown.
        /// </summary>
        private void frmEditVouSP_Load(object sender, EventArgs e)
        {
            if (vou.hdr.id == Guid.Empty)
            {
                AccountInfo ai = (AccountInfo)OLManager.Accounts.gcGet(vou.aSplit[0].aSplit.acc);
                if (OLManager.Groups.IsUnder(ai.parent, GroupList.PDG_CASH) || OLManager.Groups.IsUnder(ai.parent, GroupList.PDG_BANK))
                {
                    frmSPDetailsCB frm = new frmSPDetailsCB(vou, edInfo);
                    frm.ShowDialog();
                }
            }
            if (lcc == null)
                lcc= new List<LccDef>();

            // A new voucher with only the party split has nothing to recompute.
            if (vou.hdr.id == Guid.Empty && vou.aSplit.Count>1)
            {
                edInfo.PartyOrDateChanged();
            }
            FillList();
            ShowPartyInformation();

        }
        /// <summary>
        /// Opens the item-line dialog for a new prt line. It returns true only on OK, which lets
        /// iSplitsGrid_Enter keep adding lines until the user cancels; read-only mode returns false
        /// at once.
        /// </summary>
        private bool AddISplit()
        {
            if (isReadOnly) return false;

            CashedASplitInfo si = new CashedASplitInfo(new aSplitInfo());
            si.aSplit.SetDefaults();
            si.aSplit.id = Guid.NewGuid();

            si.aSplit.godown = prevGodown;
            si.aSplit.entryType = (int)SplitType.prt;

            // Index -1 and true mark a new line that has no source voucher and no open source
            // quantity.
            frmISplit f = new frmISplit(vou, edInfo, edInfo.EditedDate, si, -1, true, null, 0, null, cvDef);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The next new line defaults to the godown of this confirmed line.
                prevGodown = si.aSplit.godown;
                edInfo.AddASplit(si);

                FillList();
                IsModified = true;

                return true;
            }

            return false;
        }

        private void cmdAddISplit_Click(object sender, EventArgs e)
        {
            AddISplit();
        }

        /// <summary>
        /// Returns the copy in srcVouList when present, otherwise reads the voucher. The caller
        /// handles a null result as a line without a source.
        /// </summary>
        private VoucherInfo FindSrouceVoucher(Guid srcid)
        {
            int i;

            for (i = 0; i < srcVouList.Count; i++)
            {
                if (srcVouList[i].hdr.id == srcid)
                {
                    return srcVouList[i];
                }
            }

            VoucherInfo ret = VoucherList.Read(srcid);
            return ret;
        }

        /// <summary>
        /// For a source-linked line, passes the source voucher number and the quantity it may still
        /// claim: the source line's open quantity plus what this line already posted. Unlinked
        /// lines get no number and zero.
        /// </summary>
        private void cmdEditISplit_Click(object sender, EventArgs e)
        {
            if (isReadOnly) return;
            frmISplit f;
            int i, j;
            string v;
            decimal d;


            VoucherInfo srcVou = null;

            i = iSplitsGrid.GetSelectedInt();
            if (i >= 0)
            {
                j = edInfo.visibleSPSplits[i];

                if (vou.aSplit[j].aSplit.srcVou == Guid.Empty)
                {
                    v = null;
                    d = 0;
                }
                else
                {
                    srcVou = FindSrouceVoucher(vou.aSplit[j].aSplit.srcVou);
                    if (srcVou == null)
                    {
                        v = null;
                        d = 0;
                    }
                    else
                    {
                        v = srcVou.hdr.vounum;
                        d = 0;
                        foreach (CashedASplitInfo isp in srcVou.aSplit)
                        {
                            if (isp.aSplit.id == vou.aSplit[j].aSplit.srcSplit)
                            {
                                // Source 10 with 6 adjusted, of which this line posted 4, gives 10
                                // - 6 + 4 = 8 available.
                                d = isp.aSplit.qty - isp.aSplit.adjQty + ((postedSrcQty.ContainsKey(vou.aSplit[j].aSplit.id)) ? postedSrcQty[vou.aSplit[j].aSplit.id] : 0);
                                break;
                            }
                        }
                    }
                }

                // ModifiedASplit is told whether the amount changed, by comparing against this
                // value taken before the dialog.
                decimal preAmt = vou.aSplit[j].aSplit.Amount;

                f = new frmISplit(vou, edInfo, edInfo.EditedDate, vou.aSplit[j], j, false, v, d, srcVou, cvDef);

                if (f.ShowDialog() == DialogResult.OK)
                {
                    edInfo.ModifiedASplit(j, (vou.aSplit[j].aSplit.Amount != preAmt));
                    FillList();
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// Lines with an adjusted quantity are refused, since other documents have adjusted against
        /// them.
        /// </summary>
        private void cmdDelISplit_Click(object sender, EventArgs e)
        {
            int i, j;
            i = iSplitsGrid.GetSelectedInt();
            if (i >= 0)
            {
                j = edInfo.visibleSPSplits[i];
                if (vou.aSplit[j].aSplit.adjQty != 0)
                {
                    MsgBox.Show("e_no_del_osd_entry");
                    return;
                }
                edInfo.DeleteASplit(j);
                FillList();
                IsModified = true;
            }
        }

        /// <summary>
        /// The new entry is placed at the end of the other-entries list, at position
        /// visibleSndSplits.Count. It returns true on OK so sSplitsGrid_Enter can keep adding.
        /// </summary>
        private bool AddSSplit()
        {
            if(isReadOnly) return false;
            CashedASplitInfo si = new CashedASplitInfo(new aSplitInfo());
            si.aSplit.SetDefaults();
            si.aSplit.id = Guid.NewGuid();

            frmASplit f = new frmASplit(vou, edInfo, edInfo.EditedDate, si, edInfo.visibleSndSplits.Count, cvInfo, cvDef, true);
            if (f.ShowDialog() == DialogResult.OK)
            {
                edInfo.AddASplit(si);
                FillList();
                IsModified = true;

                return true;
            }
            return false;
        }

        private void cmdAddSSplit_Click(object sender, EventArgs e)
        {
            AddSSplit();
        }

        /// <summary>
        /// Manual tax edits set edInfo.TaxesEdited and trigger a rebuild only when the dialog
        /// reports a change.
        /// </summary>
        private void EditTaxes()
        {
            frmEditTaxes f = new frmEditTaxes(edInfo.taxes, VouDef.def[vou.hdr.type].isPartyDr);
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (f.result_TaxesEdited)
                {
                    edInfo.TaxesEdited = true;
                    FillList();
                    IsModified = true;
                }
            }
        }

        private void cmdEditSSplit_Click(object sender, EventArgs e)
        {
            if (isReadOnly) return;
            frmASplit f;
            int i;
            i = sSplitsGrid.GetSelectedInt();

            // Row id -2 is a computed tax row, which opens the tax editor instead of an entry
            // dialog.
            if (i == -2)
            {
                EditTaxes();
                return;
            }

            if (i >= 0)
            {
                i = edInfo.visibleSndSplits[i];

                decimal preAmt = vou.aSplit[i].aSplit.Amount;

                f = new frmASplit(vou, edInfo, edInfo.EditedDate, vou.aSplit[i], i, cvInfo, cvDef, false);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    edInfo.ModifiedASplit(i, (preAmt != vou.aSplit[i].aSplit.Amount));
                    FillList();
                    IsModified = true;
                }
            }
        }

        private void cmdDelSSplit_Click(object sender, EventArgs e)
        {
            if (isReadOnly) return;
            int i, j;
            i = sSplitsGrid.GetSelectedInt();
            if (i >= 0)
            {
                j = edInfo.visibleSndSplits[i];
                edInfo.DeleteASplit(j);
                FillList();
                IsModified = true;
            }
        }

        /// <summary>
        /// A voucher needs at least one item line before the base checks run.
        /// </summary>
        public override bool CanAcceptData()
        {
            if (edInfo.visibleSPSplits.Count < 1)
            {
                MsgBox.Show("e_vou_item_entry");
                return false;
            }
            return base.CanAcceptData();
        }

        public override void ReadData()
        {
            base.ReadData();
        }

        /// <summary>
        /// Collects each distinct source voucher once, in first-seen order, and lists them; nothing
        /// opens when there are none.
        /// </summary>
        private void cmdOSDSrc_Click(object sender, EventArgs e)
        {
            List<VoucherInfo> vlist = new List<VoucherInfo>();
            HashSet<Guid> srcVous = new HashSet<Guid>();
            foreach (CashedASplitInfo isp in vou.aSplit)
            {
                if (isp.aSplit.srcVou != Guid.Empty && !srcVous.Contains(isp.aSplit.srcVou))
                {
                    vlist.Add(VoucherList.Read(isp.aSplit.srcVou));
                    srcVous.Add(isp.aSplit.srcVou);
                }
            }
            if (vlist.Count > 0)
            {
                frmShowOSDList f = new frmShowOSDList(vlist, false);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Lists the vouchers that adjusted against this one, if any.
        /// </summary>
        private void cmdOSDTarg_Click(object sender, EventArgs e)
        {
            List<VoucherInfo> vlist = OLManager.osDocs.GetTargVouListForVou(vou);
            if (vlist.Count > 0)
            {
                frmShowOSDList f = new frmShowOSDList(vlist, true);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the drop-down with text for the three add actions; any other action hides it.
        /// </summary>
        void ShowOSBAction()
        {
            cmdOsbAction.Visible = true;
            switch (edInfo.osbAction)
            {
                case VouEditOSBAction.add_sp_onacc:
                    cmdOsbAction.Text = "On Account";
                    break;
                case VouEditOSBAction.add_sp_newref:
                    cmdOsbAction.Text = "New Outstanding Bill";
                    break;
                case VouEditOSBAction.add_sp_adjust:
                    cmdOsbAction.Text = "Adjust Against Referance";
                    break;
                default:
                    cmdOsbAction.Visible = false;
                    break;
            }
        }

        private void cmdOsbOnAccount_Click(object sender, EventArgs e)
        {
            edInfo.osbAction = VouEditOSBAction.add_sp_onacc;
            ShowOSBAction();
        }

        private void cmdOsbNew_Click(object sender, EventArgs e)
        {
            edInfo.osbAction = VouEditOSBAction.add_sp_newref;
            ShowOSBAction();
        }

        /// <summary>
        /// The information message appears before the drop-down text changes.
        /// </summary>
        private void cmdOsbAdvance_Click(object sender, EventArgs e)
        {
            edInfo.osbAction = VouEditOSBAction.add_sp_adjust;

            Engine.Common.MsgBox.Show("i_osb_advance");

            ShowOSBAction();
        }

        private void iSplitsGrid_aqDoubleClick(object id)
        {
            cmdEditISplit_Click(null, null);
        }

        /// <summary>
        /// Entering an empty item grid opens the add dialog repeatedly until it is cancelled.
        /// </summary>
        private void iSplitsGrid_Enter(object sender, EventArgs e)
        {
            if (edInfo.visibleSPSplits.Count == 0)
            {
                while (AddISplit()) ;
            }
        }

        /// <summary>
        /// Opens add dialogs only when there are neither other entries nor computed taxes.
        /// </summary>
        private void sSplitsGrid_Enter(object sender, EventArgs e)
        {
            if (edInfo.visibleSndSplits.Count == 0 && edInfo.taxes.Count == 0)
            {
                while (AddSSplit()) ;
            }
        }

        private void sSplitsGrid_aqDoubleClick(object id)
        {
            cmdEditSSplit_Click(null, null);
        }

        /// <summary>
        /// Edit is allowed on entries and tax rows (-2); delete only on entries.
        /// </summary>
        private void sSplitsGrid_aqValueChangedByUser()
        {
            int i = sSplitsGrid.GetSelectedInt();
            cmdEditSSplit.Enabled = ((i >= 0 || i == -2) && !isReadOnly);
            cmdDelSSplit.Enabled = (i >= 0 && !isReadOnly);
        }

        /// <summary>
        /// Restores the extra item columns from the saved "lccItems" attribute when present.
        /// </summary>
        protected override void SetDlgAttribs(Dictionary<string, string> attribs)
        {
            if (attribs.ContainsKey("lccItems"))
            {
                lcc = LccDef.strtoobj(attribs["lccItems"]);
            }
        }

        /// <summary>
        /// Saves the extra columns; an empty or missing list removes the key.
        /// </summary>
        protected override void GetDlgAttribs(Dictionary<string, string> attribs)
        {
            if (lcc == null || lcc.Count == 0)
            {
                if (attribs.ContainsKey("lccItems"))
                    attribs.Remove("lccItems");
            }
            else
            {
                attribs["lccItems"] = LccDef.objtostr(lcc);
            }
        }
        #endregion

        /// <summary>
        /// Sets the flag and accepts the dialog, so the acceptance step sees that the bill handling
        /// change was requested.
        /// </summary>
        private void cmdOsbChange_Click(object sender, EventArgs e)
        {
            isOSBCheangeRequeted = true;
            AcceptDialog();
        }

        /// <summary>
        /// FillList reads the same lcc list passed to the dialog, so confirmed column choices show
        /// on the rebuild.
        /// </summary>
        private void iSplitsGrid_EditColumns()
        {
            // Initialize list if not already done
            if (lcc == null)
                lcc = new List<LccDef>();

            Gartevex.LorroVik.Forms.Other.frmGridCols f = new Other.frmGridCols(
                    new List<int>() {  LccType.SPItemCusField, LccType.SPEntryCusField, LccType.SPTaxesAcc, LccType.SPTaxesGrp },
                    lcc, vou.hdr.type);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FillList();
            }
        }

        /// <summary>
        /// Adds an entry on the rounding account for the rounding difference: party 1180.40 rounded
        /// to 1180 adds 0.40. The rebuild then gives tTamt -1180 and party 1180, and disables the
        /// button.
        /// </summary>
        private void cmdRound_Click(object sender, EventArgs e)
        {
            CashedASplitInfo s = new CashedASplitInfo(new aSplitInfo());
            s.aSplit.SetDefaults();
            s.aSplit.id = Guid.NewGuid();

            decimal roundedPartyAmt = partyAmount.RoundAmt(CompSettingManager.settings.invoiceRoundMethod, CompSettingManager.settings.invoiceRoundTo);

            s.aSplit.Amount = partyAmount - roundedPartyAmt;
            s.aSplit.acc = CompSettingManager.settings.roundingAcc;
            edInfo.AddASplit(s);

            FillList();
            IsModified = true;
        }

        /// <summary>
        /// Shows the per-line tax breakdown from edInfo.taxCalcDet for the voucher.
        /// </summary>
        private void cmdIsplitTaxes_Click(object sender, EventArgs e)
        {
            frmVouTaxDetails f = new frmVouTaxDetails(edInfo.taxCalcDet, vou);
            f.ShowDialog();
        }

        /// <summary>
        /// Not-applicable vouchers hide the status group. Open and partly adjusted vouchers offer
        /// Force Close, fully adjusted ones hide the button, and force-closed ones offer the undo.
        /// </summary>
        void UpdateOSDStatus()
        {
            OSDStatus status = VoucherList.GetOSDStatus(vou);

            if (status == OSDStatus.notApplicable)
            {
                sepOsdStat.Visible = false;
                lblOsdStat.Visible = false;
                cmdForceClose.Visible = false;
                return;
            }

            sepOsdStat.Visible = true;
            lblOsdStat.Visible = true;
            cmdForceClose.Visible = true;
            cmdForceClose.Text = "Force Close";

            switch (status)
            {
                case OSDStatus.notAdjusted: lblOsdStat.Text = "Open"; break;
                case OSDStatus.partiallyAdjusted: lblOsdStat.Text = "Open (Partially Adjusted)"; break;
                case OSDStatus.fulllyAdjusted: lblOsdStat.Text = "Closed"; cmdForceClose.Visible = false; break;
                case OSDStatus.ForceClosed: lblOsdStat.Text = "Forced Closed"; cmdForceClose.Text = "Undo Force Close"; break;
            }
        }

        /// <summary>
        /// Toggles the header flag and refreshes the status display; the change is kept only when
        /// the voucher is saved.
        /// </summary>
        private void cmdForceClose_Click(object sender, EventArgs e)
        {
            vou.hdr.forceClosed = !vou.hdr.forceClosed;

            IsModified = true;
            UpdateOSDStatus();
        }


        /// <summary>
        /// Snapshots the party, billing address, sales/purchase type, party type and IGST flag
        /// before frmSPDetails. A new party clears every split's source links and bill allocations,
        /// since they belonged to the old party. Any change among the snapshot values, or an edited
        /// address, triggers a tax recompute, a rebuild and a refresh of the party and bill
        /// display.
        /// </summary>
        private void ChangeParty()
        {
            Guid preParty = vou.aSplit[0].aSplit.acc;
            Guid preaddress = vou.hdr.billAddr;
            Guid spType = vou.hdr.spType;
            int ptype = vou.hdr.partyType;
            bool forceigst = vou.hdr.forceIgst;

            frmSPDetails f = new frmSPDetails(cvDef, vou,edInfo);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IsModified = true;
                if (preParty != vou.aSplit[0].aSplit.acc)
                {
                    for (int i = 0; i< vou.aSplit.Count; i++)
                    {
                        CashedASplitInfo csi = vou.aSplit[i];

                        if (csi.aSplit.srcVou != Guid.Empty && csi.aSplit.srcSplit != Guid.Empty)
                        {
                            csi.aSplit.srcVou = Guid.Empty;
                            csi.aSplit.srcSplit = Guid.Empty;
                            edInfo.ModifiedASplit(i, false);
                        }
                        if (csi.osbSplit.osbSplit != null && csi.osbSplit.osbSplit.Count > 0)
                        {
                            csi.osbSplit.osbSplit = new List<osbSplitInfo>();
                            edInfo.ModifiedASplit(i, false);

                        }

                    }
                }

                if (preParty != vou.aSplit[0].aSplit.acc || preaddress != vou.hdr.billAddr || spType != vou.hdr.spType || ptype != vou.hdr.partyType
                    || forceigst != vou.hdr.forceIgst || f.AddressEdited)
                {
                    edInfo.ModifiedASplit(0, false);
                    edInfo.PartyOrDateChanged();
                    FillList();
                    ShowPartyInformation();
                    UpdateOSBDetails();
                }
            }
        }

        /// <summary>
        /// Handles the buttons appended to aqButtons in the constructor and passes every other id
        /// to the base form.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "mnu_dtParty": ChangeParty(); break;
                case "t_profits": frmProfitPerc f = new frmProfitPerc(vou, edInfo); f.ShowDialog(); break;
                default: base.ProcessButton(btn); break;
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and wires the controls: grid double-clicks and Enter events open the item and
        /// entry dialogs, and the item grid's EditColumns event opens the column chooser. Both
        /// grids start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditVouSP));
            this.cmdDelISplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEditISplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAddISplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAddSSplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEditSSplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDelSSplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.cmdOSDSrc = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblParty = new System.Windows.Forms.ToolStripLabel();
            this.cmdOSDTarg = new System.Windows.Forms.ToolStripButton();
            this.cmdOsbAction = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmdOsbOnAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOsbNew = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOsbAdvance = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOsbChange = new System.Windows.Forms.ToolStripButton();
            this.lblCurOsbAction = new System.Windows.Forms.ToolStripLabel();
            this.sepOsdStat = new System.Windows.Forms.ToolStripSeparator();
            this.lblOsdStat = new System.Windows.Forms.ToolStripLabel();
            this.cmdForceClose = new System.Windows.Forms.ToolStripButton();
            this.iSplitsGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.sSplitsGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.listSplitter = new Gartevex.LorroVik.Engine.Controls.acSplitter();
            this.panIButtons = new Gartevex.LorroVik.Engine.Panels.pAutoWidthRightAline();
            this.cmdIsplitTaxes = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdRound = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panSButtons = new Gartevex.LorroVik.Engine.Panels.pAutoWidthRightAline();
            this.panDetails.SuspendLayout();
            this.panExHelp.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.listSplitter.Panel1.SuspendLayout();
            this.listSplitter.Panel2.SuspendLayout();
            this.listSplitter.SuspendLayout();
            this.panIButtons.SuspendLayout();
            this.panSButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDetails
            // 
            this.panDetails.Controls.Add(this.listSplitter);
            this.panDetails.Controls.Add(this.toolStrip);
            // 
            // cmdDelISplit
            // 
            this.cmdDelISplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelISplit.aqStrID = "b_del";
            this.cmdDelISplit.AutoSize = true;
            this.cmdDelISplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelISplit.FlatAppearance.BorderSize = 0;
            this.cmdDelISplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelISplit.Location = new System.Drawing.Point(5, 79);
            this.cmdDelISplit.Name = "cmdDelISplit";
            this.cmdDelISplit.Size = new System.Drawing.Size(64, 25);
            this.cmdDelISplit.TabIndex = 7;
            this.cmdDelISplit.TabStop = false;
            this.cmdDelISplit.Text = "Delete";
            this.cmdDelISplit.UseVisualStyleBackColor = true;
            this.cmdDelISplit.Click += new System.EventHandler(this.cmdDelISplit_Click);
            // 
            // cmdEditISplit
            // 
            this.cmdEditISplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditISplit.aqStrID = "b_edit";
            this.cmdEditISplit.AutoSize = true;
            this.cmdEditISplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEditISplit.FlatAppearance.BorderSize = 0;
            this.cmdEditISplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditISplit.Location = new System.Drawing.Point(5, 54);
            this.cmdEditISplit.Name = "cmdEditISplit";
            this.cmdEditISplit.Size = new System.Drawing.Size(64, 25);
            this.cmdEditISplit.TabIndex = 9;
            this.cmdEditISplit.TabStop = false;
            this.cmdEditISplit.Text = "Edit";
            this.cmdEditISplit.UseVisualStyleBackColor = true;
            this.cmdEditISplit.Click += new System.EventHandler(this.cmdEditISplit_Click);
            // 
            // cmdAddISplit
            // 
            this.cmdAddISplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddISplit.aqStrID = "b_add";
            this.cmdAddISplit.AutoSize = true;
            this.cmdAddISplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdAddISplit.FlatAppearance.BorderSize = 0;
            this.cmdAddISplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddISplit.Location = new System.Drawing.Point(5, 29);
            this.cmdAddISplit.Name = "cmdAddISplit";
            this.cmdAddISplit.Size = new System.Drawing.Size(64, 25);
            this.cmdAddISplit.TabIndex = 8;
            this.cmdAddISplit.TabStop = false;
            this.cmdAddISplit.Text = "Add";
            this.cmdAddISplit.UseVisualStyleBackColor = true;
            this.cmdAddISplit.Click += new System.EventHandler(this.cmdAddISplit_Click);
            // 
            // cmdAddSSplit
            // 
            this.cmdAddSSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddSSplit.aqStrID = "b_add";
            this.cmdAddSSplit.AutoSize = true;
            this.cmdAddSSplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdAddSSplit.FlatAppearance.BorderSize = 0;
            this.cmdAddSSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddSSplit.Location = new System.Drawing.Point(4, 26);
            this.cmdAddSSplit.Name = "cmdAddSSplit";
            this.cmdAddSSplit.Size = new System.Drawing.Size(65, 25);
            this.cmdAddSSplit.TabIndex = 8;
            this.cmdAddSSplit.TabStop = false;
            this.cmdAddSSplit.Text = "Add";
            this.cmdAddSSplit.UseVisualStyleBackColor = true;
            this.cmdAddSSplit.Click += new System.EventHandler(this.cmdAddSSplit_Click);
            // 
            // cmdEditSSplit
            // 
            this.cmdEditSSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditSSplit.aqStrID = "b_edit";
            this.cmdEditSSplit.AutoSize = true;
            this.cmdEditSSplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEditSSplit.FlatAppearance.BorderSize = 0;
            this.cmdEditSSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditSSplit.Location = new System.Drawing.Point(4, 55);
            this.cmdEditSSplit.Name = "cmdEditSSplit";
            this.cmdEditSSplit.Size = new System.Drawing.Size(65, 25);
            this.cmdEditSSplit.TabIndex = 9;
            this.cmdEditSSplit.TabStop = false;
            this.cmdEditSSplit.Text = "Edit";
            this.cmdEditSSplit.UseVisualStyleBackColor = true;
            this.cmdEditSSplit.Click += new System.EventHandler(this.cmdEditSSplit_Click);
            // 
            // cmdDelSSplit
            // 
            this.cmdDelSSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelSSplit.aqStrID = "b_del";
            this.cmdDelSSplit.AutoSize = true;
            this.cmdDelSSplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelSSplit.FlatAppearance.BorderSize = 0;
            this.cmdDelSSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelSSplit.Location = new System.Drawing.Point(4, 84);
            this.cmdDelSSplit.Name = "cmdDelSSplit";
            this.cmdDelSSplit.Size = new System.Drawing.Size(65, 25);
            this.cmdDelSSplit.TabIndex = 7;
            this.cmdDelSSplit.TabStop = false;
            this.cmdDelSSplit.Text = "Delete";
            this.cmdDelSSplit.UseVisualStyleBackColor = true;
            this.cmdDelSSplit.Click += new System.EventHandler(this.cmdDelSSplit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Tax Entries";
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new System.Drawing.Point(462, 184);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(135, 18);
            this.lblBalance.TabIndex = 1;
            this.lblBalance.Text = "lblBalance";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(321, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "Total";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.DarkGray;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdOSDSrc,
            this.toolStripLabel1,
            this.lblParty,
            this.cmdOSDTarg,
            this.cmdOsbAction,
            this.cmdOsbChange,
            this.lblCurOsbAction,
            this.sepOsdStat,
            this.lblOsdStat,
            this.cmdForceClose});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(675, 25);
            this.toolStrip.TabIndex = 107;
            this.toolStrip.Text = "toolStrip1";
            // 
            // cmdOSDSrc
            // 
            this.cmdOSDSrc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdOSDSrc.Image = global::Gartevex.Properties.Resources.iLinkIn;
            this.cmdOSDSrc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOSDSrc.Name = "cmdOSDSrc";
            this.cmdOSDSrc.Size = new System.Drawing.Size(23, 22);
            this.cmdOSDSrc.Text = "toolStripButton1";
            this.cmdOSDSrc.Click += new System.EventHandler(this.cmdOSDSrc_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(37, 22);
            this.toolStripLabel1.Text = "Party:";
            // 
            // lblParty
            // 
            this.lblParty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(0, 22);
            // 
            // cmdOSDTarg
            // 
            this.cmdOSDTarg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdOSDTarg.Image = global::Gartevex.Properties.Resources.iLinkOut;
            this.cmdOSDTarg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOSDTarg.Name = "cmdOSDTarg";
            this.cmdOSDTarg.Size = new System.Drawing.Size(23, 22);
            this.cmdOSDTarg.Text = "toolStripButton1";
            this.cmdOSDTarg.Click += new System.EventHandler(this.cmdOSDTarg_Click);
            // 
            // cmdOsbAction
            // 
            this.cmdOsbAction.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmdOsbAction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdOsbAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdOsbOnAccount,
            this.cmdOsbNew,
            this.cmdOsbAdvance});
            this.cmdOsbAction.Image = ((System.Drawing.Image)(resources.GetObject("cmdOsbAction.Image")));
            this.cmdOsbAction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOsbAction.Name = "cmdOsbAction";
            this.cmdOsbAction.Size = new System.Drawing.Size(148, 22);
            this.cmdOsbAction.Text = "toolStripDropDownButton1";
            // 
            // cmdOsbOnAccount
            // 
            this.cmdOsbOnAccount.Name = "cmdOsbOnAccount";
            this.cmdOsbOnAccount.Size = new System.Drawing.Size(255, 22);
            this.cmdOsbOnAccount.Text = "Post On Account (No Outstanding Bill)";
            this.cmdOsbOnAccount.Click += new System.EventHandler(this.cmdOsbOnAccount_Click);
            // 
            // cmdOsbNew
            // 
            this.cmdOsbNew.Name = "cmdOsbNew";
            this.cmdOsbNew.Size = new System.Drawing.Size(255, 22);
            this.cmdOsbNew.Text = "Create a New Outstanding Bill";
            this.cmdOsbNew.Click += new System.EventHandler(this.cmdOsbNew_Click);
            // 
            // cmdOsbAdvance
            // 
            this.cmdOsbAdvance.Name = "cmdOsbAdvance";
            this.cmdOsbAdvance.Size = new System.Drawing.Size(255, 22);
            this.cmdOsbAdvance.Text = "Adjust Against Existing Referance";
            this.cmdOsbAdvance.Click += new System.EventHandler(this.cmdOsbAdvance_Click);
            // 
            // cmdOsbChange
            // 
            this.cmdOsbChange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmdOsbChange.BackColor = System.Drawing.Color.White;
            this.cmdOsbChange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdOsbChange.Image = ((System.Drawing.Image)(resources.GetObject("cmdOsbChange.Image")));
            this.cmdOsbChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOsbChange.Name = "cmdOsbChange";
            this.cmdOsbChange.Size = new System.Drawing.Size(48, 22);
            this.cmdOsbChange.Text = "Change";
            this.cmdOsbChange.Click += new System.EventHandler(this.cmdOsbChange_Click);
            // 
            // lblCurOsbAction
            // 
            this.lblCurOsbAction.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblCurOsbAction.Name = "lblCurOsbAction";
            this.lblCurOsbAction.Size = new System.Drawing.Size(78, 22);
            this.lblCurOsbAction.Text = "toolStripLabel2";
            // 
            // sepOsdStat
            // 
            this.sepOsdStat.Name = "sepOsdStat";
            this.sepOsdStat.Size = new System.Drawing.Size(6, 25);
            // 
            // lblOsdStat
            // 
            this.lblOsdStat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOsdStat.Name = "lblOsdStat";
            this.lblOsdStat.Size = new System.Drawing.Size(93, 22);
            this.lblOsdStat.Text = "toolStripLabel2";
            // 
            // cmdForceClose
            // 
            this.cmdForceClose.BackColor = System.Drawing.Color.White;
            this.cmdForceClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdForceClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdForceClose.Image")));
            this.cmdForceClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdForceClose.Name = "cmdForceClose";
            this.cmdForceClose.Size = new System.Drawing.Size(89, 22);
            this.cmdForceClose.Text = "toolStripButton1";
            this.cmdForceClose.Click += new System.EventHandler(this.cmdForceClose_Click);
            // 
            // iSplitsGrid
            // 
            this.iSplitsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iSplitsGrid.aqCusPaintWidht = 0;
            this.iSplitsGrid.aqErrorColumn = true;
            this.iSplitsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iSplitsGrid.Enabled = false;
            this.iSplitsGrid.Location = new System.Drawing.Point(3, 3);
            this.iSplitsGrid.Name = "iSplitsGrid";
            this.iSplitsGrid.numFooterLines = 1;
            this.iSplitsGrid.Size = new System.Drawing.Size(596, 161);
            this.iSplitsGrid.TabIndex = 1;
            this.iSplitsGrid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.iSplitsGrid_aqDoubleClick);
            this.iSplitsGrid.Enter += new System.EventHandler(this.iSplitsGrid_Enter);
            this.iSplitsGrid.EditColumns += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.iSplitsGrid_EditColumns);
            // 
            // sSplitsGrid
            // 
            this.sSplitsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sSplitsGrid.aqCusPaintWidht = 0;
            this.sSplitsGrid.aqErrorColumn = true;
            this.sSplitsGrid.aqHideToolbar = true;
            this.sSplitsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sSplitsGrid.Enabled = false;
            this.sSplitsGrid.Location = new System.Drawing.Point(3, 19);
            this.sSplitsGrid.Name = "sSplitsGrid";
            this.sSplitsGrid.numFooterLines = 1;
            this.sSplitsGrid.Size = new System.Drawing.Size(594, 153);
            this.sSplitsGrid.TabIndex = 3;
            this.sSplitsGrid.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.sSplitsGrid_aqValueChangedByUser);
            this.sSplitsGrid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.sSplitsGrid_aqDoubleClick);
            this.sSplitsGrid.Enter += new System.EventHandler(this.sSplitsGrid_Enter);
            // 
            // listSplitter
            // 
            this.listSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listSplitter.BackColor = System.Drawing.Color.Transparent;
            this.listSplitter.Config = "0.447721179624665";
            this.listSplitter.Location = new System.Drawing.Point(1, 28);
            this.listSplitter.Name = "listSplitter";
            this.listSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // listSplitter.Panel1
            // 
            this.listSplitter.Panel1.Controls.Add(this.panIButtons);
            this.listSplitter.Panel1.Controls.Add(this.iSplitsGrid);
            // 
            // listSplitter.Panel2
            // 
            this.listSplitter.Panel2.Controls.Add(this.panSButtons);
            this.listSplitter.Panel2.Controls.Add(this.sSplitsGrid);
            this.listSplitter.Panel2.Controls.Add(this.label3);
            this.listSplitter.Panel2.Controls.Add(this.lblBalance);
            this.listSplitter.Panel2.Controls.Add(this.label1);
            this.listSplitter.Size = new System.Drawing.Size(671, 373);
            this.listSplitter.SplitterDistance = 167;
            this.listSplitter.SplitterWidth = 4;
            this.listSplitter.TabIndex = 108;
            // 
            // panIButtons
            // 
            this.panIButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panIButtons.BackColor = System.Drawing.Color.Silver;
            this.panIButtons.Controls.Add(this.cmdAddISplit);
            this.panIButtons.Controls.Add(this.cmdIsplitTaxes);
            this.panIButtons.Controls.Add(this.cmdRound);
            this.panIButtons.Controls.Add(this.cmdDelISplit);
            this.panIButtons.Controls.Add(this.cmdEditISplit);
            this.panIButtons.Location = new System.Drawing.Point(600, 3);
            this.panIButtons.Name = "panIButtons";
            this.panIButtons.Size = new System.Drawing.Size(69, 161);
            this.panIButtons.TabIndex = 107;
            // 
            // cmdIsplitTaxes
            // 
            this.cmdIsplitTaxes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdIsplitTaxes.aqStrID = "t_taxes";
            this.cmdIsplitTaxes.AutoSize = true;
            this.cmdIsplitTaxes.BackColor = System.Drawing.Color.Lavender;
            this.cmdIsplitTaxes.FlatAppearance.BorderSize = 0;
            this.cmdIsplitTaxes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdIsplitTaxes.Location = new System.Drawing.Point(5, 114);
            this.cmdIsplitTaxes.Name = "cmdIsplitTaxes";
            this.cmdIsplitTaxes.Size = new System.Drawing.Size(64, 25);
            this.cmdIsplitTaxes.TabIndex = 7;
            this.cmdIsplitTaxes.TabStop = false;
            this.cmdIsplitTaxes.Text = "Taxes";
            this.cmdIsplitTaxes.UseVisualStyleBackColor = true;
            this.cmdIsplitTaxes.Click += new System.EventHandler(this.cmdIsplitTaxes_Click);
            // 
            // cmdRound
            // 
            this.cmdRound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRound.aqStrID = "t_round";
            this.cmdRound.AutoSize = true;
            this.cmdRound.BackColor = System.Drawing.Color.Lavender;
            this.cmdRound.FlatAppearance.BorderSize = 0;
            this.cmdRound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRound.Location = new System.Drawing.Point(8, 146);
            this.cmdRound.Name = "cmdRound";
            this.cmdRound.Size = new System.Drawing.Size(61, 25);
            this.cmdRound.TabIndex = 7;
            this.cmdRound.TabStop = false;
            this.cmdRound.Text = "Round";
            this.cmdRound.UseVisualStyleBackColor = true;
            this.cmdRound.Click += new System.EventHandler(this.cmdRound_Click);
            // 
            // panSButtons
            // 
            this.panSButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panSButtons.BackColor = System.Drawing.Color.Silver;
            this.panSButtons.Controls.Add(this.cmdAddSSplit);
            this.panSButtons.Controls.Add(this.cmdDelSSplit);
            this.panSButtons.Controls.Add(this.cmdEditSSplit);
            this.panSButtons.Location = new System.Drawing.Point(600, 19);
            this.panSButtons.Name = "panSButtons";
            this.panSButtons.Size = new System.Drawing.Size(69, 183);
            this.panSButtons.TabIndex = 107;
            // 
            // frmEditVouSP
            // 
            this.aqProfFeatureStrId = "none";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(976, 608);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.Name = "frmEditVouSP";
            this.Load += new System.EventHandler(this.frmEditVouSP_Load);
            this.panDetails.ResumeLayout(false);
            this.panDetails.PerformLayout();
            this.panExHelp.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.listSplitter.Panel1.ResumeLayout(false);
            this.listSplitter.Panel2.ResumeLayout(false);
            this.listSplitter.Panel2.PerformLayout();
            this.listSplitter.ResumeLayout(false);
            this.panIButtons.ResumeLayout(false);
            this.panIButtons.PerformLayout();
            this.panSButtons.ResumeLayout(false);
            this.panSButtons.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
