using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Properties;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class VouEditForm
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
            this.tblTop = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fldRef = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panel4 = new System.Windows.Forms.Panel();
            this.fldPartyDoc = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panel3 = new System.Windows.Forms.Panel();
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdEditVNum = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldVNum = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.GSTStat = new ucGSTStat();
            this.panDetails = new System.Windows.Forms.Panel();
            this.panPreDated = new System.Windows.Forms.Panel();
            this.cmdPreDatedInfo = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panLock = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdLockInfo = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblLockMessage = new System.Windows.Forms.Label();
            this.fldRemark = new Gartevex.LorroVik.Engine.Fields.AqEditCombo();
            this.fldRmdNote = new Gartevex.LorroVik.PanelControls.pcRemdNote();
            this.fldCusFld = new Gartevex.LorroVik.Engine.PanelFields.pfCusFields();
            this.MainSplitter = new Gartevex.LorroVik.Engine.Controls.acSplitter();
            this.cmdAddStdRem = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.chkCanceled = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkPosed = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.tmrRecRem = new System.Windows.Forms.Timer(this.components);
            this.tmrRecVNum = new System.Windows.Forms.Timer(this.components);
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panAnch.SuspendLayout();
            this.tblTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panPreDated.SuspendLayout();
            this.panLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.MainSplitter.Panel1.SuspendLayout();
            this.MainSplitter.Panel2.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(947, 498);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panPreDated);
            this.panCtrls.Controls.Add(this.panLock);
            this.panCtrls.Controls.Add(this.MainSplitter);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(852, 490);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(860, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 406);
            // 
            // panAnch
            // 
            this.panAnch.Controls.Add(this.GSTStat);
            this.panAnch.Location = new System.Drawing.Point(860, 414);
            this.panAnch.Size = new System.Drawing.Size(83, 80);
            this.panAnch.Visible = true;
            // 
            // tblTop
            // 
            this.tblTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblTop.ColumnCount = 4;
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.0068F));
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.64172F));
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.34467F));
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.00681F));
            this.tblTop.Controls.Add(this.panel2, 3, 0);
            this.tblTop.Controls.Add(this.panel4, 2, 0);
            this.tblTop.Controls.Add(this.panel3, 0, 0);
            this.tblTop.Controls.Add(this.panel1, 1, 0);
            this.tblTop.Location = new System.Drawing.Point(3, 4);
            this.tblTop.Name = "tblTop";
            this.tblTop.RowCount = 1;
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTop.Size = new System.Drawing.Size(643, 56);
            this.tblTop.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.fldRef);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(533, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(110, 56);
            this.panel2.TabIndex = 5;
            // 
            // fldRef
            // 
            this.fldRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRef.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldRef.aqStrID = "t_ref";
            this.fldRef.BackColor = System.Drawing.Color.Transparent;
            this.fldRef.Error = "";
            this.fldRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRef.LableAlignID = null;
            this.fldRef.Location = new System.Drawing.Point(0, 0);
            this.fldRef.Margin = new System.Windows.Forms.Padding(1);
            this.fldRef.MaxLength = 32767;
            this.fldRef.Name = "fldRef";
            this.fldRef.Size = new System.Drawing.Size(108, 51);
            this.fldRef.TabIndex = 2;
            this.fldRef.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.VouModified);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.fldPartyDoc);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(351, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(182, 56);
            this.panel4.TabIndex = 6;
            // 
            // fldPartyDoc
            // 
            this.fldPartyDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPartyDoc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldPartyDoc.aqStrID = "t_party_doc";
            this.fldPartyDoc.BackColor = System.Drawing.Color.Transparent;
            this.fldPartyDoc.Error = "";
            this.fldPartyDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPartyDoc.LableAlignID = null;
            this.fldPartyDoc.Location = new System.Drawing.Point(0, 0);
            this.fldPartyDoc.Margin = new System.Windows.Forms.Padding(1);
            this.fldPartyDoc.MaxLength = 32767;
            this.fldPartyDoc.Name = "fldPartyDoc";
            this.fldPartyDoc.Size = new System.Drawing.Size(180, 51);
            this.fldPartyDoc.TabIndex = 3;
            this.fldPartyDoc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.VouModified);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.fldDate);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(109, 56);
            this.panel3.TabIndex = 6;
            // 
            // fldDate
            // 
            this.fldDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDate.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldDate.aqStrID = "t_date";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.IsFieldRequired = true;
            this.fldDate.IsNonAccounting = true;
            this.fldDate.LableAlignID = null;
            this.fldDate.Location = new System.Drawing.Point(0, 0);
            this.fldDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(107, 51);
            this.fldDate.TabIndex = 0;
            this.fldDate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.VouModified);
            this.fldDate.FldLostFocus += new Gartevex.LorroVik.Engine.Fields.FocusChanged(this.fldDate_aqLostFocus);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdEditVNum);
            this.panel1.Controls.Add(this.fldVNum);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(109, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(242, 56);
            this.panel1.TabIndex = 4;
            // 
            // cmdEditVNum
            // 
            this.cmdEditVNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditVNum.aqStrID = "b_edit";
            this.cmdEditVNum.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cmdEditVNum.FlatAppearance.BorderSize = 0;
            this.cmdEditVNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditVNum.Location = new System.Drawing.Point(191, 22);
            this.cmdEditVNum.Name = "cmdEditVNum";
            this.cmdEditVNum.Size = new System.Drawing.Size(43, 23);
            this.cmdEditVNum.TabIndex = 6;
            this.cmdEditVNum.TabStop = false;
            this.cmdEditVNum.Text = "Edit";
            this.cmdEditVNum.UseVisualStyleBackColor = false;
            this.cmdEditVNum.Click += new System.EventHandler(this.cmdEditVNum_Click);
            // 
            // fldVNum
            // 
            this.fldVNum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldVNum.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldVNum.aqStrID = "t_vnum";
            this.fldVNum.BackColor = System.Drawing.Color.Transparent;
            this.fldVNum.Error = "";
            this.fldVNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldVNum.LableAlignID = null;
            this.fldVNum.Location = new System.Drawing.Point(0, 0);
            this.fldVNum.Margin = new System.Windows.Forms.Padding(1);
            this.fldVNum.MaxLength = 32767;
            this.fldVNum.Name = "fldVNum";
            this.fldVNum.Size = new System.Drawing.Size(189, 51);
            this.fldVNum.TabIndex = 1;
            this.fldVNum.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.VouModified);
            this.fldVNum.Leave += new System.EventHandler(this.fldVNum_Leave);
            // 
            // GSTStat
            // 
            this.GSTStat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.GSTStat.Location = new System.Drawing.Point(6, 29);
            this.GSTStat.Name = "GSTStat";
            this.GSTStat.Size = new System.Drawing.Size(72, 44);
            this.GSTStat.TabIndex = 0;
            // 
            // panDetails
            // 
            this.panDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panDetails.BackColor = System.Drawing.Color.Silver;
            this.panDetails.Location = new System.Drawing.Point(0, 143);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new System.Drawing.Size(647, 131);
            this.panDetails.TabIndex = 100;
            // 
            // panPreDated
            // 
            this.panPreDated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panPreDated.BackColor = System.Drawing.Color.OliveDrab;
            this.panPreDated.Controls.Add(this.cmdPreDatedInfo);
            this.panPreDated.Controls.Add(this.label1);
            this.panPreDated.Location = new System.Drawing.Point(78, 55);
            this.panPreDated.Name = "panPreDated";
            this.panPreDated.Size = new System.Drawing.Size(705, 33);
            this.panPreDated.TabIndex = 503;
            this.panPreDated.Visible = false;
            // 
            // cmdPreDatedInfo
            // 
            this.cmdPreDatedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPreDatedInfo.aqStrID = "b_vou_lock_det";
            this.cmdPreDatedInfo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cmdPreDatedInfo.FlatAppearance.BorderSize = 0;
            this.cmdPreDatedInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPreDatedInfo.Location = new System.Drawing.Point(530, 5);
            this.cmdPreDatedInfo.Name = "cmdPreDatedInfo";
            this.cmdPreDatedInfo.Size = new System.Drawing.Size(169, 23);
            this.cmdPreDatedInfo.TabIndex = 1;
            this.cmdPreDatedInfo.Text = "Why ... Show Details";
            this.cmdPreDatedInfo.UseVisualStyleBackColor = false;
            this.cmdPreDatedInfo.Click += new System.EventHandler(this.cmdPreDatedInfo_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "This Voucher Will not be Posted";
            // 
            // panLock
            // 
            this.panLock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panLock.BackColor = System.Drawing.Color.Coral;
            this.panLock.Controls.Add(this.pictureBox1);
            this.panLock.Controls.Add(this.cmdLockInfo);
            this.panLock.Controls.Add(this.lblLockMessage);
            this.panLock.Location = new System.Drawing.Point(75, 104);
            this.panLock.Name = "panLock";
            this.panLock.Size = new System.Drawing.Size(705, 33);
            this.panLock.TabIndex = 503;
            this.panLock.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Gartevex.Properties.Resources.iLock;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // cmdLockInfo
            // 
            this.cmdLockInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLockInfo.aqStrID = "b_vou_lock_det";
            this.cmdLockInfo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cmdLockInfo.FlatAppearance.BorderSize = 0;
            this.cmdLockInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLockInfo.Location = new System.Drawing.Point(530, 5);
            this.cmdLockInfo.Name = "cmdLockInfo";
            this.cmdLockInfo.Size = new System.Drawing.Size(169, 23);
            this.cmdLockInfo.TabIndex = 1;
            this.cmdLockInfo.Text = "Why ... Show Details";
            this.cmdLockInfo.UseVisualStyleBackColor = false;
            this.cmdLockInfo.Click += new System.EventHandler(this.cmdLockInfo_Click);
            // 
            // lblLockMessage
            // 
            this.lblLockMessage.AutoSize = true;
            this.lblLockMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLockMessage.ForeColor = System.Drawing.Color.Black;
            this.lblLockMessage.Location = new System.Drawing.Point(33, 6);
            this.lblLockMessage.Name = "lblLockMessage";
            this.lblLockMessage.Size = new System.Drawing.Size(294, 20);
            this.lblLockMessage.TabIndex = 0;
            this.lblLockMessage.Text = "This Voucher Cannot be Edited ....  ";
            // 
            // fldRemark
            // 
            this.fldRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRemark.aqStrID = "t_rem";
            this.fldRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldRemark.DataSource = null;
            this.fldRemark.Error = "";
            this.fldRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemark.LableAlignID = null;
            this.fldRemark.Location = new System.Drawing.Point(1, 328);
            this.fldRemark.Margin = new System.Windows.Forms.Padding(1);
            this.fldRemark.MaxLength = 32767;
            this.fldRemark.Name = "fldRemark";
            this.fldRemark.Size = new System.Drawing.Size(613, 33);
            this.fldRemark.TabIndex = 500;
            this.fldRemark.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.VouModified);
            this.fldRemark.Leave += new System.EventHandler(this.fldRemark_Leave);
            // 
            // fldRmdNote
            // 
            this.fldRmdNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRmdNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldRmdNote.Location = new System.Drawing.Point(3, 429);
            this.fldRmdNote.Name = "fldRmdNote";
            this.fldRmdNote.Size = new System.Drawing.Size(530, 50);
            this.fldRmdNote.TabIndex = 501;
            this.fldRmdNote.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.VouModified);
            // 
            // fldCusFld
            // 
            this.fldCusFld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fldCusFld.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldCusFld.Location = new System.Drawing.Point(0, 0);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(194, 482);
            this.fldCusFld.TabIndex = 502;
            this.fldCusFld.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.VouModified);
            // 
            // MainSplitter
            // 
            this.MainSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainSplitter.BackColor = System.Drawing.Color.Transparent;
            this.MainSplitter.Config = "0.766233766233766";
            this.MainSplitter.Location = new System.Drawing.Point(0, 0);
            this.MainSplitter.Name = "MainSplitter";
            // 
            // MainSplitter.Panel1
            // 
            this.MainSplitter.Panel1.Controls.Add(this.cmdAddStdRem);
            this.MainSplitter.Panel1.Controls.Add(this.chkCanceled);
            this.MainSplitter.Panel1.Controls.Add(this.tblTop);
            this.MainSplitter.Panel1.Controls.Add(this.chkPosed);
            this.MainSplitter.Panel1.Controls.Add(this.panDetails);
            this.MainSplitter.Panel1.Controls.Add(this.fldRemark);
            this.MainSplitter.Panel1.Controls.Add(this.fldRmdNote);
            // 
            // MainSplitter.Panel2
            // 
            this.MainSplitter.Panel2.Controls.Add(this.fldCusFld);
            this.MainSplitter.Size = new System.Drawing.Size(847, 482);
            this.MainSplitter.SplitterDistance = 649;
            this.MainSplitter.SplitterWidth = 4;
            this.MainSplitter.TabIndex = 503;
            this.MainSplitter.TabStop = false;
            // 
            // cmdAddStdRem
            // 
            this.cmdAddStdRem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddStdRem.aqStrID = "@";
            this.cmdAddStdRem.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddStdRem.FlatAppearance.BorderSize = 0;
            this.cmdAddStdRem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddStdRem.Image = global::Gartevex.Properties.Resources.iPlus;
            this.cmdAddStdRem.Location = new System.Drawing.Point(618, 331);
            this.cmdAddStdRem.Name = "cmdAddStdRem";
            this.cmdAddStdRem.Size = new System.Drawing.Size(26, 25);
            this.cmdAddStdRem.TabIndex = 503;
            this.cmdAddStdRem.TabStop = false;
            this.cmdAddStdRem.UseVisualStyleBackColor = true;
            this.cmdAddStdRem.Click += new System.EventHandler(this.cmdAddStdRem_Click);
            // 
            // chkCanceled
            // 
            this.chkCanceled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCanceled.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkCanceled.aqStrID = "t_is_canceled";
            this.chkCanceled.BackColor = System.Drawing.Color.Transparent;
            this.chkCanceled.Error = "";
            this.chkCanceled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCanceled.LableAlignID = null;
            this.chkCanceled.Location = new System.Drawing.Point(536, 450);
            this.chkCanceled.Margin = new System.Windows.Forms.Padding(0);
            this.chkCanceled.Name = "chkCanceled";
            this.chkCanceled.Size = new System.Drawing.Size(105, 29);
            this.chkCanceled.TabIndex = 502;
            this.chkCanceled.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkCanceled_aqValueChanged);
            // 
            // chkPosed
            // 
            this.chkPosed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPosed.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkPosed.aqStrID = "t_is_posted";
            this.chkPosed.BackColor = System.Drawing.Color.Transparent;
            this.chkPosed.Error = "";
            this.chkPosed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPosed.LableAlignID = null;
            this.chkPosed.Location = new System.Drawing.Point(536, 421);
            this.chkPosed.Margin = new System.Windows.Forms.Padding(0);
            this.chkPosed.Name = "chkPosed";
            this.chkPosed.Size = new System.Drawing.Size(105, 29);
            this.chkPosed.TabIndex = 502;
            this.chkPosed.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkPosed_aqValueChanged);
            // 
            // tmrRecRem
            // 
            this.tmrRecRem.Interval = 3200;
            this.tmrRecRem.Tick += new System.EventHandler(this.tmrRecRem_Tick);
            // 
            // tmrRecVNum
            // 
            this.tmrRecVNum.Interval = 3200;
            this.tmrRecVNum.Tick += new System.EventHandler(this.tmrRecVNum_Tick);
            // 
            // VouEditForm
            // 
            this.aqButtons = "b_ok|b_cancel||b_lock|b_del_vou|||b_prev|b_next";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(947, 537);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "VouEditForm";
            this.Load += new System.EventHandler(this.dlgEditVouBase_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VouEditForm_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panAnch.ResumeLayout(false);
            this.tblTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panPreDated.ResumeLayout(false);
            this.panPreDated.PerformLayout();
            this.panLock.ResumeLayout(false);
            this.panLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel2.ResumeLayout(false);
            this.MainSplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblTop;
        private AqDate fldDate;
        private AqString fldRef;
        private AqString fldVNum;
        private AqEditCombo fldRemark;
        private Gartevex.LorroVik.PanelControls.pcRemdNote fldRmdNote;
        private Gartevex.LorroVik.Engine.PanelFields.pfCusFields fldCusFld;
        protected System.Windows.Forms.Panel panDetails;
        private acSplitter MainSplitter;
        private System.Windows.Forms.Panel panLock;
        private System.Windows.Forms.Label lblLockMessage;
        private acButton cmdLockInfo;
        private AqCheckBox chkPosed;
        private AqCheckBox chkCanceled;
        private System.Windows.Forms.PictureBox pictureBox1;
        private acButton cmdAddStdRem;
        private AqString fldPartyDoc;
        private ucGSTStat GSTStat;
        private System.Windows.Forms.Timer tmrRecRem;
        private System.Windows.Forms.Timer tmrRecVNum;
        private System.Windows.Forms.Panel panPreDated;
        private acButton cmdPreDatedInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private acButton cmdEditVNum;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;

    }
}
