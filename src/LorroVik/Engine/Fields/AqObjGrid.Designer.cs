namespace Gartevex.LorroVik.Engine.Fields
{
    partial class AqObjGrid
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cmdDetails = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDropList = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.textbox = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.cmdDetails);
            this.panControl.Controls.Add(this.textbox);
            this.panControl.Controls.Add(this.cmdDropList);
            // 
            // cmdDetails
            // 
            this.cmdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDetails.aqStrID = null;
            this.cmdDetails.BackColor = System.Drawing.Color.Lavender;
            this.cmdDetails.FlatAppearance.BorderSize = 0;
            this.cmdDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDetails.Image = global::Gartevex.Properties.Resources.iDetails;
            this.cmdDetails.Location = new System.Drawing.Point(150, 2);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(20, 20);
            this.cmdDetails.TabIndex = 10;
            this.cmdDetails.TabStop = false;
            this.cmdDetails.Text = "<NULL>";
            this.cmdDetails.UseVisualStyleBackColor = true;
            // 
            // cmdDropList
            // 
            this.cmdDropList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDropList.aqStrID = null;
            this.cmdDropList.BackColor = System.Drawing.Color.Lavender;
            this.cmdDropList.FlatAppearance.BorderSize = 0;
            this.cmdDropList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDropList.Image = global::Gartevex.Properties.Resources.iDown;
            this.cmdDropList.Location = new System.Drawing.Point(131, 2);
            this.cmdDropList.Name = "cmdDropList";
            this.cmdDropList.Size = new System.Drawing.Size(20, 20);
            this.cmdDropList.TabIndex = 11;
            this.cmdDropList.TabStop = false;
            this.cmdDropList.Text = "<NULL>";
            this.cmdDropList.UseVisualStyleBackColor = true;
            // 
            // textbox
            // 
            this.textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox.Location = new System.Drawing.Point(0, 1);
            this.textbox.Name = "textbox";
            this.textbox.Size = new System.Drawing.Size(131, 21);
            this.textbox.TabIndex = 9;
            this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            this.textbox.Leave += new System.EventHandler(this.textbox_Leave);
            // 
            // AqObjGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AqObjGrid";
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acButton cmdDetails;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDropList;
        private Gartevex.LorroVik.Engine.Controls.acTextBox textbox;
    }
}
