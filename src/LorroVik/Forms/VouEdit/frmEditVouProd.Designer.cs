namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmEditVouProd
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
            this.lstEntries = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panListButtons = new Gartevex.LorroVik.Engine.Panels.pAutoWidthRightAline();
            this.panDetails.SuspendLayout();
            this.panExHelp.SuspendLayout();
            this.panListButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDetails
            // 
            this.panDetails.Controls.Add(this.panListButtons);
            this.panDetails.Controls.Add(this.lstEntries);
            this.panDetails.Location = new System.Drawing.Point(0, 56);
            this.panDetails.Size = new System.Drawing.Size(562, 345);
            this.panDetails.TabIndex = 1;
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(829, 503);
            // 
            // panCtrls
            // 
            this.panCtrls.Size = new System.Drawing.Size(734, 495);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(742, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 411);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(742, 419);
            // 
            // lstEntries
            // 
            this.lstEntries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstEntries.aqCusPaintWidht = 0;
            this.lstEntries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstEntries.Enabled = false;
            this.lstEntries.Location = new System.Drawing.Point(5, 6);
            this.lstEntries.Name = "lstEntries";
            this.lstEntries.Size = new System.Drawing.Size(471, 329);
            this.lstEntries.TabIndex = 1009;
            this.lstEntries.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.lstEntries_aqDoubleClick);
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = "b_del";
            this.cmdDel.BackColor = System.Drawing.Color.Transparent;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(4, 97);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(65, 23);
            this.cmdDel.TabIndex = 1012;
            this.cmdDel.Text = "Delete";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.BackColor = System.Drawing.Color.Transparent;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(4, 68);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(65, 23);
            this.cmdEdit.TabIndex = 1011;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(4, 39);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(65, 23);
            this.cmdAdd.TabIndex = 1010;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // panListButtons
            // 
            this.panListButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panListButtons.Controls.Add(this.cmdAdd);
            this.panListButtons.Controls.Add(this.cmdDel);
            this.panListButtons.Controls.Add(this.cmdEdit);
            this.panListButtons.Location = new System.Drawing.Point(484, 5);
            this.panListButtons.Name = "panListButtons";
            this.panListButtons.Size = new System.Drawing.Size(69, 330);
            this.panListButtons.TabIndex = 1013;
            // 
            // frmEditVouProd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(829, 542);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.Name = "frmEditVouProd";
            this.Load += new System.EventHandler(this.frmEditVouProd_Load);
            this.panDetails.ResumeLayout(false);
            this.panExHelp.ResumeLayout(false);
            this.panListButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstEntries;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEdit;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAdd;
        private Gartevex.LorroVik.Engine.Panels.pAutoWidthRightAline panListButtons;
    }
}
