using Gartevex.LorroVik.Engine.Forms;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmProdSplit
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
            this.fldSide = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldQty = new Gartevex.LorroVik.Engine.Fields.AqUQty();
            this.fldGodown = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.lblUnit = new System.Windows.Forms.Label();
            this.fldCusFld = new Gartevex.LorroVik.Engine.PanelFields.pfCusFields();
            this.panBatch = new System.Windows.Forms.Panel();
            this.cmdChangeBatch = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblBatchInfo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.fldItemList = new Gartevex.LorroVik.Engine.Fields.AqPosItem();
            this.fldRemark = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.lblGodownBal = new System.Windows.Forms.Label();
            this.lblItemBal = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panBatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(645, 443);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblGodownBal);
            this.panCtrls.Controls.Add(this.lblItemBal);
            this.panCtrls.Controls.Add(this.fldRemark);
            this.panCtrls.Controls.Add(this.fldItemList);
            this.panCtrls.Controls.Add(this.panBatch);
            this.panCtrls.Controls.Add(this.fldCusFld);
            this.panCtrls.Controls.Add(this.lblUnit);
            this.panCtrls.Controls.Add(this.fldSide);
            this.panCtrls.Controls.Add(this.fldQty);
            this.panCtrls.Controls.Add(this.fldGodown);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(550, 435);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(558, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 372);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(558, 380);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldSide
            // 
            this.fldSide.aqButtons = "t_item_pr|frmConsItem";
            this.fldSide.aqStrID = "@";
            this.fldSide.BackColor = System.Drawing.Color.Transparent;
            this.fldSide.Error = "";
            this.fldSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSide.LableAlignID = null;
            this.fldSide.Location = new System.Drawing.Point(5, 7);
            this.fldSide.Margin = new System.Windows.Forms.Padding(1);
            this.fldSide.Name = "fldSide";
            this.fldSide.Size = new System.Drawing.Size(320, 34);
            this.fldSide.TabIndex = 1009;
            this.fldSide.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldSide_aqValueChangedByUser);
            // 
            // fldQty
            // 
            this.fldQty.aqStrID = "t_qntty";
            this.fldQty.BackColor = System.Drawing.Color.Transparent;
            this.fldQty.Error = "";
            this.fldQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldQty.IsFieldRequired = true;
            this.fldQty.LableAlignID = "1";
            this.fldQty.Location = new System.Drawing.Point(6, 74);
            this.fldQty.Margin = new System.Windows.Forms.Padding(1);
            this.fldQty.Name = "fldQty";
            this.fldQty.Size = new System.Drawing.Size(179, 31);
            this.fldQty.TabIndex = 1007;
            // 
            // fldGodown
            // 
            this.fldGodown.aqStrID = "t_godown";
            this.fldGodown.BackColor = System.Drawing.Color.Transparent;
            this.fldGodown.DataSource = "godown";
            this.fldGodown.Error = "";
            this.fldGodown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGodown.IsFieldRequired = true;
            this.fldGodown.LableAlignID = "1";
            this.fldGodown.Location = new System.Drawing.Point(6, 107);
            this.fldGodown.Margin = new System.Windows.Forms.Padding(1);
            this.fldGodown.Name = "fldGodown";
            this.fldGodown.Size = new System.Drawing.Size(349, 31);
            this.fldGodown.TabIndex = 1008;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Location = new System.Drawing.Point(185, 81);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(41, 15);
            this.lblUnit.TabIndex = 1010;
            this.lblUnit.Text = "label1";
            // 
            // fldCusFld
            // 
            this.fldCusFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCusFld.Location = new System.Drawing.Point(6, 233);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(534, 194);
            this.fldCusFld.TabIndex = 1011;
            // 
            // panBatch
            // 
            this.panBatch.BackColor = System.Drawing.Color.Transparent;
            this.panBatch.Controls.Add(this.cmdChangeBatch);
            this.panBatch.Controls.Add(this.lblBatchInfo);
            this.panBatch.Controls.Add(this.label7);
            this.panBatch.Location = new System.Drawing.Point(6, 142);
            this.panBatch.Name = "panBatch";
            this.panBatch.Size = new System.Drawing.Size(343, 44);
            this.panBatch.TabIndex = 1013;
            this.panBatch.Visible = false;
            // 
            // cmdChangeBatch
            // 
            this.cmdChangeBatch.aqStrID = "t_change";
            this.cmdChangeBatch.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeBatch.FlatAppearance.BorderSize = 0;
            this.cmdChangeBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeBatch.Location = new System.Drawing.Point(262, 10);
            this.cmdChangeBatch.Name = "cmdChangeBatch";
            this.cmdChangeBatch.Size = new System.Drawing.Size(75, 23);
            this.cmdChangeBatch.TabIndex = 2;
            this.cmdChangeBatch.TabStop = false;
            this.cmdChangeBatch.Text = "Change";
            this.cmdChangeBatch.UseVisualStyleBackColor = true;
            this.cmdChangeBatch.Click += new System.EventHandler(this.cmdChangeBatch_Click);
            // 
            // lblBatchInfo
            // 
            this.lblBatchInfo.AutoSize = true;
            this.lblBatchInfo.Location = new System.Drawing.Point(60, 14);
            this.lblBatchInfo.Name = "lblBatchInfo";
            this.lblBatchInfo.Size = new System.Drawing.Size(44, 15);
            this.lblBatchInfo.TabIndex = 0;
            this.lblBatchInfo.Text = "Batch :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "Batch :";
            // 
            // fldItemList
            // 
            this.fldItemList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldItemList.aqStrID = "t_item";
            this.fldItemList.BackColor = System.Drawing.Color.Transparent;
            this.fldItemList.DataSource = "item";
            this.fldItemList.Error = "";
            this.fldItemList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldItemList.LableAlignID = "1";
            this.fldItemList.Location = new System.Drawing.Point(6, 42);
            this.fldItemList.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemList.Name = "fldItemList";
            this.fldItemList.Size = new System.Drawing.Size(405, 31);
            this.fldItemList.TabIndex = 1014;
            this.fldItemList.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldItemList_aqValueChanged);
            // 
            // fldRemark
            // 
            this.fldRemark.aqStrID = "t_rem";
            this.fldRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldRemark.Error = "";
            this.fldRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemark.LableAlignID = "1";
            this.fldRemark.Location = new System.Drawing.Point(6, 199);
            this.fldRemark.Margin = new System.Windows.Forms.Padding(0);
            this.fldRemark.MaxLength = 32767;
            this.fldRemark.Name = "fldRemark";
            this.fldRemark.Size = new System.Drawing.Size(465, 31);
            this.fldRemark.TabIndex = 1015;
            // 
            // lblGodownBal
            // 
            this.lblGodownBal.BackColor = System.Drawing.Color.Transparent;
            this.lblGodownBal.Location = new System.Drawing.Point(354, 113);
            this.lblGodownBal.Name = "lblGodownBal";
            this.lblGodownBal.Size = new System.Drawing.Size(134, 19);
            this.lblGodownBal.TabIndex = 1017;
            this.lblGodownBal.Text = "label4";
            this.lblGodownBal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemBal
            // 
            this.lblItemBal.BackColor = System.Drawing.Color.Transparent;
            this.lblItemBal.Location = new System.Drawing.Point(408, 46);
            this.lblItemBal.Name = "lblItemBal";
            this.lblItemBal.Size = new System.Drawing.Size(134, 19);
            this.lblItemBal.TabIndex = 1016;
            this.lblItemBal.Text = "label4";
            this.lblItemBal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmProdSplit
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(645, 482);
            this.ControlBox = false;
            this.Name = "frmProdSplit";
            this.Load += new System.EventHandler(this.frmProdSplit_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panBatch.ResumeLayout(false);
            this.panBatch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AqRadioList fldSide;

        private System.Windows.Forms.Label lblUnit;
        private pfCusFields fldCusFld;
        private AqUQty fldQty;
        private AqObjSearch fldGodown;
        private Panel panBatch;
        private acButton cmdChangeBatch;
        private Label lblBatchInfo;
        private Label label7;
        private AqPosItem fldItemList;
        private AqString fldRemark;
        private Label lblGodownBal;
        private Label lblItemBal;
    }
}
