namespace Gartevex.LorroVik.Forms.Browser.Printing {
    partial class frmEditHdrFtr {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditHdrFtr));
            this.ListTable = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lstRight = new Gartevex.LorroVik.Engine.Controls.acListBox();
            this.cmdRDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdRDown = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdRUp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdREdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdRAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdCDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lstCentered = new Gartevex.LorroVik.Engine.Controls.acListBox();
            this.cmdCDown = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdCUp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdCEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdCAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstLeft = new Gartevex.LorroVik.Engine.Controls.acListBox();
            this.cmdLDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdLDown = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdLUp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdLEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdLAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.ScrollPanal = new System.Windows.Forms.Panel();
            this.panPreview = new Gartevex.LorroVik.Engine.Panels.pWheelPanel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.ListTable.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ScrollPanal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(746, 454);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.ScrollPanal);
            this.panCtrls.Controls.Add(this.ListTable);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(651, 446);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(659, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 446);
            // 
            // ListTable
            // 
            this.ListTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ListTable.ColumnCount = 3;
            this.ListTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.ListTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.ListTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.ListTable.Controls.Add(this.groupBox3, 0, 0);
            this.ListTable.Controls.Add(this.groupBox2, 0, 0);
            this.ListTable.Controls.Add(this.groupBox1, 0, 0);
            this.ListTable.Location = new System.Drawing.Point(2, 2);
            this.ListTable.Name = "ListTable";
            this.ListTable.RowCount = 1;
            this.ListTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ListTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 239F));
            this.ListTable.Size = new System.Drawing.Size(646, 239);
            this.ListTable.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lstRight);
            this.groupBox3.Controls.Add(this.cmdRDel);
            this.groupBox3.Controls.Add(this.cmdRDown);
            this.groupBox3.Controls.Add(this.cmdRUp);
            this.groupBox3.Controls.Add(this.cmdREdit);
            this.groupBox3.Controls.Add(this.cmdRAdd);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(433, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(210, 233);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Right Alligned";
            // 
            // lstRight
            // 
            this.lstRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstRight.FormattingEnabled = true;
            this.lstRight.IntegralHeight = false;
            this.lstRight.Location = new System.Drawing.Point(6, 19);
            this.lstRight.Name = "lstRight";
            this.lstRight.Size = new System.Drawing.Size(195, 177);
            this.lstRight.TabIndex = 2;
            this.lstRight.SelectedIndexChanged += new System.EventHandler(this.lstRight_SelectedIndexChanged);
            this.lstRight.DoubleClick += new System.EventHandler(this.lstRight_DoubleClick);
            // 
            // cmdRDel
            // 
            this.cmdRDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRDel.aqStrID = "b_del";
            this.cmdRDel.BackColor = System.Drawing.Color.Lavender;
            this.cmdRDel.FlatAppearance.BorderSize = 0;
            this.cmdRDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRDel.Location = new System.Drawing.Point(153, 202);
            this.cmdRDel.Name = "cmdRDel";
            this.cmdRDel.Size = new System.Drawing.Size(48, 23);
            this.cmdRDel.TabIndex = 1;
            this.cmdRDel.Text = "Delete";
            this.cmdRDel.UseVisualStyleBackColor = false;
            this.cmdRDel.Click += new System.EventHandler(this.cmdRDel_Click);
            // 
            // cmdRDown
            // 
            this.cmdRDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRDown.aqStrID = null;
            this.cmdRDown.BackColor = System.Drawing.Color.Lavender;
            this.cmdRDown.FlatAppearance.BorderSize = 0;
            this.cmdRDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRDown.Image = ((System.Drawing.Image)(resources.GetObject("cmdRDown.Image")));
            this.cmdRDown.Location = new System.Drawing.Point(33, 202);
            this.cmdRDown.Name = "cmdRDown";
            this.cmdRDown.Size = new System.Drawing.Size(24, 23);
            this.cmdRDown.TabIndex = 1;
            this.cmdRDown.Text = "<NULL>";
            this.cmdRDown.UseVisualStyleBackColor = false;
            this.cmdRDown.Click += new System.EventHandler(this.cmdRDown_Click);
            // 
            // cmdRUp
            // 
            this.cmdRUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRUp.aqStrID = null;
            this.cmdRUp.BackColor = System.Drawing.Color.Lavender;
            this.cmdRUp.FlatAppearance.BorderSize = 0;
            this.cmdRUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRUp.Image = ((System.Drawing.Image)(resources.GetObject("cmdRUp.Image")));
            this.cmdRUp.Location = new System.Drawing.Point(8, 202);
            this.cmdRUp.Name = "cmdRUp";
            this.cmdRUp.Size = new System.Drawing.Size(24, 23);
            this.cmdRUp.TabIndex = 1;
            this.cmdRUp.Text = "<NULL>";
            this.cmdRUp.UseVisualStyleBackColor = false;
            this.cmdRUp.Click += new System.EventHandler(this.cmdRUp_Click);
            // 
            // cmdREdit
            // 
            this.cmdREdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdREdit.aqStrID = "b_edit";
            this.cmdREdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdREdit.FlatAppearance.BorderSize = 0;
            this.cmdREdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdREdit.Location = new System.Drawing.Point(104, 202);
            this.cmdREdit.Name = "cmdREdit";
            this.cmdREdit.Size = new System.Drawing.Size(48, 23);
            this.cmdREdit.TabIndex = 1;
            this.cmdREdit.Text = "Edit";
            this.cmdREdit.UseVisualStyleBackColor = false;
            this.cmdREdit.Click += new System.EventHandler(this.cmdREdit_Click);
            // 
            // cmdRAdd
            // 
            this.cmdRAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRAdd.aqStrID = "b_add";
            this.cmdRAdd.BackColor = System.Drawing.Color.Lavender;
            this.cmdRAdd.FlatAppearance.BorderSize = 0;
            this.cmdRAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRAdd.Location = new System.Drawing.Point(55, 202);
            this.cmdRAdd.Name = "cmdRAdd";
            this.cmdRAdd.Size = new System.Drawing.Size(48, 23);
            this.cmdRAdd.TabIndex = 1;
            this.cmdRAdd.Text = "Add";
            this.cmdRAdd.UseVisualStyleBackColor = false;
            this.cmdRAdd.Click += new System.EventHandler(this.cmdRAdd_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdCDel);
            this.groupBox2.Controls.Add(this.lstCentered);
            this.groupBox2.Controls.Add(this.cmdCDown);
            this.groupBox2.Controls.Add(this.cmdCUp);
            this.groupBox2.Controls.Add(this.cmdCEdit);
            this.groupBox2.Controls.Add(this.cmdCAdd);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(218, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(209, 233);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Centered";
            // 
            // cmdCDel
            // 
            this.cmdCDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCDel.aqStrID = "b_del";
            this.cmdCDel.BackColor = System.Drawing.Color.Lavender;
            this.cmdCDel.FlatAppearance.BorderSize = 0;
            this.cmdCDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCDel.Location = new System.Drawing.Point(153, 202);
            this.cmdCDel.Name = "cmdCDel";
            this.cmdCDel.Size = new System.Drawing.Size(48, 23);
            this.cmdCDel.TabIndex = 1;
            this.cmdCDel.Text = "Delete";
            this.cmdCDel.UseVisualStyleBackColor = false;
            this.cmdCDel.Click += new System.EventHandler(this.cmdCDel_Click);
            // 
            // lstCentered
            // 
            this.lstCentered.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCentered.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstCentered.FormattingEnabled = true;
            this.lstCentered.IntegralHeight = false;
            this.lstCentered.Location = new System.Drawing.Point(6, 19);
            this.lstCentered.Name = "lstCentered";
            this.lstCentered.Size = new System.Drawing.Size(195, 177);
            this.lstCentered.TabIndex = 2;
            this.lstCentered.SelectedIndexChanged += new System.EventHandler(this.lstCentered_SelectedIndexChanged);
            this.lstCentered.DoubleClick += new System.EventHandler(this.lstCentered_DoubleClick);
            // 
            // cmdCDown
            // 
            this.cmdCDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCDown.aqStrID = null;
            this.cmdCDown.BackColor = System.Drawing.Color.Lavender;
            this.cmdCDown.FlatAppearance.BorderSize = 0;
            this.cmdCDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCDown.Image = ((System.Drawing.Image)(resources.GetObject("cmdCDown.Image")));
            this.cmdCDown.Location = new System.Drawing.Point(31, 202);
            this.cmdCDown.Name = "cmdCDown";
            this.cmdCDown.Size = new System.Drawing.Size(24, 23);
            this.cmdCDown.TabIndex = 1;
            this.cmdCDown.Text = "<NULL>";
            this.cmdCDown.UseVisualStyleBackColor = false;
            this.cmdCDown.Click += new System.EventHandler(this.cmdCDown_Click);
            // 
            // cmdCUp
            // 
            this.cmdCUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCUp.aqStrID = null;
            this.cmdCUp.BackColor = System.Drawing.Color.Lavender;
            this.cmdCUp.FlatAppearance.BorderSize = 0;
            this.cmdCUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCUp.Image = ((System.Drawing.Image)(resources.GetObject("cmdCUp.Image")));
            this.cmdCUp.Location = new System.Drawing.Point(6, 202);
            this.cmdCUp.Name = "cmdCUp";
            this.cmdCUp.Size = new System.Drawing.Size(24, 23);
            this.cmdCUp.TabIndex = 1;
            this.cmdCUp.Text = "<NULL>";
            this.cmdCUp.UseVisualStyleBackColor = false;
            this.cmdCUp.Click += new System.EventHandler(this.cmdCUp_Click);
            // 
            // cmdCEdit
            // 
            this.cmdCEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCEdit.aqStrID = "b_edit";
            this.cmdCEdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdCEdit.FlatAppearance.BorderSize = 0;
            this.cmdCEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCEdit.Location = new System.Drawing.Point(104, 202);
            this.cmdCEdit.Name = "cmdCEdit";
            this.cmdCEdit.Size = new System.Drawing.Size(48, 23);
            this.cmdCEdit.TabIndex = 1;
            this.cmdCEdit.Text = "Edit";
            this.cmdCEdit.UseVisualStyleBackColor = false;
            this.cmdCEdit.Click += new System.EventHandler(this.cmdCEdit_Click);
            // 
            // cmdCAdd
            // 
            this.cmdCAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCAdd.aqStrID = "b_add";
            this.cmdCAdd.BackColor = System.Drawing.Color.Lavender;
            this.cmdCAdd.FlatAppearance.BorderSize = 0;
            this.cmdCAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCAdd.Location = new System.Drawing.Point(55, 202);
            this.cmdCAdd.Name = "cmdCAdd";
            this.cmdCAdd.Size = new System.Drawing.Size(48, 23);
            this.cmdCAdd.TabIndex = 1;
            this.cmdCAdd.Text = "Add";
            this.cmdCAdd.UseVisualStyleBackColor = false;
            this.cmdCAdd.Click += new System.EventHandler(this.cmdCAdd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstLeft);
            this.groupBox1.Controls.Add(this.cmdLDel);
            this.groupBox1.Controls.Add(this.cmdLDown);
            this.groupBox1.Controls.Add(this.cmdLUp);
            this.groupBox1.Controls.Add(this.cmdLEdit);
            this.groupBox1.Controls.Add(this.cmdLAdd);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 233);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Left Alligned";
            // 
            // lstLeft
            // 
            this.lstLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstLeft.FormattingEnabled = true;
            this.lstLeft.IntegralHeight = false;
            this.lstLeft.Location = new System.Drawing.Point(6, 19);
            this.lstLeft.Name = "lstLeft";
            this.lstLeft.Size = new System.Drawing.Size(195, 177);
            this.lstLeft.TabIndex = 2;
            this.lstLeft.SelectedIndexChanged += new System.EventHandler(this.lstLeft_SelectedIndexChanged);
            this.lstLeft.DoubleClick += new System.EventHandler(this.lstLeft_DoubleClick);
            // 
            // cmdLDel
            // 
            this.cmdLDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLDel.aqStrID = "b_del";
            this.cmdLDel.BackColor = System.Drawing.Color.Lavender;
            this.cmdLDel.FlatAppearance.BorderSize = 0;
            this.cmdLDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLDel.Location = new System.Drawing.Point(153, 202);
            this.cmdLDel.Name = "cmdLDel";
            this.cmdLDel.Size = new System.Drawing.Size(48, 23);
            this.cmdLDel.TabIndex = 1;
            this.cmdLDel.Text = "Delete";
            this.cmdLDel.UseVisualStyleBackColor = false;
            this.cmdLDel.Click += new System.EventHandler(this.cmdLDel_Click);
            // 
            // cmdLDown
            // 
            this.cmdLDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLDown.aqStrID = null;
            this.cmdLDown.BackColor = System.Drawing.Color.Lavender;
            this.cmdLDown.FlatAppearance.BorderSize = 0;
            this.cmdLDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLDown.Image = global::Gartevex.Properties.Resources.iDown;
            this.cmdLDown.Location = new System.Drawing.Point(31, 202);
            this.cmdLDown.Name = "cmdLDown";
            this.cmdLDown.Size = new System.Drawing.Size(24, 23);
            this.cmdLDown.TabIndex = 1;
            this.cmdLDown.Text = "<NULL>";
            this.cmdLDown.UseVisualStyleBackColor = false;
            this.cmdLDown.Click += new System.EventHandler(this.cmdLDown_Click);
            // 
            // cmdLUp
            // 
            this.cmdLUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdLUp.aqStrID = null;
            this.cmdLUp.BackColor = System.Drawing.Color.Lavender;
            this.cmdLUp.FlatAppearance.BorderSize = 0;
            this.cmdLUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLUp.Image = global::Gartevex.Properties.Resources.iUp;
            this.cmdLUp.Location = new System.Drawing.Point(6, 202);
            this.cmdLUp.Name = "cmdLUp";
            this.cmdLUp.Size = new System.Drawing.Size(24, 23);
            this.cmdLUp.TabIndex = 1;
            this.cmdLUp.Text = "<NULL>";
            this.cmdLUp.UseVisualStyleBackColor = false;
            this.cmdLUp.Click += new System.EventHandler(this.cmdLUp_Click);
            // 
            // cmdLEdit
            // 
            this.cmdLEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLEdit.aqStrID = "b_edit";
            this.cmdLEdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdLEdit.FlatAppearance.BorderSize = 0;
            this.cmdLEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLEdit.Location = new System.Drawing.Point(104, 202);
            this.cmdLEdit.Name = "cmdLEdit";
            this.cmdLEdit.Size = new System.Drawing.Size(48, 23);
            this.cmdLEdit.TabIndex = 1;
            this.cmdLEdit.Text = "Edit";
            this.cmdLEdit.UseVisualStyleBackColor = false;
            this.cmdLEdit.Click += new System.EventHandler(this.cmdLEdit_Click);
            // 
            // cmdLAdd
            // 
            this.cmdLAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLAdd.aqStrID = "b_add";
            this.cmdLAdd.BackColor = System.Drawing.Color.Lavender;
            this.cmdLAdd.FlatAppearance.BorderSize = 0;
            this.cmdLAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLAdd.Location = new System.Drawing.Point(55, 202);
            this.cmdLAdd.Name = "cmdLAdd";
            this.cmdLAdd.Size = new System.Drawing.Size(48, 23);
            this.cmdLAdd.TabIndex = 1;
            this.cmdLAdd.Text = "Add";
            this.cmdLAdd.UseVisualStyleBackColor = false;
            this.cmdLAdd.Click += new System.EventHandler(this.cmdLAdd_Click);
            // 
            // ScrollPanal
            // 
            this.ScrollPanal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ScrollPanal.AutoScroll = true;
            this.ScrollPanal.Controls.Add(this.panPreview);
            this.ScrollPanal.Location = new System.Drawing.Point(3, 244);
            this.ScrollPanal.Name = "ScrollPanal";
            this.ScrollPanal.Size = new System.Drawing.Size(645, 199);
            this.ScrollPanal.TabIndex = 4;
            this.ScrollPanal.SizeChanged += new System.EventHandler(this.ScrollPanal_SizeChanged);
            // 
            // panPreview
            // 
            this.panPreview.BackColor = System.Drawing.Color.White;
            this.panPreview.Location = new System.Drawing.Point(0, 0);
            this.panPreview.Name = "panPreview";
            this.panPreview.Size = new System.Drawing.Size(100, 100);
            this.panPreview.TabIndex = 0;
            this.panPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panPreview_Paint);
            // 
            // frmEditHdrFtr
            // 
            this.aqButtons = "b_close";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(746, 493);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmEditHdrFtr";
            this.Load += new System.EventHandler(this.frmEditHdrFtr_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ListTable.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ScrollPanal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel ListTable;
        private System.Windows.Forms.GroupBox groupBox1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLDown;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLUp;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLEdit;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLAdd;
        private System.Windows.Forms.GroupBox groupBox2;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCDown;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCUp;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCEdit;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCAdd;
        private System.Windows.Forms.GroupBox groupBox3;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdRDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdRDown;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdRUp;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdREdit;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdRAdd;
        private Gartevex.LorroVik.Engine.Controls.acListBox lstLeft;
        private Gartevex.LorroVik.Engine.Controls.acListBox lstRight;
        private Gartevex.LorroVik.Engine.Controls.acListBox lstCentered;
        private System.Windows.Forms.Panel ScrollPanal;
        private Gartevex.LorroVik.Engine.Panels.pWheelPanel panPreview;
    }
}
