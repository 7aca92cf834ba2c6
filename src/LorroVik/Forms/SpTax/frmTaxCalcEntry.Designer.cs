using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
namespace Gartevex.LorroVik.Forms.SpTax {
    partial class frmTaxCalcEntry {
        private global::System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
        this.fldAccount = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
        this.grpAsscVal = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
        this.lstAscsAcc = new Gartevex.LorroVik.Engine.Controls.acListBox();
        this.panMRP = new System.Windows.Forms.Panel();
        this.rbMPR = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
        this.chkMRPUse = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
        this.gridDistr = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
        this.cmdAddDist = new Gartevex.LorroVik.Engine.Controls.acButton();
        this.cmdDelDist = new Gartevex.LorroVik.Engine.Controls.acButton();
        this.pfDistr = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
        this.panUnused = new System.Windows.Forms.Panel();
        this.fldPercent = new Gartevex.LorroVik.Engine.Fields.AcFract();
        this.fldRoundTo = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
        this.fldRoundMethod = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
        this.chkReverse = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
        this.panExHelp.SuspendLayout();
        this.panCtrls.SuspendLayout();
        this.grpAsscVal.SuspendLayout();
        this.panMRP.SuspendLayout();
        this.panUnused.SuspendLayout();
        this.SuspendLayout();
        // 
        // panExHelp
        // 
        this.panExHelp.Location = new System.Drawing.Point(0, 39);
        this.panExHelp.Size = new System.Drawing.Size(498, 462);
        // 
        // panCtrls
        // 
        this.panCtrls.Controls.Add(this.chkReverse);
        this.panCtrls.Controls.Add(this.fldRoundTo);
        this.panCtrls.Controls.Add(this.fldRoundMethod);
        this.panCtrls.Controls.Add(this.fldPercent);
        this.panCtrls.Controls.Add(this.panUnused);
        this.panCtrls.Controls.Add(this.grpAsscVal);
        this.panCtrls.Controls.Add(this.fldAccount);
        this.panCtrls.Location = new System.Drawing.Point(4, 4);
        this.panCtrls.Size = new System.Drawing.Size(403, 454);
        // 
        // panButtons
        // 
        this.panButtons.Location = new System.Drawing.Point(411, 4);
        this.panButtons.Size = new System.Drawing.Size(83, 454);
        // 
        // fldAccount
        // 
        this.fldAccount.aqStrID = "t_acc";
        this.fldAccount.BackColor = System.Drawing.Color.Transparent;
        this.fldAccount.DataSource = "account";
        this.fldAccount.Error = "";
        this.fldAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fldAccount.IsFieldRequired = true;
        this.fldAccount.LableAlignID = null;
        this.fldAccount.Location = new System.Drawing.Point(13, 9);
        this.fldAccount.Margin = new System.Windows.Forms.Padding(1);
        this.fldAccount.Name = "fldAccount";
        this.fldAccount.Size = new System.Drawing.Size(377, 31);
        this.fldAccount.TabIndex = 3;
        // 
        // grpAsscVal
        // 
        this.grpAsscVal.aqStrID = "t_ass_amt";
        this.grpAsscVal.BackColor = System.Drawing.Color.Transparent;
        this.grpAsscVal.Controls.Add(this.lstAscsAcc);
        this.grpAsscVal.Location = new System.Drawing.Point(13, 44);
        this.grpAsscVal.Name = "grpAsscVal";
        this.grpAsscVal.Size = new System.Drawing.Size(377, 201);
        this.grpAsscVal.TabIndex = 16;
        this.grpAsscVal.Text = "Assessable Amount for Tax / Duty";
        // 
        // lstAscsAcc
        // 
        this.lstAscsAcc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lstAscsAcc.FormattingEnabled = true;
        this.lstAscsAcc.IntegralHeight = false;
        this.lstAscsAcc.ItemHeight = 15;
        this.lstAscsAcc.Location = new System.Drawing.Point(8, 28);
        this.lstAscsAcc.Name = "lstAscsAcc";
        this.lstAscsAcc.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
        this.lstAscsAcc.Size = new System.Drawing.Size(358, 165);
        this.lstAscsAcc.TabIndex = 0;
        this.lstAscsAcc.SelectedIndexChanged += new System.EventHandler(this.lstAscsAcc_SelectedIndexChanged);
        // 
        // panMRP
        // 
        this.panMRP.BackColor = System.Drawing.Color.Transparent;
        this.panMRP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panMRP.Controls.Add(this.rbMPR);
        this.panMRP.Controls.Add(this.chkMRPUse);
        this.panMRP.Location = new System.Drawing.Point(9, 6);
        this.panMRP.Name = "panMRP";
        this.panMRP.Size = new System.Drawing.Size(348, 117);
        this.panMRP.TabIndex = 1;
        // 
        // rbMPR
        // 
        this.rbMPR.aqButtons = "t_mrp_always|t_mrp_high|t_mrp_low";
        this.rbMPR.aqIsVertical = true;
        this.rbMPR.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
        this.rbMPR.aqStrID = null;
        this.rbMPR.BackColor = System.Drawing.Color.Transparent;
        this.rbMPR.Error = "";
        this.rbMPR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rbMPR.LableAlignID = null;
        this.rbMPR.Location = new System.Drawing.Point(30, 35);
        this.rbMPR.Margin = new System.Windows.Forms.Padding(0);
        this.rbMPR.Name = "rbMPR";
        this.rbMPR.Size = new System.Drawing.Size(302, 79);
        this.rbMPR.TabIndex = 1;
        // 
        // chkMRPUse
        // 
        this.chkMRPUse.aqStrID = "t_use_mrp";
        this.chkMRPUse.BackColor = System.Drawing.Color.Transparent;
        this.chkMRPUse.Error = "";
        this.chkMRPUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.chkMRPUse.LableAlignID = null;
        this.chkMRPUse.Location = new System.Drawing.Point(5, 3);
        this.chkMRPUse.Margin = new System.Windows.Forms.Padding(0);
        this.chkMRPUse.Name = "chkMRPUse";
        this.chkMRPUse.Size = new System.Drawing.Size(232, 29);
        this.chkMRPUse.TabIndex = 0;
        // 
        // gridDistr
        // 
        this.gridDistr.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
        this.gridDistr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.gridDistr.Location = new System.Drawing.Point(9, 224);
        this.gridDistr.Name = "gridDistr";
        this.gridDistr.Size = new System.Drawing.Size(359, 189);
        this.gridDistr.TabIndex = 18;
        // 
        // cmdAddDist
        // 
        this.cmdAddDist.aqStrID = "b_add";
        this.cmdAddDist.BackColor = System.Drawing.Color.Transparent;
        this.cmdAddDist.FlatAppearance.BorderSize = 0;
        this.cmdAddDist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cmdAddDist.Location = new System.Drawing.Point(374, 224);
        this.cmdAddDist.Name = "cmdAddDist";
        this.cmdAddDist.Size = new System.Drawing.Size(75, 25);
        this.cmdAddDist.TabIndex = 19;
        this.cmdAddDist.Text = "Add";
        this.cmdAddDist.UseVisualStyleBackColor = true;
        // 
        // cmdDelDist
        // 
        this.cmdDelDist.aqStrID = "b_del";
        this.cmdDelDist.BackColor = System.Drawing.Color.Transparent;
        this.cmdDelDist.FlatAppearance.BorderSize = 0;
        this.cmdDelDist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cmdDelDist.Location = new System.Drawing.Point(374, 255);
        this.cmdDelDist.Name = "cmdDelDist";
        this.cmdDelDist.Size = new System.Drawing.Size(75, 25);
        this.cmdDelDist.TabIndex = 19;
        this.cmdDelDist.Text = "Delete";
        this.cmdDelDist.UseVisualStyleBackColor = true;
        // 
        // pfDistr
        // 
        this.pfDistr.aqStrID = "sm_distr";
        this.pfDistr.BackColor = System.Drawing.Color.Transparent;
        this.pfDistr.IsMsgParsing = true;
        this.pfDistr.Location = new System.Drawing.Point(9, 129);
        this.pfDistr.Name = "pfDistr";
        this.pfDistr.Size = new System.Drawing.Size(359, 89);
        this.pfDistr.SMLText = "[l]Additional Accounts\nSelect the accounts in following list, amounts of which wi" +
            "ll be distributed over all sale / purchase entries to compute assessable amount" +
            " for this tax.";
        this.pfDistr.TabIndex = 20;
        // 
        // panUnused
        // 
        this.panUnused.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.panUnused.Controls.Add(this.panMRP);
        this.panUnused.Controls.Add(this.pfDistr);
        this.panUnused.Controls.Add(this.cmdDelDist);
        this.panUnused.Controls.Add(this.gridDistr);
        this.panUnused.Controls.Add(this.cmdAddDist);
        this.panUnused.Location = new System.Drawing.Point(21, 426);
        this.panUnused.Name = "panUnused";
        this.panUnused.Size = new System.Drawing.Size(14, 20);
        this.panUnused.TabIndex = 21;
        this.panUnused.Visible = false;
        // 
        // fldPercent
        // 
        this.fldPercent.aqStrID = "l_percent";
        this.fldPercent.BackColor = System.Drawing.Color.Transparent;
        this.fldPercent.Error = "";
        this.fldPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fldPercent.LableAlignID = "1";
        this.fldPercent.Location = new System.Drawing.Point(14, 249);
        this.fldPercent.Margin = new System.Windows.Forms.Padding(1);
        this.fldPercent.Name = "fldPercent";
        this.fldPercent.Size = new System.Drawing.Size(191, 31);
        this.fldPercent.TabIndex = 22;
        // 
        // fldRoundTo
        // 
        this.fldRoundTo.aqStrID = "t_rnd_to";
        this.fldRoundTo.BackColor = System.Drawing.Color.Transparent;
        this.fldRoundTo.Error = "";
        this.fldRoundTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fldRoundTo.LableAlignID = "1";
        this.fldRoundTo.Location = new System.Drawing.Point(13, 310);
        this.fldRoundTo.Margin = new System.Windows.Forms.Padding(0);
        this.fldRoundTo.Name = "fldRoundTo";
        this.fldRoundTo.Size = new System.Drawing.Size(208, 31);
        this.fldRoundTo.TabIndex = 24;
        // 
        // fldRoundMethod
        // 
        this.fldRoundMethod.aqStrID = "t_rnd_method";
        this.fldRoundMethod.BackColor = System.Drawing.Color.Transparent;
        this.fldRoundMethod.DataSource = null;
        this.fldRoundMethod.Error = "";
        this.fldRoundMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fldRoundMethod.IsFieldRequired = true;
        this.fldRoundMethod.LableAlignID = "1";
        this.fldRoundMethod.Location = new System.Drawing.Point(13, 276);
        this.fldRoundMethod.Margin = new System.Windows.Forms.Padding(1);
        this.fldRoundMethod.Name = "fldRoundMethod";
        this.fldRoundMethod.Size = new System.Drawing.Size(297, 33);
        this.fldRoundMethod.TabIndex = 23;
        this.fldRoundMethod.Tag = "13:0";
        this.fldRoundMethod.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldRoundMethod_aqValueChanged);
        // 
        // chkReverse
        // 
        this.chkReverse.aqStrID = "t_reverse";
        this.chkReverse.AutoSize = true;
        this.chkReverse.BackColor = System.Drawing.Color.Transparent;
        this.chkReverse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.chkReverse.Location = new System.Drawing.Point(208, 253);
        this.chkReverse.Name = "chkReverse";
        this.chkReverse.Size = new System.Drawing.Size(68, 19);
        this.chkReverse.TabIndex = 25;
        this.chkReverse.Text = "Reverse";
        this.chkReverse.UseVisualStyleBackColor = false;
        // 
        // frmTaxCalcEntry
        // 
        this.aqButtons = "b_ok|b_cancel";
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(498, 501);
        this.ControlBox = false;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Name = "frmTaxCalcEntry";
        this.Load += new System.EventHandler(this.frmTaxCalcEntry_Load);
        this.panExHelp.ResumeLayout(false);
        this.panCtrls.ResumeLayout(false);
        this.panCtrls.PerformLayout();
        this.grpAsscVal.ResumeLayout(false);
        this.panMRP.ResumeLayout(false);
        this.panUnused.ResumeLayout(false);
        this.ResumeLayout(false);

        }

        private AqObjSearch fldAccount;
        private acGroupBox grpAsscVal;
        private acListBox lstAscsAcc;
        private System.Windows.Forms.Panel panMRP;
        private AqCheckBox chkMRPUse;
        private AqRadioList rbMPR;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid gridDistr;
        private acButton cmdDelDist;
        private acButton cmdAddDist;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML pfDistr;
        private System.Windows.Forms.Panel panUnused;
        private AcFract fldPercent;
        private AqUAmt fldRoundTo;
        private AqQComboBox fldRoundMethod;
        private acCheckBox chkReverse;
    }
}
