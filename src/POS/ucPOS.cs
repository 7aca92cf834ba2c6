using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.POS
{
    /// <summary>
    /// The cash counter screen. Items are picked one by one into a sale bill (each pick adds one
    /// of the item, at the party's price list rate, to the configured sale account). Save Bill
    /// adds the sale voucher to the party, which is the default payment account unless another
    /// party is chosen, and a receipt voucher for every part paid by another payment method.
    /// </summary>
    public class ucPOS : UserControl
    {
        public event EngineStateChangeEvent Closed;

        private VoucherInfo vou;
        private VouEditInfo edInfo;
        private List<VouPayments> payments = new List<VouPayments>();

        private Label lblParty, lblTotal;
        private AqPosItem fldItem;
        private acEditGrid grid;
        private FlowLayoutPanel panButtons;

        public ucPOS()
        {
            BackColor = Color.White;
            // The size the controls below are placed for. Their anchor distances are taken from
            // it, and a smaller counter would squeeze them to nothing and lose them.
            MinimumSize = new Size(780, 460);

            lblParty = new Label { AutoSize = false, Location = new Point(10, 20), Size = new Size(500, 20) };
            fldItem = new AqPosItem { aqStrID = "t_item", aqLabelPos = LabelPos.Top, Location = new Point(10, 64), Size = new Size(500, 46) };
            fldItem.aqValueChangedByUser += new ValueChanged(fldItem_aqValueChangedByUser);
            grid = new acEditGrid { Location = new Point(10, 116), Size = new Size(600, 300), BorderStyle = BorderStyle.FixedSingle };
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.aqDoubleClick += new ItemDoubleClicked(grid_aqDoubleClick);
            lblTotal = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleRight, Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold), Size = new Size(300, 30) };
            lblTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblTotal.Location = new Point(310, 420);
            panButtons = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Location = new Point(620, 116), Size = new Size(150, 330) };
            panButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            AddButton("b_party_acc", delegate { ChangeParty(); });
            AddButton("b_edit", delegate { EditLine(grid.GetSelectedInt()); });
            AddButton("b_del", delegate { DeleteLine(grid.GetSelectedInt()); });
            AddButton("frmPOSMultPay", delegate { EditPayments(); });
            AddButton("@Save Bill", delegate { SaveBill(); });
            AddButton("b_clear", delegate { NewBill(); });
            AddButton("b_close", delegate { vou = null; if (Closed != null) Closed(); });
            Controls.AddRange(new Control[] { lblParty, fldItem, grid, lblTotal, panButtons });
        }

        private void AddButton(string strId, EventHandler click)
        {
            acButton b = new acButton { aqStrID = strId, Name = strId, Size = new Size(140, 30) };
            b.Click += click;
            panButtons.Controls.Add(b);
        }

        /// <summary>
        /// Called each time the counter comes to the front: a bill is started when none is open.
        /// A bill left open belongs to the company it was started in, so closing the counter drops
        /// it.
        /// </summary>
        public void Shown()
        {
            // The item list is taken here, as the company's lists exist only once it is open.
            fldItem.DataSource = "item";
            fldItem.sc = new SelectionCriteria(scType.all);
            fldItem.SetDataSource();
            fldItem.SetDefaultValue();
            fldItem.InitComplete();
            if (vou == null)
                NewBill();
            fldItem.Focus();
        }

        public void NewBill()
        {
            CompSettings cs = CompSettingManager.settings;
            vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
            vou.hdr.date = UserConfigManager.config.CurDate;
            vou.hdr.spType = cs.IsIndiaGST ? spTypeList.spIdGstSale : spTypeList.defaultSaleType;
            vou.hdr.postItems = true;
            CashedASplitInfo party = new CashedASplitInfo(new aSplitInfo());
            party.aSplit.SetDefaults();
            party.aSplit.id = Guid.NewGuid();
            vou.aSplit.Add(party);
            SetPartyFields(cs.posDefPayment.account);
            edInfo = new VouEditInfo(vou, null, Guid.Empty);
            // Tax lines are written from the computed taxes when the bill is saved.
            edInfo.NeedsTaxEntryUpdates = true;
            payments = new List<VouPayments>();
            FillList();
        }

        private void SetParty(Guid acc)
        {
            SetPartyFields(acc);
            edInfo.ModifiedASplit(0, false);
            FillList();
        }

        /// <summary>
        /// A sundry debtor or creditor brings its registration type and default address; any other
        /// account (a cash or bank payment account) is an unregistered buyer in the home state.
        /// </summary>
        private void SetPartyFields(Guid acc)
        {
            vou.aSplit[0].aSplit.acc = acc;
            vou.hdr.partyType = 2;
            vou.hdr.billAddr = CompSettingManager.settings.homeStateAddr;
            AccountInfo ai = OLManager.Accounts.GetFromDatabase(acc);
            if (ai != null && (OLManager.Groups.IsUnder(ai.parent, GroupList.PDG_SUNDRY_CRED) || OLManager.Groups.IsUnder(ai.parent, GroupList.PDG_SUNDRY_DEBT)))
            {
                vou.hdr.partyType = ai.partyType;
                Guid defAddr;
                OLManager.Addresss.GetList(acc, out defAddr);
                if (defAddr != Guid.Empty)
                    vou.hdr.billAddr = defAddr;
            }
            vou.hdr.shipAddr = vou.hdr.billAddr;
        }

        private void ChangeParty()
        {
            frmPosParty f = new frmPosParty(vou.aSplit[0].aSplit.acc);
            if (f.ShowDialog() == DialogResult.OK && f.result_party != Guid.Empty)
                SetParty(f.result_party);
        }

        private void fldItem_aqValueChangedByUser()
        {
            Guid item = fldItem.Get();
            if (item == Guid.Empty) return;
            AddItem(item);
            fldItem.Clear();
            fldItem.Focus();
        }

        /// <summary>
        /// One more of an item already on the bill goes to its line; otherwise a line for one of
        /// it is added.
        /// </summary>
        public void AddItem(Guid item)
        {
            for (int i = 1; i < vou.aSplit.Count; i++)
            {
                aSplitInfo s = vou.aSplit[i].aSplit;
                if (s.entryType == (int)SplitType.prt && s.item == item && s.unit == Guid.Empty && !s.deleted)
                {
                    s.enteredQtyAses -= 1;
                    s.qty -= 1;
                    s.Amount = DecimalExtentions.RoundAmt(s.enteredQtyAses * s.rate, 1);
                    edInfo.ModifiedASplit(i, true);
                    FillList();
                    return;
                }
            }
            ItemInfo ii = (ItemInfo)OLManager.Items.gcGet(item);
            if (ii == null) return;
            CashedASplitInfo line = new CashedASplitInfo(new aSplitInfo());
            line.aSplit.SetDefaults();
            line.aSplit.id = Guid.NewGuid();
            line.aSplit.entryType = (int)SplitType.prt;
            line.aSplit.item = item;
            line.aSplit.unit = Guid.Empty;
            line.aSplit.acc = CompSettingManager.settings.posSaleAcc;
            line.aSplit.godown = OLManager.Godowns.GetId("Main Godown");
            line.aSplit.rate = GetRate(item);
            line.aSplit.qty = -1;
            line.aSplit.enteredQtyAses = -1;
            line.aSplit.Amount = -line.aSplit.rate;
            if (ii.taxCat != Guid.Empty)
                line.aSplit.taxcalc = OLManager.TaxCats.GetActiveCalc(ii.taxCat, vou.hdr.spType, vou.hdr.date);
            edInfo.AddASplit(line);
            FillList();
        }

        /// <summary>
        /// The rate of the party's price list (the default list when it has none), else the
        /// default list's rate.
        /// </summary>
        private decimal GetRate(Guid item)
        {
            Guid party = vou.aSplit[0].aSplit.acc;
            AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(party);
            Guid plid = (acc == null || acc.prList == Guid.Empty) ? plHeaderList.defaultPrListId : acc.prList;
            decimal prList, defPrList, last;
            DateTime lastDate;
            OLManager.plHeaders.GetSalePrice(item, Guid.Empty, party, plid, out prList, out defPrList, out last, out lastDate);
            return prList != 0 ? prList : defPrList;
        }

        private void EditLine(int index)
        {
            if (index < 1 || index >= vou.aSplit.Count) return;
            frmEditPOSEntry f = new frmEditPOSEntry(vou.aSplit[index]);
            if (f.ShowDialog() == DialogResult.OK)
            {
                edInfo.ModifiedASplit(index, true);
                FillList();
            }
        }

        private void DeleteLine(int index)
        {
            if (index < 1 || index >= vou.aSplit.Count) return;
            edInfo.DeleteASplit(index);
            FillList();
        }

        private void grid_aqDoubleClick(object id)
        {
            if (id is int) EditLine((int)id);
        }

        /// <summary>
        /// The bill total: the item lines and their taxes, which the party line takes on the
        /// other side.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal t = 0;
                foreach (int i in edInfo.visibleSPSplits)
                    t -= vou.aSplit[i].aSplit.Amount;
                foreach (TaxEntry te in edInfo.taxes)
                    t -= te.enteredTaxAmt;
                return t;
            }
        }

        private void FillList()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>()
            {
                new GridColumn { Title = "t_item", Width = 250, type = ColumnType.CT_STRING },
                new GridColumn { Title = "t_qntty", Width = 80, type = ColumnType.CT_STRING },
                new GridColumn { Title = "t_rate", Width = 90, type = ColumnType.CT_UAMT },
                new GridColumn { Title = "t_amt", Width = 100, type = ColumnType.CT_UAMT }
            });
            foreach (int i in edInfo.visibleSPSplits)
            {
                aSplitInfo s = vou.aSplit[i].aSplit;
                data.BegingRow(i);
                data.AddCell(OLManager.Items.GetName(s.item));
                data.AddCell((-s.enteredQtyAses).ToString("0.###"));
                data.AddCell(s.rate);
                data.AddCell(-s.Amount);
                data.EndRow();
            }
            foreach (TaxEntry te in edInfo.taxes)
            {
                data.BegingRow(-2);
                data.AddCell(te.accInfo.name);
                data.AddCell("");
                data.AddCell(null);
                data.AddCell(-te.enteredTaxAmt);
                data.EndRow();
            }
            grid.Init(data, null);
            decimal total = Total;
            vou.aSplit[0].aSplit.Amount = total;
            lblParty.Text = Gartevex.Core.Common.StrTable.GetString("t_acc") + ": " + OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc);
            lblTotal.Text = total.aAmt();
        }

        private bool EditPayments()
        {
            frmPOSMultPay f = new frmPOSMultPay(payments, Total);
            if (f.ShowDialog() != DialogResult.OK) return false;
            payments = f.payments;
            return true;
        }

        /// <summary>
        /// Adds the sale and the receipts of the payments made by methods other than the party
        /// account itself, then starts a new bill. A split that no longer adds up to the bill (changed
        /// after it was made) is made again in Payment Details first.
        /// </summary>
        public bool SaveBill()
        {
            if (edInfo.visibleSPSplits.Count == 0) return false;
            FillList();
            decimal paid = 0;
            foreach (VouPayments p in payments) paid += p.amount;
            if (payments.Count > 0 && paid != Total && !EditPayments()) return false;
            if (!VoucherList.AddVoucherFromDlg(vou, edInfo, null, "", true))
                return false;
            foreach (VouPayments p in payments)
            {
                if (p.amount == 0 || p.pymt.account == vou.aSplit[0].aSplit.acc) continue;
                VoucherInfo rcpt = new VoucherInfo(const_voutype.receipt, Guid.Empty);
                rcpt.hdr.date = vou.hdr.date;
                rcpt.hdr.refer = vou.hdr.vounum;
                rcpt.aSplit.Add(new CashedASplitInfo(new aSplitInfo()));
                rcpt.aSplit.Add(new CashedASplitInfo(new aSplitInfo()));
                rcpt.aSplit[0].aSplit.SetDefaults();
                rcpt.aSplit[1].aSplit.SetDefaults();
                rcpt.aSplit[0].aSplit.id = Guid.NewGuid();
                rcpt.aSplit[1].aSplit.id = Guid.NewGuid();
                rcpt.aSplit[0].aSplit.acc = p.pymt.account;
                rcpt.aSplit[0].aSplit.Amount = p.amount;
                rcpt.aSplit[1].aSplit.acc = vou.aSplit[0].aSplit.acc;
                rcpt.aSplit[1].aSplit.Amount = -p.amount;
                VoucherList.Add(rcpt, false, true, false, false, false);
            }
            NewBill();
            return true;
        }
    }
}
