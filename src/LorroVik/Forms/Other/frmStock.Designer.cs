namespace Gartevex.LorroVik.Forms.Other
{
    partial class frmStock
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
            this.editGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.fldOpBal = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.fldAcc = new Gartevex.LorroVik.Engine.Fields.AqObjList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(590, 468);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAcc);
            this.panCtrls.Controls.Add(this.fldOpBal);
            this.panCtrls.Controls.Add(this.editGrid);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(495, 460);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(503, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 460);
            // 
            // editGrid
            // 
            this.editGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editGrid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.listedit;
            this.editGrid.aqHideToolbar = true;
            this.editGrid.aqNoSort = true;
            this.editGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.editGrid.Location = new System.Drawing.Point(5, 138);
            this.editGrid.Name = "editGrid";
            this.editGrid.Size = new System.Drawing.Size(482, 314);
            this.editGrid.TabIndex = 1;
            this.editGrid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.editGrid_aqDoubleClick);
            // 
            // fldOpBal
            // 
            this.fldOpBal.aqStrID = "t_opbal";
            this.fldOpBal.BackColor = System.Drawing.Color.Transparent;
            this.fldOpBal.Error = "";
            this.fldOpBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOpBal.LableAlignID = null;
            this.fldOpBal.Location = new System.Drawing.Point(5, 106);
            this.fldOpBal.Margin = new System.Windows.Forms.Padding(0);
            this.fldOpBal.Name = "fldOpBal";
            this.fldOpBal.Size = new System.Drawing.Size(346, 29);
            this.fldOpBal.TabIndex = 2;
            // 
            // fldAcc
            // 
            this.fldAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldAcc.aqStrID = "t_stk_acc";
            this.fldAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldAcc.DataSource = "account";
            this.fldAcc.Error = "";
            this.fldAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAcc.LableAlignID = null;
            this.fldAcc.Location = new System.Drawing.Point(5, 3);
            this.fldAcc.Margin = new System.Windows.Forms.Padding(0);
            this.fldAcc.Name = "fldAcc";
            this.fldAcc.Size = new System.Drawing.Size(485, 103);
            this.fldAcc.TabIndex = 3;
            this.fldAcc.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAcc_aqValueChanged);
            // 
            // frmStock
            // 
            this.aqButtons = "b_ok|b_cancel||b_edit|b_del";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(590, 507);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmStock";
            this.Load += new System.EventHandler(this.frmStock_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid editGrid;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldOpBal;
        private Gartevex.LorroVik.Engine.Fields.AqObjList fldAcc;
    }
}
