using Gartevex.LorroVik.Engine.Forms;
namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmLutBondList : af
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
            this.lstRates = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(774, 323);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lstRates);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(679, 315);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(687, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 252);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(687, 260);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // lstRates
            // 
            this.lstRates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstRates.aqCusPaintWidht = 0;
            this.lstRates.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.lstRates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstRates.Enabled = false;
            this.lstRates.Location = new System.Drawing.Point(10, 7);
            this.lstRates.Name = "lstRates";
            this.lstRates.Size = new System.Drawing.Size(661, 300);
            this.lstRates.TabIndex = 15;
            // 
            // frmLutBondList
            // 
            this.aqButtons = "b_close||b_add|b_edit|b_del";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 362);
            this.ControlBox = false;
            this.Name = "frmLutBondList";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstRates;



    }
}
