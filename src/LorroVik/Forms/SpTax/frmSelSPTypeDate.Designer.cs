using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Forms.SpTax
{
    partial class frmSelSPTypeDate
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
            this.fldSaleTpe = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldStartDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
//
            // panExHelp
//
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(517, 179);
//
            // panCtrls
//
            this.panCtrls.Controls.Add(this.fldStartDate);
            this.panCtrls.Controls.Add(this.fldSaleTpe);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(422, 171);
//
            // panButtons
//
            this.panButtons.Location = new System.Drawing.Point(430, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 171);
//
            // fldSaleTpe
//
            this.fldSaleTpe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSaleTpe.aqStrID = "ct_sale_type";
            this.fldSaleTpe.BackColor = System.Drawing.Color.Transparent;
            this.fldSaleTpe.DataSource = "sptype";
            this.fldSaleTpe.Error = "";
            this.fldSaleTpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSaleTpe.IsFieldRequired = true;
            this.fldSaleTpe.LableAlignID = "1";
            this.fldSaleTpe.Location = new System.Drawing.Point(12, 15);
            this.fldSaleTpe.Margin = new System.Windows.Forms.Padding(1);
            this.fldSaleTpe.Name = "fldSaleTpe";
            this.fldSaleTpe.Size = new System.Drawing.Size(399, 31);
            this.fldSaleTpe.TabIndex = 4;
//
            // fldStartDate
//
            this.fldStartDate.aqStrID = "t_start_date";
            this.fldStartDate.BackColor = System.Drawing.Color.Transparent;
            this.fldStartDate.Error = "";
            this.fldStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStartDate.IsFieldRequired = true;
            this.fldStartDate.LableAlignID = "1";
            this.fldStartDate.Location = new System.Drawing.Point(12, 48);
            this.fldStartDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldStartDate.Name = "fldStartDate";
            this.fldStartDate.Size = new System.Drawing.Size(215, 31);
            this.fldStartDate.TabIndex = 121;
//
            // frmSelSellTypeDate:
//
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(517, 218);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSelSellTypeDate:";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldSaleTpe;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldStartDate;
    }
}
