using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmEditVouGtr
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Panels.pAutoWidthRightAline panIButtons;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAddISplit;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelISplit;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEditISplit;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid iSplitsGrid;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldGodownDest;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldGodownSrc;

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
            this.panIButtons = new Gartevex.LorroVik.Engine.Panels.pAutoWidthRightAline();
            this.cmdAddISplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDelISplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEditISplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.iSplitsGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.fldGodownSrc = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldGodownDest = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.panDetails.SuspendLayout();
            this.panExHelp.SuspendLayout();
            this.panIButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDetails
            // 
            this.panDetails.Controls.Add(this.fldGodownDest);
            this.panDetails.Controls.Add(this.fldGodownSrc);
            this.panDetails.Controls.Add(this.iSplitsGrid);
            this.panDetails.Controls.Add(this.panIButtons);
            this.panDetails.Location = new System.Drawing.Point(0, 56);
            this.panDetails.Size = new System.Drawing.Size(571, 345);
            this.panDetails.TabIndex = 1;
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(754, 419);
            // 
            // panIButtons
            // 
            this.panIButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panIButtons.BackColor = System.Drawing.Color.Silver;
            this.panIButtons.Controls.Add(this.cmdAddISplit);
            this.panIButtons.Controls.Add(this.cmdDelISplit);
            this.panIButtons.Controls.Add(this.cmdEditISplit);
            this.panIButtons.Location = new System.Drawing.Point(499, 82);
            this.panIButtons.Name = "panIButtons";
            this.panIButtons.Size = new System.Drawing.Size(69, 259);
            this.panIButtons.TabIndex = 107;
            // 
            // cmdAddISplit
            // 
            this.cmdAddISplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddISplit.aqStrID = "b_add";
            this.cmdAddISplit.AutoSize = true;
            this.cmdAddISplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdAddISplit.FlatAppearance.BorderSize = 0;
            this.cmdAddISplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddISplit.Location = new System.Drawing.Point(1, 3);
            this.cmdAddISplit.Name = "cmdAddISplit";
            this.cmdAddISplit.Size = new System.Drawing.Size(65, 25);
            this.cmdAddISplit.TabIndex = 8;
            this.cmdAddISplit.TabStop = false;
            this.cmdAddISplit.Text = "Add";
            this.cmdAddISplit.UseVisualStyleBackColor = true;
            this.cmdAddISplit.Click += new System.EventHandler(this.cmdAddISplit_Click);
            // 
            // cmdDelISplit
            // 
            this.cmdDelISplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelISplit.aqStrID = "b_del";
            this.cmdDelISplit.AutoSize = true;
            this.cmdDelISplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelISplit.FlatAppearance.BorderSize = 0;
            this.cmdDelISplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelISplit.Location = new System.Drawing.Point(1, 61);
            this.cmdDelISplit.Name = "cmdDelISplit";
            this.cmdDelISplit.Size = new System.Drawing.Size(65, 25);
            this.cmdDelISplit.TabIndex = 7;
            this.cmdDelISplit.TabStop = false;
            this.cmdDelISplit.Text = "Delete";
            this.cmdDelISplit.UseVisualStyleBackColor = true;
            this.cmdDelISplit.Click += new System.EventHandler(this.cmdDelISplit_Click);
            // 
            // cmdEditISplit
            // 
            this.cmdEditISplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditISplit.aqStrID = "b_edit";
            this.cmdEditISplit.AutoSize = true;
            this.cmdEditISplit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEditISplit.FlatAppearance.BorderSize = 0;
            this.cmdEditISplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditISplit.Location = new System.Drawing.Point(1, 32);
            this.cmdEditISplit.Name = "cmdEditISplit";
            this.cmdEditISplit.Size = new System.Drawing.Size(65, 25);
            this.cmdEditISplit.TabIndex = 9;
            this.cmdEditISplit.TabStop = false;
            this.cmdEditISplit.Text = "Edit";
            this.cmdEditISplit.UseVisualStyleBackColor = true;
            this.cmdEditISplit.Click += new System.EventHandler(this.cmdEditISplit_Click);
            // 
            // iSplitsGrid
            // 
            this.iSplitsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.iSplitsGrid.aqErrorColumn = true;
            this.iSplitsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iSplitsGrid.Location = new System.Drawing.Point(3, 82);
            this.iSplitsGrid.Name = "iSplitsGrid";
            this.iSplitsGrid.numFooterLines = 1;
            this.iSplitsGrid.Size = new System.Drawing.Size(490, 259);
            this.iSplitsGrid.TabIndex = 1;
            // 
            // fldGodownSrc
            // 
            this.fldGodownSrc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldGodownSrc.aqStrID = "t_src_gdn";
            this.fldGodownSrc.BackColor = System.Drawing.Color.Transparent;
            this.fldGodownSrc.DataSource = "godown";
            this.fldGodownSrc.Error = "";
            this.fldGodownSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGodownSrc.IsFieldRequired = true;
            this.fldGodownSrc.LableAlignID = "1";
            this.fldGodownSrc.Location = new System.Drawing.Point(6, 13);
            this.fldGodownSrc.Margin = new System.Windows.Forms.Padding(1);
            this.fldGodownSrc.Name = "fldGodownSrc";
            this.fldGodownSrc.Size = new System.Drawing.Size(461, 31);
            this.fldGodownSrc.TabIndex = 108;
            this.fldGodownSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.GodownChanged);
            // 
            // fldGodownDest
            // 
            this.fldGodownDest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldGodownDest.aqStrID = "t_trg_gdn";
            this.fldGodownDest.BackColor = System.Drawing.Color.Transparent;
            this.fldGodownDest.DataSource = "godown";
            this.fldGodownDest.Error = "";
            this.fldGodownDest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGodownDest.IsFieldRequired = true;
            this.fldGodownDest.LableAlignID = "1";
            this.fldGodownDest.Location = new System.Drawing.Point(6, 41);
            this.fldGodownDest.Margin = new System.Windows.Forms.Padding(1);
            this.fldGodownDest.Name = "fldGodownDest";
            this.fldGodownDest.Size = new System.Drawing.Size(461, 31);
            this.fldGodownDest.TabIndex = 108;
            this.fldGodownDest.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.GodownChanged);
            // 
            // frmEditVouGtr
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(841, 542);
            this.MaximizeBox = false;
            this.Name = "frmEditVouGtr";
            this.Load += new System.EventHandler(this.frmEditVouGtr_Load);
            this.panDetails.ResumeLayout(false);
            this.panExHelp.ResumeLayout(false);
            this.panIButtons.ResumeLayout(false);
            this.panIButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
