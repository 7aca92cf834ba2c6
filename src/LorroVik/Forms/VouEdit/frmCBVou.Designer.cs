namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmCBVou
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
            this.components = new System.ComponentModel.Container();
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldVNum = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldRef = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.cmdAddStdRem = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldRemark = new Gartevex.LorroVik.Engine.Fields.AqEditCombo();
            this.fldCredit = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldAccount = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldDebit = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.chkRem = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkDebit = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.ckhCredit = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkRef = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkVNum = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkDate = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.Grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.lblAccName = new System.Windows.Forms.Label();
            this.cmdAddVou = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panList = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBal = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmdUpdate = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdCancel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panFields = new System.Windows.Forms.Panel();
            this.lblVouType = new System.Windows.Forms.Label();
            this.tmrRecRem = new System.Windows.Forms.Timer(this.components);
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.panList.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(866, 506);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblVouType);
            this.panCtrls.Controls.Add(this.flowLayoutPanel1);
            this.panCtrls.Controls.Add(this.panFields);
            this.panCtrls.Controls.Add(this.panList);
            this.panCtrls.Controls.Add(this.lblAccName);
            this.panCtrls.Controls.Add(this.acGroupBox1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(771, 498);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(779, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 435);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(779, 443);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldDate
            // 
            this.fldDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDate.aqStrID = "t_date";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.IsFieldRequired = true;
            this.fldDate.LableAlignID = null;
            this.fldDate.Location = new System.Drawing.Point(1, 1);
            this.fldDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(247, 31);
            this.fldDate.TabIndex = 3;
            // 
            // fldVNum
            // 
            this.fldVNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldVNum.aqStrID = "t_vnum";
            this.fldVNum.BackColor = System.Drawing.Color.Transparent;
            this.fldVNum.Error = "";
            this.fldVNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldVNum.LableAlignID = null;
            this.fldVNum.Location = new System.Drawing.Point(250, 1);
            this.fldVNum.Margin = new System.Windows.Forms.Padding(1);
            this.fldVNum.MaxLength = 32767;
            this.fldVNum.Name = "fldVNum";
            this.fldVNum.Size = new System.Drawing.Size(247, 31);
            this.fldVNum.TabIndex = 4;
            // 
            // fldRef
            // 
            this.fldRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRef.aqStrID = "t_ref";
            this.fldRef.BackColor = System.Drawing.Color.Transparent;
            this.fldRef.Error = "";
            this.fldRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRef.LableAlignID = null;
            this.fldRef.Location = new System.Drawing.Point(499, 1);
            this.fldRef.Margin = new System.Windows.Forms.Padding(1);
            this.fldRef.MaxLength = 32767;
            this.fldRef.Name = "fldRef";
            this.fldRef.Size = new System.Drawing.Size(248, 31);
            this.fldRef.TabIndex = 5;
            // 
            // cmdAddStdRem
            // 
            this.cmdAddStdRem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddStdRem.aqStrID = "@";
            this.cmdAddStdRem.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddStdRem.FlatAppearance.BorderSize = 0;
            this.cmdAddStdRem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddStdRem.Image = global::Gartevex.Properties.Resources.iPlus;
            this.cmdAddStdRem.Location = new System.Drawing.Point(561, 126);
            this.cmdAddStdRem.Name = "cmdAddStdRem";
            this.cmdAddStdRem.Size = new System.Drawing.Size(26, 27);
            this.cmdAddStdRem.TabIndex = 505;
            this.cmdAddStdRem.TabStop = false;
            this.cmdAddStdRem.UseVisualStyleBackColor = true;
            this.cmdAddStdRem.Click += new System.EventHandler(this.cmdAddStdRem_Click);
            // 
            // fldRemark
            // 
            this.fldRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRemark.aqStrID = "t_rem";
            this.fldRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldRemark.DataSource = null;
            this.fldRemark.Error = "";
            this.fldRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemark.LableAlignID = null;
            this.fldRemark.Location = new System.Drawing.Point(5, 123);
            this.fldRemark.Margin = new System.Windows.Forms.Padding(1);
            this.fldRemark.MaxLength = 32767;
            this.fldRemark.Name = "fldRemark";
            this.fldRemark.Size = new System.Drawing.Size(552, 33);
            this.fldRemark.TabIndex = 504;
            this.fldRemark.Leave += new System.EventHandler(this.fldRemark_Leave);
            // 
            // fldCredit
            // 
            this.fldCredit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCredit.aqStrID = "t_withdraw";
            this.fldCredit.BackColor = System.Drawing.Color.Transparent;
            this.fldCredit.Error = "";
            this.fldCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCredit.LableAlignID = "1";
            this.fldCredit.Location = new System.Drawing.Point(1, 1);
            this.fldCredit.Margin = new System.Windows.Forms.Padding(1);
            this.fldCredit.Name = "fldCredit";
            this.fldCredit.Size = new System.Drawing.Size(372, 31);
            this.fldCredit.TabIndex = 507;
            this.fldCredit.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ShowVouType);
            // 
            // fldAccount
            // 
            this.fldAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAccount.aqStrID = "t_acc";
            this.fldAccount.BackColor = System.Drawing.Color.Transparent;
            this.fldAccount.DataSource = "account";
            this.fldAccount.Error = "";
            this.fldAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAccount.IsFieldRequired = true;
            this.fldAccount.LableAlignID = "1";
            this.fldAccount.Location = new System.Drawing.Point(6, 48);
            this.fldAccount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAccount.Name = "fldAccount";
            this.fldAccount.Size = new System.Drawing.Size(747, 31);
            this.fldAccount.TabIndex = 506;
            this.fldAccount.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ShowVouType);
            // 
            // fldDebit
            // 
            this.fldDebit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDebit.aqStrID = "t_deposited";
            this.fldDebit.BackColor = System.Drawing.Color.Transparent;
            this.fldDebit.Error = "";
            this.fldDebit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDebit.LableAlignID = null;
            this.fldDebit.Location = new System.Drawing.Point(375, 1);
            this.fldDebit.Margin = new System.Windows.Forms.Padding(1);
            this.fldDebit.Name = "fldDebit";
            this.fldDebit.Size = new System.Drawing.Size(372, 31);
            this.fldDebit.TabIndex = 507;
            this.fldDebit.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ShowVouType);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.fldDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fldVNum, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fldRef, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(748, 36);
            this.tableLayoutPanel1.TabIndex = 508;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.fldCredit, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.fldDebit, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 83);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(748, 36);
            this.tableLayoutPanel2.TabIndex = 509;
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.acGroupBox1.aqStrID = "t_fields";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.chkRem);
            this.acGroupBox1.Controls.Add(this.chkDebit);
            this.acGroupBox1.Controls.Add(this.ckhCredit);
            this.acGroupBox1.Controls.Add(this.chkRef);
            this.acGroupBox1.Controls.Add(this.chkVNum);
            this.acGroupBox1.Controls.Add(this.chkDate);
            this.acGroupBox1.Location = new System.Drawing.Point(6, 401);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(757, 89);
            this.acGroupBox1.TabIndex = 510;
            this.acGroupBox1.Text = "Fields";
            // 
            // chkRem
            // 
            this.chkRem.aqStrID = "t_rem";
            this.chkRem.BackColor = System.Drawing.Color.Transparent;
            this.chkRem.Error = "";
            this.chkRem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRem.LableAlignID = null;
            this.chkRem.Location = new System.Drawing.Point(326, 55);
            this.chkRem.Margin = new System.Windows.Forms.Padding(0);
            this.chkRem.Name = "chkRem";
            this.chkRem.Size = new System.Drawing.Size(104, 29);
            this.chkRem.TabIndex = 0;
            this.chkRem.TabStop = false;
            this.chkRem.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkDate_aqValueChangedByUser);
            // 
            // chkDebit
            // 
            this.chkDebit.aqStrID = "t_deposited";
            this.chkDebit.BackColor = System.Drawing.Color.Transparent;
            this.chkDebit.Error = "";
            this.chkDebit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDebit.LableAlignID = null;
            this.chkDebit.Location = new System.Drawing.Point(174, 55);
            this.chkDebit.Margin = new System.Windows.Forms.Padding(0);
            this.chkDebit.Name = "chkDebit";
            this.chkDebit.Size = new System.Drawing.Size(104, 29);
            this.chkDebit.TabIndex = 0;
            this.chkDebit.TabStop = false;
            this.chkDebit.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkDebit_aqValueChangedByUser);
            // 
            // ckhCredit
            // 
            this.ckhCredit.aqStrID = "t_withdraw";
            this.ckhCredit.BackColor = System.Drawing.Color.Transparent;
            this.ckhCredit.Error = "";
            this.ckhCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckhCredit.LableAlignID = null;
            this.ckhCredit.Location = new System.Drawing.Point(11, 55);
            this.ckhCredit.Margin = new System.Windows.Forms.Padding(0);
            this.ckhCredit.Name = "ckhCredit";
            this.ckhCredit.Size = new System.Drawing.Size(104, 29);
            this.ckhCredit.TabIndex = 0;
            this.ckhCredit.TabStop = false;
            this.ckhCredit.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ckhCredit_aqValueChangedByUser);
            // 
            // chkRef
            // 
            this.chkRef.aqStrID = "t_ref";
            this.chkRef.BackColor = System.Drawing.Color.Transparent;
            this.chkRef.Error = "";
            this.chkRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRef.LableAlignID = null;
            this.chkRef.Location = new System.Drawing.Point(326, 26);
            this.chkRef.Margin = new System.Windows.Forms.Padding(0);
            this.chkRef.Name = "chkRef";
            this.chkRef.Size = new System.Drawing.Size(104, 29);
            this.chkRef.TabIndex = 0;
            this.chkRef.TabStop = false;
            this.chkRef.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkDate_aqValueChangedByUser);
            // 
            // chkVNum
            // 
            this.chkVNum.aqStrID = "t_vnum";
            this.chkVNum.BackColor = System.Drawing.Color.Transparent;
            this.chkVNum.Error = "";
            this.chkVNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVNum.LableAlignID = null;
            this.chkVNum.Location = new System.Drawing.Point(174, 26);
            this.chkVNum.Margin = new System.Windows.Forms.Padding(0);
            this.chkVNum.Name = "chkVNum";
            this.chkVNum.Size = new System.Drawing.Size(104, 29);
            this.chkVNum.TabIndex = 0;
            this.chkVNum.TabStop = false;
            this.chkVNum.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkDate_aqValueChangedByUser);
            // 
            // chkDate
            // 
            this.chkDate.aqStrID = "t_date";
            this.chkDate.BackColor = System.Drawing.Color.Transparent;
            this.chkDate.Error = "";
            this.chkDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDate.LableAlignID = null;
            this.chkDate.Location = new System.Drawing.Point(11, 26);
            this.chkDate.Margin = new System.Windows.Forms.Padding(0);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(104, 29);
            this.chkDate.TabIndex = 0;
            this.chkDate.TabStop = false;
            this.chkDate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkDate_aqValueChangedByUser);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(676, 126);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 25);
            this.cmdAdd.TabIndex = 511;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // Grid
            // 
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.aqCusPaintWidht = 0;
            this.Grid.aqMultiSelect = true;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Grid.Location = new System.Drawing.Point(3, 3);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(685, 134);
            this.Grid.TabIndex = 512;
            this.Grid.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.Grid_aqValueChanged);
            // 
            // lblAccName
            // 
            this.lblAccName.BackColor = System.Drawing.Color.Transparent;
            this.lblAccName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccName.Location = new System.Drawing.Point(10, 11);
            this.lblAccName.Name = "lblAccName";
            this.lblAccName.Size = new System.Drawing.Size(480, 18);
            this.lblAccName.TabIndex = 513;
            this.lblAccName.Text = "label1";
            // 
            // cmdAddVou
            // 
            this.cmdAddVou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddVou.aqStrID = "b_addvou";
            this.cmdAddVou.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddVou.FlatAppearance.BorderSize = 0;
            this.cmdAddVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddVou.Location = new System.Drawing.Point(495, 143);
            this.cmdAddVou.Name = "cmdAddVou";
            this.cmdAddVou.Size = new System.Drawing.Size(193, 25);
            this.cmdAddVou.TabIndex = 514;
            this.cmdAddVou.Text = "Add Vouchers";
            this.cmdAddVou.UseVisualStyleBackColor = true;
            this.cmdAddVou.Click += new System.EventHandler(this.cmdAddVou_Click);
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = "b_del";
            this.cmdDel.AutoSize = true;
            this.cmdDel.BackColor = System.Drawing.Color.Lavender;
            this.cmdDel.Enabled = false;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(692, 65);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(65, 25);
            this.cmdDel.TabIndex = 515;
            this.cmdDel.TabStop = false;
            this.cmdDel.Text = "Delete";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.AutoSize = true;
            this.cmdEdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEdit.Enabled = false;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(692, 36);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(65, 25);
            this.cmdEdit.TabIndex = 516;
            this.cmdEdit.TabStop = false;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // panList
            // 
            this.panList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panList.BackColor = System.Drawing.Color.Transparent;
            this.panList.Controls.Add(this.Grid);
            this.panList.Controls.Add(this.cmdDel);
            this.panList.Controls.Add(this.cmdAddVou);
            this.panList.Controls.Add(this.cmdEdit);
            this.panList.Location = new System.Drawing.Point(6, 224);
            this.panList.Name = "panList";
            this.panList.Size = new System.Drawing.Size(760, 171);
            this.panList.TabIndex = 517;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lblBal);
            this.flowLayoutPanel1.Controls.Add(this.lblDate);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(496, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(270, 20);
            this.flowLayoutPanel1.TabIndex = 517;
            // 
            // lblBal
            // 
            this.lblBal.AutoSize = true;
            this.lblBal.BackColor = System.Drawing.Color.Transparent;
            this.lblBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBal.Location = new System.Drawing.Point(203, 0);
            this.lblBal.Margin = new System.Windows.Forms.Padding(0);
            this.lblBal.Name = "lblBal";
            this.lblBal.Size = new System.Drawing.Size(67, 15);
            this.lblBal.TabIndex = 520;
            this.lblBal.Text = "gfhfghfgh";
            this.lblBal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Location = new System.Drawing.Point(162, 0);
            this.lblDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(41, 15);
            this.lblDate.TabIndex = 519;
            this.lblDate.Text = "label1";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdUpdate.aqStrID = "t_update";
            this.cmdUpdate.BackColor = System.Drawing.Color.Transparent;
            this.cmdUpdate.FlatAppearance.BorderSize = 0;
            this.cmdUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUpdate.Location = new System.Drawing.Point(676, 127);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(75, 25);
            this.cmdUpdate.TabIndex = 511;
            this.cmdUpdate.Text = "Update";
            this.cmdUpdate.UseVisualStyleBackColor = true;
            this.cmdUpdate.Visible = false;
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.aqStrID = "b_cancel";
            this.cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancel.FlatAppearance.BorderSize = 0;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.Location = new System.Drawing.Point(595, 127);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 511;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Visible = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // panFields
            // 
            this.panFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panFields.BackColor = System.Drawing.Color.Transparent;
            this.panFields.Controls.Add(this.tableLayoutPanel1);
            this.panFields.Controls.Add(this.fldRemark);
            this.panFields.Controls.Add(this.cmdAddStdRem);
            this.panFields.Controls.Add(this.cmdCancel);
            this.panFields.Controls.Add(this.fldAccount);
            this.panFields.Controls.Add(this.cmdUpdate);
            this.panFields.Controls.Add(this.tableLayoutPanel2);
            this.panFields.Controls.Add(this.cmdAdd);
            this.panFields.Location = new System.Drawing.Point(6, 51);
            this.panFields.Name = "panFields";
            this.panFields.Size = new System.Drawing.Size(757, 164);
            this.panFields.TabIndex = 518;
            // 
            // lblVouType
            // 
            this.lblVouType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVouType.BackColor = System.Drawing.Color.Transparent;
            this.lblVouType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVouType.ForeColor = System.Drawing.Color.Blue;
            this.lblVouType.Location = new System.Drawing.Point(583, 28);
            this.lblVouType.Name = "lblVouType";
            this.lblVouType.Size = new System.Drawing.Size(180, 18);
            this.lblVouType.TabIndex = 519;
            this.lblVouType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmrRecRem
            // 
            this.tmrRecRem.Interval = 3200;
            this.tmrRecRem.Tick += new System.EventHandler(this.tmrRecRem_Tick);
            // 
            // frmCBVou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 545);
            this.ControlBox = false;
            this.aqButtons = "b_close";
            this.Name = "frmCBVou";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.acGroupBox1.ResumeLayout(false);
            this.panList.ResumeLayout(false);
            this.panList.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panFields.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private Engine.Fields.AqDate fldDate;
        private Engine.Fields.AqString fldVNum;
        private Engine.Fields.AqString fldRef;
        private Engine.Controls.acButton cmdAddStdRem;
        private Engine.Fields.AqEditCombo fldRemark;
        private Engine.Fields.AqUAmt fldCredit;
        private Engine.Fields.AqObjSearch fldAccount;
        private Engine.Fields.AqUAmt fldDebit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Engine.Controls.acGroupBox acGroupBox1;
        private Engine.Fields.AqCheckBox chkDate;
        private Engine.Fields.AqCheckBox chkRem;
        private Engine.Fields.AqCheckBox chkDebit;
        private Engine.Fields.AqCheckBox ckhCredit;
        private Engine.Fields.AqCheckBox chkRef;
        private Engine.Fields.AqCheckBox chkVNum;
        private Engine.Controls.acButton cmdAdd;
        private Engine.Controls.acEditGrid.acEditGrid Grid;
        private System.Windows.Forms.Label lblAccName;
        private Engine.Controls.acButton cmdAddVou;
        private Engine.Controls.acButton cmdDel;
        private Engine.Controls.acButton cmdEdit;
        private System.Windows.Forms.Panel panList;
        private System.Windows.Forms.Panel panFields;
        private Engine.Controls.acButton cmdCancel;
        private Engine.Controls.acButton cmdUpdate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblBal;
        private System.Windows.Forms.Label lblVouType;
        private System.Windows.Forms.Timer tmrRecRem;
    }
}
