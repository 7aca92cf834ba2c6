namespace Gartevex.LorroVik.Forms.ForceBal
{
    partial class frmForceBal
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
            this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.acLabel2 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.lblGodown = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmdUnlock = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panSml = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(781, 555);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panSml);
            this.panCtrls.Controls.Add(this.cmdUnlock);
            this.panCtrls.Controls.Add(this.lblDate);
            this.panCtrls.Controls.Add(this.lblGodown);
            this.panCtrls.Controls.Add(this.acLabel2);
            this.panCtrls.Controls.Add(this.acLabel1);
            this.panCtrls.Controls.Add(this.grid);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(686, 547);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(694, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 484);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(694, 492);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.aqCusPaintWidht = 0;
            this.grid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.grid.aqNoSort = true;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.Enabled = false;
            this.grid.Location = new System.Drawing.Point(7, 83);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(673, 457);
            this.grid.TabIndex = 1007;
            this.grid.EditColumns += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.grid_EditColumns);
            this.grid.aqSetData += new Gartevex.LorroVik.Engine.Fields.CanSetEDData(this.grid_aqSetData);
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "t_godown";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(13, 8);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(53, 15);
            this.acLabel1.TabIndex = 1008;
            this.acLabel1.Text = "Godown";
            // 
            // acLabel2
            // 
            this.acLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.acLabel2.aqStrID = "t_date";
            this.acLabel2.AutoSize = true;
            this.acLabel2.BackColor = System.Drawing.Color.Transparent;
            this.acLabel2.Location = new System.Drawing.Point(576, 8);
            this.acLabel2.Name = "acLabel2";
            this.acLabel2.Size = new System.Drawing.Size(33, 15);
            this.acLabel2.TabIndex = 1008;
            this.acLabel2.Text = "Date";
            // 
            // lblGodown
            // 
            this.lblGodown.BackColor = System.Drawing.Color.Transparent;
            this.lblGodown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGodown.ForeColor = System.Drawing.Color.Blue;
            this.lblGodown.Location = new System.Drawing.Point(66, 8);
            this.lblGodown.Name = "lblGodown";
            this.lblGodown.Size = new System.Drawing.Size(319, 13);
            this.lblGodown.TabIndex = 1009;
            this.lblGodown.Text = "label1";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.Color.Blue;
            this.lblDate.Location = new System.Drawing.Point(612, 8);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(68, 13);
            this.lblDate.TabIndex = 1009;
            this.lblDate.Text = "label1";
            // 
            // cmdUnlock
            // 
            this.cmdUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdUnlock.aqStrID = "b_unlock_vou";
            this.cmdUnlock.BackColor = System.Drawing.Color.Transparent;
            this.cmdUnlock.FlatAppearance.BorderSize = 0;
            this.cmdUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUnlock.Location = new System.Drawing.Point(565, 54);
            this.cmdUnlock.Name = "cmdUnlock";
            this.cmdUnlock.Size = new System.Drawing.Size(113, 23);
            this.cmdUnlock.TabIndex = 1010;
            this.cmdUnlock.Text = "Unlock for Editing";
            this.cmdUnlock.UseVisualStyleBackColor = true;
            this.cmdUnlock.Visible = false;
            this.cmdUnlock.Click += new System.EventHandler(this.cmdUnlock_Click);
            // 
            // panSml
            // 
            this.panSml.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panSml.aqStrID = "";
            this.panSml.BackColor = System.Drawing.Color.Transparent;
            this.panSml.IsMsgParsing = true;
            this.panSml.Location = new System.Drawing.Point(8, 24);
            this.panSml.Name = "panSml";
            this.panSml.Size = new System.Drawing.Size(551, 53);
            this.panSml.SMLText = "";
            this.panSml.TabIndex = 1011;
            // 
            // frmForceBal
            // 
            this.aqButtons = "b_ok|b_cancel||b_imp_csv";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(781, 594);
            this.ControlBox = false;
            this.Name = "frmForceBal";
            this.Load += new System.EventHandler(this.frmForceBal_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.Controls.acEditGrid.acEditGrid grid;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblGodown;
        private Engine.Controls.acLabel acLabel2;
        private Engine.Controls.acLabel acLabel1;
        private Engine.Controls.acButton cmdUnlock;
        private Engine.PanelFields.pfSML panSml;
    }
}
