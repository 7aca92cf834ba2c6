/*
 * Dialog for choosing a unit quantity code and the number of primary units that one of it equals.
 * The constructor stores the starting code and ratio in the result fields. SetValues pushes them
 * into the controls, and ReadData overwrites them from the controls. Load fills the list and
 * labels the primary unit. Every change of selection rewrites the "1 X =" label, or hides the
 * ratio row when nothing is selected. CanAccept refuses a zero ratio.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GARTEVEX.Core.ObjList;

using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;


namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public class frmUQC : af
    {
        /// <summary>
        /// Holds the starting code until ReadData replaces it with the name of the selected list
        /// index.
        /// </summary>
        public String result_uqc;
        public decimal result_uqcratio;
        private String prUnit;

        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Fields.AqQListBox fldUQC;
        private System.Windows.Forms.FlowLayoutPanel panRatio;
        private System.Windows.Forms.Label lblSecUnit;
        private Gartevex.LorroVik.Engine.Fields.AqUQty fldRatio;
        private System.Windows.Forms.Label lblPrUnit;

        public frmUQC(String prUnit, String uqc, decimal ratio)
        {
            this.prUnit = prUnit;

            this.result_uqc = uqc;
            this.result_uqcratio = ratio;
            InitializeComponent();
        }

        private void frmUQC_Load(object sender, EventArgs e)
        {
            fldUQC.DataSource = GARTEVEX.Core.Common.UQC.GetIQList();
            fldUQC.FillList();

            // A blank or whitespace prUnit shows "Primary Unit"; prUnit must not be null, since
            // Trim is called on it.
            lblPrUnit.Text = prUnit.Trim() == "" ? "Primary Unit" : prUnit;

            UpdateRatio();
        }

        protected override void SetValues()
        {
            // The code is turned into a list index with GetIndex; ReadData reverses this with
            // GetName.
            fldUQC.Set(GARTEVEX.Core.Common.UQC.GetIndex(result_uqc));
            fldRatio.Set(result_uqcratio);
        }

        public override void ReadData()
        {
            result_uqc = GARTEVEX.Core.Common.UQC.GetName(fldUQC.GetInt());
            result_uqcratio = fldRatio.Get();
        }

        internal bool CanAccept()
        {
            // Only exactly zero is refused here; the field's error text is set and focus moves to
            // it.
            if (fldRatio.Get() == 0)
            {
                fldRatio.Error = "The ratio cannot be zero";
                fldRatio.Focus();

                return false;
            }

            return true;
        }

        private void UpdateRatio()
        {
            int uqc = fldUQC.GetInt();
            // -1 means no code is selected, so the ratio row is hidden.
            if (uqc == -1)
            {
                panRatio.Visible = false;
                return;
            }

            panRatio.Visible = true;

            // Example: with code BOX selected, the row reads "1 BOX = ", then the ratio field,
            // then the primary unit label.
            lblSecUnit.Text = "1 " + GARTEVEX.Core.Common.UQC.GetName(uqc) + " = ";
        }

        private void fldUQC_aqValueChanged()
        {
            UpdateRatio();
        }

        private void fldUQC_aqDoubleClick(object id)
        {
            // Double-clicking a code accepts the dialog directly.
            AcceptDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldUQC = new Gartevex.LorroVik.Engine.Fields.AqQListBox();
            this.panRatio = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecUnit = new System.Windows.Forms.Label();
            this.fldRatio = new Gartevex.LorroVik.Engine.Fields.AqUQty();
            this.lblPrUnit = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panRatio.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(482, 420);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panRatio);
            this.panCtrls.Controls.Add(this.fldUQC);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(387, 412);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(395, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 349);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(395, 357);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldUQC
            // 
            this.fldUQC.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldUQC.aqStrID = "frmUQC";
            this.fldUQC.BackColor = System.Drawing.Color.Transparent;
            this.fldUQC.DataSource = null;
            this.fldUQC.Error = "";
            this.fldUQC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldUQC.IsFieldRequired = true;
            this.fldUQC.LableAlignID = null;
            this.fldUQC.Location = new System.Drawing.Point(6, 7);
            this.fldUQC.Margin = new System.Windows.Forms.Padding(0);
            this.fldUQC.Name = "fldUQC";
            this.fldUQC.Size = new System.Drawing.Size(376, 361);
            this.fldUQC.TabIndex = 0;
            this.fldUQC.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldUQC_aqValueChanged);
            this.fldUQC.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldUQC_aqDoubleClick);
            // 
            // panRatio
            // 
            this.panRatio.BackColor = System.Drawing.Color.Transparent;
            this.panRatio.Controls.Add(this.lblSecUnit);
            this.panRatio.Controls.Add(this.fldRatio);
            this.panRatio.Controls.Add(this.lblPrUnit);
            this.panRatio.Location = new System.Drawing.Point(7, 371);
            this.panRatio.Name = "panRatio";
            this.panRatio.Size = new System.Drawing.Size(375, 34);
            this.panRatio.TabIndex = 129;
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
            // fldRatio
            // 
            this.fldRatio.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldRatio.aqStrID = "t_conv_ratio";
            this.fldRatio.BackColor = System.Drawing.Color.Transparent;
            this.fldRatio.Error = "";
            this.fldRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRatio.IsFieldRequired = true;
            this.fldRatio.LableAlignID = null;
            this.fldRatio.Location = new System.Drawing.Point(72, 0);
            this.fldRatio.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.fldRatio.Name = "fldRatio";
            this.fldRatio.Size = new System.Drawing.Size(72, 31);
            this.fldRatio.TabIndex = 2;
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
            // frmUQC
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 459);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmUQC";
            this.Load += new System.EventHandler(this.frmUQC_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panRatio.ResumeLayout(false);
            this.panRatio.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
