namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmUnitInfo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldRatio = new Gartevex.LorroVik.Engine.Fields.AqUQty();
            this.fldDigits = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecUnit = new System.Windows.Forms.Label();
            this.lblPrUnit = new System.Windows.Forms.Label();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(419, 215);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.acLabel1);
            this.panCtrls.Controls.Add(this.flowLayoutPanel1);
            this.panCtrls.Controls.Add(this.fldDigits);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(324, 207);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(332, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 144);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(332, 152);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldName
            // 
            this.fldName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(6, 6);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(310, 31);
            this.fldName.TabIndex = 1;
            this.fldName.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldName_aqValueChanged);
            // 
            // fldRatio
            // 
            this.fldRatio.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldRatio.aqStrID = "t_conv_ratio";
            this.fldRatio.BackColor = System.Drawing.Color.Transparent;
            this.fldRatio.Error = "";
            this.fldRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldRatio.IsFieldRequired = true;
            this.fldRatio.LableAlignID = null;
            this.fldRatio.Location = new System.Drawing.Point(72, 0);
            this.fldRatio.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.fldRatio.Name = "fldRatio";
            this.fldRatio.Size = new System.Drawing.Size(72, 31);
            this.fldRatio.TabIndex = 2;
            // 
            // fldDigits
            // 
            this.fldDigits.aqStrID = "t_numdigit";
            this.fldDigits.BackColor = System.Drawing.Color.Transparent;
            this.fldDigits.Error = "";
            this.fldDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldDigits.LableAlignID = null;
            this.fldDigits.Location = new System.Drawing.Point(6, 124);
            this.fldDigits.Margin = new System.Windows.Forms.Padding(1);
            this.fldDigits.Name = "fldDigits";
            this.fldDigits.Size = new System.Drawing.Size(277, 31);
            this.fldDigits.TabIndex = 127;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lblSecUnit);
            this.flowLayoutPanel1.Controls.Add(this.fldRatio);
            this.flowLayoutPanel1.Controls.Add(this.lblPrUnit);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 61);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(302, 34);
            this.flowLayoutPanel1.TabIndex = 128;
            // 
            // lblSecUnit
            // 
            this.lblSecUnit.AutoSize = true;
            this.lblSecUnit.Location = new System.Drawing.Point(3, 0);
            this.lblSecUnit.Name = "lblSecUnit";
            this.lblSecUnit.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lblSecUnit.Size = new System.Drawing.Size(63, 21);
            this.lblSecUnit.TabIndex = 0;
            this.lblSecUnit.Text = "1 Dozon =";
            // 
            // lblPrUnit
            // 
            this.lblPrUnit.AutoSize = true;
            this.lblPrUnit.Location = new System.Drawing.Point(150, 0);
            this.lblPrUnit.Name = "lblPrUnit";
            this.lblPrUnit.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lblPrUnit.Size = new System.Drawing.Size(58, 21);
            this.lblPrUnit.TabIndex = 130;
            this.lblPrUnit.Text = "Numbers";
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "t_conv_ratio";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(8, 38);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(100, 15);
            this.acLabel1.TabIndex = 129;
            this.acLabel1.Text = "Conversion Ratio";
            // 
            // frmUnitInfo
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(419, 254);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmUnitInfo";
            this.Load += new System.EventHandler(this.frmUnitInfo_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqUQty fldRatio;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldDigits;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private System.Windows.Forms.Label lblSecUnit;
        private System.Windows.Forms.Label lblPrUnit;
    }
}
