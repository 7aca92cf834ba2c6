namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmCsSplit
    {
        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.fldCCenter = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblAcc = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.lblAmt = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.smlInfo = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fldPercent = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldAmount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.cmdAmount = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdPercent = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(675, 420);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.label4);
            this.panCtrls.Controls.Add(this.fldPercent);
            this.panCtrls.Controls.Add(this.fldAmount);
            this.panCtrls.Controls.Add(this.cmdAmount);
            this.panCtrls.Controls.Add(this.cmdPercent);
            this.panCtrls.Controls.Add(this.smlInfo);
            this.panCtrls.Controls.Add(this.lblAmt);
            this.panCtrls.Controls.Add(this.lblAcc);
            this.panCtrls.Controls.Add(this.cmdAdd);
            this.panCtrls.Controls.Add(this.fldCCenter);
            this.panCtrls.Controls.Add(this.grid);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(580, 412);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(588, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 349);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(588, 357);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.aqCusPaintWidht = 0;
            this.grid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.Location = new System.Drawing.Point(6, 113);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(566, 213);
            this.grid.TabIndex = 3;
            // 
            // fldCCenter
            // 
            this.fldCCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCCenter.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldCCenter.aqStrID = "t_ccent";
            this.fldCCenter.BackColor = System.Drawing.Color.Transparent;
            this.fldCCenter.DataSource = "csdef";
            this.fldCCenter.Error = "";
            this.fldCCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCCenter.LableAlignID = null;
            this.fldCCenter.Location = new System.Drawing.Point(6, 52);
            this.fldCCenter.Margin = new System.Windows.Forms.Padding(1);
            this.fldCCenter.Name = "fldCCenter";
            this.fldCCenter.Size = new System.Drawing.Size(272, 51);
            this.fldCCenter.TabIndex = 0;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(494, 73);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 2;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // lblAcc
            // 
            this.lblAcc.aqStrID = "t_acc";
            this.lblAcc.BackColor = System.Drawing.Color.Transparent;
            this.lblAcc.Error = "";
            this.lblAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcc.LableAlignID = null;
            this.lblAcc.Location = new System.Drawing.Point(9, 3);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(271, 29);
            this.lblAcc.TabIndex = 4;
            this.lblAcc.TabStop = false;
            // 
            // lblAmt
            // 
            this.lblAmt.aqStrID = "t_amt";
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Error = "";
            this.lblAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmt.LableAlignID = null;
            this.lblAmt.Location = new System.Drawing.Point(308, 3);
            this.lblAmt.Margin = new System.Windows.Forms.Padding(0);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(271, 29);
            this.lblAmt.TabIndex = 4;
            this.lblAmt.TabStop = false;
            // 
            // smlInfo
            // 
            this.smlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smlInfo.aqStrID = null;
            this.smlInfo.BackColor = System.Drawing.Color.Transparent;
            this.smlInfo.IsMsgParsing = true;
            this.smlInfo.Location = new System.Drawing.Point(6, 332);
            this.smlInfo.Name = "smlInfo";
            this.smlInfo.Size = new System.Drawing.Size(568, 77);
            this.smlInfo.SMLText = "";
            this.smlInfo.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(278, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 14;
            this.label2.Text = "Percent";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(381, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "Amount";
            // 
            // fldPercent
            // 
            this.fldPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPercent.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldPercent.aqStrID = "t_amt";
            this.fldPercent.BackColor = System.Drawing.Color.Transparent;
            this.fldPercent.Error = "";
            this.fldPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPercent.LableAlignID = "1";
            this.fldPercent.Location = new System.Drawing.Point(280, 69);
            this.fldPercent.Margin = new System.Windows.Forms.Padding(1);
            this.fldPercent.Name = "fldPercent";
            this.fldPercent.Size = new System.Drawing.Size(93, 31);
            this.fldPercent.TabIndex = 16;
            this.fldPercent.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldPercent_aqValueChanged);
            // 
            // fldAmount
            // 
            this.fldAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAmount.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAmount.aqStrID = "t_amt";
            this.fldAmount.BackColor = System.Drawing.Color.Transparent;
            this.fldAmount.Error = "";
            this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmount.LableAlignID = "1";
            this.fldAmount.Location = new System.Drawing.Point(379, 69);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(104, 31);
            this.fldAmount.TabIndex = 15;
            this.fldAmount.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAmount_aqValueChanged);
            // 
            // cmdAmount
            // 
            this.cmdAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAmount.aqStrID = "@";
            this.cmdAmount.BackColor = System.Drawing.Color.Transparent;
            this.cmdAmount.FlatAppearance.BorderSize = 0;
            this.cmdAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAmount.Location = new System.Drawing.Point(388, 72);
            this.cmdAmount.Name = "cmdAmount";
            this.cmdAmount.Size = new System.Drawing.Size(95, 23);
            this.cmdAmount.TabIndex = 18;
            this.cmdAmount.TabStop = false;
            this.cmdAmount.UseVisualStyleBackColor = true;
            this.cmdAmount.Visible = false;
            this.cmdAmount.Click += new System.EventHandler(this.cmdAmount_Click);
            // 
            // cmdPercent
            // 
            this.cmdPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPercent.aqStrID = "@";
            this.cmdPercent.BackColor = System.Drawing.Color.Transparent;
            this.cmdPercent.FlatAppearance.BorderSize = 0;
            this.cmdPercent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPercent.Location = new System.Drawing.Point(287, 72);
            this.cmdPercent.Name = "cmdPercent";
            this.cmdPercent.Size = new System.Drawing.Size(76, 23);
            this.cmdPercent.TabIndex = 17;
            this.cmdPercent.TabStop = false;
            this.cmdPercent.UseVisualStyleBackColor = true;
            this.cmdPercent.Visible = false;
            this.cmdPercent.Click += new System.EventHandler(this.cmdPercent_Click);
            // 
            // frmCsSplit
            // 
            this.aqButtons = ((string)("b_ok|b_cancel||b_del"));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(675, 459);
            this.ControlBox = false;
            this.Name = "frmCsSplit";
            this.Load += new System.EventHandler(this.frmCsSplit_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldCCenter;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAdd;
        private Gartevex.LorroVik.Engine.Fields.AqLabel lblAcc;
        private Gartevex.LorroVik.Engine.Fields.AqLabel lblAmt;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldPercent;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldAmount;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAmount;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdPercent;
    }
}
