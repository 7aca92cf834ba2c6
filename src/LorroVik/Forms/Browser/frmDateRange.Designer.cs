using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Forms.Browser
{
    partial class frmDateRange : af
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.fldFrom    = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldTo      = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.cmdM1      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM2      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM3      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM4      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM5      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM6      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM7      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM8      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM9      = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM10     = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM11     = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdM12     = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdFirstQuarter = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdSecondQuarter = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdThirdQuarter = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdForthQuarter = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdFirstHalf = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdSecondHalf = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdWholeYear = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(541, 400);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cmdM12);
            this.panCtrls.Controls.Add(this.cmdM11);
            this.panCtrls.Controls.Add(this.cmdM10);
            this.panCtrls.Controls.Add(this.cmdM9);
            this.panCtrls.Controls.Add(this.cmdM8);
            this.panCtrls.Controls.Add(this.cmdM7);
            this.panCtrls.Controls.Add(this.cmdM6);
            this.panCtrls.Controls.Add(this.cmdM5);
            this.panCtrls.Controls.Add(this.cmdM4);
            this.panCtrls.Controls.Add(this.cmdM3);
            this.panCtrls.Controls.Add(this.cmdM2);
            this.panCtrls.Controls.Add(this.cmdForthQuarter);
            this.panCtrls.Controls.Add(this.cmdThirdQuarter);
            this.panCtrls.Controls.Add(this.cmdSecondQuarter);
            this.panCtrls.Controls.Add(this.cmdWholeYear);
            this.panCtrls.Controls.Add(this.cmdSecondHalf);
            this.panCtrls.Controls.Add(this.cmdFirstHalf);
            this.panCtrls.Controls.Add(this.cmdFirstQuarter);
            this.panCtrls.Controls.Add(this.cmdM1);
            this.panCtrls.Controls.Add(this.fldTo);
            this.panCtrls.Controls.Add(this.fldFrom);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(446, 392);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(454, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 329);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(454, 337);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldFrom
            // 
            this.fldFrom.aqStrID = "t_from";
            this.fldFrom.BackColor = System.Drawing.Color.Transparent;
            this.fldFrom.Error = "";
            this.fldFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFrom.IsNonAccounting = true;
            this.fldFrom.LableAlignID = null;
            this.fldFrom.Location = new System.Drawing.Point(12, 11);
            this.fldFrom.Margin = new System.Windows.Forms.Padding(1);
            this.fldFrom.Name = "fldFrom";
            this.fldFrom.Size = new System.Drawing.Size(212, 31);
            this.fldFrom.TabIndex = 0;
            // 
            // fldTo
            // 
            this.fldTo.aqStrID = "t_to";
            this.fldTo.BackColor = System.Drawing.Color.Transparent;
            this.fldTo.Error = "";
            this.fldTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTo.IsFieldRequired = true;
            this.fldTo.LableAlignID = null;
            this.fldTo.Location = new System.Drawing.Point(230, 11);
            this.fldTo.Margin = new System.Windows.Forms.Padding(1);
            this.fldTo.Name = "fldTo";
            this.fldTo.Size = new System.Drawing.Size(212, 31);
            this.fldTo.TabIndex = 1;
            // 
            // cmdM1
            // 
            this.cmdM1.aqStrID = null;
            this.cmdM1.BackColor = System.Drawing.Color.Transparent;
            this.cmdM1.FlatAppearance.BorderSize = 0;
            this.cmdM1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM1.Location = new System.Drawing.Point(9, 41);
            this.cmdM1.Name = "cmdM1";
            this.cmdM1.Size = new System.Drawing.Size(103, 23);
            this.cmdM1.TabIndex = 3;
            this.cmdM1.Text = "<NULL>";
            this.cmdM1.UseVisualStyleBackColor = true;
            this.cmdM1.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM2
            // 
            this.cmdM2.aqStrID = null;
            this.cmdM2.BackColor = System.Drawing.Color.Transparent;
            this.cmdM2.FlatAppearance.BorderSize = 0;
            this.cmdM2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM2.Location = new System.Drawing.Point(9, 70);
            this.cmdM2.Name = "cmdM2";
            this.cmdM2.Size = new System.Drawing.Size(103, 23);
            this.cmdM2.TabIndex = 4;
            this.cmdM2.Text = "<NULL>";
            this.cmdM2.UseVisualStyleBackColor = true;
            this.cmdM2.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM3
            // 
            this.cmdM3.aqStrID = null;
            this.cmdM3.BackColor = System.Drawing.Color.Transparent;
            this.cmdM3.FlatAppearance.BorderSize = 0;
            this.cmdM3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM3.Location = new System.Drawing.Point(9, 99);
            this.cmdM3.Name = "cmdM3";
            this.cmdM3.Size = new System.Drawing.Size(103, 23);
            this.cmdM3.TabIndex = 5;
            this.cmdM3.Text = "<NULL>";
            this.cmdM3.UseVisualStyleBackColor = true;
            this.cmdM3.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM4
            // 
            this.cmdM4.aqStrID = null;
            this.cmdM4.BackColor = System.Drawing.Color.Transparent;
            this.cmdM4.FlatAppearance.BorderSize = 0;
            this.cmdM4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM4.Location = new System.Drawing.Point(9, 128);
            this.cmdM4.Name = "cmdM4";
            this.cmdM4.Size = new System.Drawing.Size(103, 23);
            this.cmdM4.TabIndex = 6;
            this.cmdM4.Text = "<NULL>";
            this.cmdM4.UseVisualStyleBackColor = true;
            this.cmdM4.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM5
            // 
            this.cmdM5.aqStrID = null;
            this.cmdM5.BackColor = System.Drawing.Color.Transparent;
            this.cmdM5.FlatAppearance.BorderSize = 0;
            this.cmdM5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM5.Location = new System.Drawing.Point(9, 157);
            this.cmdM5.Name = "cmdM5";
            this.cmdM5.Size = new System.Drawing.Size(103, 23);
            this.cmdM5.TabIndex = 7;
            this.cmdM5.Text = "<NULL>";
            this.cmdM5.UseVisualStyleBackColor = true;
            this.cmdM5.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM6
            // 
            this.cmdM6.aqStrID = null;
            this.cmdM6.BackColor = System.Drawing.Color.Transparent;
            this.cmdM6.FlatAppearance.BorderSize = 0;
            this.cmdM6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM6.Location = new System.Drawing.Point(9, 186);
            this.cmdM6.Name = "cmdM6";
            this.cmdM6.Size = new System.Drawing.Size(103, 23);
            this.cmdM6.TabIndex = 8;
            this.cmdM6.Text = "<NULL>";
            this.cmdM6.UseVisualStyleBackColor = true;
            this.cmdM6.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM7
            // 
            this.cmdM7.aqStrID = null;
            this.cmdM7.BackColor = System.Drawing.Color.Transparent;
            this.cmdM7.FlatAppearance.BorderSize = 0;
            this.cmdM7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM7.Location = new System.Drawing.Point(9, 215);
            this.cmdM7.Name = "cmdM7";
            this.cmdM7.Size = new System.Drawing.Size(103, 23);
            this.cmdM7.TabIndex = 9;
            this.cmdM7.Text = "<NULL>";
            this.cmdM7.UseVisualStyleBackColor = true;
            this.cmdM7.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM8
            // 
            this.cmdM8.aqStrID = null;
            this.cmdM8.BackColor = System.Drawing.Color.Transparent;
            this.cmdM8.FlatAppearance.BorderSize = 0;
            this.cmdM8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM8.Location = new System.Drawing.Point(9, 244);
            this.cmdM8.Name = "cmdM8";
            this.cmdM8.Size = new System.Drawing.Size(103, 23);
            this.cmdM8.TabIndex = 10;
            this.cmdM8.Text = "<NULL>";
            this.cmdM8.UseVisualStyleBackColor = true;
            this.cmdM8.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM9
            // 
            this.cmdM9.aqStrID = null;
            this.cmdM9.BackColor = System.Drawing.Color.Transparent;
            this.cmdM9.FlatAppearance.BorderSize = 0;
            this.cmdM9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM9.Location = new System.Drawing.Point(9, 273);
            this.cmdM9.Name = "cmdM9";
            this.cmdM9.Size = new System.Drawing.Size(103, 23);
            this.cmdM9.TabIndex = 11;
            this.cmdM9.Text = "<NULL>";
            this.cmdM9.UseVisualStyleBackColor = true;
            this.cmdM9.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM10
            // 
            this.cmdM10.aqStrID = null;
            this.cmdM10.BackColor = System.Drawing.Color.Transparent;
            this.cmdM10.FlatAppearance.BorderSize = 0;
            this.cmdM10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM10.Location = new System.Drawing.Point(9, 302);
            this.cmdM10.Name = "cmdM10";
            this.cmdM10.Size = new System.Drawing.Size(103, 23);
            this.cmdM10.TabIndex = 12;
            this.cmdM10.Text = "<NULL>";
            this.cmdM10.UseVisualStyleBackColor = true;
            this.cmdM10.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM11
            // 
            this.cmdM11.aqStrID = null;
            this.cmdM11.BackColor = System.Drawing.Color.Transparent;
            this.cmdM11.FlatAppearance.BorderSize = 0;
            this.cmdM11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM11.Location = new System.Drawing.Point(9, 331);
            this.cmdM11.Name = "cmdM11";
            this.cmdM11.Size = new System.Drawing.Size(103, 23);
            this.cmdM11.TabIndex = 13;
            this.cmdM11.Text = "<NULL>";
            this.cmdM11.UseVisualStyleBackColor = true;
            this.cmdM11.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdM12
            // 
            this.cmdM12.aqStrID = null;
            this.cmdM12.BackColor = System.Drawing.Color.Transparent;
            this.cmdM12.FlatAppearance.BorderSize = 0;
            this.cmdM12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdM12.Location = new System.Drawing.Point(9, 360);
            this.cmdM12.Name = "cmdM12";
            this.cmdM12.Size = new System.Drawing.Size(103, 23);
            this.cmdM12.TabIndex = 13;
            this.cmdM12.Text = "<NULL>";
            this.cmdM12.UseVisualStyleBackColor = true;
            this.cmdM12.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdFirstQuarter
            // 
            this.cmdFirstQuarter.aqStrID = "t_qtr1";
            this.cmdFirstQuarter.BackColor = System.Drawing.Color.Transparent;
            this.cmdFirstQuarter.FlatAppearance.BorderSize = 0;
            this.cmdFirstQuarter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFirstQuarter.Location = new System.Drawing.Point(118, 41);
            this.cmdFirstQuarter.Name = "cmdFirstQuarter";
            this.cmdFirstQuarter.Size = new System.Drawing.Size(103, 81);
            this.cmdFirstQuarter.TabIndex = 3;
            this.cmdFirstQuarter.Text = "First Quarter";
            this.cmdFirstQuarter.UseVisualStyleBackColor = true;
            this.cmdFirstQuarter.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdSecondQuarter
            // 
            this.cmdSecondQuarter.aqStrID = "t_qtr2";
            this.cmdSecondQuarter.BackColor = System.Drawing.Color.Transparent;
            this.cmdSecondQuarter.FlatAppearance.BorderSize = 0;
            this.cmdSecondQuarter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSecondQuarter.Location = new System.Drawing.Point(118, 128);
            this.cmdSecondQuarter.Name = "cmdSecondQuarter";
            this.cmdSecondQuarter.Size = new System.Drawing.Size(103, 81);
            this.cmdSecondQuarter.TabIndex = 3;
            this.cmdSecondQuarter.Text = "Second Quarter";
            this.cmdSecondQuarter.UseVisualStyleBackColor = true;
            this.cmdSecondQuarter.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdThirdQuarter
            // 
            this.cmdThirdQuarter.aqStrID = "t_qtr3";
            this.cmdThirdQuarter.BackColor = System.Drawing.Color.Transparent;
            this.cmdThirdQuarter.FlatAppearance.BorderSize = 0;
            this.cmdThirdQuarter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdThirdQuarter.Location = new System.Drawing.Point(118, 215);
            this.cmdThirdQuarter.Name = "cmdThirdQuarter";
            this.cmdThirdQuarter.Size = new System.Drawing.Size(103, 81);
            this.cmdThirdQuarter.TabIndex = 3;
            this.cmdThirdQuarter.Text = "Third Quarter";
            this.cmdThirdQuarter.UseVisualStyleBackColor = true;
            this.cmdThirdQuarter.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdForthQuarter
            // 
            this.cmdForthQuarter.aqStrID = "t_qtr4";
            this.cmdForthQuarter.BackColor = System.Drawing.Color.Transparent;
            this.cmdForthQuarter.FlatAppearance.BorderSize = 0;
            this.cmdForthQuarter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdForthQuarter.Location = new System.Drawing.Point(118, 302);
            this.cmdForthQuarter.Name = "cmdForthQuarter";
            this.cmdForthQuarter.Size = new System.Drawing.Size(103, 81);
            this.cmdForthQuarter.TabIndex = 3;
            this.cmdForthQuarter.Text = "Forth Quarter";
            this.cmdForthQuarter.UseVisualStyleBackColor = true;
            this.cmdForthQuarter.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdFirstHalf
            // 
            this.cmdFirstHalf.aqStrID = "t_half1";
            this.cmdFirstHalf.BackColor = System.Drawing.Color.Transparent;
            this.cmdFirstHalf.FlatAppearance.BorderSize = 0;
            this.cmdFirstHalf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFirstHalf.Location = new System.Drawing.Point(227, 41);
            this.cmdFirstHalf.Name = "cmdFirstHalf";
            this.cmdFirstHalf.Size = new System.Drawing.Size(103, 168);
            this.cmdFirstHalf.TabIndex = 3;
            this.cmdFirstHalf.Text = "First Half";
            this.cmdFirstHalf.UseVisualStyleBackColor = true;
            this.cmdFirstHalf.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdSecondHalf
            // 
            this.cmdSecondHalf.aqStrID = "t_half2";
            this.cmdSecondHalf.BackColor = System.Drawing.Color.Transparent;
            this.cmdSecondHalf.FlatAppearance.BorderSize = 0;
            this.cmdSecondHalf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSecondHalf.Location = new System.Drawing.Point(227, 215);
            this.cmdSecondHalf.Name = "cmdSecondHalf";
            this.cmdSecondHalf.Size = new System.Drawing.Size(103, 168);
            this.cmdSecondHalf.TabIndex = 3;
            this.cmdSecondHalf.Text = "Second Half";
            this.cmdSecondHalf.UseVisualStyleBackColor = true;
            this.cmdSecondHalf.Click += new System.EventHandler(this.CannedRange);
            // 
            // cmdWholeYear
            // 
            this.cmdWholeYear.aqStrID = "t_whole_year";
            this.cmdWholeYear.BackColor = System.Drawing.Color.Transparent;
            this.cmdWholeYear.FlatAppearance.BorderSize = 0;
            this.cmdWholeYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdWholeYear.Location = new System.Drawing.Point(336, 41);
            this.cmdWholeYear.Name = "cmdWholeYear";
            this.cmdWholeYear.Size = new System.Drawing.Size(103, 342);
            this.cmdWholeYear.TabIndex = 3;
            this.cmdWholeYear.Text = "Whole Year";
            this.cmdWholeYear.UseVisualStyleBackColor = true;
            this.cmdWholeYear.Click += new System.EventHandler(this.CannedRange);
            // 
            // frmDateRange
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(541, 439);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmDateRange";
            this.Load += new System.EventHandler(this.frmDateRange_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AqDate fldFrom;
        private AqDate fldTo;
        private acButton cmdM5;
        private acButton cmdM4;
        private acButton cmdM3;
        private acButton cmdM2;
        private acButton cmdM1;
        private acButton cmdM11;
        private acButton cmdM10;
        private acButton cmdM9;
        private acButton cmdM8;
        private acButton cmdM7;
        private acButton cmdM6;
        private acButton cmdM12;
        private acButton cmdFirstQuarter;
        private acButton cmdSecondQuarter;
        private acButton cmdThirdQuarter;
        private acButton cmdForthQuarter;
        private acButton cmdWholeYear;
        private acButton cmdSecondHalf;
        private acButton cmdFirstHalf;
    }
}
