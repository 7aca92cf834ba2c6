using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.SpTax
{
    partial class frmApplyTaxToItems
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdApply = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldTaxGrp = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.lblDate = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.cmdClear = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.chkShowInactive = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.panGST = new System.Windows.Forms.Panel();
            this.fldRevCharge = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldCESS = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.cmdApplyGST = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldSGST = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldCGST = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldIGST = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.panDefTax = new System.Windows.Forms.Panel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panGST.SuspendLayout();
            this.panDefTax.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(1048, 507);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panGST);
            this.panCtrls.Controls.Add(this.chkShowInactive);
            this.panCtrls.Controls.Add(this.lblDate);
            this.panCtrls.Controls.Add(this.cmdClear);
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Controls.Add(this.panDefTax);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(1040, 464);
            // 
            // panButtons
            // 
            this.panButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panButtons.Location = new System.Drawing.Point(4, 472);
            this.panButtons.MaximumSize = new System.Drawing.Size(0, 0);
            this.panButtons.Size = new System.Drawing.Size(1040, 31);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list.aqMultiSelect = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(8, 37);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(1023, 370);
            this.list.TabIndex = 1;
            this.list.EditColumns += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.list_EditColumns);
            // 
            // cmdApply
            // 
            this.cmdApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdApply.aqStrID = "t_apply_tax";
            this.cmdApply.BackColor = System.Drawing.Color.Transparent;
            this.cmdApply.FlatAppearance.BorderSize = 0;
            this.cmdApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdApply.Location = new System.Drawing.Point(298, 7);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(289, 23);
            this.cmdApply.TabIndex = 2;
            this.cmdApply.Text = "Apply Tax Group to Selected Item(s)";
            this.cmdApply.UseVisualStyleBackColor = true;
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // fldTaxGrp
            // 
            this.fldTaxGrp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldTaxGrp.aqStrID = "on_taxgroup";
            this.fldTaxGrp.BackColor = System.Drawing.Color.Transparent;
            this.fldTaxGrp.DataSource = "taxgroup";
            this.fldTaxGrp.Error = "";
            this.fldTaxGrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTaxGrp.LableAlignID = null;
            this.fldTaxGrp.Location = new System.Drawing.Point(3, 4);
            this.fldTaxGrp.Margin = new System.Windows.Forms.Padding(0);
            this.fldTaxGrp.Name = "fldTaxGrp";
            this.fldTaxGrp.Size = new System.Drawing.Size(293, 31);
            this.fldTaxGrp.TabIndex = 3;
            // 
            // lblDate
            // 
            this.lblDate.aqStrID = "t_start_date";
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Error = "";
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.LableAlignID = "1";
            this.lblDate.Location = new System.Drawing.Point(8, 5);
            this.lblDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(213, 29);
            this.lblDate.TabIndex = 4;
            this.lblDate.TabStop = false;
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.aqStrID = "b_clear";
            this.cmdClear.BackColor = System.Drawing.Color.Transparent;
            this.cmdClear.FlatAppearance.BorderSize = 0;
            this.cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClear.Location = new System.Drawing.Point(942, 423);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(92, 23);
            this.cmdClear.TabIndex = 2;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // chkShowInactive
            // 
            this.chkShowInactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowInactive.aqStrID = "cb_show_inactive";
            this.chkShowInactive.AutoSize = true;
            this.chkShowInactive.BackColor = System.Drawing.Color.Transparent;
            this.chkShowInactive.Checked = true;
            this.chkShowInactive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowInactive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShowInactive.Location = new System.Drawing.Point(8, 427);
            this.chkShowInactive.Name = "chkShowInactive";
            this.chkShowInactive.Size = new System.Drawing.Size(98, 19);
            this.chkShowInactive.TabIndex = 5;
            this.chkShowInactive.TabStop = false;
            this.chkShowInactive.Text = "Show Inactive";
            this.chkShowInactive.UseVisualStyleBackColor = false;
            this.chkShowInactive.CheckedChanged += new System.EventHandler(this.chkShowInactive_CheckedChanged);
            // 
            // panGST
            // 
            this.panGST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panGST.BackColor = System.Drawing.Color.Transparent;
            this.panGST.Controls.Add(this.fldRevCharge);
            this.panGST.Controls.Add(this.fldCESS);
            this.panGST.Controls.Add(this.cmdApplyGST);
            this.panGST.Controls.Add(this.fldSGST);
            this.panGST.Controls.Add(this.fldCGST);
            this.panGST.Controls.Add(this.fldIGST);
            this.panGST.Location = new System.Drawing.Point(130, 413);
            this.panGST.Name = "panGST";
            this.panGST.Size = new System.Drawing.Size(806, 40);
            this.panGST.TabIndex = 6;
            // 
            // fldRevCharge
            // 
            this.fldRevCharge.aqStrID = "t_rev_charge";
            this.fldRevCharge.BackColor = System.Drawing.Color.Transparent;
            this.fldRevCharge.Error = "";
            this.fldRevCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRevCharge.LableAlignID = null;
            this.fldRevCharge.Location = new System.Drawing.Point(384, 5);
            this.fldRevCharge.Margin = new System.Windows.Forms.Padding(0);
            this.fldRevCharge.Name = "fldRevCharge";
            this.fldRevCharge.Size = new System.Drawing.Size(208, 29);
            this.fldRevCharge.TabIndex = 122;
            this.fldRevCharge.Visible = false;
            // 
            // fldCESS
            // 
            this.fldCESS.aqStrID = "t_cess";
            this.fldCESS.BackColor = System.Drawing.Color.Transparent;
            this.fldCESS.Error = "";
            this.fldCESS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCESS.LableAlignID = null;
            this.fldCESS.Location = new System.Drawing.Point(290, 4);
            this.fldCESS.Margin = new System.Windows.Forms.Padding(1);
            this.fldCESS.Name = "fldCESS";
            this.fldCESS.Size = new System.Drawing.Size(93, 31);
            this.fldCESS.TabIndex = 9;
            this.fldCESS.Visible = false;
            // 
            // cmdApplyGST
            // 
            this.cmdApplyGST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdApplyGST.aqStrID = "t_apply_gst";
            this.cmdApplyGST.BackColor = System.Drawing.Color.Transparent;
            this.cmdApplyGST.FlatAppearance.BorderSize = 0;
            this.cmdApplyGST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdApplyGST.Location = new System.Drawing.Point(595, 9);
            this.cmdApplyGST.Name = "cmdApplyGST";
            this.cmdApplyGST.Size = new System.Drawing.Size(204, 23);
            this.cmdApplyGST.TabIndex = 2;
            this.cmdApplyGST.Text = "Apply Taxes to Selected Item(s)";
            this.cmdApplyGST.UseVisualStyleBackColor = true;
            this.cmdApplyGST.Click += new System.EventHandler(this.cmdApplyGST_Click);
            // 
            // fldSGST
            // 
            this.fldSGST.aqStrID = "t_sgst";
            this.fldSGST.BackColor = System.Drawing.Color.Transparent;
            this.fldSGST.Error = "";
            this.fldSGST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSGST.LableAlignID = null;
            this.fldSGST.Location = new System.Drawing.Point(195, 4);
            this.fldSGST.Margin = new System.Windows.Forms.Padding(1);
            this.fldSGST.Name = "fldSGST";
            this.fldSGST.Size = new System.Drawing.Size(93, 31);
            this.fldSGST.TabIndex = 9;
            this.fldSGST.Visible = false;
            this.fldSGST.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldSGST_aqValueChangedByUser);
            // 
            // fldCGST
            // 
            this.fldCGST.aqStrID = "t_cgst";
            this.fldCGST.BackColor = System.Drawing.Color.Transparent;
            this.fldCGST.Error = "";
            this.fldCGST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCGST.LableAlignID = null;
            this.fldCGST.Location = new System.Drawing.Point(100, 4);
            this.fldCGST.Margin = new System.Windows.Forms.Padding(1);
            this.fldCGST.Name = "fldCGST";
            this.fldCGST.Size = new System.Drawing.Size(93, 31);
            this.fldCGST.TabIndex = 9;
            this.fldCGST.Visible = false;
            this.fldCGST.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldCGST_aqValueChangedByUser);
            // 
            // fldIGST
            // 
            this.fldIGST.aqStrID = "t_igst";
            this.fldIGST.BackColor = System.Drawing.Color.Transparent;
            this.fldIGST.Error = "";
            this.fldIGST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldIGST.LableAlignID = null;
            this.fldIGST.Location = new System.Drawing.Point(5, 4);
            this.fldIGST.Margin = new System.Windows.Forms.Padding(1);
            this.fldIGST.Name = "fldIGST";
            this.fldIGST.Size = new System.Drawing.Size(93, 31);
            this.fldIGST.TabIndex = 9;
            this.fldIGST.Visible = false;
            this.fldIGST.Leave += new System.EventHandler(this.fldIGST_Leave);
            // 
            // panDefTax
            // 
            this.panDefTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panDefTax.BackColor = System.Drawing.Color.Transparent;
            this.panDefTax.Controls.Add(this.fldTaxGrp);
            this.panDefTax.Controls.Add(this.cmdApply);
            this.panDefTax.Location = new System.Drawing.Point(204, 413);
            this.panDefTax.Name = "panDefTax";
            this.panDefTax.Size = new System.Drawing.Size(604, 40);
            this.panDefTax.TabIndex = 6;
            // 
            // frmApplyTaxToItems
            // 
            aqButtons = "b_ok|b_cancel";
            aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.hButtons;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1048, 546);
            this.ControlBox = false;
            this.Name = "frmApplyTaxToItems";
            this.Load += new System.EventHandler(this.frmApplyTaxToItems_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmApplyTaxToItems_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panGST.ResumeLayout(false);
            this.panDefTax.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected acEditGrid list;
        private acButton cmdApply;
        private AqObjSearch fldTaxGrp;
        private AqLabel lblDate;
        private acButton cmdClear;
        private int nonCufFldCols = 3;
        private acCheckBox chkShowInactive;
        private Panel panDefTax;
        private Panel panGST;
        private AqUAmt fldCESS;
        private AqUAmt fldSGST;
        private AqUAmt fldCGST;
        private AqUAmt fldIGST;
        private acButton cmdApplyGST;
        private AqCheckBox fldRevCharge;
    }
}
