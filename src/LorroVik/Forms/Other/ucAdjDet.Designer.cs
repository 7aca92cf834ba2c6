namespace Gartevex.LorroVik.Forms.Other
{
    partial class ucAdjDet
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAdjDet));
            this.panArrow = new System.Windows.Forms.Panel();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.panVouDetails = new System.Windows.Forms.Panel();
            this.lblVouType = new System.Windows.Forms.Label();
            this.lblVNum = new System.Windows.Forms.Label();
            this.lblRem = new System.Windows.Forms.Label();
            this.lblRef = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.cmdDet2 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDet1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdPreview = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDetilas = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panArrow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            this.panVouDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // panArrow
            // 
            this.panArrow.BackColor = System.Drawing.Color.Transparent;
            this.panArrow.Controls.Add(this.pbArrow);
            this.panArrow.Controls.Add(this.lblAmount);
            this.panArrow.Controls.Add(this.cmdDetilas);
            this.panArrow.Location = new System.Drawing.Point(160, 0);
            this.panArrow.Name = "panArrow";
            this.panArrow.Size = new System.Drawing.Size(120, 178);
            this.panArrow.TabIndex = 0;
            // 
            // pbArrow
            // 
            this.pbArrow.Image = ((System.Drawing.Image)(resources.GetObject("pbArrow.Image")));
            this.pbArrow.Location = new System.Drawing.Point(0, 78);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(120, 8);
            this.pbArrow.TabIndex = 3;
            this.pbArrow.TabStop = false;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(5, 89);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(110, 13);
            this.lblAmount.TabIndex = 2;
            this.lblAmount.Text = "label1";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panVouDetails
            // 
            this.panVouDetails.BackColor = System.Drawing.Color.Transparent;
            this.panVouDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panVouDetails.Controls.Add(this.cmdDet2);
            this.panVouDetails.Controls.Add(this.cmdDet1);
            this.panVouDetails.Controls.Add(this.cmdPreview);
            this.panVouDetails.Controls.Add(this.lblVouType);
            this.panVouDetails.Controls.Add(this.lblVNum);
            this.panVouDetails.Controls.Add(this.lblRem);
            this.panVouDetails.Controls.Add(this.lblAmt);
            this.panVouDetails.Controls.Add(this.lblRef);
            this.panVouDetails.Controls.Add(this.lblDate);
            this.panVouDetails.Location = new System.Drawing.Point(0, 0);
            this.panVouDetails.Name = "panVouDetails";
            this.panVouDetails.Size = new System.Drawing.Size(160, 178);
            this.panVouDetails.TabIndex = 1;
            // 
            // lblVouType
            // 
            this.lblVouType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVouType.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblVouType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVouType.ForeColor = System.Drawing.Color.White;
            this.lblVouType.Location = new System.Drawing.Point(0, 0);
            this.lblVouType.Name = "lblVouType";
            this.lblVouType.Size = new System.Drawing.Size(158, 22);
            this.lblVouType.TabIndex = 0;
            this.lblVouType.Text = "VNum";
            this.lblVouType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVNum
            // 
            this.lblVNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVNum.BackColor = System.Drawing.Color.Transparent;
            this.lblVNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVNum.Location = new System.Drawing.Point(2, 25);
            this.lblVNum.Name = "lblVNum";
            this.lblVNum.Size = new System.Drawing.Size(153, 13);
            this.lblVNum.TabIndex = 0;
            this.lblVNum.Text = "VNum";
            this.lblVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRem
            // 
            this.lblRem.Location = new System.Drawing.Point(2, 82);
            this.lblRem.Name = "lblRem";
            this.lblRem.Size = new System.Drawing.Size(153, 68);
            this.lblRem.TabIndex = 2;
            this.lblRem.Text = "Remark";
            // 
            // lblRef
            // 
            this.lblRef.BackColor = System.Drawing.Color.Transparent;
            this.lblRef.Location = new System.Drawing.Point(2, 53);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(153, 13);
            this.lblRef.TabIndex = 2;
            this.lblRef.Text = "Ref";
            this.lblRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(2, 38);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(153, 13);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAmt
            // 
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Location = new System.Drawing.Point(0, 69);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(153, 13);
            this.lblAmt.TabIndex = 2;
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdDet2
            // 
            this.cmdDet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDet2.aqStrID = null;
            this.cmdDet2.BackColor = System.Drawing.Color.Transparent;
            this.cmdDet2.FlatAppearance.BorderSize = 0;
            this.cmdDet2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDet2.Image = ((System.Drawing.Image)(resources.GetObject("cmdDet2.Image")));
            this.cmdDet2.Location = new System.Drawing.Point(135, 155);
            this.cmdDet2.Name = "cmdDet2";
            this.cmdDet2.Size = new System.Drawing.Size(23, 23);
            this.cmdDet2.TabIndex = 3;
            this.cmdDet2.Text = "<NULL>";
            this.cmdDet2.UseVisualStyleBackColor = true;
            this.cmdDet2.Click += new System.EventHandler(this.ShowDetails);
            // 
            // cmdDet1
            // 
            this.cmdDet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDet1.aqStrID = null;
            this.cmdDet1.BackColor = System.Drawing.Color.Transparent;
            this.cmdDet1.FlatAppearance.BorderSize = 0;
            this.cmdDet1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDet1.Image = ((System.Drawing.Image)(resources.GetObject("cmdDet1.Image")));
            this.cmdDet1.Location = new System.Drawing.Point(0, 154);
            this.cmdDet1.Name = "cmdDet1";
            this.cmdDet1.Size = new System.Drawing.Size(23, 23);
            this.cmdDet1.TabIndex = 3;
            this.cmdDet1.Text = "<NULL>";
            this.cmdDet1.UseVisualStyleBackColor = true;
            this.cmdDet1.Click += new System.EventHandler(this.ShowDetails);
            // 
            // cmdPreview
            // 
            this.cmdPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPreview.aqStrID = "t_preview";
            this.cmdPreview.BackColor = System.Drawing.Color.Transparent;
            this.cmdPreview.FlatAppearance.BorderSize = 0;
            this.cmdPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPreview.Location = new System.Drawing.Point(36, 154);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(87, 23);
            this.cmdPreview.TabIndex = 1;
            this.cmdPreview.Text = "Preview";
            this.cmdPreview.UseVisualStyleBackColor = true;
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // cmdDetilas
            // 
            this.cmdDetilas.aqStrID = "t_details";
            this.cmdDetilas.BackColor = System.Drawing.Color.Transparent;
            this.cmdDetilas.FlatAppearance.BorderSize = 0;
            this.cmdDetilas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDetilas.Location = new System.Drawing.Point(27, 53);
            this.cmdDetilas.Name = "cmdDetilas";
            this.cmdDetilas.Size = new System.Drawing.Size(67, 23);
            this.cmdDetilas.TabIndex = 1;
            this.cmdDetilas.Text = "Details";
            this.cmdDetilas.UseVisualStyleBackColor = true;
            this.cmdDetilas.Click += new System.EventHandler(this.cmdDetilas_Click);
            // 
            // ucAdjDet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panVouDetails);
            this.Controls.Add(this.panArrow);
            this.Name = "ucAdjDet";
            this.Size = new System.Drawing.Size(280, 178);
            this.panArrow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            this.panVouDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panArrow;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDetilas;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.Panel panVouDetails;
        private System.Windows.Forms.Label lblVNum;
        private System.Windows.Forms.Label lblRem;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.Label lblDate;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDet2;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDet1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdPreview;
        private System.Windows.Forms.Label lblVouType;
        private System.Windows.Forms.Label lblAmt;
    }
}
