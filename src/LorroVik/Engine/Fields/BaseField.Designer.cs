namespace Gartevex.LorroVik.Engine.Fields
{
    partial class BaseField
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
            this.label = new System.Windows.Forms.Label();
            this.panControl = new System.Windows.Forms.Panel();
            this.pbDisableHelp = new System.Windows.Forms.PictureBox();
            this.lblHotkey = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbDisableHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(3, 5);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(41, 15);
            this.label.TabIndex = 6;
            this.label.Text = "label1";
            this.label.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_MouseClick);
            // 
            // panControl
            // 
            this.panControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panControl.Location = new System.Drawing.Point(62, 1);
            this.panControl.Name = "panControl";
            this.panControl.Size = new System.Drawing.Size(170, 23);
            this.panControl.TabIndex = 5;
            // 
            // pbDisableHelp
            // 
            this.pbDisableHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDisableHelp.Image = global::Gartevex.Properties.Resources.iHelp;
            this.pbDisableHelp.Location = new System.Drawing.Point(40, 8);
            this.pbDisableHelp.Name = "pbDisableHelp";
            this.pbDisableHelp.Size = new System.Drawing.Size(16, 16);
            this.pbDisableHelp.TabIndex = 7;
            this.pbDisableHelp.TabStop = false;
            this.pbDisableHelp.Visible = false;
            this.pbDisableHelp.Click += new System.EventHandler(this.pbDisableHelp_Click);
            // 
            // lblHotkey
            // 
            this.lblHotkey.AutoSize = true;
            this.lblHotkey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblHotkey.ForeColor = System.Drawing.Color.Yellow;
            this.lblHotkey.Location = new System.Drawing.Point(11, 4);
            this.lblHotkey.Margin = new System.Windows.Forms.Padding(0);
            this.lblHotkey.Name = "lblHotkey";
            this.lblHotkey.Padding = new System.Windows.Forms.Padding(3);
            this.lblHotkey.Size = new System.Drawing.Size(30, 21);
            this.lblHotkey.TabIndex = 8;
            this.lblHotkey.Text = "HK";
            this.lblHotkey.Visible = false;
            // 
            // BaseField
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblHotkey);
            this.Controls.Add(this.pbDisableHelp);
            this.Controls.Add(this.label);
            this.Controls.Add(this.panControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BaseField";
            this.Size = new System.Drawing.Size(232, 24);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BaseField_Paint);
            this.Leave += new System.EventHandler(this.BaseField_Leave);
            this.Enter += new System.EventHandler(this.BaseField_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.pbDisableHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Panel panControl;
        private System.Windows.Forms.PictureBox pbDisableHelp;
        protected System.Windows.Forms.Label label;
        private System.Windows.Forms.Label lblHotkey;
    }
}
