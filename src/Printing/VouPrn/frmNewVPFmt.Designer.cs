namespace Gartevex.Printing.VouPrn
{
    partial class frmNewVPFmt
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
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.label2 = new System.Windows.Forms.Label();
            this.lstCopies = new Gartevex.LorroVik.Engine.Controls.acListBox();
            this.cmdLDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdLAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldPrinter = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.fldPaperSize = new Gartevex.LorroVik.Engine.PanelFields.ucPaperSize();
            this.aplyEntryList = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdAddApply = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDelApply = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panUnusedFields = new System.Windows.Forms.Panel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panUnusedFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(680, 135);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panUnusedFields);
            this.panCtrls.Controls.Add(this.fldPrinter);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(585, 127);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(593, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 64);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(593, 72);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldName
            // 
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(6, 6);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(348, 31);
            this.fldName.TabIndex = 3;
            // 
            // fldDescr
            // 
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(7, 39);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(572, 31);
            this.fldDescr.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Template";
            // 
            // lstCopies
            // 
            this.lstCopies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstCopies.FormattingEnabled = true;
            this.lstCopies.IntegralHeight = false;
            this.lstCopies.ItemHeight = 15;
            this.lstCopies.Location = new System.Drawing.Point(350, 57);
            this.lstCopies.Name = "lstCopies";
            this.lstCopies.Size = new System.Drawing.Size(225, 106);
            this.lstCopies.TabIndex = 12;
            // 
            // cmdLDel
            // 
            this.cmdLDel.aqStrID = "b_del";
            this.cmdLDel.BackColor = System.Drawing.Color.Lavender;
            this.cmdLDel.FlatAppearance.BorderSize = 0;
            this.cmdLDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLDel.Location = new System.Drawing.Point(581, 125);
            this.cmdLDel.Name = "cmdLDel";
            this.cmdLDel.Size = new System.Drawing.Size(57, 28);
            this.cmdLDel.TabIndex = 11;
            this.cmdLDel.Text = "Delete";
            this.cmdLDel.UseVisualStyleBackColor = false;
            this.cmdLDel.Click += new System.EventHandler(this.cmdLDel_Click);
            // 
            // cmdLAdd
            // 
            this.cmdLAdd.aqStrID = "b_add";
            this.cmdLAdd.BackColor = System.Drawing.Color.Lavender;
            this.cmdLAdd.FlatAppearance.BorderSize = 0;
            this.cmdLAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLAdd.Location = new System.Drawing.Point(581, 57);
            this.cmdLAdd.Name = "cmdLAdd";
            this.cmdLAdd.Size = new System.Drawing.Size(57, 28);
            this.cmdLAdd.TabIndex = 10;
            this.cmdLAdd.Text = "Add";
            this.cmdLAdd.UseVisualStyleBackColor = false;
            this.cmdLAdd.Click += new System.EventHandler(this.cmdLAdd_Click);
            // 
            // fldPrinter
            // 
            this.fldPrinter.aqStrID = "t_prntr";
            this.fldPrinter.BackColor = System.Drawing.Color.Transparent;
            this.fldPrinter.DataSource = null;
            this.fldPrinter.Error = "";
            this.fldPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPrinter.IsFieldRequired = true;
            this.fldPrinter.LableAlignID = null;
            this.fldPrinter.Location = new System.Drawing.Point(5, 82);
            this.fldPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.fldPrinter.Name = "fldPrinter";
            this.fldPrinter.Size = new System.Drawing.Size(261, 33);
            this.fldPrinter.TabIndex = 111;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(363, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "Copies";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(1, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.TabIndex = 112;
            this.label1.Text = "Applies To :";
            // 
            // cmdEdit
            // 
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(581, 91);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(57, 28);
            this.cmdEdit.TabIndex = 11;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = false;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.BackColor = System.Drawing.Color.Transparent;
            this.lblTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplate.Location = new System.Drawing.Point(71, 11);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(67, 15);
            this.lblTemplate.TabIndex = 6;
            this.lblTemplate.Text = "Template";
            // 
            // fldPaperSize
            // 
            this.fldPaperSize.BackColor = System.Drawing.Color.Transparent;
            this.fldPaperSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldPaperSize.Location = new System.Drawing.Point(1, 57);
            this.fldPaperSize.Name = "fldPaperSize";
            this.fldPaperSize.Size = new System.Drawing.Size(343, 115);
            this.fldPaperSize.TabIndex = 1007;
            // 
            // aplyEntryList
            // 
            this.aplyEntryList.aqCusPaintWidht = 0;
            this.aplyEntryList.aqHideToolbar = true;
            this.aplyEntryList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aplyEntryList.Enabled = false;
            this.aplyEntryList.Location = new System.Drawing.Point(1, 204);
            this.aplyEntryList.Name = "aplyEntryList";
            this.aplyEntryList.Size = new System.Drawing.Size(574, 174);
            this.aplyEntryList.TabIndex = 1010;
            // 
            // cmdAddApply
            // 
            this.cmdAddApply.aqStrID = "b_add";
            this.cmdAddApply.BackColor = System.Drawing.Color.Lavender;
            this.cmdAddApply.FlatAppearance.BorderSize = 0;
            this.cmdAddApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddApply.Location = new System.Drawing.Point(581, 237);
            this.cmdAddApply.Name = "cmdAddApply";
            this.cmdAddApply.Size = new System.Drawing.Size(57, 29);
            this.cmdAddApply.TabIndex = 1008;
            this.cmdAddApply.Text = "Add";
            this.cmdAddApply.UseVisualStyleBackColor = false;
            this.cmdAddApply.Click += new System.EventHandler(this.cmdAddApply_Click);
            // 
            // cmdDelApply
            // 
            this.cmdDelApply.aqStrID = "b_del";
            this.cmdDelApply.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelApply.FlatAppearance.BorderSize = 0;
            this.cmdDelApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelApply.Location = new System.Drawing.Point(581, 272);
            this.cmdDelApply.Name = "cmdDelApply";
            this.cmdDelApply.Size = new System.Drawing.Size(57, 29);
            this.cmdDelApply.TabIndex = 1009;
            this.cmdDelApply.Text = "Delete";
            this.cmdDelApply.UseVisualStyleBackColor = false;
            this.cmdDelApply.Click += new System.EventHandler(this.cmdDelApply_Click);
            // 
            // panUnusedFields
            // 
            this.panUnusedFields.Controls.Add(this.label2);
            this.panUnusedFields.Controls.Add(this.aplyEntryList);
            this.panUnusedFields.Controls.Add(this.lblTemplate);
            this.panUnusedFields.Controls.Add(this.cmdAddApply);
            this.panUnusedFields.Controls.Add(this.label3);
            this.panUnusedFields.Controls.Add(this.cmdDelApply);
            this.panUnusedFields.Controls.Add(this.cmdLAdd);
            this.panUnusedFields.Controls.Add(this.fldPaperSize);
            this.panUnusedFields.Controls.Add(this.cmdLDel);
            this.panUnusedFields.Controls.Add(this.label1);
            this.panUnusedFields.Controls.Add(this.cmdEdit);
            this.panUnusedFields.Controls.Add(this.lstCopies);
            this.panUnusedFields.Location = new System.Drawing.Point(31, 181);
            this.panUnusedFields.Name = "panUnusedFields";
            this.panUnusedFields.Size = new System.Drawing.Size(763, 462);
            this.panUnusedFields.TabIndex = 1011;
            this.panUnusedFields.Visible = false;
            // 
            // frmNewVPFmt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(680, 174);
            this.ControlBox = false;
            this.aqButtons = "b_ok|b_cancel";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmNewVPFmt";
            this.Load += new System.EventHandler(this.dlgNewVPFmt_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panUnusedFields.ResumeLayout(false);
            this.panUnusedFields.PerformLayout();
            this.ResumeLayout(false);

        }

        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
        private System.Windows.Forms.Label label2;
        private Gartevex.LorroVik.Engine.Controls.acListBox lstCopies;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLAdd;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldPrinter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEdit;
        private System.Windows.Forms.Label lblTemplate;
        private Gartevex.LorroVik.Engine.PanelFields.ucPaperSize fldPaperSize;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid aplyEntryList;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAddApply;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelApply;
        private System.Windows.Forms.Panel panUnusedFields;
    }
}
