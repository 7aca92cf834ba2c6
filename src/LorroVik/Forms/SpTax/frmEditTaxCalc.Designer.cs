using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Forms.SpTax
{
    partial class frmEditTaxCalc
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
            this.cmdSelectItems = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.SMLItms = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdApply = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panAdd = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldTaxGrp = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldStartDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panHistory = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.cmdShowDetails = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.lblItemCount = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panAdd.SuspendLayout();
            this.SuspendLayout();
//
            // panExHelp
//
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(934, 464);
//
            // panCtrls
//
            this.panCtrls.Controls.Add(this.lblItemCount);
            this.panCtrls.Controls.Add(this.acLabel1);
            this.panCtrls.Controls.Add(this.panel1);
            this.panCtrls.Controls.Add(this.SMLItms);
            this.panCtrls.Controls.Add(this.cmdSelectItems);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(839, 456);
//
            // panButtons
//
            this.panButtons.Location = new System.Drawing.Point(847, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 456);
//
            // cmdSelectItems
//
            this.cmdSelectItems.aqStrID = "t_sel_item";
            this.cmdSelectItems.BackColor = System.Drawing.Color.Transparent;
            this.cmdSelectItems.FlatAppearance.BorderSize = 0;
            this.cmdSelectItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSelectItems.Location = new System.Drawing.Point(202, 8);
            this.cmdSelectItems.Name = "cmdSelectItems";
            this.cmdSelectItems.Size = new System.Drawing.Size(145, 23);
            this.cmdSelectItems.TabIndex = 4;
            this.cmdSelectItems.Text = "Select Items";
            this.cmdSelectItems.UseVisualStyleBackColor = true;
            this.cmdSelectItems.Click += new System.EventHandler(this.cmdSelectItems_Click);
//
            // SMLItms
//
            this.SMLItms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SMLItms.aqStrID = "@";
            this.SMLItms.BackColor = System.Drawing.Color.White;
            this.SMLItms.Location = new System.Drawing.Point(7, 37);
            this.SMLItms.Name = "SMLItms";
            this.SMLItms.Size = new System.Drawing.Size(340, 390);
            this.SMLItms.SMLText = "";
            this.SMLItms.TabIndex = 5;
//
            // panel1
//
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmdApply);
            this.panel1.Controls.Add(this.panAdd);
            this.panel1.Controls.Add(this.panHistory);
            this.panel1.Controls.Add(this.cmdShowDetails);
            this.panel1.Location = new System.Drawing.Point(353, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(477, 440);
            this.panel1.TabIndex = 6;
//
            // cmdApply
//
            this.cmdApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdApply.aqStrID = "b_apply";
            this.cmdApply.BackColor = System.Drawing.Color.Transparent;
            this.cmdApply.FlatAppearance.BorderSize = 0;
            this.cmdApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdApply.Location = new System.Drawing.Point(357, 409);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(112, 23);
            this.cmdApply.TabIndex = 121;
            this.cmdApply.Text = "Apply";
            this.cmdApply.UseVisualStyleBackColor = true;
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
//
            // panAdd
//
            this.panAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panAdd.aqStrID = "t_add_tgrp";
            this.panAdd.BackColor = System.Drawing.Color.Transparent;
            this.panAdd.Controls.Add(this.cmdAdd);
            this.panAdd.Controls.Add(this.fldTaxGrp);
            this.panAdd.Controls.Add(this.fldStartDate);
            this.panAdd.Location = new System.Drawing.Point(6, 33);
            this.panAdd.Name = "panAdd";
            this.panAdd.Size = new System.Drawing.Size(463, 114);
            this.panAdd.TabIndex = 121;
            this.panAdd.Text = "Add Tax Group";
//
            // cmdAdd
//
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(351, 84);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(107, 23);
            this.cmdAdd.TabIndex = 121;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
//
            // fldTaxGrp
//
            this.fldTaxGrp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTaxGrp.aqStrID = "onp_taxgroup";
            this.fldTaxGrp.BackColor = System.Drawing.Color.Transparent;
            this.fldTaxGrp.DataSource = "taxgroup";
            this.fldTaxGrp.Error = "";
            this.fldTaxGrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTaxGrp.LableAlignID = "1";
            this.fldTaxGrp.Location = new System.Drawing.Point(11, 27);
            this.fldTaxGrp.Margin = new System.Windows.Forms.Padding(1);
            this.fldTaxGrp.Name = "fldTaxGrp";
            this.fldTaxGrp.Size = new System.Drawing.Size(447, 31);
            this.fldTaxGrp.TabIndex = 3;
//
            // fldStartDate
//
            this.fldStartDate.aqStrID = "t_start_date";
            this.fldStartDate.BackColor = System.Drawing.Color.Transparent;
            this.fldStartDate.Error = "";
            this.fldStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStartDate.LableAlignID = "1";
            this.fldStartDate.Location = new System.Drawing.Point(11, 60);
            this.fldStartDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldStartDate.Name = "fldStartDate";
            this.fldStartDate.Size = new System.Drawing.Size(215, 31);
            this.fldStartDate.TabIndex = 120;
//
            // panHistory
//
            this.panHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panHistory.AutoScroll = true;
            this.panHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHistory.Location = new System.Drawing.Point(6, 153);
            this.panHistory.Name = "panHistory";
            this.panHistory.Size = new System.Drawing.Size(463, 250);
            this.panHistory.TabIndex = 5;
//
            // cmdShowDetails
//
            this.cmdShowDetails.aqStrID = "t_show_details";
            this.cmdShowDetails.BackColor = System.Drawing.Color.Transparent;
            this.cmdShowDetails.FlatAppearance.BorderSize = 0;
            this.cmdShowDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdShowDetails.Location = new System.Drawing.Point(6, 4);
            this.cmdShowDetails.Name = "cmdShowDetails";
            this.cmdShowDetails.Size = new System.Drawing.Size(130, 23);
            this.cmdShowDetails.TabIndex = 4;
            this.cmdShowDetails.Text = "Show Details";
            this.cmdShowDetails.UseVisualStyleBackColor = true;
            this.cmdShowDetails.Click += new System.EventHandler(this.cmdShowDetails_Click);
//
            // acLabel1
//
            this.acLabel1.aqStrID = "t_seled_item";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(8, 9);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(88, 15);
            this.acLabel1.TabIndex = 7;
            this.acLabel1.Text = "Selected Items";
//
            // lblItemCount
//
            this.lblItemCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblItemCount.BackColor = System.Drawing.Color.Transparent;
            this.lblItemCount.Location = new System.Drawing.Point(202, 436);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(145, 15);
            this.lblItemCount.TabIndex = 9;
            this.lblItemCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
//
            // frmEditTaxCalc
//
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(934, 503);
            this.ControlBox = false;
            this.Name = "frmEditTaxCalc";
            this.Load += new System.EventHandler(this.frmEditTaxCalc_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panAdd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private acButton cmdSelectItems;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML SMLItms;
        private System.Windows.Forms.Panel panel1;
        private acButton cmdShowDetails;
        private Gartevex.LorroVik.Engine.Panels.pVertStack panHistory;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldTaxGrp;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldStartDate;
        private acGroupBox panAdd;
        private acButton cmdAdd;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private acButton cmdApply;
        private System.Windows.Forms.Label lblItemCount;
    }
}
