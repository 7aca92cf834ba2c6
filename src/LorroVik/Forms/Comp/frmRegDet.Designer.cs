using Gartevex.LorroVik.Engine.Forms;
namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmRegDet : af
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldGstRate = new Gartevex.LorroVik.Engine.Fields.AcFract();
            this.fldPartType = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldStartDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(483, 259);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldStartDate);
            this.panCtrls.Controls.Add(this.fldGstRate);
            this.panCtrls.Controls.Add(this.fldPartType);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(388, 251);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(396, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 188);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(396, 196);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldGstRate
            // 
            this.fldGstRate.aqStrID = "t_gst_type";
            this.fldGstRate.BackColor = System.Drawing.Color.Transparent;
            this.fldGstRate.Error = "";
            this.fldGstRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGstRate.LableAlignID = "1";
            this.fldGstRate.Location = new System.Drawing.Point(18, 83);
            this.fldGstRate.Margin = new System.Windows.Forms.Padding(1);
            this.fldGstRate.Name = "fldGstRate";
            this.fldGstRate.Size = new System.Drawing.Size(223, 31);
            this.fldGstRate.TabIndex = 25;
            // 
            // fldPartType
            // 
            this.fldPartType.aqStrID = "t_reg_type";
            this.fldPartType.BackColor = System.Drawing.Color.Transparent;
            this.fldPartType.DataSource = null;
            this.fldPartType.Error = "";
            this.fldPartType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPartType.LableAlignID = "1";
            this.fldPartType.Location = new System.Drawing.Point(18, 48);
            this.fldPartType.Margin = new System.Windows.Forms.Padding(1);
            this.fldPartType.Name = "fldPartType";
            this.fldPartType.Size = new System.Drawing.Size(298, 33);
            this.fldPartType.TabIndex = 24;
            this.fldPartType.Tag = "7:0";
            this.fldPartType.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldPartType_aqValueChanged);
            // 
            // fldStartDate
            // 
            this.fldStartDate.aqStrID = "t_start_date";
            this.fldStartDate.BackColor = System.Drawing.Color.Transparent;
            this.fldStartDate.Error = "";
            this.fldStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStartDate.IsFieldRequired = true;
            this.fldStartDate.LableAlignID = "1";
            this.fldStartDate.Location = new System.Drawing.Point(18, 15);
            this.fldStartDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldStartDate.Name = "fldStartDate";
            this.fldStartDate.Size = new System.Drawing.Size(257, 31);
            this.fldStartDate.TabIndex = 121;
            // 
            // frmRegDet
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 298);
            this.ControlBox = false;
            this.Name = "frmRegDet";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AcFract fldGstRate;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldPartType;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldStartDate;



    }
}
