namespace Gartevex.LorroVik.Forms.VouEdit {
    public partial class frmSelParty {

        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Fields.AqObjList fldAcc;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox gbPostItems;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbInvoiceChallan;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbInvoice;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldSPType;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldShipTo;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldBillTo;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox gbExpTax;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbWithTax;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbLUTBond;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox gbImpExp;
        private Gartevex.LorroVik.Engine.Fields.AqString fldShpNum;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldIeDate;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPortCode;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox gbBOE;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbWithoutBOE;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbWithBOE;
        private Gartevex.LorroVik.Engine.Panels.pVertStack pVertStack1;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldForceIgst;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.fldAcc = new Gartevex.LorroVik.Engine.Fields.AqObjList();
            this.gbPostItems = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.rbInvoiceChallan = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbInvoice = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.fldSPType = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldBillTo = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldShipTo = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.gbExpTax = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.rbWithTax = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbLUTBond = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.gbImpExp = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.pVertStack1 = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.gbBOE = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.rbWithoutBOE = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbWithBOE = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.fldShpNum = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldIeDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldPortCode = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldForceIgst = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.gbPostItems.SuspendLayout();
            this.gbExpTax.SuspendLayout();
            this.gbImpExp.SuspendLayout();
            this.pVertStack1.SuspendLayout();
            this.gbBOE.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(687, 493);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldForceIgst);
            this.panCtrls.Controls.Add(this.gbImpExp);
            this.panCtrls.Controls.Add(this.fldBillTo);
            this.panCtrls.Controls.Add(this.gbPostItems);
            this.panCtrls.Controls.Add(this.fldShipTo);
            this.panCtrls.Controls.Add(this.fldSPType);
            this.panCtrls.Controls.Add(this.fldAcc);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(592, 485);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(600, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 422);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(600, 430);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldAcc
            // 
            this.fldAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldAcc.aqStrID = "b_party_acc";
            this.fldAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldAcc.DataSource = "account";
            this.fldAcc.Error = "";
            this.fldAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldAcc.IsFieldRequired = true;
            this.fldAcc.LableAlignID = null;
            this.fldAcc.Location = new System.Drawing.Point(12, 10);
            this.fldAcc.Margin = new System.Windows.Forms.Padding(1);
            this.fldAcc.Name = "fldAcc";
            this.fldAcc.Size = new System.Drawing.Size(365, 292);
            this.fldAcc.TabIndex = 0;
            this.fldAcc.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAcc_aqValueChanged);
            this.fldAcc.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldAcc_aqDoubleClick);
            // 
            // gbPostItems
            // 
            this.gbPostItems.aqHasTitle = false;
            this.gbPostItems.aqStrID = null;
            this.gbPostItems.BackColor = System.Drawing.Color.Transparent;
            this.gbPostItems.Controls.Add(this.rbInvoiceChallan);
            this.gbPostItems.Controls.Add(this.rbInvoice);
            this.gbPostItems.Location = new System.Drawing.Point(9, 422);
            this.gbPostItems.Name = "gbPostItems";
            this.gbPostItems.Size = new System.Drawing.Size(362, 55);
            this.gbPostItems.TabIndex = 2;
            this.gbPostItems.Text = "<NULL>";
            // 
            // rbInvoiceChallan
            // 
            this.rbInvoiceChallan.aqStrID = "t_add_inv_chln";
            this.rbInvoiceChallan.AutoSize = true;
            this.rbInvoiceChallan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbInvoiceChallan.Location = new System.Drawing.Point(3, 28);
            this.rbInvoiceChallan.Name = "rbInvoiceChallan";
            this.rbInvoiceChallan.Size = new System.Drawing.Size(175, 19);
            this.rbInvoiceChallan.TabIndex = 1;
            this.rbInvoiceChallan.TabStop = true;
            this.rbInvoiceChallan.Text = "Add an Invoice cum Challan";
            this.rbInvoiceChallan.UseVisualStyleBackColor = true;
            // 
            // rbInvoice
            // 
            this.rbInvoice.aqStrID = "t_add_inv";
            this.rbInvoice.AutoSize = true;
            this.rbInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbInvoice.Location = new System.Drawing.Point(3, 3);
            this.rbInvoice.Name = "rbInvoice";
            this.rbInvoice.Size = new System.Drawing.Size(103, 19);
            this.rbInvoice.TabIndex = 0;
            this.rbInvoice.TabStop = true;
            this.rbInvoice.Text = "Add an Invoice";
            this.rbInvoice.UseVisualStyleBackColor = true;
            // 
            // fldSPType
            // 
            this.fldSPType.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldSPType.aqStrID = "ct_sale_type";
            this.fldSPType.BackColor = System.Drawing.Color.Transparent;
            this.fldSPType.DataSource = "sptype";
            this.fldSPType.Error = "";
            this.fldSPType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldSPType.IsFieldRequired = true;
            this.fldSPType.LableAlignID = null;
            this.fldSPType.Location = new System.Drawing.Point(9, 367);
            this.fldSPType.Margin = new System.Windows.Forms.Padding(1);
            this.fldSPType.Name = "fldSPType";
            this.fldSPType.Size = new System.Drawing.Size(365, 51);
            this.fldSPType.TabIndex = 1;
            // 
            // fldBillTo
            // 
            this.fldBillTo.aqStrID = "t_bill_addr";
            this.fldBillTo.BackColor = System.Drawing.Color.Transparent;
            this.fldBillTo.DataSource = null;
            this.fldBillTo.Error = "";
            this.fldBillTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldBillTo.LableAlignID = "1";
            this.fldBillTo.Location = new System.Drawing.Point(9, 308);
            this.fldBillTo.Margin = new System.Windows.Forms.Padding(1);
            this.fldBillTo.Name = "fldBillTo";
            this.fldBillTo.Size = new System.Drawing.Size(362, 33);
            this.fldBillTo.TabIndex = 3;
            // 
            // fldShipTo
            // 
            this.fldShipTo.aqStrID = "t_ship_addr";
            this.fldShipTo.BackColor = System.Drawing.Color.Transparent;
            this.fldShipTo.DataSource = null;
            this.fldShipTo.Error = "";
            this.fldShipTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldShipTo.LableAlignID = null;
            this.fldShipTo.Location = new System.Drawing.Point(6, 6);
            this.fldShipTo.Margin = new System.Windows.Forms.Padding(1);
            this.fldShipTo.Name = "fldShipTo";
            this.fldShipTo.Size = new System.Drawing.Size(10, 33);
            this.fldShipTo.TabIndex = 3;
            this.fldShipTo.Visible = false;
            // 
            // gbExpTax
            // 
            this.gbExpTax.aqHasTitle = false;
            this.gbExpTax.aqStrID = null;
            this.gbExpTax.BackColor = System.Drawing.Color.Transparent;
            this.gbExpTax.Controls.Add(this.rbWithTax);
            this.gbExpTax.Controls.Add(this.rbLUTBond);
            this.gbExpTax.Enabled = false;
            this.gbExpTax.Location = new System.Drawing.Point(3, 64);
            this.gbExpTax.Name = "gbExpTax";
            this.gbExpTax.Size = new System.Drawing.Size(188, 55);
            this.gbExpTax.TabIndex = 3;
            this.gbExpTax.Text = "<NULL>";
            // 
            // rbWithTax
            // 
            this.rbWithTax.aqStrID = "t_with_tax";
            this.rbWithTax.AutoSize = true;
            this.rbWithTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbWithTax.Location = new System.Drawing.Point(3, 28);
            this.rbWithTax.Name = "rbWithTax";
            this.rbWithTax.Size = new System.Drawing.Size(148, 19);
            this.rbWithTax.TabIndex = 1;
            this.rbWithTax.TabStop = true;
            this.rbWithTax.Text = "With Payment of Taxes";
            this.rbWithTax.UseVisualStyleBackColor = true;
            // 
            // rbLUTBond
            // 
            this.rbLUTBond.aqStrID = "t_lutbond";
            this.rbLUTBond.AutoSize = true;
            this.rbLUTBond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbLUTBond.Location = new System.Drawing.Point(3, 3);
            this.rbLUTBond.Name = "rbLUTBond";
            this.rbLUTBond.Size = new System.Drawing.Size(122, 19);
            this.rbLUTBond.TabIndex = 0;
            this.rbLUTBond.TabStop = true;
            this.rbLUTBond.Text = "Under LUT / Bond";
            this.rbLUTBond.UseVisualStyleBackColor = true;
            // 
            // gbImpExp
            // 
            this.gbImpExp.aqStrID = "t_impexp_det";
            this.gbImpExp.BackColor = System.Drawing.Color.Transparent;
            this.gbImpExp.Controls.Add(this.pVertStack1);
            this.gbImpExp.Location = new System.Drawing.Point(381, 11);
            this.gbImpExp.Name = "gbImpExp";
            this.gbImpExp.Size = new System.Drawing.Size(204, 466);
            this.gbImpExp.TabIndex = 4;
            this.gbImpExp.Text = "Import Export Details";
            // 
            // pVertStack1
            // 
            this.pVertStack1.AutoScroll = true;
            this.pVertStack1.BackColor = System.Drawing.Color.Transparent;
            this.pVertStack1.Controls.Add(this.gbBOE);
            this.pVertStack1.Controls.Add(this.gbExpTax);
            this.pVertStack1.Controls.Add(this.fldShpNum);
            this.pVertStack1.Controls.Add(this.fldIeDate);
            this.pVertStack1.Controls.Add(this.fldPortCode);
            this.pVertStack1.Location = new System.Drawing.Point(7, 27);
            this.pVertStack1.Name = "pVertStack1";
            this.pVertStack1.Size = new System.Drawing.Size(194, 416);
            this.pVertStack1.TabIndex = 5;
            // 
            // gbBOE
            // 
            this.gbBOE.aqHasTitle = false;
            this.gbBOE.aqStrID = null;
            this.gbBOE.BackColor = System.Drawing.Color.Transparent;
            this.gbBOE.Controls.Add(this.rbWithoutBOE);
            this.gbBOE.Controls.Add(this.rbWithBOE);
            this.gbBOE.Enabled = false;
            this.gbBOE.Location = new System.Drawing.Point(3, 3);
            this.gbBOE.Name = "gbBOE";
            this.gbBOE.Size = new System.Drawing.Size(188, 55);
            this.gbBOE.TabIndex = 3;
            this.gbBOE.Text = "<NULL>";
            // 
            // rbWithoutBOE
            // 
            this.rbWithoutBOE.aqStrID = "t_no_boe";
            this.rbWithoutBOE.AutoSize = true;
            this.rbWithoutBOE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbWithoutBOE.Location = new System.Drawing.Point(3, 28);
            this.rbWithoutBOE.Name = "rbWithoutBOE";
            this.rbWithoutBOE.Size = new System.Drawing.Size(128, 19);
            this.rbWithoutBOE.TabIndex = 1;
            this.rbWithoutBOE.TabStop = true;
            this.rbWithoutBOE.Text = "Without Bill of Entry";
            this.rbWithoutBOE.UseVisualStyleBackColor = true;
            // 
            // rbWithBOE
            // 
            this.rbWithBOE.aqStrID = "t_has_boe";
            this.rbWithBOE.AutoSize = true;
            this.rbWithBOE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbWithBOE.Location = new System.Drawing.Point(3, 3);
            this.rbWithBOE.Name = "rbWithBOE";
            this.rbWithBOE.Size = new System.Drawing.Size(111, 19);
            this.rbWithBOE.TabIndex = 0;
            this.rbWithBOE.TabStop = true;
            this.rbWithBOE.Text = "With Bill of Entry";
            this.rbWithBOE.UseVisualStyleBackColor = true;
            this.rbWithBOE.CheckedChanged += new System.EventHandler(this.rbWithBOE_CheckedChanged);
            // 
            // fldShpNum
            // 
            this.fldShpNum.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldShpNum.aqStrID = "t_shp_bill";
            this.fldShpNum.BackColor = System.Drawing.Color.Transparent;
            this.fldShpNum.Enabled = false;
            this.fldShpNum.Error = "";
            this.fldShpNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldShpNum.LableAlignID = null;
            this.fldShpNum.Location = new System.Drawing.Point(0, 122);
            this.fldShpNum.Margin = new System.Windows.Forms.Padding(0);
            this.fldShpNum.MaxLength = 32767;
            this.fldShpNum.Name = "fldShpNum";
            this.fldShpNum.Size = new System.Drawing.Size(194, 51);
            this.fldShpNum.TabIndex = 5;
            // 
            // fldIeDate
            // 
            this.fldIeDate.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldIeDate.aqStrID = "t_date";
            this.fldIeDate.BackColor = System.Drawing.Color.Transparent;
            this.fldIeDate.Enabled = false;
            this.fldIeDate.Error = "";
            this.fldIeDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldIeDate.LableAlignID = null;
            this.fldIeDate.Location = new System.Drawing.Point(0, 173);
            this.fldIeDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldIeDate.Name = "fldIeDate";
            this.fldIeDate.Size = new System.Drawing.Size(194, 51);
            this.fldIeDate.TabIndex = 4;
            // 
            // fldPortCode
            // 
            this.fldPortCode.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldPortCode.aqStrID = "t_port";
            this.fldPortCode.BackColor = System.Drawing.Color.Transparent;
            this.fldPortCode.Enabled = false;
            this.fldPortCode.Error = "";
            this.fldPortCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldPortCode.LableAlignID = null;
            this.fldPortCode.Location = new System.Drawing.Point(0, 224);
            this.fldPortCode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPortCode.MaxLength = 32767;
            this.fldPortCode.Name = "fldPortCode";
            this.fldPortCode.Size = new System.Drawing.Size(194, 51);
            this.fldPortCode.TabIndex = 5;
            // 
            // fldForceIgst
            // 
            this.fldForceIgst.aqStrID = "t_force_igst";
            this.fldForceIgst.BackColor = System.Drawing.Color.Transparent;
            this.fldForceIgst.Error = "";
            this.fldForceIgst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldForceIgst.LableAlignID = null;
            this.fldForceIgst.Location = new System.Drawing.Point(12, 342);
            this.fldForceIgst.Margin = new System.Windows.Forms.Padding(0);
            this.fldForceIgst.Name = "fldForceIgst";
            this.fldForceIgst.Size = new System.Drawing.Size(232, 29);
            this.fldForceIgst.TabIndex = 5;
            this.fldForceIgst.TabStop = false;
            // 
            // frmSelParty
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(687, 532);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSelParty";
            this.Load += new System.EventHandler(this.frmSelParty_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.gbPostItems.ResumeLayout(false);
            this.gbPostItems.PerformLayout();
            this.gbExpTax.ResumeLayout(false);
            this.gbExpTax.PerformLayout();
            this.gbImpExp.ResumeLayout(false);
            this.pVertStack1.ResumeLayout(false);
            this.gbBOE.ResumeLayout(false);
            this.gbBOE.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
