namespace Gartevex.LorroVik.Forms.Browser
{
    partial class ucSortColumn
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
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.fldCol = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldSortOrder = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldGrouping = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.grpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox
            // 
            this.grpBox.Controls.Add(this.fldCol);
            this.grpBox.Controls.Add(this.fldSortOrder);
            this.grpBox.Controls.Add(this.fldGrouping);
            this.grpBox.Location = new System.Drawing.Point(0, 0);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(376, 111);
            this.grpBox.TabIndex = 3;
            this.grpBox.TabStop = false;
            // 
            // fldCol
            // 
            this.fldCol.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldCol.aqStrID = "@";
            this.fldCol.BackColor = System.Drawing.Color.Transparent;
            this.fldCol.DataSource = null;
            this.fldCol.Error = "";
            this.fldCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCol.LableAlignID = null;
            this.fldCol.Location = new System.Drawing.Point(9, 17);
            this.fldCol.Margin = new System.Windows.Forms.Padding(1);
            this.fldCol.Name = "fldCol";
            this.fldCol.Size = new System.Drawing.Size(365, 33);
            this.fldCol.TabIndex = 0;
            this.fldCol.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldCol_aqValueChanged);
            // 
            // fldSortOrder
            // 
            this.fldSortOrder.aqButtons = "t_assending|t_descending";
            this.fldSortOrder.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldSortOrder.aqStrID = "t_order";
            this.fldSortOrder.BackColor = System.Drawing.Color.Transparent;
            this.fldSortOrder.Error = "";
            this.fldSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSortOrder.LableAlignID = null;
            this.fldSortOrder.Location = new System.Drawing.Point(9, 52);
            this.fldSortOrder.Margin = new System.Windows.Forms.Padding(1);
            this.fldSortOrder.Name = "fldSortOrder";
            this.fldSortOrder.Size = new System.Drawing.Size(191, 59);
            this.fldSortOrder.TabIndex = 2;
            // 
            // fldGrouping
            // 
            this.fldGrouping.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldGrouping.aqStrID = "t_grp_by";
            this.fldGrouping.BackColor = System.Drawing.Color.Transparent;
            this.fldGrouping.DataSource = null;
            this.fldGrouping.Error = "";
            this.fldGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrouping.LableAlignID = null;
            this.fldGrouping.Location = new System.Drawing.Point(202, 56);
            this.fldGrouping.Margin = new System.Windows.Forms.Padding(1);
            this.fldGrouping.Name = "fldGrouping";
            this.fldGrouping.Size = new System.Drawing.Size(172, 55);
            this.fldGrouping.TabIndex = 1;
            // 
            // ucSortColumn
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpBox);
            this.Name = "ucSortColumn";
            this.Size = new System.Drawing.Size(378, 114);
            this.grpBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldCol;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldGrouping;
        private Gartevex.LorroVik.Engine.Fields.AqRadioList fldSortOrder;
        private System.Windows.Forms.GroupBox grpBox;
    }
}
