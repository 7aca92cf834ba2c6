namespace Gartevex.LorroVik.Forms.VouEdit {
	partial class frmSelPartyAddr {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.fldAddr = new Gartevex.LorroVik.Engine.Fields.AqQListBox();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(358, 218);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldAddr);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(263, 210);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(271, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 147);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(271, 155);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// fldAddr
			// 
			this.fldAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.fldAddr.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
			this.fldAddr.aqStrID = "onp_address";
			this.fldAddr.BackColor = System.Drawing.Color.Transparent;
			this.fldAddr.DataSource = null;
			this.fldAddr.Error = "";
			this.fldAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldAddr.LableAlignID = null;
			this.fldAddr.Location = new System.Drawing.Point(9, 9);
			this.fldAddr.Margin = new System.Windows.Forms.Padding(0);
			this.fldAddr.Name = "fldAddr";
			this.fldAddr.Size = new System.Drawing.Size(246, 192);
			this.fldAddr.TabIndex = 0;
			this.fldAddr.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldAddr_aqDoubleClick);
			// 
			// frmSelPartyAddr
			// 
			this.aqButtons = "b_ok|b_cancel";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(358, 257);
			this.ControlBox = false;
			this.Name = "frmSelPartyAddr";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Gartevex.LorroVik.Engine.Fields.AqQListBox fldAddr;
	}
}
