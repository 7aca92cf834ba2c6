namespace Gartevex.LorroVik.Forms.Cnf {
    partial class frmHotkeys {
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
            this.fldCmd = new Gartevex.LorroVik.Engine.Fields.AqTree();
            this.KeysGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(904, 480);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.KeysGrid);
            this.panCtrls.Controls.Add(this.fldCmd);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(809, 472);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(817, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 409);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(817, 417);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldCmd
            // 
            this.fldCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCmd.aqIdType = Gartevex.Engine.UniqueIDType.stringId;
            this.fldCmd.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldCmd.aqStrID = "t_command";
            this.fldCmd.BackColor = System.Drawing.Color.Transparent;
            this.fldCmd.Error = "";
            this.fldCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldCmd.LableAlignID = null;
            this.fldCmd.Location = new System.Drawing.Point(287, 3);
            this.fldCmd.Margin = new System.Windows.Forms.Padding(1);
            this.fldCmd.Name = "fldCmd";
            this.fldCmd.Size = new System.Drawing.Size(516, 462);
            this.fldCmd.TabIndex = 1;
            this.fldCmd.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldCmd_aqValueChangedByUser);
            // 
            // KeysGrid
            // 
            this.KeysGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.KeysGrid.aqCusPaintWidht = 0;
            this.KeysGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KeysGrid.Location = new System.Drawing.Point(7, 22);
            this.KeysGrid.Name = "KeysGrid";
            this.KeysGrid.Size = new System.Drawing.Size(276, 443);
            this.KeysGrid.TabIndex = 2;
            this.KeysGrid.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.KeysGrid_aqValueChangedByUser);
            // 
            // frmHotkeys
            // 
            this.aqButtons = "b_ok|b_cancel||b_del||t_exp|b_imp_csv";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(904, 519);
            this.ControlBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmHotkeys";
            this.Load += new System.EventHandler(this.frmHotkeys_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.Fields.AqTree fldCmd;
        private Engine.Controls.acEditGrid.acEditGrid KeysGrid;

    }
}
