using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;



namespace Gartevex.LorroVik.Forms.CusFld 
{
    partial class frmCfContext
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
            this.fldContext = new Gartevex.LorroVik.Engine.Fields.AqTree();
            this.panFieldList = new System.Windows.Forms.Panel();
            this.FieldGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.Delete = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDown = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdUp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panFieldList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(843, 494);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panFieldList);
            this.panCtrls.Controls.Add(this.fldContext);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(748, 486);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(756, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 486);
            // 
            // fldContext
            // 
            this.fldContext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fldContext.aqIdType = Gartevex.Engine.UniqueIDType.objId;
            this.fldContext.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldContext.aqStrID = "t_cf_context";
            this.fldContext.BackColor = System.Drawing.Color.Transparent;
            this.fldContext.Error = "";
            this.fldContext.LableAlignID = null;
            this.fldContext.Location = new System.Drawing.Point(5, 3);
            this.fldContext.Margin = new System.Windows.Forms.Padding(1);
            this.fldContext.Name = "fldContext";
            this.fldContext.Size = new System.Drawing.Size(208, 477);
            this.fldContext.TabIndex = 0;
            this.fldContext.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldContext_aqValueChangedByUser);
            // 
            // panFieldList
            // 
            this.panFieldList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panFieldList.BackColor = System.Drawing.Color.Transparent;
            this.panFieldList.Controls.Add(this.FieldGrid);
            this.panFieldList.Controls.Add(this.Delete);
            this.panFieldList.Controls.Add(this.cmdEdit);
            this.panFieldList.Controls.Add(this.cmdAdd);
            this.panFieldList.Controls.Add(this.cmdDown);
            this.panFieldList.Controls.Add(this.cmdUp);
            this.panFieldList.Controls.Add(this.label1);
            this.panFieldList.Location = new System.Drawing.Point(219, 3);
            this.panFieldList.Name = "panFieldList";
            this.panFieldList.Size = new System.Drawing.Size(525, 480);
            this.panFieldList.TabIndex = 1;
            // 
            // FieldGrid
            // 
            this.FieldGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FieldGrid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.FieldGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FieldGrid.Location = new System.Drawing.Point(5, 19);
            this.FieldGrid.Name = "FieldGrid";
            this.FieldGrid.Size = new System.Drawing.Size(514, 426);
            this.FieldGrid.TabIndex = 12;
            this.FieldGrid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.FieldGrid_aqDoubleClick);
            this.FieldGrid.aqSetData += new Gartevex.LorroVik.Engine.Fields.CanSetEDData(this.FieldGrid_aqSetData);
            // 
            // Delete
            // 
            this.Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Delete.aqStrID = "b_remove";
            this.Delete.BackColor = System.Drawing.Color.Lavender;
            this.Delete.FlatAppearance.BorderSize = 0;
            this.Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Delete.Location = new System.Drawing.Point(435, 451);
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(84, 23);
            this.Delete.TabIndex = 11;
            this.Delete.Text = "Remove";
            this.Delete.UseVisualStyleBackColor = true;
            this.Delete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(345, 451);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(84, 23);
            this.cmdEdit.TabIndex = 11;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Lavender;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(255, 451);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(84, 23);
            this.cmdAdd.TabIndex = 11;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDown
            // 
            this.cmdDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDown.aqStrID = null;
            this.cmdDown.BackColor = System.Drawing.Color.Lavender;
            this.cmdDown.FlatAppearance.BorderSize = 0;
            this.cmdDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDown.Image = global::Gartevex.Properties.Resources.iDown;
            this.cmdDown.Location = new System.Drawing.Point(36, 451);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(25, 23);
            this.cmdDown.TabIndex = 10;
            this.cmdDown.Text = "<NULL>";
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdUp.aqStrID = null;
            this.cmdUp.BackColor = System.Drawing.Color.Lavender;
            this.cmdUp.FlatAppearance.BorderSize = 0;
            this.cmdUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUp.Image = global::Gartevex.Properties.Resources.iUp;
            this.cmdUp.Location = new System.Drawing.Point(5, 451);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(25, 23);
            this.cmdUp.TabIndex = 10;
            this.cmdUp.Text = "<NULL>";
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Custom Fields :";
            // 
            // frmCfContext
            // 
            this.aqButtons = "b_close";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(843, 533);
            this.ControlBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmCfContext";
            this.Load += new System.EventHandler(this.frmCfContext_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCfContext_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panFieldList.ResumeLayout(false);
            this.panFieldList.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqTree fldContext;
        private System.Windows.Forms.Panel panFieldList;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDown;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdUp;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAdd;
        private Gartevex.LorroVik.Engine.Controls.acButton Delete;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEdit;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid FieldGrid;
    }
}
