namespace Gartevex.LorroVik.Engine.Fields
{
    partial class aqItemCode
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
            this.textbox = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.cmdDetails = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDropList = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblOtherVal = new System.Windows.Forms.Label();
            this.lblOtherLabel = new System.Windows.Forms.Label();
            this.cmdUserOther = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.cmdUserOther);
            this.panControl.Controls.Add(this.lblOtherVal);
            this.panControl.Controls.Add(this.lblOtherLabel);
            this.panControl.Controls.Add(this.cmdDetails);
            this.panControl.Controls.Add(this.cmdDropList);
            this.panControl.Controls.Add(this.textbox);
            this.panControl.Size = new System.Drawing.Size(221, 48);
            // 
            // textbox
            // 
            this.textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox.Location = new System.Drawing.Point(0, 0);
            this.textbox.Name = "textbox";
            this.textbox.Size = new System.Drawing.Size(182, 21);
            this.textbox.TabIndex = 2;
            this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            this.textbox.Leave += new System.EventHandler(this.textbox_Leave);
            this.textbox.Enter += new System.EventHandler(this.textbox_Enter);
            // 
            // cmdDetails
            // 
            this.cmdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDetails.aqStrID = null;
            this.cmdDetails.BackColor = System.Drawing.Color.Lavender;
            this.cmdDetails.FlatAppearance.BorderSize = 0;
            this.cmdDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDetails.Image = global::Gartevex.Properties.Resources.iDetails;
            this.cmdDetails.Location = new System.Drawing.Point(201, 0);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(20, 20);
            this.cmdDetails.TabIndex = 3;
            this.cmdDetails.TabStop = false;
            this.cmdDetails.Text = "<NULL>";
            this.cmdDetails.UseVisualStyleBackColor = true;
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // cmdDropList
            // 
            this.cmdDropList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDropList.aqStrID = null;
            this.cmdDropList.BackColor = System.Drawing.Color.Lavender;
            this.cmdDropList.FlatAppearance.BorderSize = 0;
            this.cmdDropList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDropList.Image = global::Gartevex.Properties.Resources.iDown;
            this.cmdDropList.Location = new System.Drawing.Point(182, 0);
            this.cmdDropList.Name = "cmdDropList";
            this.cmdDropList.Size = new System.Drawing.Size(20, 20);
            this.cmdDropList.TabIndex = 4;
            this.cmdDropList.TabStop = false;
            this.cmdDropList.Text = "<NULL>";
            this.cmdDropList.UseVisualStyleBackColor = true;
            this.cmdDropList.Click += new System.EventHandler(this.cmdDropList_Click);
            // 
            // lblOtherVal
            // 
            this.lblOtherVal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOtherVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOtherVal.Location = new System.Drawing.Point(60, 28);
            this.lblOtherVal.Name = "lblOtherVal";
            this.lblOtherVal.Size = new System.Drawing.Size(82, 13);
            this.lblOtherVal.TabIndex = 7;
            this.lblOtherVal.Text = "label1";
            // 
            // lblOtherLabel
            // 
            this.lblOtherLabel.Location = new System.Drawing.Point(3, 28);
            this.lblOtherLabel.Name = "lblOtherLabel";
            this.lblOtherLabel.Size = new System.Drawing.Size(51, 15);
            this.lblOtherLabel.TabIndex = 6;
            this.lblOtherLabel.Text = "label1";
            // 
            // cmdUserOther
            // 
            this.cmdUserOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdUserOther.aqStrID = null;
            this.cmdUserOther.BackColor = System.Drawing.Color.Transparent;
            this.cmdUserOther.FlatAppearance.BorderSize = 0;
            this.cmdUserOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUserOther.Location = new System.Drawing.Point(146, 23);
            this.cmdUserOther.Name = "cmdUserOther";
            this.cmdUserOther.Size = new System.Drawing.Size(75, 23);
            this.cmdUserOther.TabIndex = 8;
            this.cmdUserOther.TabStop = false;
            this.cmdUserOther.Text = "acButton1";
            this.cmdUserOther.UseVisualStyleBackColor = true;
            this.cmdUserOther.Click += new System.EventHandler(this.cmdUserOther_Click);
            // 
            // aqItemCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "aqItemCode";
            this.Size = new System.Drawing.Size(286, 83);
            this.Load += new System.EventHandler(this.aqItemCode_Load);
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Gartevex.LorroVik.Engine.Controls.acButton cmdDetails;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDropList;
        private Gartevex.LorroVik.Engine.Controls.acTextBox textbox;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdUserOther;
        private System.Windows.Forms.Label lblOtherVal;
        private System.Windows.Forms.Label lblOtherLabel;
    }
}
