namespace Gartevex.LorroVik.Engine.Fields
{
    partial class AqListCombo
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
            this.combobox = new Gartevex.LorroVik.Engine.Controls.acComboBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.combobox);
            // 
            // combobox
            // 
            this.combobox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combobox.FormattingEnabled = true;
            this.combobox.Location = new System.Drawing.Point(0, 0);
            this.combobox.Name = "combobox";
            this.combobox.Size = new System.Drawing.Size(170, 23);
            this.combobox.TabIndex = 0;
            this.combobox.SelectedIndexChanged += new System.EventHandler(this.combobox_SelectedIndexChanged);
            this.combobox.TextChanged += new System.EventHandler(this.combobox_TextChanged);
            // 
            // AqListCombo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqListCombo";
            this.Load += new System.EventHandler(this.AqListCombo_Load);
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Gartevex.LorroVik.Engine.Controls.acComboBox combobox;
    }
}
