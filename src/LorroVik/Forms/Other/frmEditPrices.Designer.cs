namespace Gartevex.LorroVik.Forms.Other {
    partial class frmEditPrices {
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
            this.lblPlName = new System.Windows.Forms.Label();
            this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(834, 497);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblPlName);
            this.panCtrls.Controls.Add(this.grid);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(662, 489);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(670, 4);
            this.panButtons.Size = new System.Drawing.Size(160, 489);
            // 
            // lblPlName
            // 
            this.lblPlName.AutoSize = true;
            this.lblPlName.BackColor = System.Drawing.Color.Transparent;
            this.lblPlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlName.Location = new System.Drawing.Point(10, 6);
            this.lblPlName.Name = "lblPlName";
            this.lblPlName.Size = new System.Drawing.Size(41, 13);
            this.lblPlName.TabIndex = 3;
            this.lblPlName.Text = "label1";
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.Location = new System.Drawing.Point(8, 26);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(647, 456);
            this.grid.TabIndex = 2;
            this.grid.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.grid_aqValueChanged);
            this.grid.aqSetData += new Gartevex.LorroVik.Engine.Fields.CanSetEDData(this.grid_aqSetData);
            // 
            // frmEditPrices
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.aqButtons = "b_ok|b_cancel||t_ed_units||b_imp_csv";
            this.ClientSize = new System.Drawing.Size(834, 536);
            this.ControlBox = false;
            this.Name = "frmEditPrices";
            this.Load += new System.EventHandler(this.dlgEditPrices_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;
        private System.Windows.Forms.Label lblPlName;
    }
}
