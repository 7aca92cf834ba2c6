namespace Gartevex.Printing.VouPrn
{
    partial class frmEditVPProp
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
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPrinter = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.lstCopies = new Gartevex.LorroVik.Engine.Controls.acListBox();
            this.cmdLDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdLAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.fldPaperSize = new Gartevex.LorroVik.Engine.PanelFields.ucPaperSize();
            this.aplyEntryList = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdDelApply = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAddApply = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(754, 458);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.aplyEntryList);
            this.panCtrls.Controls.Add(this.fldPaperSize);
            this.panCtrls.Controls.Add(this.acLabel1);
            this.panCtrls.Controls.Add(this.cmdEdit);
            this.panCtrls.Controls.Add(this.cmdAddApply);
            this.panCtrls.Controls.Add(this.cmdLAdd);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.lstCopies);
            this.panCtrls.Controls.Add(this.cmdDelApply);
            this.panCtrls.Controls.Add(this.cmdLDel);
            this.panCtrls.Controls.Add(this.fldPrinter);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(659, 450);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(667, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 387);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(667, 395);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldDescr
            // 
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(6, 39);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(561, 31);
            this.fldDescr.TabIndex = 16;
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
            this.fldName.Size = new System.Drawing.Size(378, 31);
            this.fldName.TabIndex = 15;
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
            this.fldPrinter.Location = new System.Drawing.Point(6, 81);
            this.fldPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.fldPrinter.Name = "fldPrinter";
            this.fldPrinter.Size = new System.Drawing.Size(261, 33);
            this.fldPrinter.TabIndex = 112;
            // 
            // lstCopies
            // 
            this.lstCopies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstCopies.FormattingEnabled = true;
            this.lstCopies.IntegralHeight = false;
            this.lstCopies.ItemHeight = 15;
            this.lstCopies.Location = new System.Drawing.Point(360, 123);
            this.lstCopies.Name = "lstCopies";
            this.lstCopies.Size = new System.Drawing.Size(224, 115);
            this.lstCopies.TabIndex = 115;
            // 
            // cmdLDel
            // 
            this.cmdLDel.aqStrID = "b_del";
            this.cmdLDel.BackColor = System.Drawing.Color.Lavender;
            this.cmdLDel.FlatAppearance.BorderSize = 0;
            this.cmdLDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLDel.Location = new System.Drawing.Point(590, 193);
            this.cmdLDel.Name = "cmdLDel";
            this.cmdLDel.Size = new System.Drawing.Size(57, 29);
            this.cmdLDel.TabIndex = 114;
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
            this.cmdLAdd.Location = new System.Drawing.Point(590, 123);
            this.cmdLAdd.Name = "cmdLAdd";
            this.cmdLAdd.Size = new System.Drawing.Size(57, 29);
            this.cmdLAdd.TabIndex = 113;
            this.cmdLAdd.Text = "Add";
            this.cmdLAdd.UseVisualStyleBackColor = false;
            this.cmdLAdd.Click += new System.EventHandler(this.cmdLAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.TabIndex = 119;
            this.label1.Text = "Applies To :";
            // 
            // cmdEdit
            // 
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(590, 158);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(57, 29);
            this.cmdEdit.TabIndex = 120;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = false;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "t_copies";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(362, 101);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(45, 15);
            this.acLabel1.TabIndex = 121;
            this.acLabel1.Text = "Copies";
            // 
            // fldPaperSize
            // 
            this.fldPaperSize.BackColor = System.Drawing.Color.Transparent;
            this.fldPaperSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldPaperSize.Location = new System.Drawing.Point(11, 123);
            this.fldPaperSize.Name = "fldPaperSize";
            this.fldPaperSize.Size = new System.Drawing.Size(343, 115);
            this.fldPaperSize.TabIndex = 123;
            // 
            // aplyEntryList
            // 
            this.aplyEntryList.aqCusPaintWidht = 0;
            this.aplyEntryList.aqHideToolbar = true;
            this.aplyEntryList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aplyEntryList.Enabled = false;
            this.aplyEntryList.Location = new System.Drawing.Point(8, 269);
            this.aplyEntryList.Name = "aplyEntryList";
            this.aplyEntryList.Size = new System.Drawing.Size(576, 174);
            this.aplyEntryList.TabIndex = 124;
            // 
            // cmdDelApply
            // 
            this.cmdDelApply.aqStrID = "b_del";
            this.cmdDelApply.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelApply.FlatAppearance.BorderSize = 0;
            this.cmdDelApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelApply.Location = new System.Drawing.Point(590, 337);
            this.cmdDelApply.Name = "cmdDelApply";
            this.cmdDelApply.Size = new System.Drawing.Size(57, 29);
            this.cmdDelApply.TabIndex = 114;
            this.cmdDelApply.Text = "Delete";
            this.cmdDelApply.UseVisualStyleBackColor = false;
            this.cmdDelApply.Click += new System.EventHandler(this.cmdDelApply_Click);
            // 
            // cmdAddApply
            // 
            this.cmdAddApply.aqStrID = "b_add";
            this.cmdAddApply.BackColor = System.Drawing.Color.Lavender;
            this.cmdAddApply.FlatAppearance.BorderSize = 0;
            this.cmdAddApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddApply.Location = new System.Drawing.Point(590, 302);
            this.cmdAddApply.Name = "cmdAddApply";
            this.cmdAddApply.Size = new System.Drawing.Size(57, 29);
            this.cmdAddApply.TabIndex = 113;
            this.cmdAddApply.Text = "Add";
            this.cmdAddApply.UseVisualStyleBackColor = false;
            this.cmdAddApply.Click += new System.EventHandler(this.cmdAddApply_Click);
            // 
            // frmEditVPProp
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(754, 497);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEditVPProp";
            this.Load += new System.EventHandler(this.dlgEditVPProp_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldPrinter;
        private Gartevex.LorroVik.Engine.Controls.acListBox lstCopies;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLAdd;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEdit;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private Gartevex.LorroVik.Engine.PanelFields.ucPaperSize fldPaperSize;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid aplyEntryList;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAddApply;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelApply;
    }
}
