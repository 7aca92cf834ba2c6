namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmTaxCalcInfo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panDetails = new Gartevex.LorroVik.Engine.Controls.acSplitter();
            this.label1 = new System.Windows.Forms.Label();
            this.smlPreview = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.label2 = new System.Windows.Forms.Label();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSaleType = new System.Windows.Forms.Label();
            this.msgNoEdit = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panDetails.Panel1.SuspendLayout();
            this.panDetails.Panel2.SuspendLayout();
            this.panDetails.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(921, 528);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.msgNoEdit);
            this.panCtrls.Controls.Add(this.tableLayoutPanel1);
            this.panCtrls.Controls.Add(this.panDetails);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Size = new System.Drawing.Size(826, 520);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(834, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 520);
            // 
            // fldName
            // 
            this.fldName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(9, 34);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(805, 31);
            this.fldName.TabIndex = 108;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(9, 62);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(805, 31);
            this.fldDescr.TabIndex = 109;
            // 
            // list
            // 
            this.list.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.list.aqNoSort = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(1, 23);
            this.list.Margin = new System.Windows.Forms.Padding(1);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(296, 363);
            this.list.TabIndex = 110;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(302, 50);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(73, 23);
            this.cmdAdd.TabIndex = 111;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.BackColor = System.Drawing.Color.Transparent;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(302, 79);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(73, 23);
            this.cmdEdit.TabIndex = 111;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdDel.aqStrID = "b_del";
            this.cmdDel.BackColor = System.Drawing.Color.Transparent;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(302, 108);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(73, 23);
            this.cmdDel.TabIndex = 111;
            this.cmdDel.Text = "Delete";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // panDetails
            // 
            this.panDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panDetails.BackColor = System.Drawing.Color.Transparent;
            this.panDetails.Config = "381";
            this.panDetails.Location = new System.Drawing.Point(9, 125);
            this.panDetails.Name = "panDetails";
            // 
            // panDetails.Panel1
            // 
            this.panDetails.Panel1.Controls.Add(this.label1);
            this.panDetails.Panel1.Controls.Add(this.cmdDel);
            this.panDetails.Panel1.Controls.Add(this.list);
            this.panDetails.Panel1.Controls.Add(this.cmdEdit);
            this.panDetails.Panel1.Controls.Add(this.cmdAdd);
            // 
            // panDetails.Panel2
            // 
            this.panDetails.Panel2.Controls.Add(this.smlPreview);
            this.panDetails.Panel2.Controls.Add(this.label2);
            this.panDetails.Size = new System.Drawing.Size(807, 387);
            this.panDetails.SplitterDistance = 381;
            this.panDetails.SplitterWidth = 4;
            this.panDetails.TabIndex = 112;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 15);
            this.label1.TabIndex = 111;
            this.label1.Text = "Tax Entries";
            // 
            // smlPreview
            // 
            this.smlPreview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.smlPreview.aqStrID = null;
            this.smlPreview.BackColor = System.Drawing.Color.Transparent;
            this.smlPreview.IsMsgParsing = true;
            this.smlPreview.Location = new System.Drawing.Point(13, 23);
            this.smlPreview.Name = "smlPreview";
            this.smlPreview.Size = new System.Drawing.Size(399, 361);
            this.smlPreview.SMLText = "";
            this.smlPreview.TabIndex = 113;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 15);
            this.label2.TabIndex = 111;
            this.label2.Text = "Preview :";
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "ct_sale_type";
            this.acLabel1.AutoSize = true;
            this.acLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.acLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.acLabel1.Location = new System.Drawing.Point(705, 0);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(64, 13);
            this.acLabel1.TabIndex = 113;
            this.acLabel1.Text = "Sale Type";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.acLabel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSaleType, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(819, 20);
            this.tableLayoutPanel1.TabIndex = 114;
            // 
            // lblSaleType
            // 
            this.lblSaleType.AutoSize = true;
            this.lblSaleType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSaleType.ForeColor = System.Drawing.Color.Blue;
            this.lblSaleType.Location = new System.Drawing.Point(775, 0);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Size = new System.Drawing.Size(41, 13);
            this.lblSaleType.TabIndex = 114;
            this.lblSaleType.Text = "label3";
            // 
            // msgNoEdit
            // 
            this.msgNoEdit.aqStrID = "t_noedit_taxcalc";
            this.msgNoEdit.AutoSize = true;
            this.msgNoEdit.BackColor = System.Drawing.Color.Transparent;
            this.msgNoEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.msgNoEdit.ForeColor = System.Drawing.Color.Maroon;
            this.msgNoEdit.Location = new System.Drawing.Point(10, 99);
            this.msgNoEdit.Name = "msgNoEdit";
            this.msgNoEdit.Size = new System.Drawing.Size(438, 13);
            this.msgNoEdit.TabIndex = 115;
            this.msgNoEdit.Text = "You cannot change the details of this tax calculations, as it is already used.";
            // 
            // frmTaxCalcInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(921, 567);
            this.Name = "frmTaxCalcInfo";
            this.Load += new System.EventHandler(this.frmTaxCalcInfo_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panDetails.Panel1.ResumeLayout(false);
            this.panDetails.Panel1.PerformLayout();
            this.panDetails.Panel2.ResumeLayout(false);
            this.panDetails.Panel2.PerformLayout();
            this.panDetails.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAdd;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEdit;
        private Gartevex.LorroVik.Engine.Controls.acSplitter panDetails;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlPreview;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSaleType;
        private Gartevex.LorroVik.Engine.Controls.acLabel msgNoEdit;
    }
}
