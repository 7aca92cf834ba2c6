namespace Gartevex.LorroVik.PanelControls
{
    partial class pFilterCondition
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
            this.panSingleString = new System.Windows.Forms.Panel();
            this.fldSingleString = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.lblSingleString = new System.Windows.Forms.Label();
            this.panSingleAmt = new System.Windows.Forms.Panel();
            this.fldSingleAmt = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.lblSingleAmt = new System.Windows.Forms.Label();
            this.panAmtRange = new System.Windows.Forms.Panel();
            this.fldToAmtCondition = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fldFromAmtCondition = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldAmount2 = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldAmount1 = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.panGrpList = new System.Windows.Forms.Panel();
            this.cmdChangeGrpList = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblGrpList = new System.Windows.Forms.Label();
            this.lblGrpListPrompt = new System.Windows.Forms.Label();
            this.panVouType = new System.Windows.Forms.Panel();
            this.cmdVouTypeList = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblVouTypeList = new System.Windows.Forms.Label();
            this.lblVouTypePrompt = new System.Windows.Forms.Label();
            this.radio = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.panSingleDate = new System.Windows.Forms.Panel();
            this.fldSingleDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.lblSingleDate = new System.Windows.Forms.Label();
            this.panDateRange = new System.Windows.Forms.Panel();
            this.fldToDateCondition = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.fldFromDateCondition = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldDate2 = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldDate1 = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panSingleString.SuspendLayout();
            this.panSingleAmt.SuspendLayout();
            this.panAmtRange.SuspendLayout();
            this.panGrpList.SuspendLayout();
            this.panVouType.SuspendLayout();
            this.panSingleDate.SuspendLayout();
            this.panDateRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // panSingleString
            // 
            this.panSingleString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panSingleString.Controls.Add(this.fldSingleString);
            this.panSingleString.Controls.Add(this.lblSingleString);
            this.panSingleString.Location = new System.Drawing.Point(1, 26);
            this.panSingleString.Name = "panSingleString";
            this.panSingleString.Size = new System.Drawing.Size(376, 33);
            this.panSingleString.TabIndex = 1;
            this.panSingleString.Visible = false;
            // 
            // fldSingleString
            // 
            this.fldSingleString.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldSingleString.aqStrID = null;
            this.fldSingleString.BackColor = System.Drawing.Color.Transparent;
            this.fldSingleString.Error = "";
            this.fldSingleString.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSingleString.LableAlignID = null;
            this.fldSingleString.Location = new System.Drawing.Point(118, 0);
            this.fldSingleString.Margin = new System.Windows.Forms.Padding(1);
            this.fldSingleString.MaxLength = 32767;
            this.fldSingleString.Name = "fldSingleString";
            this.fldSingleString.Size = new System.Drawing.Size(115, 29);
            this.fldSingleString.TabIndex = 2;
            this.fldSingleString.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // lblSingleString
            // 
            this.lblSingleString.Location = new System.Drawing.Point(2, 5);
            this.lblSingleString.Name = "lblSingleString";
            this.lblSingleString.Size = new System.Drawing.Size(111, 19);
            this.lblSingleString.TabIndex = 0;
            this.lblSingleString.Text = "lbl";
            this.lblSingleString.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panSingleAmt
            // 
            this.panSingleAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panSingleAmt.Controls.Add(this.fldSingleAmt);
            this.panSingleAmt.Controls.Add(this.lblSingleAmt);
            this.panSingleAmt.Location = new System.Drawing.Point(1, 88);
            this.panSingleAmt.Name = "panSingleAmt";
            this.panSingleAmt.Size = new System.Drawing.Size(376, 34);
            this.panSingleAmt.TabIndex = 1;
            this.panSingleAmt.Visible = false;
            // 
            // fldSingleAmt
            // 
            this.fldSingleAmt.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldSingleAmt.aqStrID = null;
            this.fldSingleAmt.BackColor = System.Drawing.Color.Transparent;
            this.fldSingleAmt.Error = "";
            this.fldSingleAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSingleAmt.LableAlignID = null;
            this.fldSingleAmt.Location = new System.Drawing.Point(118, 3);
            this.fldSingleAmt.Margin = new System.Windows.Forms.Padding(1);
            this.fldSingleAmt.Name = "fldSingleAmt";
            this.fldSingleAmt.Size = new System.Drawing.Size(115, 26);
            this.fldSingleAmt.TabIndex = 2;
            this.fldSingleAmt.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // lblSingleAmt
            // 
            this.lblSingleAmt.Location = new System.Drawing.Point(3, 6);
            this.lblSingleAmt.Name = "lblSingleAmt";
            this.lblSingleAmt.Size = new System.Drawing.Size(111, 19);
            this.lblSingleAmt.TabIndex = 0;
            this.lblSingleAmt.Text = "label1";
            this.lblSingleAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panAmtRange
            // 
            this.panAmtRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panAmtRange.Controls.Add(this.fldToAmtCondition);
            this.panAmtRange.Controls.Add(this.label1);
            this.panAmtRange.Controls.Add(this.fldFromAmtCondition);
            this.panAmtRange.Controls.Add(this.fldAmount2);
            this.panAmtRange.Controls.Add(this.fldAmount1);
            this.panAmtRange.Location = new System.Drawing.Point(1, 133);
            this.panAmtRange.Name = "panAmtRange";
            this.panAmtRange.Size = new System.Drawing.Size(376, 70);
            this.panAmtRange.TabIndex = 1;
            this.panAmtRange.Visible = false;
            // 
            // fldToAmtCondition
            // 
            this.fldToAmtCondition.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldToAmtCondition.aqStrID = null;
            this.fldToAmtCondition.BackColor = System.Drawing.Color.Transparent;
            this.fldToAmtCondition.DataSource = null;
            this.fldToAmtCondition.Error = "";
            this.fldToAmtCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldToAmtCondition.LableAlignID = null;
            this.fldToAmtCondition.Location = new System.Drawing.Point(54, 36);
            this.fldToAmtCondition.Margin = new System.Windows.Forms.Padding(1);
            this.fldToAmtCondition.Name = "fldToAmtCondition";
            this.fldToAmtCondition.Size = new System.Drawing.Size(158, 33);
            this.fldToAmtCondition.TabIndex = 2;
            this.fldToAmtCondition.TabStop = false;
            this.fldToAmtCondition.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "and";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fldFromAmtCondition
            // 
            this.fldFromAmtCondition.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldFromAmtCondition.aqStrID = null;
            this.fldFromAmtCondition.BackColor = System.Drawing.Color.Transparent;
            this.fldFromAmtCondition.DataSource = null;
            this.fldFromAmtCondition.Error = "";
            this.fldFromAmtCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFromAmtCondition.LableAlignID = null;
            this.fldFromAmtCondition.Location = new System.Drawing.Point(53, 1);
            this.fldFromAmtCondition.Margin = new System.Windows.Forms.Padding(1);
            this.fldFromAmtCondition.Name = "fldFromAmtCondition";
            this.fldFromAmtCondition.Size = new System.Drawing.Size(158, 33);
            this.fldFromAmtCondition.TabIndex = 2;
            this.fldFromAmtCondition.TabStop = false;
            this.fldFromAmtCondition.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // fldAmount2
            // 
            this.fldAmount2.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAmount2.aqStrID = null;
            this.fldAmount2.BackColor = System.Drawing.Color.Transparent;
            this.fldAmount2.Error = "";
            this.fldAmount2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmount2.LableAlignID = null;
            this.fldAmount2.Location = new System.Drawing.Point(214, 36);
            this.fldAmount2.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmount2.Name = "fldAmount2";
            this.fldAmount2.Size = new System.Drawing.Size(115, 30);
            this.fldAmount2.TabIndex = 2;
            this.fldAmount2.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // fldAmount1
            // 
            this.fldAmount1.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAmount1.aqStrID = null;
            this.fldAmount1.BackColor = System.Drawing.Color.Transparent;
            this.fldAmount1.Error = "";
            this.fldAmount1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmount1.LableAlignID = null;
            this.fldAmount1.Location = new System.Drawing.Point(214, 0);
            this.fldAmount1.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmount1.Name = "fldAmount1";
            this.fldAmount1.Size = new System.Drawing.Size(115, 34);
            this.fldAmount1.TabIndex = 2;
            this.fldAmount1.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // panGrpList
            // 
            this.panGrpList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panGrpList.Controls.Add(this.cmdChangeGrpList);
            this.panGrpList.Controls.Add(this.lblGrpList);
            this.panGrpList.Controls.Add(this.lblGrpListPrompt);
            this.panGrpList.Location = new System.Drawing.Point(1, 208);
            this.panGrpList.Name = "panGrpList";
            this.panGrpList.Size = new System.Drawing.Size(376, 65);
            this.panGrpList.TabIndex = 1;
            this.panGrpList.Visible = false;
            // 
            // cmdChangeGrpList
            // 
            this.cmdChangeGrpList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdChangeGrpList.aqStrID = "b_sel_grp";
            this.cmdChangeGrpList.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeGrpList.FlatAppearance.BorderSize = 0;
            this.cmdChangeGrpList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeGrpList.Location = new System.Drawing.Point(266, 39);
            this.cmdChangeGrpList.Name = "cmdChangeGrpList";
            this.cmdChangeGrpList.Size = new System.Drawing.Size(108, 23);
            this.cmdChangeGrpList.TabIndex = 1;
            this.cmdChangeGrpList.Text = "Select Groups";
            this.cmdChangeGrpList.UseVisualStyleBackColor = true;
            this.cmdChangeGrpList.Click += new System.EventHandler(this.cmdChangeGrpList_Click);
            // 
            // lblGrpList
            // 
            this.lblGrpList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrpList.Location = new System.Drawing.Point(85, 2);
            this.lblGrpList.Name = "lblGrpList";
            this.lblGrpList.Size = new System.Drawing.Size(290, 37);
            this.lblGrpList.TabIndex = 0;
            this.lblGrpList.Text = "lblGrpList lblGrpList lblGrpList lblGrpList ";
            // 
            // lblGrpListPrompt
            // 
            this.lblGrpListPrompt.Location = new System.Drawing.Point(3, 1);
            this.lblGrpListPrompt.Name = "lblGrpListPrompt";
            this.lblGrpListPrompt.Size = new System.Drawing.Size(76, 15);
            this.lblGrpListPrompt.TabIndex = 0;
            this.lblGrpListPrompt.Text = "lbl";
            this.lblGrpListPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panVouType
            // 
            this.panVouType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panVouType.Controls.Add(this.cmdVouTypeList);
            this.panVouType.Controls.Add(this.lblVouTypeList);
            this.panVouType.Controls.Add(this.lblVouTypePrompt);
            this.panVouType.Location = new System.Drawing.Point(1, 279);
            this.panVouType.Name = "panVouType";
            this.panVouType.Size = new System.Drawing.Size(376, 65);
            this.panVouType.TabIndex = 1;
            this.panVouType.Visible = false;
            // 
            // cmdVouTypeList
            // 
            this.cmdVouTypeList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdVouTypeList.aqStrID = "t_sel_vou_type";
            this.cmdVouTypeList.BackColor = System.Drawing.Color.Transparent;
            this.cmdVouTypeList.FlatAppearance.BorderSize = 0;
            this.cmdVouTypeList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdVouTypeList.Location = new System.Drawing.Point(228, 39);
            this.cmdVouTypeList.Name = "cmdVouTypeList";
            this.cmdVouTypeList.Size = new System.Drawing.Size(146, 23);
            this.cmdVouTypeList.TabIndex = 1;
            this.cmdVouTypeList.Text = "Select  Voucher Type";
            this.cmdVouTypeList.UseVisualStyleBackColor = true;
            this.cmdVouTypeList.Click += new System.EventHandler(this.cmdVouTypeList_Click);
            // 
            // lblVouTypeList
            // 
            this.lblVouTypeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVouTypeList.Location = new System.Drawing.Point(85, 2);
            this.lblVouTypeList.Name = "lblVouTypeList";
            this.lblVouTypeList.Size = new System.Drawing.Size(290, 37);
            this.lblVouTypeList.TabIndex = 0;
            this.lblVouTypeList.Text = "lblGrpList lblGrpList lblGrpList lblGrpList ";
            // 
            // lblVouTypePrompt
            // 
            this.lblVouTypePrompt.Location = new System.Drawing.Point(3, 1);
            this.lblVouTypePrompt.Name = "lblVouTypePrompt";
            this.lblVouTypePrompt.Size = new System.Drawing.Size(76, 15);
            this.lblVouTypePrompt.TabIndex = 0;
            this.lblVouTypePrompt.Text = "lbl";
            this.lblVouTypePrompt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radio
            // 
            this.radio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radio.aqStrID = null;
            this.radio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radio.Location = new System.Drawing.Point(2, 2);
            this.radio.Name = "radio";
            this.radio.Size = new System.Drawing.Size(372, 18);
            this.radio.TabIndex = 0;
            this.radio.TabStop = true;
            this.radio.Text = "cRadioButton1";
            this.radio.UseVisualStyleBackColor = true;
            this.radio.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // panSingleDate
            // 
            this.panSingleDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panSingleDate.Controls.Add(this.fldSingleDate);
            this.panSingleDate.Controls.Add(this.lblSingleDate);
            this.panSingleDate.Location = new System.Drawing.Point(0, 371);
            this.panSingleDate.Name = "panSingleDate";
            this.panSingleDate.Size = new System.Drawing.Size(376, 34);
            this.panSingleDate.TabIndex = 1;
            this.panSingleDate.Visible = false;
            // 
            // fldSingleDate
            // 
            this.fldSingleDate.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldSingleDate.aqStrID = null;
            this.fldSingleDate.BackColor = System.Drawing.Color.Transparent;
            this.fldSingleDate.Error = "";
            this.fldSingleDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSingleDate.LableAlignID = null;
            this.fldSingleDate.Location = new System.Drawing.Point(118, 3);
            this.fldSingleDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldSingleDate.Name = "fldSingleDate";
            this.fldSingleDate.Size = new System.Drawing.Size(115, 26);
            this.fldSingleDate.TabIndex = 2;
            this.fldSingleDate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // lblSingleDate
            // 
            this.lblSingleDate.Location = new System.Drawing.Point(3, 6);
            this.lblSingleDate.Name = "lblSingleDate";
            this.lblSingleDate.Size = new System.Drawing.Size(111, 19);
            this.lblSingleDate.TabIndex = 0;
            this.lblSingleDate.Text = "label1";
            this.lblSingleDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panDateRange
            // 
            this.panDateRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panDateRange.Controls.Add(this.fldToDateCondition);
            this.panDateRange.Controls.Add(this.label3);
            this.panDateRange.Controls.Add(this.fldFromDateCondition);
            this.panDateRange.Controls.Add(this.fldDate2);
            this.panDateRange.Controls.Add(this.fldDate1);
            this.panDateRange.Location = new System.Drawing.Point(1, 411);
            this.panDateRange.Name = "panDateRange";
            this.panDateRange.Size = new System.Drawing.Size(376, 70);
            this.panDateRange.TabIndex = 1;
            this.panDateRange.Visible = false;
            // 
            // fldToDateCondition
            // 
            this.fldToDateCondition.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldToDateCondition.aqStrID = null;
            this.fldToDateCondition.BackColor = System.Drawing.Color.Transparent;
            this.fldToDateCondition.DataSource = null;
            this.fldToDateCondition.Error = "";
            this.fldToDateCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldToDateCondition.LableAlignID = null;
            this.fldToDateCondition.Location = new System.Drawing.Point(54, 36);
            this.fldToDateCondition.Margin = new System.Windows.Forms.Padding(1);
            this.fldToDateCondition.Name = "fldToDateCondition";
            this.fldToDateCondition.Size = new System.Drawing.Size(158, 33);
            this.fldToDateCondition.TabIndex = 2;
            this.fldToDateCondition.TabStop = false;
            this.fldToDateCondition.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "and";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fldFromDateCondition
            // 
            this.fldFromDateCondition.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldFromDateCondition.aqStrID = null;
            this.fldFromDateCondition.BackColor = System.Drawing.Color.Transparent;
            this.fldFromDateCondition.DataSource = null;
            this.fldFromDateCondition.Error = "";
            this.fldFromDateCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFromDateCondition.LableAlignID = null;
            this.fldFromDateCondition.Location = new System.Drawing.Point(53, 1);
            this.fldFromDateCondition.Margin = new System.Windows.Forms.Padding(1);
            this.fldFromDateCondition.Name = "fldFromDateCondition";
            this.fldFromDateCondition.Size = new System.Drawing.Size(158, 33);
            this.fldFromDateCondition.TabIndex = 2;
            this.fldFromDateCondition.TabStop = false;
            this.fldFromDateCondition.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // fldDate2
            // 
            this.fldDate2.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldDate2.aqStrID = null;
            this.fldDate2.BackColor = System.Drawing.Color.Transparent;
            this.fldDate2.Error = "";
            this.fldDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate2.LableAlignID = null;
            this.fldDate2.Location = new System.Drawing.Point(214, 36);
            this.fldDate2.Margin = new System.Windows.Forms.Padding(1);
            this.fldDate2.Name = "fldDate2";
            this.fldDate2.Size = new System.Drawing.Size(115, 30);
            this.fldDate2.TabIndex = 2;
            this.fldDate2.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // fldDate1
            // 
            this.fldDate1.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldDate1.aqStrID = null;
            this.fldDate1.BackColor = System.Drawing.Color.Transparent;
            this.fldDate1.Error = "";
            this.fldDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate1.LableAlignID = null;
            this.fldDate1.Location = new System.Drawing.Point(214, 0);
            this.fldDate1.Margin = new System.Windows.Forms.Padding(1);
            this.fldDate1.Name = "fldDate1";
            this.fldDate1.Size = new System.Drawing.Size(115, 34);
            this.fldDate1.TabIndex = 2;
            this.fldDate1.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ParamValueChanged);
            // 
            // pFilterCondition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panDateRange);
            this.Controls.Add(this.panAmtRange);
            this.Controls.Add(this.panSingleDate);
            this.Controls.Add(this.panSingleAmt);
            this.Controls.Add(this.panVouType);
            this.Controls.Add(this.panGrpList);
            this.Controls.Add(this.panSingleString);
            this.Controls.Add(this.radio);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "pFilterCondition";
            this.Size = new System.Drawing.Size(377, 556);
            this.panSingleString.ResumeLayout(false);
            this.panSingleAmt.ResumeLayout(false);
            this.panAmtRange.ResumeLayout(false);
            this.panGrpList.ResumeLayout(false);
            this.panVouType.ResumeLayout(false);
            this.panSingleDate.ResumeLayout(false);
            this.panDateRange.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.Controls.acRadioButton radio;
        private System.Windows.Forms.Panel panSingleString;
        private System.Windows.Forms.Label lblSingleString;
        private System.Windows.Forms.Panel panSingleAmt;
        private System.Windows.Forms.Label lblSingleAmt;
        private Engine.Fields.AqString fldSingleString;
        private Engine.Fields.AqUAmt fldSingleAmt;
        private System.Windows.Forms.Panel panAmtRange;
        private Engine.Fields.AqUAmt fldAmount1;
        private Engine.Fields.AqUAmt fldAmount2;
        private Engine.Fields.AqQComboBox fldFromAmtCondition;
        private Engine.Fields.AqQComboBox fldToAmtCondition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panGrpList;
        private System.Windows.Forms.Label lblGrpListPrompt;
        private Engine.Controls.acButton cmdChangeGrpList;
        private System.Windows.Forms.Label lblGrpList;
        private System.Windows.Forms.Panel panVouType;
        private Engine.Controls.acButton cmdVouTypeList;
        private System.Windows.Forms.Label lblVouTypeList;
        private System.Windows.Forms.Label lblVouTypePrompt;
        private System.Windows.Forms.Panel panSingleDate;
        private Engine.Fields.AqDate fldSingleDate;
        private System.Windows.Forms.Label lblSingleDate;
        private System.Windows.Forms.Panel panDateRange;
        private Engine.Fields.AqQComboBox fldToDateCondition;
        private System.Windows.Forms.Label label3;
        private Engine.Fields.AqQComboBox fldFromDateCondition;
        private Engine.Fields.AqDate fldDate2;
        private Engine.Fields.AqDate fldDate1;

    }
}
