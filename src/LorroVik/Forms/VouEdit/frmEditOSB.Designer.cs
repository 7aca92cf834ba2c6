using System;
using System.Windows.Forms;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.VouEdit
{
	partial class frmEditOSB
	{
		private System.ComponentModel.IContainer components = null;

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
            this.fldRefGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panFilter = new System.Windows.Forms.Panel();
            this.smlMessage = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.cmdFilterChanged = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAutoAdj = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDetails = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.smlDetails = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.cmdAdjust = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdClear = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panDetails = new System.Windows.Forms.Panel();
            this.panUnAdjAmt = new System.Windows.Forms.Panel();
            this.amtNewRef = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.amtOnAcc = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.chkNewRef = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkOnAcc = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.lblUnAdjPrompt = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUnAdjTitle = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblAdj = new System.Windows.Forms.Label();
            this.lblUnAdj = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panFilter.SuspendLayout();
            this.panDetails.SuspendLayout();
            this.panUnAdjAmt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(908, 480);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblUnAdjTitle);
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.lblUnAdj);
            this.panCtrls.Controls.Add(this.lblAdj);
            this.panCtrls.Controls.Add(this.lblAmt);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.panUnAdjAmt);
            this.panCtrls.Controls.Add(this.cmdAutoAdj);
            this.panCtrls.Controls.Add(this.panDetails);
            this.panCtrls.Controls.Add(this.cmdEdit);
            this.panCtrls.Controls.Add(this.cmdClear);
            this.panCtrls.Controls.Add(this.cmdAdjust);
            this.panCtrls.Controls.Add(this.panFilter);
            this.panCtrls.Controls.Add(this.fldRefGrid);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(813, 472);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(821, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 472);
            // 
            // fldRefGrid
            // 
            this.fldRefGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.fldRefGrid.aqMultiSelect = true;
            this.fldRefGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fldRefGrid.Location = new System.Drawing.Point(9, 122);
            this.fldRefGrid.Name = "fldRefGrid";
            this.fldRefGrid.Size = new System.Drawing.Size(712, 175);
            this.fldRefGrid.TabIndex = 5;
            this.fldRefGrid.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldRefGrid_aqValueChanged);
            this.fldRefGrid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldRefGrid_aqDoubleClick);
            // 
            // panFilter
            // 
            this.panFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panFilter.BackColor = System.Drawing.Color.Transparent;
            this.panFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panFilter.Controls.Add(this.smlMessage);
            this.panFilter.Controls.Add(this.cmdFilterChanged);
            this.panFilter.Location = new System.Drawing.Point(9, 5);
            this.panFilter.Name = "panFilter";
            this.panFilter.Size = new System.Drawing.Size(796, 82);
            this.panFilter.TabIndex = 6;
            // 
            // smlMessage
            // 
            this.smlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smlMessage.aqStrID = null;
            this.smlMessage.BackColor = System.Drawing.Color.Transparent;
            this.smlMessage.Location = new System.Drawing.Point(3, 3);
            this.smlMessage.Name = "smlMessage";
            this.smlMessage.Size = new System.Drawing.Size(617, 71);
            this.smlMessage.SMLText = "";
            this.smlMessage.TabIndex = 2;
            // 
            // cmdFilterChanged
            // 
            this.cmdFilterChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFilterChanged.aqStrID = null;
            this.cmdFilterChanged.BackColor = System.Drawing.Color.Transparent;
            this.cmdFilterChanged.FlatAppearance.BorderSize = 0;
            this.cmdFilterChanged.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFilterChanged.Location = new System.Drawing.Point(624, 54);
            this.cmdFilterChanged.Name = "cmdFilterChanged";
            this.cmdFilterChanged.Size = new System.Drawing.Size(170, 23);
            this.cmdFilterChanged.TabIndex = 1;
            this.cmdFilterChanged.Text = "<NULL>";
            this.cmdFilterChanged.UseVisualStyleBackColor = true;
            this.cmdFilterChanged.Click += new System.EventHandler(this.cmdFilterChanged_Click);
            // 
            // cmdAutoAdj
            // 
            this.cmdAutoAdj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAutoAdj.aqStrID = "t_autoadj";
            this.cmdAutoAdj.BackColor = System.Drawing.Color.Transparent;
            this.cmdAutoAdj.FlatAppearance.BorderSize = 0;
            this.cmdAutoAdj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAutoAdj.Location = new System.Drawing.Point(587, 93);
            this.cmdAutoAdj.Name = "cmdAutoAdj";
            this.cmdAutoAdj.Size = new System.Drawing.Size(135, 23);
            this.cmdAutoAdj.TabIndex = 1;
            this.cmdAutoAdj.Text = "Auto Adjust";
            this.cmdAutoAdj.UseVisualStyleBackColor = true;
            this.cmdAutoAdj.Click += new System.EventHandler(this.cmdAutoAdj_Click);
            // 
            // cmdDetails
            // 
            this.cmdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDetails.aqStrID = "t_details";
            this.cmdDetails.BackColor = System.Drawing.Color.Transparent;
            this.cmdDetails.FlatAppearance.BorderSize = 0;
            this.cmdDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDetails.Location = new System.Drawing.Point(711, 50);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new System.Drawing.Size(84, 23);
            this.cmdDetails.TabIndex = 1;
            this.cmdDetails.Text = "Details";
            this.cmdDetails.UseVisualStyleBackColor = true;
            this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
            // 
            // smlDetails
            // 
            this.smlDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smlDetails.aqStrID = null;
            this.smlDetails.BackColor = System.Drawing.Color.Transparent;
            this.smlDetails.Location = new System.Drawing.Point(4, 4);
            this.smlDetails.Name = "smlDetails";
            this.smlDetails.Size = new System.Drawing.Size(701, 66);
            this.smlDetails.SMLText = "";
            this.smlDetails.TabIndex = 2;
            // 
            // cmdAdjust
            // 
            this.cmdAdjust.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdjust.aqStrID = "t_adjust";
            this.cmdAdjust.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdjust.FlatAppearance.BorderSize = 0;
            this.cmdAdjust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdjust.Location = new System.Drawing.Point(725, 148);
            this.cmdAdjust.Name = "cmdAdjust";
            this.cmdAdjust.Size = new System.Drawing.Size(84, 23);
            this.cmdAdjust.TabIndex = 1;
            this.cmdAdjust.Text = "Adjust";
            this.cmdAdjust.UseVisualStyleBackColor = true;
            this.cmdAdjust.Click += new System.EventHandler(this.cmdAdjust_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.aqStrID = "b_clear";
            this.cmdClear.BackColor = System.Drawing.Color.Transparent;
            this.cmdClear.FlatAppearance.BorderSize = 0;
            this.cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClear.Location = new System.Drawing.Point(725, 177);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(84, 23);
            this.cmdClear.TabIndex = 1;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.BackColor = System.Drawing.Color.Transparent;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(725, 206);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(84, 23);
            this.cmdEdit.TabIndex = 1;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // panDetails
            // 
            this.panDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.panDetails.BackColor = System.Drawing.Color.Transparent;
            this.panDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panDetails.Controls.Add(this.smlDetails);
            this.panDetails.Controls.Add(this.cmdDetails);
            this.panDetails.Location = new System.Drawing.Point(9, 303);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new System.Drawing.Size(800, 78);
            this.panDetails.TabIndex = 8;
            // 
            // panUnAdjAmt
            // 
            this.panUnAdjAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.panUnAdjAmt.BackColor = System.Drawing.Color.Transparent;
            this.panUnAdjAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panUnAdjAmt.Controls.Add(this.amtNewRef);
            this.panUnAdjAmt.Controls.Add(this.amtOnAcc);
            this.panUnAdjAmt.Controls.Add(this.chkNewRef);
            this.panUnAdjAmt.Controls.Add(this.chkOnAcc);
            this.panUnAdjAmt.Controls.Add(this.lblUnAdjPrompt);
            this.panUnAdjAmt.Location = new System.Drawing.Point(9, 386);
            this.panUnAdjAmt.Name = "panUnAdjAmt";
            this.panUnAdjAmt.Size = new System.Drawing.Size(800, 80);
            this.panUnAdjAmt.TabIndex = 8;
            // 
            // amtNewRef
            // 
            this.amtNewRef.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.amtNewRef.aqStrID = null;
            this.amtNewRef.BackColor = System.Drawing.Color.Transparent;
            this.amtNewRef.Error = "";
            this.amtNewRef.LableAlignID = null;
            this.amtNewRef.Location = new System.Drawing.Point(226, 46);
            this.amtNewRef.Name = "amtNewRef";
            this.amtNewRef.Size = new System.Drawing.Size(134, 26);
            this.amtNewRef.TabIndex = 4;
            // 
            // amtOnAcc
            // 
            this.amtOnAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.amtOnAcc.aqStrID = null;
            this.amtOnAcc.BackColor = System.Drawing.Color.Transparent;
            this.amtOnAcc.Error = "";
            this.amtOnAcc.LableAlignID = null;
            this.amtOnAcc.Location = new System.Drawing.Point(226, 20);
            this.amtOnAcc.Name = "amtOnAcc";
            this.amtOnAcc.Size = new System.Drawing.Size(134, 26);
            this.amtOnAcc.TabIndex = 4;
            // 
            // chkNewRef
            // 
            this.chkNewRef.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkNewRef.aqStrID = "t_new_osb";
            this.chkNewRef.BackColor = System.Drawing.Color.Transparent;
            this.chkNewRef.Error = "";
            this.chkNewRef.LableAlignID = null;
            this.chkNewRef.Location = new System.Drawing.Point(8, 46);
            this.chkNewRef.Name = "chkNewRef";
            this.chkNewRef.Size = new System.Drawing.Size(212, 26);
            this.chkNewRef.TabIndex = 3;
            this.chkNewRef.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkNewRef_aqValueChangedByUser);
            this.chkNewRef.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkNewRef_aqValueChanged);
            // 
            // chkOnAcc
            // 
            this.chkOnAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkOnAcc.aqStrID = "t_osb_onacc";
            this.chkOnAcc.BackColor = System.Drawing.Color.Transparent;
            this.chkOnAcc.Error = "";
            this.chkOnAcc.LableAlignID = null;
            this.chkOnAcc.Location = new System.Drawing.Point(8, 20);
            this.chkOnAcc.Name = "chkOnAcc";
            this.chkOnAcc.Size = new System.Drawing.Size(212, 26);
            this.chkOnAcc.TabIndex = 3;
            this.chkOnAcc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkOnAcc_aqValueChangedByUser);
            this.chkOnAcc.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkOnAcc_aqValueChanged);
            // 
            // lblUnAdjPrompt
            // 
            this.lblUnAdjPrompt.AutoSize = true;
            this.lblUnAdjPrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblUnAdjPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnAdjPrompt.Location = new System.Drawing.Point(5, 3);
            this.lblUnAdjPrompt.Name = "lblUnAdjPrompt";
            this.lblUnAdjPrompt.Size = new System.Drawing.Size(55, 15);
            this.lblUnAdjPrompt.TabIndex = 2;
            this.lblUnAdjPrompt.Text = "Amount";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Amount :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(182, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Adjusted :";
            // 
            // lblUnAdjTitle
            // 
            this.lblUnAdjTitle.AutoSize = true;
            this.lblUnAdjTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblUnAdjTitle.Location = new System.Drawing.Point(344, 97);
            this.lblUnAdjTitle.Name = "lblUnAdjTitle";
            this.lblUnAdjTitle.Size = new System.Drawing.Size(70, 13);
            this.lblUnAdjTitle.TabIndex = 2;
            this.lblUnAdjTitle.Text = "Un-adjusted :";
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmt.Location = new System.Drawing.Point(67, 95);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(55, 15);
            this.lblAmt.TabIndex = 2;
            this.lblAmt.Text = "Amount";
            // 
            // lblAdj
            // 
            this.lblAdj.AutoSize = true;
            this.lblAdj.BackColor = System.Drawing.Color.Transparent;
            this.lblAdj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdj.Location = new System.Drawing.Point(242, 95);
            this.lblAdj.Name = "lblAdj";
            this.lblAdj.Size = new System.Drawing.Size(55, 15);
            this.lblAdj.TabIndex = 2;
            this.lblAdj.Text = "Amount";
            // 
            // lblUnAdj
            // 
            this.lblUnAdj.AutoSize = true;
            this.lblUnAdj.BackColor = System.Drawing.Color.Transparent;
            this.lblUnAdj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnAdj.Location = new System.Drawing.Point(420, 95);
            this.lblUnAdj.Name = "lblUnAdj";
            this.lblUnAdj.Size = new System.Drawing.Size(55, 15);
            this.lblUnAdj.TabIndex = 2;
            this.lblUnAdj.Text = "Amount";
            // 
            // frmEditOSB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.aqButtons = "b_ok|b_cancel";
            this.ClientSize = new System.Drawing.Size(908, 519);
            this.ControlBox = false;
            this.Name = "frmEditOSB";
            this.Load += new System.EventHandler(this.frmEditOSB_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEditOSB_FormClosed);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panFilter.ResumeLayout(false);
            this.panDetails.ResumeLayout(false);
            this.panUnAdjAmt.ResumeLayout(false);
            this.panUnAdjAmt.PerformLayout();
            this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel panFilter;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid fldRefGrid;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdFilterChanged;
		private Gartevex.LorroVik.Engine.PanelFields.pfSML smlMessage;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdDetails;
		private Gartevex.LorroVik.Engine.PanelFields.pfSML smlDetails;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdEdit;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdClear;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdAdjust;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdAutoAdj;
		private System.Windows.Forms.Panel panDetails;
		private System.Windows.Forms.Panel panUnAdjAmt;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblUnAdjTitle;
		private System.Windows.Forms.Label lblAdj;
		private System.Windows.Forms.Label lblAmt;
		private System.Windows.Forms.Label lblUnAdj;
		private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkOnAcc;
		private System.Windows.Forms.Label lblUnAdjPrompt;
		private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkNewRef;
		private Gartevex.LorroVik.Engine.Fields.AqUAmt amtNewRef;
		private Gartevex.LorroVik.Engine.Fields.AqUAmt amtOnAcc;
	}
}
