/*
 * Builds the in-place editor's child controls: one hidden panel for each editor kind (text, signed
 * amount, unsigned amount, date, signed quantity), each with its text box and, for the signed
 * kinds, Cr and Dr buttons.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Gartevex.LorroVik.Engine.Controls.acEditGrid {
    public partial class ucInPlaceEdit : UserControl {
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, if one exists, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.ipe_txtStr = new System.Windows.Forms.TextBox();
            this.panSAmt = new System.Windows.Forms.Panel();
            this.ipe_rbCr = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.ipe_rbDr = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.ipe_txtSAmt = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.panStr = new System.Windows.Forms.Panel();
            this.panUAmt = new System.Windows.Forms.Panel();
            this.ipe_txtUAmt = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.panDate = new System.Windows.Forms.Panel();
            this.ipe_txtDate = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.panSQty_nulbl = new System.Windows.Forms.Panel();
            this.ipe_rbCrQty_nulbl = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.ipe_rbDrQty_nulbl = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.ipe_txtSQty_nulbl = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.panSAmt.SuspendLayout();
            this.panStr.SuspendLayout();
            this.panUAmt.SuspendLayout();
            this.panDate.SuspendLayout();
            this.panSQty_nulbl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ipe_txtStr
            // 
            this.ipe_txtStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_txtStr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipe_txtStr.Location = new System.Drawing.Point(0, 0);
            this.ipe_txtStr.Name = "ipe_txtStr";
            this.ipe_txtStr.Size = new System.Drawing.Size(207, 20);
            this.ipe_txtStr.TabIndex = 0;
            // 
            // panSAmt
            // 
            this.panSAmt.Controls.Add(this.ipe_rbCr);
            this.panSAmt.Controls.Add(this.ipe_rbDr);
            this.panSAmt.Controls.Add(this.ipe_txtSAmt);
            this.panSAmt.Location = new System.Drawing.Point(27, 173);
            this.panSAmt.Name = "panSAmt";
            this.panSAmt.Size = new System.Drawing.Size(215, 20);
            this.panSAmt.TabIndex = 1;
            this.panSAmt.Visible = false;
            // 
            // ipe_rbCr
            // 
            this.ipe_rbCr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_rbCr.aqStrID = "t_cr_short";
            this.ipe_rbCr.AutoSize = true;
            this.ipe_rbCr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ipe_rbCr.Location = new System.Drawing.Point(181, 2);
            this.ipe_rbCr.Name = "ipe_rbCr";
            this.ipe_rbCr.Size = new System.Drawing.Size(34, 17);
            this.ipe_rbCr.TabIndex = 4;
            this.ipe_rbCr.Text = "Cr";
            this.ipe_rbCr.UseVisualStyleBackColor = true;
            // 
            // ipe_rbDr
            // 
            this.ipe_rbDr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_rbDr.aqStrID = "t_dr_short";
            this.ipe_rbDr.AutoSize = true;
            this.ipe_rbDr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ipe_rbDr.Location = new System.Drawing.Point(141, 2);
            this.ipe_rbDr.Name = "ipe_rbDr";
            this.ipe_rbDr.Size = new System.Drawing.Size(35, 17);
            this.ipe_rbDr.TabIndex = 5;
            this.ipe_rbDr.Text = "Dr";
            this.ipe_rbDr.UseVisualStyleBackColor = true;
            // 
            // ipe_txtSAmt
            // 
            this.ipe_txtSAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_txtSAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipe_txtSAmt.Location = new System.Drawing.Point(0, 0);
            this.ipe_txtSAmt.Name = "ipe_txtSAmt";
            this.ipe_txtSAmt.Size = new System.Drawing.Size(137, 20);
            this.ipe_txtSAmt.TabIndex = 3;
            this.ipe_txtSAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSAmt_KeyPress);
            // 
            // panStr
            // 
            this.panStr.Controls.Add(this.ipe_txtStr);
            this.panStr.Location = new System.Drawing.Point(27, 115);
            this.panStr.Name = "panStr";
            this.panStr.Size = new System.Drawing.Size(207, 20);
            this.panStr.TabIndex = 1;
            this.panStr.Visible = false;
            // 
            // panUAmt
            // 
            this.panUAmt.Controls.Add(this.ipe_txtUAmt);
            this.panUAmt.Location = new System.Drawing.Point(27, 221);
            this.panUAmt.Name = "panUAmt";
            this.panUAmt.Size = new System.Drawing.Size(215, 20);
            this.panUAmt.TabIndex = 1;
            this.panUAmt.Visible = false;
            // 
            // ipe_txtUAmt
            // 
            this.ipe_txtUAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_txtUAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipe_txtUAmt.Location = new System.Drawing.Point(0, 0);
            this.ipe_txtUAmt.Name = "ipe_txtUAmt";
            this.ipe_txtUAmt.Size = new System.Drawing.Size(215, 20);
            this.ipe_txtUAmt.TabIndex = 3;
            this.ipe_txtUAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUAmt_KeyPress);
            // 
            // panDate
            // 
            this.panDate.Controls.Add(this.ipe_txtDate);
            this.panDate.Location = new System.Drawing.Point(27, 281);
            this.panDate.Name = "panDate";
            this.panDate.Size = new System.Drawing.Size(215, 20);
            this.panDate.TabIndex = 1;
            this.panDate.Visible = false;
            // 
            // ipe_txtDate
            // 
            this.ipe_txtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_txtDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipe_txtDate.Location = new System.Drawing.Point(0, 0);
            this.ipe_txtDate.Name = "ipe_txtDate";
            this.ipe_txtDate.Size = new System.Drawing.Size(215, 20);
            this.ipe_txtDate.TabIndex = 3;
            // 
            // panSQty_nulbl
            // 
            this.panSQty_nulbl.Controls.Add(this.ipe_rbCrQty_nulbl);
            this.panSQty_nulbl.Controls.Add(this.ipe_rbDrQty_nulbl);
            this.panSQty_nulbl.Controls.Add(this.ipe_txtSQty_nulbl);
            this.panSQty_nulbl.Location = new System.Drawing.Point(27, 348);
            this.panSQty_nulbl.Name = "panSQty_nulbl";
            this.panSQty_nulbl.Size = new System.Drawing.Size(215, 20);
            this.panSQty_nulbl.TabIndex = 1;
            this.panSQty_nulbl.Visible = false;
            // 
            // ipe_rbCrQty_nulbl
            // 
            this.ipe_rbCrQty_nulbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_rbCrQty_nulbl.aqStrID = "t_cr_short";
            this.ipe_rbCrQty_nulbl.AutoSize = true;
            this.ipe_rbCrQty_nulbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ipe_rbCrQty_nulbl.Location = new System.Drawing.Point(181, 2);
            this.ipe_rbCrQty_nulbl.Name = "ipe_rbCrQty_nulbl";
            this.ipe_rbCrQty_nulbl.Size = new System.Drawing.Size(34, 17);
            this.ipe_rbCrQty_nulbl.TabIndex = 4;
            this.ipe_rbCrQty_nulbl.Text = "Cr";
            this.ipe_rbCrQty_nulbl.UseVisualStyleBackColor = true;
            // 
            // ipe_rbDrQty_nulbl
            // 
            this.ipe_rbDrQty_nulbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_rbDrQty_nulbl.aqStrID = "t_dr_short";
            this.ipe_rbDrQty_nulbl.AutoSize = true;
            this.ipe_rbDrQty_nulbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ipe_rbDrQty_nulbl.Location = new System.Drawing.Point(141, 2);
            this.ipe_rbDrQty_nulbl.Name = "ipe_rbDrQty_nulbl";
            this.ipe_rbDrQty_nulbl.Size = new System.Drawing.Size(35, 17);
            this.ipe_rbDrQty_nulbl.TabIndex = 5;
            this.ipe_rbDrQty_nulbl.Text = "Dr";
            this.ipe_rbDrQty_nulbl.UseVisualStyleBackColor = true;
            // 
            // ipe_txtSQty_nulbl
            // 
            this.ipe_txtSQty_nulbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipe_txtSQty_nulbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipe_txtSQty_nulbl.Location = new System.Drawing.Point(0, 0);
            this.ipe_txtSQty_nulbl.Name = "ipe_txtSQty_nulbl";
            this.ipe_txtSQty_nulbl.Size = new System.Drawing.Size(137, 20);
            this.ipe_txtSQty_nulbl.TabIndex = 3;
            this.ipe_txtSQty_nulbl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSAmt_KeyPress);
            // 
            // ucInPlaceEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DarkOrange;
            this.Controls.Add(this.panStr);
            this.Controls.Add(this.panDate);
            this.Controls.Add(this.panUAmt);
            this.Controls.Add(this.panSQty_nulbl);
            this.Controls.Add(this.panSAmt);
            this.Name = "ucInPlaceEdit";
            this.Size = new System.Drawing.Size(340, 464);
            this.panSAmt.ResumeLayout(false);
            this.panSAmt.PerformLayout();
            this.panStr.ResumeLayout(false);
            this.panStr.PerformLayout();
            this.panUAmt.ResumeLayout(false);
            this.panUAmt.PerformLayout();
            this.panDate.ResumeLayout(false);
            this.panDate.PerformLayout();
            this.panSQty_nulbl.ResumeLayout(false);
            this.panSQty_nulbl.PerformLayout();
            this.ResumeLayout(false);

        }
        private Panel panSAmt;
        private TextBox ipe_txtStr;
        private Panel panStr;
        private acRadioButton ipe_rbCr;
        private acRadioButton ipe_rbDr;
        protected acTextBox ipe_txtSAmt;
        private Panel panUAmt;
        protected acTextBox ipe_txtUAmt;
        private Panel panDate;
        protected acTextBox ipe_txtDate;
        private System.Windows.Forms.Panel panSQty_nulbl;
        private acRadioButton ipe_rbCrQty_nulbl;
        private acRadioButton ipe_rbDrQty_nulbl;
        protected acTextBox ipe_txtSQty_nulbl;
    }
}
