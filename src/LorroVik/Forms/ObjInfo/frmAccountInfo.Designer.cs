namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmAccountInfo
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldCusFld = new Gartevex.LorroVik.Engine.PanelFields.pfCusFields();
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldParent = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldOpBal = new Gartevex.LorroVik.Engine.Fields.AqSAmt();
            this.fldPartType = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblGstin = new System.Windows.Forms.Label();
            this.lblAdditionalAddr = new System.Windows.Forms.Label();
            this.lblDefAddr = new System.Windows.Forms.Label();
            this.cmdAddAddr = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAddresses = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldCreditPeriod = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldTrackOSB = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldPriceList = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.panFAss = new System.Windows.Forms.GroupBox();
            this.fldDeprPercYear = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldDeprPercHalfYear = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.panGST = new System.Windows.Forms.Panel();
            this.fldTaxDetails = new Gartevex.LorroVik.Forms.ObjInfo.ucTaxDetails();
            this.cmdChangeGSTRates = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblTaxRates = new System.Windows.Forms.Label();
            this.fldIsService = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldHSN = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldIsECom = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldGstApplicable = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.panDistr = new System.Windows.Forms.Panel();
            this.fldDistTarget = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldDistr = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldRmdNote = new Gartevex.LorroVik.PanelControls.pcRemdNote();
            this.fldPrName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panDetails = new System.Windows.Forms.Panel();
            this.detSundry = new System.Windows.Forms.Panel();
            this.detDestrRate = new System.Windows.Forms.Panel();
            this.cmdChangeGrp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panFAss.SuspendLayout();
            this.panGST.SuspendLayout();
            this.panDistr.SuspendLayout();
            this.panDetails.SuspendLayout();
            this.detSundry.SuspendLayout();
            this.detDestrRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(913, 534);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cmdChangeGrp);
            this.panCtrls.Controls.Add(this.panDetails);
            this.panCtrls.Controls.Add(this.fldPrName);
            this.panCtrls.Controls.Add(this.fldRmdNote);
            this.panCtrls.Controls.Add(this.fldOpBal);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldParent);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldCusFld);
            this.panCtrls.Size = new System.Drawing.Size(786, 526);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(794, 4);
            this.panButtons.Size = new System.Drawing.Size(115, 463);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(794, 471);
            this.panAnch.Size = new System.Drawing.Size(115, 59);
            // 
            // fldCusFld
            // 
            this.fldCusFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCusFld.Location = new System.Drawing.Point(7, 370);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(768, 93);
            this.fldCusFld.TabIndex = 1;
            // 
            // fldName
            // 
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(8, 7);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(340, 31);
            this.fldName.TabIndex = 0;
            // 
            // fldParent
            // 
            this.fldParent.aqStrID = "t_parent";
            this.fldParent.BackColor = System.Drawing.Color.Transparent;
            this.fldParent.DataSource = "group";
            this.fldParent.Error = "";
            this.fldParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldParent.IsFieldRequired = true;
            this.fldParent.LableAlignID = "1";
            this.fldParent.Location = new System.Drawing.Point(8, 73);
            this.fldParent.Margin = new System.Windows.Forms.Padding(1);
            this.fldParent.Name = "fldParent";
            this.fldParent.Size = new System.Drawing.Size(315, 31);
            this.fldParent.TabIndex = 2;
            this.fldParent.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldParent_aqValueChangedByUser);
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(8, 40);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(763, 31);
            this.fldDescr.TabIndex = 1;
            // 
            // fldOpBal
            // 
            this.fldOpBal.aqStrID = "t_opbal";
            this.fldOpBal.BackColor = System.Drawing.Color.Transparent;
            this.fldOpBal.Error = "";
            this.fldOpBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldOpBal.LableAlignID = null;
            this.fldOpBal.Location = new System.Drawing.Point(439, 73);
            this.fldOpBal.Margin = new System.Windows.Forms.Padding(1);
            this.fldOpBal.Name = "fldOpBal";
            this.fldOpBal.Size = new System.Drawing.Size(332, 31);
            this.fldOpBal.TabIndex = 3;
            // 
            // fldPartType
            // 
            this.fldPartType.aqStrID = "t_party_type";
            this.fldPartType.BackColor = System.Drawing.Color.Transparent;
            this.fldPartType.DataSource = null;
            this.fldPartType.Error = "";
            this.fldPartType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldPartType.LableAlignID = "3";
            this.fldPartType.Location = new System.Drawing.Point(3, 3);
            this.fldPartType.Margin = new System.Windows.Forms.Padding(1);
            this.fldPartType.Name = "fldPartType";
            this.fldPartType.Size = new System.Drawing.Size(251, 33);
            this.fldPartType.TabIndex = 20;
            this.fldPartType.Tag = "7:0";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lblGstin);
            this.groupBox2.Controls.Add(this.lblAdditionalAddr);
            this.groupBox2.Controls.Add(this.lblDefAddr);
            this.groupBox2.Controls.Add(this.cmdAddAddr);
            this.groupBox2.Controls.Add(this.cmdAddresses);
            this.groupBox2.Location = new System.Drawing.Point(2, 108);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 77);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Address";
            // 
            // lblGstin
            // 
            this.lblGstin.AutoSize = true;
            this.lblGstin.Location = new System.Drawing.Point(9, 39);
            this.lblGstin.Name = "lblGstin";
            this.lblGstin.Size = new System.Drawing.Size(41, 15);
            this.lblGstin.TabIndex = 16;
            this.lblGstin.Text = "label1";
            // 
            // lblAdditionalAddr
            // 
            this.lblAdditionalAddr.AutoSize = true;
            this.lblAdditionalAddr.Location = new System.Drawing.Point(9, 56);
            this.lblAdditionalAddr.Name = "lblAdditionalAddr";
            this.lblAdditionalAddr.Size = new System.Drawing.Size(41, 15);
            this.lblAdditionalAddr.TabIndex = 16;
            this.lblAdditionalAddr.Text = "label1";
            // 
            // lblDefAddr
            // 
            this.lblDefAddr.AutoSize = true;
            this.lblDefAddr.Location = new System.Drawing.Point(9, 20);
            this.lblDefAddr.Name = "lblDefAddr";
            this.lblDefAddr.Size = new System.Drawing.Size(41, 15);
            this.lblDefAddr.TabIndex = 16;
            this.lblDefAddr.Text = "label1";
            // 
            // cmdAddAddr
            // 
            this.cmdAddAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddAddr.aqStrID = "b_add";
            this.cmdAddAddr.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddAddr.FlatAppearance.BorderSize = 0;
            this.cmdAddAddr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddAddr.Location = new System.Drawing.Point(193, 46);
            this.cmdAddAddr.Name = "cmdAddAddr";
            this.cmdAddAddr.Size = new System.Drawing.Size(85, 25);
            this.cmdAddAddr.TabIndex = 15;
            this.cmdAddAddr.Text = "Add";
            this.cmdAddAddr.UseVisualStyleBackColor = true;
            this.cmdAddAddr.Click += new System.EventHandler(this.cmdAddAddr_Click);
            // 
            // cmdAddresses
            // 
            this.cmdAddresses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddresses.aqStrID = "b_edit";
            this.cmdAddresses.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddresses.FlatAppearance.BorderSize = 0;
            this.cmdAddresses.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddresses.Location = new System.Drawing.Point(193, 46);
            this.cmdAddresses.Name = "cmdAddresses";
            this.cmdAddresses.Size = new System.Drawing.Size(85, 25);
            this.cmdAddresses.TabIndex = 15;
            this.cmdAddresses.Text = "Edit";
            this.cmdAddresses.UseVisualStyleBackColor = true;
            this.cmdAddresses.Click += new System.EventHandler(this.cmdAddresses_Click);
            // 
            // fldCreditPeriod
            // 
            this.fldCreditPeriod.aqStrID = "l_credit_period";
            this.fldCreditPeriod.BackColor = System.Drawing.Color.Transparent;
            this.fldCreditPeriod.Error = "";
            this.fldCreditPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldCreditPeriod.LableAlignID = null;
            this.fldCreditPeriod.Location = new System.Drawing.Point(341, 34);
            this.fldCreditPeriod.Margin = new System.Windows.Forms.Padding(1);
            this.fldCreditPeriod.Name = "fldCreditPeriod";
            this.fldCreditPeriod.Size = new System.Drawing.Size(203, 31);
            this.fldCreditPeriod.TabIndex = 14;
            // 
            // fldTrackOSB
            // 
            this.fldTrackOSB.aqStrID = "l_track_osb";
            this.fldTrackOSB.BackColor = System.Drawing.Color.Transparent;
            this.fldTrackOSB.Error = "";
            this.fldTrackOSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldTrackOSB.LableAlignID = null;
            this.fldTrackOSB.Location = new System.Drawing.Point(341, 3);
            this.fldTrackOSB.Margin = new System.Windows.Forms.Padding(1);
            this.fldTrackOSB.Name = "fldTrackOSB";
            this.fldTrackOSB.Size = new System.Drawing.Size(232, 29);
            this.fldTrackOSB.TabIndex = 0;
            // 
            // fldPriceList
            // 
            this.fldPriceList.aqStrID = "t_price_list";
            this.fldPriceList.BackColor = System.Drawing.Color.Transparent;
            this.fldPriceList.DataSource = "plHeader";
            this.fldPriceList.Error = "";
            this.fldPriceList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldPriceList.IsFieldRequired = true;
            this.fldPriceList.LableAlignID = "3";
            this.fldPriceList.Location = new System.Drawing.Point(3, 34);
            this.fldPriceList.Margin = new System.Windows.Forms.Padding(1);
            this.fldPriceList.Name = "fldPriceList";
            this.fldPriceList.Size = new System.Drawing.Size(277, 31);
            this.fldPriceList.TabIndex = 1;
            // 
            // panFAss
            // 
            this.panFAss.Controls.Add(this.fldDeprPercYear);
            this.panFAss.Controls.Add(this.fldDeprPercHalfYear);
            this.panFAss.Location = new System.Drawing.Point(503, 7);
            this.panFAss.Name = "panFAss";
            this.panFAss.Size = new System.Drawing.Size(180, 132);
            this.panFAss.TabIndex = 13;
            this.panFAss.TabStop = false;
            this.panFAss.Text = "Depreciation Rates";
            // 
            // fldDeprPercYear
            // 
            this.fldDeprPercYear.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldDeprPercYear.aqStrID = "l_whole_year";
            this.fldDeprPercYear.BackColor = System.Drawing.Color.Transparent;
            this.fldDeprPercYear.Error = "";
            this.fldDeprPercYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldDeprPercYear.LableAlignID = null;
            this.fldDeprPercYear.Location = new System.Drawing.Point(13, 18);
            this.fldDeprPercYear.Margin = new System.Windows.Forms.Padding(1);
            this.fldDeprPercYear.Name = "fldDeprPercYear";
            this.fldDeprPercYear.Size = new System.Drawing.Size(154, 51);
            this.fldDeprPercYear.TabIndex = 8;
            // 
            // fldDeprPercHalfYear
            // 
            this.fldDeprPercHalfYear.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldDeprPercHalfYear.aqStrID = "l_half_year";
            this.fldDeprPercHalfYear.BackColor = System.Drawing.Color.Transparent;
            this.fldDeprPercHalfYear.Error = "";
            this.fldDeprPercHalfYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldDeprPercHalfYear.LableAlignID = null;
            this.fldDeprPercHalfYear.Location = new System.Drawing.Point(15, 66);
            this.fldDeprPercHalfYear.Margin = new System.Windows.Forms.Padding(1);
            this.fldDeprPercHalfYear.Name = "fldDeprPercHalfYear";
            this.fldDeprPercHalfYear.Size = new System.Drawing.Size(152, 51);
            this.fldDeprPercHalfYear.TabIndex = 9;
            // 
            // panGST
            // 
            this.panGST.Controls.Add(this.fldTaxDetails);
            this.panGST.Controls.Add(this.cmdChangeGSTRates);
            this.panGST.Controls.Add(this.lblTaxRates);
            this.panGST.Controls.Add(this.fldIsService);
            this.panGST.Controls.Add(this.fldHSN);
            this.panGST.Location = new System.Drawing.Point(10, 40);
            this.panGST.Name = "panGST";
            this.panGST.Size = new System.Drawing.Size(451, 202);
            this.panGST.TabIndex = 1;
            // 
            // fldTaxDetails
            // 
            this.fldTaxDetails.Location = new System.Drawing.Point(10, 87);
            this.fldTaxDetails.Name = "fldTaxDetails";
            this.fldTaxDetails.Size = new System.Drawing.Size(277, 77);
            this.fldTaxDetails.TabIndex = 138;
            // 
            // cmdChangeGSTRates
            // 
            this.cmdChangeGSTRates.aqStrID = "t_change";
            this.cmdChangeGSTRates.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeGSTRates.FlatAppearance.BorderSize = 0;
            this.cmdChangeGSTRates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeGSTRates.Location = new System.Drawing.Point(211, 52);
            this.cmdChangeGSTRates.Name = "cmdChangeGSTRates";
            this.cmdChangeGSTRates.Size = new System.Drawing.Size(75, 25);
            this.cmdChangeGSTRates.TabIndex = 137;
            this.cmdChangeGSTRates.Text = "Change";
            this.cmdChangeGSTRates.UseVisualStyleBackColor = true;
            this.cmdChangeGSTRates.Click += new System.EventHandler(this.cmdChangeGSTRates_Click);
            // 
            // lblTaxRates
            // 
            this.lblTaxRates.AutoSize = true;
            this.lblTaxRates.Location = new System.Drawing.Point(12, 55);
            this.lblTaxRates.Name = "lblTaxRates";
            this.lblTaxRates.Size = new System.Drawing.Size(60, 15);
            this.lblTaxRates.TabIndex = 136;
            this.lblTaxRates.Text = "Gst Rates";
            // 
            // fldIsService
            // 
            this.fldIsService.aqButtons = "t_goods|t_service";
            this.fldIsService.aqStrID = "ct_supp";
            this.fldIsService.BackColor = System.Drawing.Color.Transparent;
            this.fldIsService.Error = "";
            this.fldIsService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldIsService.LableAlignID = "2";
            this.fldIsService.Location = new System.Drawing.Point(10, 7);
            this.fldIsService.Margin = new System.Windows.Forms.Padding(0);
            this.fldIsService.Name = "fldIsService";
            this.fldIsService.Size = new System.Drawing.Size(249, 31);
            this.fldIsService.TabIndex = 132;
            // 
            // fldHSN
            // 
            this.fldHSN.AqIsTrimed = true;
            this.fldHSN.aqStrID = "ct_hsn";
            this.fldHSN.BackColor = System.Drawing.Color.Transparent;
            this.fldHSN.Error = "";
            this.fldHSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldHSN.LableAlignID = "4";
            this.fldHSN.Location = new System.Drawing.Point(264, 7);
            this.fldHSN.Margin = new System.Windows.Forms.Padding(1);
            this.fldHSN.MaxLength = 32767;
            this.fldHSN.Name = "fldHSN";
            this.fldHSN.Size = new System.Drawing.Size(178, 31);
            this.fldHSN.TabIndex = 2;
            // 
            // fldIsECom
            // 
            this.fldIsECom.aqButtons = "t_no|t_yes";
            this.fldIsECom.aqStrID = "t_iseom";
            this.fldIsECom.BackColor = System.Drawing.Color.Transparent;
            this.fldIsECom.Error = "";
            this.fldIsECom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldIsECom.LableAlignID = null;
            this.fldIsECom.Location = new System.Drawing.Point(3, 65);
            this.fldIsECom.Margin = new System.Windows.Forms.Padding(0);
            this.fldIsECom.Name = "fldIsECom";
            this.fldIsECom.Size = new System.Drawing.Size(280, 34);
            this.fldIsECom.TabIndex = 0;
            this.fldIsECom.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldGstApplicable_aqValueChanged);
            // 
            // fldGstApplicable
            // 
            this.fldGstApplicable.aqButtons = "t_no|t_yes";
            this.fldGstApplicable.aqStrID = "t_has_tax";
            this.fldGstApplicable.BackColor = System.Drawing.Color.Transparent;
            this.fldGstApplicable.Error = "";
            this.fldGstApplicable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldGstApplicable.LableAlignID = null;
            this.fldGstApplicable.Location = new System.Drawing.Point(4, 7);
            this.fldGstApplicable.Margin = new System.Windows.Forms.Padding(0);
            this.fldGstApplicable.Name = "fldGstApplicable";
            this.fldGstApplicable.Size = new System.Drawing.Size(280, 34);
            this.fldGstApplicable.TabIndex = 0;
            this.fldGstApplicable.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldGstApplicable_aqValueChanged);
            // 
            // panDistr
            // 
            this.panDistr.Controls.Add(this.fldDistTarget);
            this.panDistr.Controls.Add(this.fldDistr);
            this.panDistr.Location = new System.Drawing.Point(10, 40);
            this.panDistr.Name = "panDistr";
            this.panDistr.Size = new System.Drawing.Size(361, 173);
            this.panDistr.TabIndex = 1;
            // 
            // fldDistTarget
            // 
            this.fldDistTarget.aqStrID = "t_dist_targ";
            this.fldDistTarget.BackColor = System.Drawing.Color.Transparent;
            this.fldDistTarget.DataSource = null;
            this.fldDistTarget.Error = "";
            this.fldDistTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldDistTarget.LableAlignID = "3";
            this.fldDistTarget.Location = new System.Drawing.Point(8, 106);
            this.fldDistTarget.Margin = new System.Windows.Forms.Padding(1);
            this.fldDistTarget.Name = "fldDistTarget";
            this.fldDistTarget.Size = new System.Drawing.Size(295, 33);
            this.fldDistTarget.TabIndex = 123;
            this.fldDistTarget.Tag = "7:0";
            this.fldDistTarget.Visible = false;
            // 
            // fldDistr
            // 
            this.fldDistr.aqButtons = "t_no|t_distr_val|t_distr_qty";
            this.fldDistr.aqIsVertical = true;
            this.fldDistr.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldDistr.aqStrID = "t_distr_amt";
            this.fldDistr.BackColor = System.Drawing.Color.Transparent;
            this.fldDistr.Error = "";
            this.fldDistr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldDistr.LableAlignID = null;
            this.fldDistr.Location = new System.Drawing.Point(8, 9);
            this.fldDistr.Margin = new System.Windows.Forms.Padding(0);
            this.fldDistr.Name = "fldDistr";
            this.fldDistr.Size = new System.Drawing.Size(344, 92);
            this.fldDistr.TabIndex = 0;
            this.fldDistr.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDistr_aqValueChanged);
            // 
            // fldRmdNote
            // 
            this.fldRmdNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRmdNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldRmdNote.Location = new System.Drawing.Point(3, 469);
            this.fldRmdNote.Name = "fldRmdNote";
            this.fldRmdNote.Size = new System.Drawing.Size(783, 54);
            this.fldRmdNote.TabIndex = 114;
            // 
            // fldPrName
            // 
            this.fldPrName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPrName.aqStrID = "ct_pr_name";
            this.fldPrName.BackColor = System.Drawing.Color.Transparent;
            this.fldPrName.Error = "";
            this.fldPrName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldPrName.LableAlignID = null;
            this.fldPrName.Location = new System.Drawing.Point(355, 7);
            this.fldPrName.Margin = new System.Windows.Forms.Padding(0);
            this.fldPrName.MaxLength = 32767;
            this.fldPrName.Name = "fldPrName";
            this.fldPrName.Size = new System.Drawing.Size(416, 31);
            this.fldPrName.TabIndex = 115;
            // 
            // panDetails
            // 
            this.panDetails.BackColor = System.Drawing.Color.Transparent;
            this.panDetails.Controls.Add(this.detSundry);
            this.panDetails.Controls.Add(this.detDestrRate);
            this.panDetails.Location = new System.Drawing.Point(7, 108);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new System.Drawing.Size(764, 256);
            this.panDetails.TabIndex = 116;
            // 
            // detSundry
            // 
            this.detSundry.Controls.Add(this.fldPartType);
            this.detSundry.Controls.Add(this.groupBox2);
            this.detSundry.Controls.Add(this.fldPriceList);
            this.detSundry.Controls.Add(this.fldIsECom);
            this.detSundry.Controls.Add(this.fldCreditPeriod);
            this.detSundry.Controls.Add(this.fldTrackOSB);
            this.detSundry.Location = new System.Drawing.Point(470, 28);
            this.detSundry.Name = "detSundry";
            this.detSundry.Size = new System.Drawing.Size(288, 225);
            this.detSundry.TabIndex = 0;
            // 
            // detDestrRate
            // 
            this.detDestrRate.Controls.Add(this.panGST);
            this.detDestrRate.Controls.Add(this.panFAss);
            this.detDestrRate.Controls.Add(this.panDistr);
            this.detDestrRate.Controls.Add(this.fldGstApplicable);
            this.detDestrRate.Location = new System.Drawing.Point(3, 3);
            this.detDestrRate.Name = "detDestrRate";
            this.detDestrRate.Size = new System.Drawing.Size(461, 250);
            this.detDestrRate.TabIndex = 1;
            // 
            // cmdChangeGrp
            // 
            this.cmdChangeGrp.aqStrID = "t_change";
            this.cmdChangeGrp.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeGrp.FlatAppearance.BorderSize = 0;
            this.cmdChangeGrp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeGrp.Location = new System.Drawing.Point(327, 73);
            this.cmdChangeGrp.Name = "cmdChangeGrp";
            this.cmdChangeGrp.Size = new System.Drawing.Size(75, 25);
            this.cmdChangeGrp.TabIndex = 137;
            this.cmdChangeGrp.Text = "Change";
            this.cmdChangeGrp.UseVisualStyleBackColor = true;
            this.cmdChangeGrp.Click += new System.EventHandler(this.cmdChangeGrp_Click);
            // 
            // frmAccountInfo
            // 
            this.aqButtons = "b_ok|b_cancel||t_cs_split|||b_set_active|b_set_inactive";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(913, 573);
            this.Name = "frmAccountInfo";
            this.Load += new System.EventHandler(this.frmAccountInfo_Load);
            this.Shown += new System.EventHandler(this.frmAccountInfo_Shown);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panFAss.ResumeLayout(false);
            this.panGST.ResumeLayout(false);
            this.panGST.PerformLayout();
            this.panDistr.ResumeLayout(false);
            this.panDetails.ResumeLayout(false);
            this.detSundry.ResumeLayout(false);
            this.detDestrRate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Gartevex.LorroVik.Engine.PanelFields.pfCusFields fldCusFld;
        private Engine.Fields.AqString fldName;
        private Engine.Fields.AqObjSearch fldParent;
        private Engine.Fields.AqString fldDescr;
        private Gartevex.LorroVik.Engine.Fields.AqSAmt fldOpBal;
        private Engine.Fields.AqInteger fldCreditPeriod;
        private Engine.Fields.AqCheckBox fldTrackOSB;
        private Engine.Fields.AqObjSearch fldPriceList;
        private Gartevex.LorroVik.PanelControls.pcRemdNote fldRmdNote;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAddresses;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPrName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblAdditionalAddr;
        private System.Windows.Forms.Label lblDefAddr;
        private Engine.Controls.acButton cmdAddAddr;
        private System.Windows.Forms.Label lblGstin;
        private Engine.Fields.AqRadioList fldGstApplicable;
        private System.Windows.Forms.Panel panGST;
        private Gartevex.LorroVik.Engine.Fields.AqString fldHSN;
        private System.Windows.Forms.Panel panDistr;
        private Engine.Fields.AqRadioList fldDistr;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldPartType;
        private System.Windows.Forms.GroupBox panFAss;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDeprPercYear;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDeprPercHalfYear;
        private System.Windows.Forms.Panel panDetails;
        private System.Windows.Forms.Panel detSundry;
        private System.Windows.Forms.Panel detDestrRate;
        private Engine.Fields.AqRadioList fldIsService;
        private Engine.Fields.AqQComboBox fldDistTarget;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChangeGSTRates;
        private System.Windows.Forms.Label lblTaxRates;
        private Engine.Fields.AqRadioList fldIsECom;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChangeGrp;
        private ucTaxDetails fldTaxDetails;
    }
}
