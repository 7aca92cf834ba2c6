using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Forms.BarCode {
	partial class frmPrintBarCodes {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.Grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.cmdDelASplit = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.fldItem = new Gartevex.LorroVik.Engine.Fields.aqItemCode();
			this.fldNum = new Gartevex.LorroVik.Engine.Fields.AqInteger();
			this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbPrinter = new System.Windows.Forms.ComboBox();
			this.cmdPrint = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.lblSuccess = new System.Windows.Forms.Label();
			this.lstErrors = new System.Windows.Forms.ListBox();
			this.lblErrorCount = new System.Windows.Forms.Label();
			this.lblPartialSuccess = new System.Windows.Forms.Label();
			this.panPages = new Gartevex.LorroVik.Engine.Controls.acMultiPanel();
			this.pageErrors = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
			this.pageSuccess = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
			this.pageOptions = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
			this.fldPrinter = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.panPages.SuspendLayout();
			this.pageErrors.SuspendLayout();
			this.pageSuccess.SuspendLayout();
			this.pageOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(659, 554);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.panPages);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(564, 546);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(572, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 483);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(572, 491);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(3, 75);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "List of Items";
			// 
			// Grid
			// 
			this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.Grid.aqCusPaintWidht = 0;
			this.Grid.aqMultiSelect = true;
			this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Grid.Location = new System.Drawing.Point(5, 93);
			this.Grid.Name = "Grid";
			this.Grid.Size = new System.Drawing.Size(450, 375);
			this.Grid.TabIndex = 7;
			// 
			// cmdDelASplit
			// 
			this.cmdDelASplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdDelASplit.aqStrID = "b_del";
			this.cmdDelASplit.AutoSize = true;
			this.cmdDelASplit.BackColor = System.Drawing.Color.Lavender;
			this.cmdDelASplit.FlatAppearance.BorderSize = 0;
			this.cmdDelASplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdDelASplit.Location = new System.Drawing.Point(461, 131);
			this.cmdDelASplit.Name = "cmdDelASplit";
			this.cmdDelASplit.Size = new System.Drawing.Size(88, 25);
			this.cmdDelASplit.TabIndex = 105;
			this.cmdDelASplit.TabStop = false;
			this.cmdDelASplit.Text = "Delete";
			this.cmdDelASplit.UseVisualStyleBackColor = true;
			this.cmdDelASplit.Click += new System.EventHandler(this.cmdDelASplit_Click);
			// 
			// fldItem
			// 
			this.fldItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fldItem.aqStrID = "t_item";
			this.fldItem.BackColor = System.Drawing.Color.Transparent;
			this.fldItem.Error = "";
			this.fldItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldItem.LableAlignID = "1";
			this.fldItem.Location = new System.Drawing.Point(5, 9);
			this.fldItem.Margin = new System.Windows.Forms.Padding(0);
			this.fldItem.Name = "fldItem";
			this.fldItem.Size = new System.Drawing.Size(273, 56);
			this.fldItem.TabIndex = 106;
			// 
			// fldNum
			// 
			this.fldNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fldNum.aqStrID = "t_num_stickers";
			this.fldNum.BackColor = System.Drawing.Color.Transparent;
			this.fldNum.Error = "";
			this.fldNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldNum.LableAlignID = null;
			this.fldNum.Location = new System.Drawing.Point(278, 9);
			this.fldNum.Margin = new System.Windows.Forms.Padding(0);
			this.fldNum.Name = "fldNum";
			this.fldNum.Size = new System.Drawing.Size(177, 31);
			this.fldNum.TabIndex = 107;
			// 
			// cmdAdd
			// 
			this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdAdd.aqStrID = "b_add";
			this.cmdAdd.AutoSize = true;
			this.cmdAdd.BackColor = System.Drawing.Color.Lavender;
			this.cmdAdd.FlatAppearance.BorderSize = 0;
			this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdAdd.Location = new System.Drawing.Point(461, 11);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(88, 25);
			this.cmdAdd.TabIndex = 105;
			this.cmdAdd.TabStop = false;
			this.cmdAdd.Text = "Add";
			this.cmdAdd.UseVisualStyleBackColor = true;
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(275, 512);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 15);
			this.label2.TabIndex = 108;
			this.label2.Text = "Printer :";
			// 
			// cmbPrinter
			// 
			this.cmbPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmbPrinter.FormattingEnabled = true;
			this.cmbPrinter.Location = new System.Drawing.Point(343, 504);
			this.cmbPrinter.Name = "cmbPrinter";
			this.cmbPrinter.Size = new System.Drawing.Size(112, 23);
			this.cmbPrinter.TabIndex = 109;
			this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
			// 
			// cmdPrint
			// 
			this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdPrint.aqStrID = "t_prn";
			this.cmdPrint.AutoSize = true;
			this.cmdPrint.BackColor = System.Drawing.Color.Lavender;
			this.cmdPrint.FlatAppearance.BorderSize = 0;
			this.cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdPrint.Location = new System.Drawing.Point(461, 504);
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.Size = new System.Drawing.Size(88, 25);
			this.cmdPrint.TabIndex = 105;
			this.cmdPrint.TabStop = false;
			this.cmdPrint.Text = "Print";
			this.cmdPrint.UseVisualStyleBackColor = true;
			this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
			// 
			// lblSuccess
			// 
			this.lblSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSuccess.Location = new System.Drawing.Point(3, 163);
			this.lblSuccess.Name = "lblSuccess";
			this.lblSuccess.Size = new System.Drawing.Size(550, 55);
			this.lblSuccess.TabIndex = 0;
			this.lblSuccess.Text = "label3";
			this.lblSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lstErrors
			// 
			this.lstErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lstErrors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstErrors.FormattingEnabled = true;
			this.lstErrors.ItemHeight = 15;
			this.lstErrors.Location = new System.Drawing.Point(6, 98);
			this.lstErrors.Name = "lstErrors";
			this.lstErrors.Size = new System.Drawing.Size(547, 407);
			this.lstErrors.TabIndex = 1;
			// 
			// lblErrorCount
			// 
			this.lblErrorCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblErrorCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblErrorCount.ForeColor = System.Drawing.Color.DarkRed;
			this.lblErrorCount.Location = new System.Drawing.Point(9, 32);
			this.lblErrorCount.Name = "lblErrorCount";
			this.lblErrorCount.Size = new System.Drawing.Size(544, 63);
			this.lblErrorCount.TabIndex = 0;
			this.lblErrorCount.Text = "lblPartialSuccess";
			// 
			// lblPartialSuccess
			// 
			this.lblPartialSuccess.AutoSize = true;
			this.lblPartialSuccess.Location = new System.Drawing.Point(9, 8);
			this.lblPartialSuccess.Name = "lblPartialSuccess";
			this.lblPartialSuccess.Size = new System.Drawing.Size(101, 15);
			this.lblPartialSuccess.TabIndex = 0;
			this.lblPartialSuccess.Text = "lblPartialSuccess";
			// 
			// panPages
			// 
			this.panPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panPages.BackColor = System.Drawing.Color.Transparent;
			this.panPages.Controls.Add(this.pageErrors);
			this.panPages.Controls.Add(this.pageSuccess);
			this.panPages.Controls.Add(this.pageOptions);
			this.panPages.Location = new System.Drawing.Point(3, 3);
			this.panPages.Name = "panPages";
			this.panPages.SelectedPage = this.pageOptions;
			this.panPages.Size = new System.Drawing.Size(556, 539);
			this.panPages.TabIndex = 112;
			// 
			// pageErrors
			// 
			this.pageErrors.Controls.Add(this.lstErrors);
			this.pageErrors.Controls.Add(this.lblPartialSuccess);
			this.pageErrors.Controls.Add(this.lblErrorCount);
			this.pageErrors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageErrors.Location = new System.Drawing.Point(0, 0);
			this.pageErrors.Name = "pageErrors";
			this.pageErrors.Size = new System.Drawing.Size(556, 539);
			this.pageErrors.TabIndex = 0;
			this.pageErrors.Text = "Page_1";
			// 
			// pageSuccess
			// 
			this.pageSuccess.Controls.Add(this.lblSuccess);
			this.pageSuccess.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageSuccess.Location = new System.Drawing.Point(0, 0);
			this.pageSuccess.Name = "pageSuccess";
			this.pageSuccess.Size = new System.Drawing.Size(556, 539);
			this.pageSuccess.TabIndex = 1;
			this.pageSuccess.Text = "pageSuccess";
			// 
			// pageOptions
			// 
			this.pageOptions.Controls.Add(this.fldPrinter);
			this.pageOptions.Controls.Add(this.cmdAdd);
			this.pageOptions.Controls.Add(this.fldNum);
			this.pageOptions.Controls.Add(this.fldItem);
			this.pageOptions.Controls.Add(this.cmdPrint);
			this.pageOptions.Controls.Add(this.label1);
			this.pageOptions.Controls.Add(this.label2);
			this.pageOptions.Controls.Add(this.Grid);
			this.pageOptions.Controls.Add(this.cmbPrinter);
			this.pageOptions.Controls.Add(this.cmdDelASplit);
			this.pageOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageOptions.Location = new System.Drawing.Point(0, 0);
			this.pageOptions.Name = "pageOptions";
			this.pageOptions.Size = new System.Drawing.Size(556, 539);
			this.pageOptions.TabIndex = 2;
			this.pageOptions.Text = "pageOptions";
			// 
			// fldPrinter
			// 
			this.fldPrinter.aqStrID = "t_prntr";
			this.fldPrinter.BackColor = System.Drawing.Color.Transparent;
			this.fldPrinter.DataSource = null;
			this.fldPrinter.Error = "";
			this.fldPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldPrinter.LableAlignID = null;
			this.fldPrinter.Location = new System.Drawing.Point(7, 487);
			this.fldPrinter.Margin = new System.Windows.Forms.Padding(0);
			this.fldPrinter.Name = "fldPrinter";
			this.fldPrinter.Size = new System.Drawing.Size(261, 33);
			this.fldPrinter.TabIndex = 110;
			this.fldPrinter.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldPrinter_aqValueChanged);
			// 
			// frmPrintBarCodes
			// 
			this.aqButtons = "b_close";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(659, 593);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmPrintBarCodes";
			this.Load += new System.EventHandler(this.frmPrintBarCodes_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panPages.ResumeLayout(false);
			this.pageErrors.ResumeLayout(false);
			this.pageErrors.PerformLayout();
			this.pageSuccess.ResumeLayout(false);
			this.pageOptions.ResumeLayout(false);
			this.pageOptions.PerformLayout();
			this.ResumeLayout(false);

		}

		private Label label1;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid Grid;
		private acButton cmdDelASplit;
		private AqInteger fldNum;
		private aqItemCode fldItem;
		private acButton cmdAdd;
		private Label label2;
		private ComboBox cmbPrinter;
		private acButton cmdPrint;
		private Label lblSuccess;
		private Label lblPartialSuccess;
		private ListBox lstErrors;
		private Label lblErrorCount;
		private acMultiPanel panPages;
		private MultiPanelPage pageErrors;
		private MultiPanelPage pageSuccess;
		private MultiPanelPage pageOptions;
		private AqQComboBox fldPrinter;

		#endregion
	}
}
