/*
 * A dialog for changing a voucher's party account, bill-to and ship-to addresses and sale or
 * purchase type. The constructor stores the voucher, builds the controls and adapts them to the
 * voucher's definition. SetValues copies the voucher into the fields. Picking a different account
 * reloads the address lists. ReadData writes the fields back into the same voucher object and
 * works out its party type from where the account sits in the group tree.
 */
namespace Gartevex.LorroVik.Forms.VouEdit
{
    using Gartevex.LorroVik.Engine.Forms;
    using Gartevex.LorroVik.Engine.Fields;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using GARTEVEX.Core.OLHelper;
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Change the party of the Voucher
    /// </summary>
    public class frmChangeParty : af
    {
        /// <summary>
        /// Makes the edited voucher available to scripts under the key "vou".
        /// </summary>
        protected override void AddScriptParams(Dictionary<string, object> scriptParams)
        {
            scriptParams["vou"] = this.vou;
        }

        /// <summary>
        /// Runs when the account changes. It clears both address choices and binds both combos to
        /// the one address list of the new account. It preselects an address only when the list has
        /// a single entry, or several entries and a default id. For example, three addresses with
        /// no default leave both combos empty.
        /// </summary>
        private void fldAcc_aqValueChanged()
        {
            Guid acc = this.fldAcc.Get();
            this.fldBillTo.Clear();
            this.fldShipTo.Clear();

            if (acc == Guid.Empty)
            {
                // With no account chosen, fresh empty lists keep the previous account's addresses
                // from staying selectable.
                this.fldBillTo.DataSource = new QList();
                this.fldBillTo.FillList();
                this.fldShipTo.DataSource = new QList();
                this.fldShipTo.FillList();
                return;
            }

            Guid defID = Guid.Empty;
            QList billToList = OLManager.Addresss.GetList(acc, out defID);
            this.fldBillTo.DataSource = billToList;
            this.fldBillTo.FillList();
            this.fldShipTo.DataSource = billToList;
            this.fldShipTo.FillList();
            if (billToList.data.Count == 1)
            {
                this.fldBillTo.Set(billToList.data[0].id);
                this.fldShipTo.Set(billToList.data[0].id);
            }
            else if ((billToList.data.Count > 1) && (defID != Guid.Empty))
            {
                this.fldBillTo.Set(defID);
                this.fldShipTo.Set(defID);
            }
            // The type is reset only for a non-empty account, since the empty-account branch
            // returns before reaching this line.
            this.fldSPType.Set(Guid.Empty);
        }

        private void frmChangeParty_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The voucher must be stored before the fields are filled. Purchase vouchers relabel the
        /// type field, and definitions without addresses hide both address fields.
        /// </summary>
        public frmChangeParty(SelectionCriteria sc, VoucherInfo vou)
        {
            this.vou = vou;
            this.InitializeComponent();
            this.fldAcc.sc = sc;
            if (VouDef.def[vou.hdr.type].kind == VouKind.purc)
            {
                this.fldSPType.aqStrID = "ct_purc_type";
            }
            if (VouDef.def[vou.hdr.type].noShippingBillingAddr)
            {
                // Must run after InitializeComponent, since it uses control positions. The account
                // list grows into the hidden bill-to's and ship-to's space: 442 - 372 = 70 pixels.
                int i = this.fldShipTo.Bottom - this.fldAcc.Bottom;
                this.fldAcc.Height += i;
                this.fldBillTo.Visible = false;
                this.fldShipTo.Visible = false;
            }
        }

        /// <summary>
        /// The account is written into the voucher's first split. The party type is copied from the
        /// account only when its parent lies under the sundry creditor or sundry debtor group.
        /// Otherwise, including when no account is found in the database, it is set to 2.
        /// </summary>
        public override void ReadData()
        {
            this.vou.aSplit[0].aSplit.acc = this.fldAcc.Get();
            this.vou.hdr.billAddr = this.fldBillTo.GetGuid();
            this.vou.hdr.shipAddr = this.fldShipTo.GetGuid();
            this.vou.hdr.spType = this.fldSPType.Get();
            AccountInfo accountFromDatabase = OLManager.Accounts.GetFromDatabase(this.vou.aSplit[0].aSplit.acc);
            if (accountFromDatabase != null)
            {
                if (OLManager.Groups.IsUnder(accountFromDatabase.parent, GroupList.PDG_SUNDRY_CRED) || OLManager.Groups.IsUnder(accountFromDatabase.parent, GroupList.PDG_SUNDRY_DEBT))
                {
                    this.vou.hdr.partyType = accountFromDatabase.partyType;
                }
                else
                {
                    this.vou.hdr.partyType = 2;
                }
            }
            else
            {
                this.vou.hdr.partyType = 2;
            }
        }

