using System;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmImpAccLine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkIgnore;
        private Gartevex.LorroVik.Engine.Fields.AqSAmt     fldOpBal;
        private Gartevex.LorroVik.Engine.Fields.AqString         fldName;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch      fldParent;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkManual;
        private System.Windows.Forms.Label lblOpBalErr;
        private System.Windows.Forms.Label lblParentErr;
        private System.Windows.Forms.Label lblNameErr;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chkIgnore = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldOpBal = new Gartevex.LorroVik.Engine.Fields.AqSAmt();
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldParent = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.chkManual = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.lblNameErr = new System.Windows.Forms.Label();
            this.lblParentErr = new System.Windows.Forms.Label();
            this.lblOpBalErr = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 25);
            this.panExHelp.Size = new System.Drawing.Size(398, 403);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblOpBalErr);
            this.panCtrls.Controls.Add(this.lblParentErr);
            this.panCtrls.Controls.Add(this.lblNameErr);
            this.panCtrls.Controls.Add(this.chkManual);
            this.panCtrls.Controls.Add(this.chkIgnore);
            this.panCtrls.Controls.Add(this.fldOpBal);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldParent);
            this.panCtrls.Location = new System.Drawing.Point(3, 3);
            this.panCtrls.Size = new System.Drawing.Size(310, 397);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(316, 3);
            this.panButtons.Size = new System.Drawing.Size(79, 397);
            // 
            // chkIgnore
            // 
            this.chkIgnore.aqStrID = "t_ignore_line";
            this.chkIgnore.BackColor = System.Drawing.Color.Transparent;
            this.chkIgnore.Error = "";
            this.chkIgnore.LableAlignID = null;
            this.chkIgnore.Location = new System.Drawing.Point(10, 11);
            this.chkIgnore.Name = "chkIgnore";
            this.chkIgnore.Size = new System.Drawing.Size(207, 26);
            this.chkIgnore.TabIndex = 19;
            this.chkIgnore.aqValueChanged += new Engine.Fields.ValueChanged(this.chkIgnore_aqValueChanged);
            // 
            // fldOpBal
            // 
            this.fldOpBal.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldOpBal.aqStrID = "t_opbal";
            this.fldOpBal.BackColor = System.Drawing.Color.Transparent;
            this.fldOpBal.Error = "";
            this.fldOpBal.LableAlignID = null;
            this.fldOpBal.Location = new System.Drawing.Point(10, 273);
            this.fldOpBal.Margin = new System.Windows.Forms.Padding(1);
            this.fldOpBal.Name = "fldOpBal";
            this.fldOpBal.Size = new System.Drawing.Size(292, 44);
            this.fldOpBal.TabIndex = 18;
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.AqIsTrimed = true;
            this.fldName.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = null;
            this.fldName.Location = new System.Drawing.Point(10, 84);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(292, 44);
            this.fldName.TabIndex = 17;
            // 
            // fldParent
            // 
            this.fldParent.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldParent.aqStrID = "t_parent";
            this.fldParent.BackColor = System.Drawing.Color.Transparent;
            this.fldParent.DataSource = "group";
            this.fldParent.Error = "";
            this.fldParent.IsFieldRequired = true;
            this.fldParent.LableAlignID = null;
            this.fldParent.Location = new System.Drawing.Point(10, 177);
            this.fldParent.Margin = new System.Windows.Forms.Padding(1);
            this.fldParent.Name = "fldParent";
            this.fldParent.Size = new System.Drawing.Size(292, 44);
            this.fldParent.TabIndex = 16;
            // 
            // chkManual
            // 
            this.chkManual.aqStrID = "t_impacc_manual";
            this.chkManual.BackColor = System.Drawing.Color.Transparent;
            this.chkManual.Error = "";
            this.chkManual.LableAlignID = null;
            this.chkManual.Location = new System.Drawing.Point(10, 45);
            this.chkManual.Name = "chkManual";
            this.chkManual.Size = new System.Drawing.Size(207, 26);
            this.chkManual.TabIndex = 19;
            this.chkManual.aqValueChanged += new Engine.Fields.ValueChanged(this.chkIgnore_aqValueChanged);
            // 
            // lblNameErr
            // 
            this.lblNameErr.BackColor = System.Drawing.Color.Transparent;
            this.lblNameErr.ForeColor = System.Drawing.Color.DarkRed;
            this.lblNameErr.Location = new System.Drawing.Point(9, 129);
            this.lblNameErr.Name = "lblNameErr";
            this.lblNameErr.Size = new System.Drawing.Size(293, 35);
            this.lblNameErr.TabIndex = 20;
            this.lblNameErr.Text = "label1";
            // 
            // lblParentErr
            // 
            this.lblParentErr.BackColor = System.Drawing.Color.Transparent;
            this.lblParentErr.ForeColor = System.Drawing.Color.DarkRed;
            this.lblParentErr.Location = new System.Drawing.Point(9, 222);
            this.lblParentErr.Name = "lblParentErr";
            this.lblParentErr.Size = new System.Drawing.Size(293, 35);
            this.lblParentErr.TabIndex = 20;
            this.lblParentErr.Text = "label1";
            // 
            // lblOpBalErr
            // 
            this.lblOpBalErr.BackColor = System.Drawing.Color.Transparent;
            this.lblOpBalErr.ForeColor = System.Drawing.Color.DarkRed;
            this.lblOpBalErr.Location = new System.Drawing.Point(9, 318);
            this.lblOpBalErr.Name = "lblOpBalErr";
            this.lblOpBalErr.Size = new System.Drawing.Size(293, 35);
            this.lblOpBalErr.TabIndex = 20;
            this.lblOpBalErr.Text = "label1";
            // 
            // frmImpAccLine
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(398, 428);
            this.Name = "frmImpAccLine";
            this.Text = "<af NOT FOUND>";
            this.Load += new System.EventHandler(this.frmImpAccLine_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
