namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmAddVou
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldShowInactive = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.CusVouList = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.fldCBVouAcc = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.cmdCashBankVou = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdClose = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.gbCusVou = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.gbCashBank = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.vb_contra = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_journal = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_payment = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_purchase = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_receipt = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_sales = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_dcout = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_dcin = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_poin = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_poout = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_quotout = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_quotin = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_gtr = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_crexp = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_crast = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_saleRet = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_purcRet = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_saleRetDC = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_purcRetDC = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_prod = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_jgOut = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_jgIn = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_jrIn = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_jrOut = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.gbStdVou = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.vb_crastRet = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.vb_crexpRet = new Gartevex.LorroVik.Forms.VouEdit.ucVouBtn();
            this.cmdPasteVouRec = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.gbCpVou = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.gridCPVou = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdDelCpVou = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdPasteVou = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdMultVou = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.gbCusVou.SuspendLayout();
            this.gbCashBank.SuspendLayout();
            this.gbStdVou.SuspendLayout();
            this.gbCpVou.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(752, 608);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cmdMultVou);
            this.panCtrls.Controls.Add(this.gbStdVou);
            this.panCtrls.Controls.Add(this.gbCpVou);
            this.panCtrls.Controls.Add(this.gbCashBank);
            this.panCtrls.Controls.Add(this.gbCusVou);
            this.panCtrls.Controls.Add(this.cmdClose);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(744, 600);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(724, 27);
            this.panButtons.Size = new System.Drawing.Size(95, 522);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(516, 518);
            // 
            // fldShowInactive
            // 
            this.fldShowInactive.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldShowInactive.aqStrID = "f_show_ia_vou";
            this.fldShowInactive.BackColor = System.Drawing.Color.Transparent;
            this.fldShowInactive.Error = "";
            this.fldShowInactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldShowInactive.LableAlignID = null;
            this.fldShowInactive.Location = new System.Drawing.Point(3, 24);
            this.fldShowInactive.Margin = new System.Windows.Forms.Padding(1);
            this.fldShowInactive.Name = "fldShowInactive";
            this.fldShowInactive.Size = new System.Drawing.Size(287, 29);
            this.fldShowInactive.TabIndex = 1;
            this.fldShowInactive.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldShowInactive_aqValueChangedByUser);
            // 
            // CusVouList
            // 
            this.CusVouList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CusVouList.aqCusPaintWidht = 0;
            this.CusVouList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CusVouList.Enabled = false;
            this.CusVouList.Location = new System.Drawing.Point(7, 54);
            this.CusVouList.Name = "CusVouList";
            this.CusVouList.Size = new System.Drawing.Size(242, 199);
            this.CusVouList.TabIndex = 0;
            this.CusVouList.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.VouList_aqDoubleClick);
            // 
            // fldCBVouAcc
            // 
            this.fldCBVouAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldCBVouAcc.aqStrID = "f_cb_acc";
            this.fldCBVouAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldCBVouAcc.DataSource = "account";
            this.fldCBVouAcc.Error = "";
            this.fldCBVouAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCBVouAcc.LableAlignID = null;
            this.fldCBVouAcc.Location = new System.Drawing.Point(6, 23);
            this.fldCBVouAcc.Margin = new System.Windows.Forms.Padding(1);
            this.fldCBVouAcc.Name = "fldCBVouAcc";
            this.fldCBVouAcc.Size = new System.Drawing.Size(376, 51);
            this.fldCBVouAcc.TabIndex = 2;
            // 
            // cmdCashBankVou
            // 
            this.cmdCashBankVou.aqStrID = "b_add_cb_vou";
            this.cmdCashBankVou.BackColor = System.Drawing.Color.Transparent;
            this.cmdCashBankVou.FlatAppearance.BorderSize = 0;
            this.cmdCashBankVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCashBankVou.Location = new System.Drawing.Point(198, 75);
            this.cmdCashBankVou.Name = "cmdCashBankVou";
            this.cmdCashBankVou.Size = new System.Drawing.Size(184, 23);
            this.cmdCashBankVou.TabIndex = 3;
            this.cmdCashBankVou.Text = "Add Cash / Bank Vouchers";
            this.cmdCashBankVou.UseVisualStyleBackColor = true;
            this.cmdCashBankVou.Click += new System.EventHandler(this.cmdCashBankVou_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(253, 111);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 25);
            this.cmdAdd.TabIndex = 4;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.aqStrID = "b_close";
            this.cmdClose.BackColor = System.Drawing.Color.Transparent;
            this.cmdClose.FlatAppearance.BorderSize = 0;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClose.Location = new System.Drawing.Point(656, 567);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(82, 25);
            this.cmdClose.TabIndex = 0;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // gbCusVou
            // 
            this.gbCusVou.aqStrID = "onp_cusvou";
            this.gbCusVou.BackColor = System.Drawing.Color.Transparent;
            this.gbCusVou.Controls.Add(this.fldShowInactive);
            this.gbCusVou.Controls.Add(this.CusVouList);
            this.gbCusVou.Controls.Add(this.cmdAdd);
            this.gbCusVou.Location = new System.Drawing.Point(404, 8);
            this.gbCusVou.Name = "gbCusVou";
            this.gbCusVou.Size = new System.Drawing.Size(333, 262);
            this.gbCusVou.TabIndex = 5;
            this.gbCusVou.Text = "Custom Vouchers";
            // 
            // gbCashBank
            // 
            this.gbCashBank.aqStrID = "prev_f_cbvou";
            this.gbCashBank.BackColor = System.Drawing.Color.Transparent;
            this.gbCashBank.Controls.Add(this.fldCBVouAcc);
            this.gbCashBank.Controls.Add(this.cmdCashBankVou);
            this.gbCashBank.Location = new System.Drawing.Point(8, 444);
            this.gbCashBank.Name = "gbCashBank";
            this.gbCashBank.Size = new System.Drawing.Size(390, 109);
            this.gbCashBank.TabIndex = 5;
            this.gbCashBank.Text = "Cash Bank Vouchers";
            // 
            // vb_contra
            // 
            this.vb_contra.BackColor = System.Drawing.Color.Transparent;
            this.vb_contra.Location = new System.Drawing.Point(8, 29);
            this.vb_contra.Name = "vb_contra";
            this.vb_contra.Size = new System.Drawing.Size(184, 25);
            this.vb_contra.TabIndex = 6;
            this.vb_contra.VouType = 1;
            // 
            // vb_journal
            // 
            this.vb_journal.BackColor = System.Drawing.Color.Transparent;
            this.vb_journal.Location = new System.Drawing.Point(198, 29);
            this.vb_journal.Name = "vb_journal";
            this.vb_journal.Size = new System.Drawing.Size(184, 25);
            this.vb_journal.TabIndex = 6;
            this.vb_journal.VouType = 2;
            // 
            // vb_payment
            // 
            this.vb_payment.BackColor = System.Drawing.Color.Transparent;
            this.vb_payment.Location = new System.Drawing.Point(8, 55);
            this.vb_payment.Name = "vb_payment";
            this.vb_payment.Size = new System.Drawing.Size(184, 25);
            this.vb_payment.TabIndex = 6;
            this.vb_payment.VouType = 3;
            // 
            // vb_purchase
            // 
            this.vb_purchase.BackColor = System.Drawing.Color.Transparent;
            this.vb_purchase.Location = new System.Drawing.Point(8, 153);
            this.vb_purchase.Name = "vb_purchase";
            this.vb_purchase.Size = new System.Drawing.Size(184, 25);
            this.vb_purchase.TabIndex = 6;
            this.vb_purchase.VouType = 4;
            // 
            // vb_receipt
            // 
            this.vb_receipt.BackColor = System.Drawing.Color.Transparent;
            this.vb_receipt.Location = new System.Drawing.Point(198, 55);
            this.vb_receipt.Name = "vb_receipt";
            this.vb_receipt.Size = new System.Drawing.Size(184, 25);
            this.vb_receipt.TabIndex = 6;
            this.vb_receipt.VouType = 5;
            // 
            // vb_sales
            // 
            this.vb_sales.BackColor = System.Drawing.Color.Transparent;
            this.vb_sales.Location = new System.Drawing.Point(8, 91);
            this.vb_sales.Name = "vb_sales";
            this.vb_sales.Size = new System.Drawing.Size(184, 25);
            this.vb_sales.TabIndex = 6;
            this.vb_sales.VouType = 6;
            // 
            // vb_dcout
            // 
            this.vb_dcout.BackColor = System.Drawing.Color.Transparent;
            this.vb_dcout.Location = new System.Drawing.Point(198, 91);
            this.vb_dcout.Name = "vb_dcout";
            this.vb_dcout.Size = new System.Drawing.Size(184, 25);
            this.vb_dcout.TabIndex = 7;
            this.vb_dcout.VouType = 7;
            // 
            // vb_dcin
            // 
            this.vb_dcin.BackColor = System.Drawing.Color.Transparent;
            this.vb_dcin.Location = new System.Drawing.Point(198, 153);
            this.vb_dcin.Name = "vb_dcin";
            this.vb_dcin.Size = new System.Drawing.Size(184, 25);
            this.vb_dcin.TabIndex = 7;
            this.vb_dcin.VouType = 8;
            // 
            // vb_poin
            // 
            this.vb_poin.BackColor = System.Drawing.Color.Transparent;
            this.vb_poin.Location = new System.Drawing.Point(198, 272);
            this.vb_poin.Name = "vb_poin";
            this.vb_poin.Size = new System.Drawing.Size(184, 25);
            this.vb_poin.TabIndex = 7;
            this.vb_poin.VouType = 9;
            // 
            // vb_poout
            // 
            this.vb_poout.BackColor = System.Drawing.Color.Transparent;
            this.vb_poout.Location = new System.Drawing.Point(198, 298);
            this.vb_poout.Name = "vb_poout";
            this.vb_poout.Size = new System.Drawing.Size(184, 25);
            this.vb_poout.TabIndex = 7;
            this.vb_poout.VouType = 10;
            // 
            // vb_quotout
            // 
            this.vb_quotout.BackColor = System.Drawing.Color.Transparent;
            this.vb_quotout.Location = new System.Drawing.Point(8, 272);
            this.vb_quotout.Name = "vb_quotout";
            this.vb_quotout.Size = new System.Drawing.Size(184, 25);
            this.vb_quotout.TabIndex = 7;
            this.vb_quotout.VouType = 11;
            // 
            // vb_quotin
            // 
            this.vb_quotin.BackColor = System.Drawing.Color.Transparent;
            this.vb_quotin.Location = new System.Drawing.Point(8, 298);
            this.vb_quotin.Name = "vb_quotin";
            this.vb_quotin.Size = new System.Drawing.Size(184, 25);
            this.vb_quotin.TabIndex = 7;
            this.vb_quotin.VouType = 12;
            // 
            // vb_gtr
            // 
            this.vb_gtr.BackColor = System.Drawing.Color.Transparent;
            this.vb_gtr.Location = new System.Drawing.Point(8, 334);
            this.vb_gtr.Name = "vb_gtr";
            this.vb_gtr.Size = new System.Drawing.Size(184, 25);
            this.vb_gtr.TabIndex = 7;
            this.vb_gtr.VouType = 13;
            // 
            // vb_crexp
            // 
            this.vb_crexp.BackColor = System.Drawing.Color.Transparent;
            this.vb_crexp.Location = new System.Drawing.Point(8, 205);
            this.vb_crexp.Name = "vb_crexp";
            this.vb_crexp.Size = new System.Drawing.Size(184, 25);
            this.vb_crexp.TabIndex = 7;
            this.vb_crexp.VouType = 14;
            // 
            // vb_crast
            // 
            this.vb_crast.BackColor = System.Drawing.Color.Transparent;
            this.vb_crast.Location = new System.Drawing.Point(198, 205);
            this.vb_crast.Name = "vb_crast";
            this.vb_crast.Size = new System.Drawing.Size(184, 25);
            this.vb_crast.TabIndex = 7;
            this.vb_crast.VouType = 15;
            // 
            // vb_saleRet
            // 
            this.vb_saleRet.BackColor = System.Drawing.Color.Transparent;
            this.vb_saleRet.Location = new System.Drawing.Point(8, 117);
            this.vb_saleRet.Name = "vb_saleRet";
            this.vb_saleRet.Size = new System.Drawing.Size(184, 25);
            this.vb_saleRet.TabIndex = 7;
            this.vb_saleRet.VouType = 16;
            // 
            // vb_purcRet
            // 
            this.vb_purcRet.BackColor = System.Drawing.Color.Transparent;
            this.vb_purcRet.Location = new System.Drawing.Point(8, 179);
            this.vb_purcRet.Name = "vb_purcRet";
            this.vb_purcRet.Size = new System.Drawing.Size(184, 25);
            this.vb_purcRet.TabIndex = 7;
            this.vb_purcRet.VouType = 17;
            // 
            // vb_saleRetDC
            // 
            this.vb_saleRetDC.BackColor = System.Drawing.Color.Transparent;
            this.vb_saleRetDC.Location = new System.Drawing.Point(198, 117);
            this.vb_saleRetDC.Name = "vb_saleRetDC";
            this.vb_saleRetDC.Size = new System.Drawing.Size(184, 25);
            this.vb_saleRetDC.TabIndex = 7;
            this.vb_saleRetDC.VouType = 18;
            // 
            // vb_purcRetDC
            // 
            this.vb_purcRetDC.BackColor = System.Drawing.Color.Transparent;
            this.vb_purcRetDC.Location = new System.Drawing.Point(198, 179);
            this.vb_purcRetDC.Name = "vb_purcRetDC";
            this.vb_purcRetDC.Size = new System.Drawing.Size(184, 25);
            this.vb_purcRetDC.TabIndex = 7;
            this.vb_purcRetDC.VouType = 19;
            // 
            // vb_prod
            // 
            this.vb_prod.BackColor = System.Drawing.Color.Transparent;
            this.vb_prod.Location = new System.Drawing.Point(198, 334);
            this.vb_prod.Name = "vb_prod";
            this.vb_prod.Size = new System.Drawing.Size(184, 25);
            this.vb_prod.TabIndex = 7;
            this.vb_prod.VouType = 20;
            // 
            // vb_jgOut
            // 
            this.vb_jgOut.BackColor = System.Drawing.Color.Transparent;
            this.vb_jgOut.Location = new System.Drawing.Point(8, 370);
            this.vb_jgOut.Name = "vb_jgOut";
            this.vb_jgOut.Size = new System.Drawing.Size(184, 25);
            this.vb_jgOut.TabIndex = 7;
            this.vb_jgOut.VouType = 21;
            // 
            // vb_jgIn
            // 
            this.vb_jgIn.BackColor = System.Drawing.Color.Transparent;
            this.vb_jgIn.Location = new System.Drawing.Point(198, 370);
            this.vb_jgIn.Name = "vb_jgIn";
            this.vb_jgIn.Size = new System.Drawing.Size(184, 25);
            this.vb_jgIn.TabIndex = 7;
            this.vb_jgIn.VouType = 22;
            // 
            // vb_jrIn
            // 
            this.vb_jrIn.BackColor = System.Drawing.Color.Transparent;
            this.vb_jrIn.Location = new System.Drawing.Point(8, 396);
            this.vb_jrIn.Name = "vb_jrIn";
            this.vb_jrIn.Size = new System.Drawing.Size(184, 25);
            this.vb_jrIn.TabIndex = 7;
            this.vb_jrIn.VouType = 23;
            // 
            // vb_jrOut
            // 
            this.vb_jrOut.BackColor = System.Drawing.Color.Transparent;
            this.vb_jrOut.Location = new System.Drawing.Point(198, 396);
            this.vb_jrOut.Name = "vb_jrOut";
            this.vb_jrOut.Size = new System.Drawing.Size(184, 25);
            this.vb_jrOut.TabIndex = 7;
            this.vb_jrOut.VouType = 24;
            // 
            // gbStdVou
            // 
            this.gbStdVou.aqStrID = "t_vou_types";
            this.gbStdVou.BackColor = System.Drawing.Color.Transparent;
            this.gbStdVou.Controls.Add(this.vb_contra);
            this.gbStdVou.Controls.Add(this.vb_jrOut);
            this.gbStdVou.Controls.Add(this.vb_journal);
            this.gbStdVou.Controls.Add(this.vb_jrIn);
            this.gbStdVou.Controls.Add(this.vb_payment);
            this.gbStdVou.Controls.Add(this.vb_jgIn);
            this.gbStdVou.Controls.Add(this.vb_purchase);
            this.gbStdVou.Controls.Add(this.vb_jgOut);
            this.gbStdVou.Controls.Add(this.vb_receipt);
            this.gbStdVou.Controls.Add(this.vb_prod);
            this.gbStdVou.Controls.Add(this.vb_sales);
            this.gbStdVou.Controls.Add(this.vb_purcRetDC);
            this.gbStdVou.Controls.Add(this.vb_dcout);
            this.gbStdVou.Controls.Add(this.vb_saleRetDC);
            this.gbStdVou.Controls.Add(this.vb_dcin);
            this.gbStdVou.Controls.Add(this.vb_purcRet);
            this.gbStdVou.Controls.Add(this.vb_poin);
            this.gbStdVou.Controls.Add(this.vb_saleRet);
            this.gbStdVou.Controls.Add(this.vb_poout);
            this.gbStdVou.Controls.Add(this.vb_crastRet);
            this.gbStdVou.Controls.Add(this.vb_crast);
            this.gbStdVou.Controls.Add(this.vb_quotout);
            this.gbStdVou.Controls.Add(this.vb_crexpRet);
            this.gbStdVou.Controls.Add(this.vb_crexp);
            this.gbStdVou.Controls.Add(this.vb_quotin);
            this.gbStdVou.Controls.Add(this.vb_gtr);
            this.gbStdVou.Location = new System.Drawing.Point(8, 8);
            this.gbStdVou.Name = "gbStdVou";
            this.gbStdVou.Size = new System.Drawing.Size(390, 430);
            this.gbStdVou.TabIndex = 6;
            this.gbStdVou.Text = "Voucher Types";
            // 
            // vb_crastRet
            // 
            this.vb_crastRet.BackColor = System.Drawing.Color.Transparent;
            this.vb_crastRet.Location = new System.Drawing.Point(198, 231);
            this.vb_crastRet.Name = "vb_crastRet";
            this.vb_crastRet.Size = new System.Drawing.Size(184, 25);
            this.vb_crastRet.TabIndex = 7;
            this.vb_crastRet.VouType = 26;
            // 
            // vb_crexpRet
            // 
            this.vb_crexpRet.BackColor = System.Drawing.Color.Transparent;
            this.vb_crexpRet.Location = new System.Drawing.Point(8, 231);
            this.vb_crexpRet.Name = "vb_crexpRet";
            this.vb_crexpRet.Size = new System.Drawing.Size(184, 25);
            this.vb_crexpRet.TabIndex = 7;
            this.vb_crexpRet.VouType = 25;
            // 
            // cmdPasteVouRec
            // 
            this.cmdPasteVouRec.aqStrID = "t_paste_vou";
            this.cmdPasteVouRec.BackColor = System.Drawing.Color.Transparent;
            this.cmdPasteVouRec.FlatAppearance.BorderSize = 0;
            this.cmdPasteVouRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPasteVouRec.Location = new System.Drawing.Point(138, 208);
            this.cmdPasteVouRec.Name = "cmdPasteVouRec";
            this.cmdPasteVouRec.Size = new System.Drawing.Size(192, 23);
            this.cmdPasteVouRec.TabIndex = 3;
            this.cmdPasteVouRec.Text = "Paste Recently Copied Voucher";
            this.cmdPasteVouRec.UseVisualStyleBackColor = true;
            this.cmdPasteVouRec.Click += new System.EventHandler(this.cmdPasteVouRec_Click);
            // 
            // gbCpVou
            // 
            this.gbCpVou.aqStrID = "t_paste_vou";
            this.gbCpVou.BackColor = System.Drawing.Color.Transparent;
            this.gbCpVou.Controls.Add(this.gridCPVou);
            this.gbCpVou.Controls.Add(this.cmdDelCpVou);
            this.gbCpVou.Controls.Add(this.cmdPasteVou);
            this.gbCpVou.Controls.Add(this.cmdPasteVouRec);
            this.gbCpVou.Location = new System.Drawing.Point(404, 280);
            this.gbCpVou.Name = "gbCpVou";
            this.gbCpVou.Size = new System.Drawing.Size(333, 242);
            this.gbCpVou.TabIndex = 5;
            this.gbCpVou.Text = "Paste Recently Copied Voucher";
            // 
            // gridCPVou
            // 
            this.gridCPVou.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCPVou.aqCusPaintWidht = 0;
            this.gridCPVou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridCPVou.Enabled = false;
            this.gridCPVou.Location = new System.Drawing.Point(6, 26);
            this.gridCPVou.Name = "gridCPVou";
            this.gridCPVou.Size = new System.Drawing.Size(242, 176);
            this.gridCPVou.TabIndex = 5;
            this.gridCPVou.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.gridCPVou_aqDoubleClick);
            // 
            // cmdDelCpVou
            // 
            this.cmdDelCpVou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelCpVou.aqStrID = "b_del";
            this.cmdDelCpVou.BackColor = System.Drawing.Color.Transparent;
            this.cmdDelCpVou.FlatAppearance.BorderSize = 0;
            this.cmdDelCpVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelCpVou.Location = new System.Drawing.Point(252, 91);
            this.cmdDelCpVou.Name = "cmdDelCpVou";
            this.cmdDelCpVou.Size = new System.Drawing.Size(75, 25);
            this.cmdDelCpVou.TabIndex = 6;
            this.cmdDelCpVou.Text = "Delete";
            this.cmdDelCpVou.UseVisualStyleBackColor = true;
            this.cmdDelCpVou.Click += new System.EventHandler(this.cmdDelCpVou_Click);
            // 
            // cmdPasteVou
            // 
            this.cmdPasteVou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPasteVou.aqStrID = "t_paste";
            this.cmdPasteVou.BackColor = System.Drawing.Color.Transparent;
            this.cmdPasteVou.FlatAppearance.BorderSize = 0;
            this.cmdPasteVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPasteVou.Location = new System.Drawing.Point(252, 60);
            this.cmdPasteVou.Name = "cmdPasteVou";
            this.cmdPasteVou.Size = new System.Drawing.Size(75, 25);
            this.cmdPasteVou.TabIndex = 6;
            this.cmdPasteVou.Text = "Paste";
            this.cmdPasteVou.UseVisualStyleBackColor = true;
            this.cmdPasteVou.Click += new System.EventHandler(this.cmdPasteVou_Click);
            // 
            // cmdMultVou
            // 
            this.cmdMultVou.aqStrID = "frmMultiVou";
            this.cmdMultVou.BackColor = System.Drawing.Color.Transparent;
            this.cmdMultVou.FlatAppearance.BorderSize = 0;
            this.cmdMultVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMultVou.Location = new System.Drawing.Point(8, 559);
            this.cmdMultVou.Name = "cmdMultVou";
            this.cmdMultVou.Size = new System.Drawing.Size(184, 23);
            this.cmdMultVou.TabIndex = 7;
            this.cmdMultVou.Text = "Add Multiple Vouchers";
            this.cmdMultVou.UseVisualStyleBackColor = true;
            this.cmdMultVou.Click += new System.EventHandler(this.cmdMultVou_Click);
            // 
            // frmAddVou
            // 
            this.aqButtons = "";
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(752, 647);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmAddVou";
            this.Load += new System.EventHandler(this.dlgAddVou_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmAddVou_KeyPress);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.gbCusVou.ResumeLayout(false);
            this.gbCashBank.ResumeLayout(false);
            this.gbStdVou.ResumeLayout(false);
            this.gbCpVou.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.Fields.AqCheckBox fldShowInactive;
        private Engine.Controls.acEditGrid.acEditGrid CusVouList;
        private Engine.Fields.AqObjSearch fldCBVouAcc;
        private Engine.Controls.acButton cmdCashBankVou;
        private Engine.Controls.acButton cmdAdd;
        private Engine.Controls.acButton cmdClose;
        private Engine.Controls.acGroupBox gbCashBank;
        private Engine.Controls.acGroupBox gbCusVou;
        private ucVouBtn vb_contra;
        private ucVouBtn vb_payment;
        private ucVouBtn vb_journal;
        private ucVouBtn vb_purchase;
        private ucVouBtn vb_sales;
        private ucVouBtn vb_receipt;
        private ucVouBtn vb_crast;
        private ucVouBtn vb_crexp;
        private ucVouBtn vb_gtr;
        private ucVouBtn vb_quotin;
        private ucVouBtn vb_quotout;
        private ucVouBtn vb_poout;
        private ucVouBtn vb_poin;
        private ucVouBtn vb_dcin;
        private ucVouBtn vb_dcout;
        private ucVouBtn vb_jrOut;
        private ucVouBtn vb_jrIn;
        private ucVouBtn vb_jgIn;
        private ucVouBtn vb_jgOut;
        private ucVouBtn vb_prod;
        private ucVouBtn vb_purcRetDC;
        private ucVouBtn vb_saleRetDC;
        private ucVouBtn vb_purcRet;
        private ucVouBtn vb_saleRet;
        private Engine.Controls.acGroupBox gbStdVou;
        private Engine.Controls.acButton cmdPasteVouRec;
        private Engine.Controls.acGroupBox gbCpVou;
        private Engine.Controls.acEditGrid.acEditGrid gridCPVou;
        private Engine.Controls.acButton cmdPasteVou;
        private Engine.Controls.acButton cmdDelCpVou;
        private ucVouBtn vb_crastRet;
        private ucVouBtn vb_crexpRet;
        private Engine.Controls.acButton cmdMultVou;
    }
}
