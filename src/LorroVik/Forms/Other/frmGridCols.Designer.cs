namespace Gartevex.LorroVik.Forms.Other {
    partial class frmGridCols {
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
            this.lccContext = new Gartevex.LorroVik.Engine.Fields.AqVertTabs();
            this.panFields = new System.Windows.Forms.TableLayoutPanel();
            this.panCenter = new System.Windows.Forms.Panel();
            this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panLeft = new System.Windows.Forms.Panel();
            this.lstCusFld = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panRight = new System.Windows.Forms.Panel();
            this.lstLcc = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panFields.SuspendLayout();
            this.panCenter.SuspendLayout();
            this.panLeft.SuspendLayout();
            this.panRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(904, 426);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panFields);
            this.panCtrls.Controls.Add(this.lccContext);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(809, 418);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(817, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 418);
            // 
            // lccContext
            // 
            this.lccContext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lccContext.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.lccContext.aqStrID = null;
            this.lccContext.aqTabs = null;
            this.lccContext.BackColor = System.Drawing.Color.Transparent;
            this.lccContext.Error = "";
            this.lccContext.LableAlignID = null;
            this.lccContext.Location = new System.Drawing.Point(0, 0);
            this.lccContext.Name = "lccContext";
            this.lccContext.Size = new System.Drawing.Size(167, 418);
            this.lccContext.TabIndex = 0;
            this.lccContext.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.lccContext_aqValueChangedByUser);
            // 
            // panFields
            // 
            this.panFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panFields.BackColor = System.Drawing.Color.Transparent;
            this.panFields.ColumnCount = 3;
            this.panFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.panFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panFields.Controls.Add(this.panCenter, 1, 0);
            this.panFields.Controls.Add(this.panLeft, 0, 0);
            this.panFields.Controls.Add(this.panRight, 2, 0);
            this.panFields.Location = new System.Drawing.Point(167, 4);
            this.panFields.Name = "panFields";
            this.panFields.RowCount = 1;
            this.panFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panFields.Size = new System.Drawing.Size(639, 411);
            this.panFields.TabIndex = 1;
            // 
            // panCenter
            // 
            this.panCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panCenter.Controls.Add(this.cmdDel);
            this.panCenter.Controls.Add(this.cmdAdd);
            this.panCenter.Location = new System.Drawing.Point(287, 3);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(64, 405);
            this.panCenter.TabIndex = 0;
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = "b_remove";
            this.cmdDel.BackColor = System.Drawing.Color.Transparent;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(3, 175);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(58, 23);
            this.cmdDel.TabIndex = 0;
            this.cmdDel.Text = "Remove";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(3, 146);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(58, 23);
            this.cmdAdd.TabIndex = 0;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.lstCusFld);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLeft.Location = new System.Drawing.Point(3, 3);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(278, 405);
            this.panLeft.TabIndex = 1;
            // 
            // lstCusFld
            // 
            this.lstCusFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCusFld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstCusFld.Location = new System.Drawing.Point(0, 0);
            this.lstCusFld.Name = "lstCusFld";
            this.lstCusFld.Size = new System.Drawing.Size(275, 405);
            this.lstCusFld.TabIndex = 0;
            // 
            // panRight
            // 
            this.panRight.Controls.Add(this.lstLcc);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRight.Location = new System.Drawing.Point(357, 3);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(279, 405);
            this.panRight.TabIndex = 2;
            // 
            // lstLcc
            // 
            this.lstLcc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstLcc.aqMultiSelect = true;
            this.lstLcc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstLcc.Location = new System.Drawing.Point(1, 0);
            this.lstLcc.Name = "lstLcc";
            this.lstLcc.Size = new System.Drawing.Size(276, 405);
            this.lstLcc.TabIndex = 1;
            // 
            // frmGridCols
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.aqButtons = "b_ok|b_cancel";
            this.ClientSize = new System.Drawing.Size(904, 465);
            this.ControlBox = false;
            this.Name = "frmGridCols";
            this.Load += new System.EventHandler(this.frmGridCols_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panFields.ResumeLayout(false);
            this.panCenter.ResumeLayout(false);
            this.panLeft.ResumeLayout(false);
            this.panRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqVertTabs lccContext;
        private System.Windows.Forms.TableLayoutPanel panFields;
        private System.Windows.Forms.Panel panCenter;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAdd;
        private System.Windows.Forms.Panel panLeft;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstCusFld;
        private System.Windows.Forms.Panel panRight;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstLcc;
    }
}