        /// <summary>
        /// The address lists are loaded for the saved account before the saved addresses are set,
        /// so that those ids can be matched. The default address id is ignored here.
        /// </summary>
        protected override void SetValues()
        {
            Guid idDef;
            this.fldAcc.Set(this.vou.aSplit[0].aSplit.acc);
            QList dataSource = OLManager.Addresss.GetList(this.vou.aSplit[0].aSplit.acc, out idDef);
            this.fldBillTo.DataSource = dataSource;
            this.fldBillTo.FillList();
            this.fldShipTo.DataSource = dataSource;
            this.fldShipTo.FillList();
            this.fldBillTo.Set(this.vou.hdr.billAddr);
            this.fldShipTo.Set(this.vou.hdr.shipAddr);
            this.fldSPType.Set(this.vou.hdr.spType);
            this.fldSPType.sc = new SelectionCriteria(scType.spTypeGstNonGst) { isPurc = VouDef.def[this.vou.hdr.type].kind == VouKind.purc };
            // If the saved type is not enabled under the GST/non-GST criteria, the field falls
            // back to the plain type criteria.
            if (!this.fldSPType.IsCurValueEnabled())
            {
                this.fldSPType.sc = new SelectionCriteria(scType.spType) { isPurc = VouDef.def[this.vou.hdr.type].kind == VouKind.purc };
            }
        }

        /// <summary>
        /// Places the account list above the type, bill-to and ship-to fields, and hooks the
        /// account change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldBillTo = new AqQComboBox();
            this.fldSPType = new AqObjSearch();
            this.fldAcc = new AqObjList();
            this.fldShipTo = new AqQComboBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            base.SuspendLayout();

            this.panExHelp.Location = new Point(0, 0x27);
            this.panExHelp.Size = new Size(0x1d3, 0x1fd);

            this.panCtrls.Controls.Add(this.fldShipTo);
            this.panCtrls.Controls.Add(this.fldBillTo);
            this.panCtrls.Controls.Add(this.fldSPType);
            this.panCtrls.Controls.Add(this.fldAcc);
            this.panCtrls.Location = new Point(4, 4);   
            this.panCtrls.Size = new Size(0x174, 0x1f5);

            this.panButtons.Location = new Point(380, 4);
            this.panButtons.Size = new Size(0x53, 0x1b6);
            this.panAnch.Location = new Point(380, 0x1be);
            this.panAnch.Size = new Size(0x53, 0x3b);
            this.fldBillTo.aqStrID = "t_bill_addr";
            this.fldBillTo.BackColor = Color.Transparent;
            this.fldBillTo.DataSource = null;
            this.fldBillTo.Error = "";
            this.fldBillTo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fldBillTo.LableAlignID = "1";
            this.fldBillTo.Location = new Point(3, 0x176);
            this.fldBillTo.Margin = new Padding(1);
            this.fldBillTo.Name = "fldBillTo";
            this.fldBillTo.Size = new Size(0x16d, 0x21);
            this.fldBillTo.TabIndex = 6;
            this.fldSPType.aqLabelPos = LabelPos.Top;
            this.fldSPType.aqStrID = "ct_sale_type";
            this.fldSPType.BackColor = Color.Transparent;
            this.fldSPType.DataSource = "sptype";
            this.fldSPType.Error = "";
            this.fldSPType.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fldSPType.IsFieldRequired = true;
            this.fldSPType.LableAlignID = null;
            this.fldSPType.Location = new Point(1, 0x1bc);
            this.fldSPType.Margin = new Padding(1);
            this.fldSPType.Name = "fldSPType";
            this.fldSPType.Size = new Size(0x16d, 0x33);
            this.fldSPType.TabIndex = 5;
            this.fldAcc.aqLabelPos = LabelPos.Top;
            this.fldAcc.aqStrID = "b_party_acc";
            this.fldAcc.BackColor = Color.Transparent;
            this.fldAcc.DataSource = "account";
            this.fldAcc.Error = "";
            this.fldAcc.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fldAcc.IsFieldRequired = true;
            this.fldAcc.LableAlignID = null;
            this.fldAcc.Location = new Point(3, -2);
            this.fldAcc.Margin = new Padding(1);
            this.fldAcc.Name = "fldAcc";
            this.fldAcc.Size = new Size(0x16d, 0x176);
            this.fldAcc.TabIndex = 4;
            this.fldAcc.aqValueChanged += new ValueChanged(this.fldAcc_aqValueChanged);
            this.fldShipTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.fldShipTo.aqStrID = "t_ship_addr";
            this.fldShipTo.BackColor = Color.Transparent;
            this.fldShipTo.DataSource = null;
            this.fldShipTo.Error = "";
            this.fldShipTo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fldShipTo.LableAlignID = "1";
            this.fldShipTo.Location = new Point(6, 0x199);
            this.fldShipTo.Margin = new Padding(1);
            this.fldShipTo.Name = "fldShipTo";
            this.fldShipTo.Size = new Size(0x167, 0x21);
            this.fldShipTo.TabIndex = 7;
            base.aqButtons = "b_ok|b_cancel";
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1d3, 0x224);
            base.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "frmChangeParty";
            base.Load += new EventHandler(this.frmChangeParty_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private AqObjList fldAcc;
        private AqQComboBox fldBillTo;
        private AqObjSearch fldSPType;
        private AqQComboBox fldShipTo;
        private IContainer components = null;
        /// <summary>
        /// The voucher passed to the constructor; SetValues reads it and ReadData changes it in
        /// place.
        /// </summary>
        private VoucherInfo vou;
    }
}
