using Gartevex.LorroVik.Engine.Forms;
namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmLutBondDet : af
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
            this.fldStartDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldEndDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldDetails = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(483, 199);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldStartDate);
            this.panCtrls.Controls.Add(this.fldEndDate);
            this.panCtrls.Controls.Add(this.fldDetails);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(388, 191);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(396, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 128);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(396, 136);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldStartDate
            // 
            this.fldStartDate.aqStrID = "t_start_date";
            this.fldStartDate.BackColor = System.Drawing.Color.Transparent;
            this.fldStartDate.Error = "";
            this.fldStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStartDate.IsFieldRequired = true;
            this.fldStartDate.IsNonAccounting = true;
            this.fldStartDate.LableAlignID = "1";
            this.fldStartDate.Location = new System.Drawing.Point(18, 15);
            this.fldStartDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldStartDate.Name = "fldStartDate";
            this.fldStartDate.Size = new System.Drawing.Size(257, 31);
            this.fldStartDate.TabIndex = 1;
            // 
            // fldEndDate
            // 
            this.fldEndDate.aqStrID = "t_end_date";
            this.fldEndDate.BackColor = System.Drawing.Color.Transparent;
            this.fldEndDate.Error = "";
            this.fldEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldEndDate.IsFieldRequired = true;
            this.fldEndDate.IsNonAccounting = true;
            this.fldEndDate.LableAlignID = "1";
            this.fldEndDate.Location = new System.Drawing.Point(18, 48);
            this.fldEndDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldEndDate.Name = "fldEndDate";
            this.fldEndDate.Size = new System.Drawing.Size(257, 31);
            this.fldEndDate.TabIndex = 2;
            // 
            // fldDetails
            // 
            this.fldDetails.aqStrID = "t_details";
            this.fldDetails.BackColor = System.Drawing.Color.Transparent;
            this.fldDetails.Error = "";
            this.fldDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDetails.LableAlignID = "1";
            this.fldDetails.Location = new System.Drawing.Point(18, 81);
            this.fldDetails.Margin = new System.Windows.Forms.Padding(1);
            this.fldDetails.MaxLength = 100;
            this.fldDetails.Name = "fldDetails";
            this.fldDetails.Size = new System.Drawing.Size(360, 31);
            this.fldDetails.TabIndex = 3;
            // 
            // frmLutBondDet
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 238);
            this.ControlBox = false;
            this.Name = "frmLutBondDet";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqDate fldStartDate;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldEndDate;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDetails;
    }
}
