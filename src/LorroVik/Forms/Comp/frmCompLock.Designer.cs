using Gartevex.LorroVik.Engine.Forms;
namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmCompLock : af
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.fldRemark = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(483, 139);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblStatus);
            this.panCtrls.Controls.Add(this.fldRemark);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(388, 131);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(396, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 131);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(18, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 48);
            // 
            // fldRemark
            // 
            this.fldRemark.aqStrID = "t_rem";
            this.fldRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldRemark.Error = "";
            this.fldRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemark.LableAlignID = "1";
            this.fldRemark.Location = new System.Drawing.Point(18, 66);
            this.fldRemark.Margin = new System.Windows.Forms.Padding(1);
            this.fldRemark.MaxLength = 200;
            this.fldRemark.Name = "fldRemark";
            this.fldRemark.Size = new System.Drawing.Size(360, 31);
            this.fldRemark.TabIndex = 1;
            // 
            // frmCompLock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 178);
            this.ControlBox = false;
            this.Name = "frmCompLock";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private Gartevex.LorroVik.Engine.Fields.AqString fldRemark;
    }
}
