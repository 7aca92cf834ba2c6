namespace Gartevex.LorroVik.Forms.ObjInfo {
    partial class frmOtherUnits {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.cmdDefPurc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdDefSale = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(521, 407);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cmdDefSale);
            this.panCtrls.Controls.Add(this.cmdDefPurc);
            this.panCtrls.Controls.Add(this.acLabel1);
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(422, 399);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(430, 4);
            this.panButtons.Size = new System.Drawing.Size(87, 336);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(430, 344);
            this.panAnch.Size = new System.Drawing.Size(87, 59);
            // 
            // list
            // 
            this.list.aqCusPaintWidht = 0;
            this.list.aqHideToolbar = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Enabled = false;
            this.list.Location = new System.Drawing.Point(8, 31);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(409, 287);
            this.list.TabIndex = 1;
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "t_other_units";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(11, 8);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(68, 15);
            this.acLabel1.TabIndex = 2;
            this.acLabel1.Text = "Other Units";
            // 
            // cmdDefPurc
            // 
            this.cmdDefPurc.aqStrID = "t_def_purc_unit";
            this.cmdDefPurc.BackColor = System.Drawing.Color.Transparent;
            this.cmdDefPurc.DataSource = null;
            this.cmdDefPurc.Error = "";
            this.cmdDefPurc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDefPurc.LableAlignID = "1";
            this.cmdDefPurc.Location = new System.Drawing.Point(14, 327);
            this.cmdDefPurc.Margin = new System.Windows.Forms.Padding(0);
            this.cmdDefPurc.Name = "cmdDefPurc";
            this.cmdDefPurc.Size = new System.Drawing.Size(289, 33);
            this.cmdDefPurc.TabIndex = 3;
            this.cmdDefPurc.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmdDefPurc_aqValueChanged);
            // 
            // cmdDefSale
            // 
            this.cmdDefSale.aqStrID = "t_def_sale_unit";
            this.cmdDefSale.BackColor = System.Drawing.Color.Transparent;
            this.cmdDefSale.DataSource = null;
            this.cmdDefSale.Error = "";
            this.cmdDefSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDefSale.LableAlignID = "1";
            this.cmdDefSale.Location = new System.Drawing.Point(14, 357);
            this.cmdDefSale.Margin = new System.Windows.Forms.Padding(0);
            this.cmdDefSale.Name = "cmdDefSale";
            this.cmdDefSale.Size = new System.Drawing.Size(289, 33);
            this.cmdDefSale.TabIndex = 3;
            this.cmdDefSale.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cmdDefSale_aqValueChanged);
            // 
            // frmOtherUnits
            // 
            this.aqButtons = "b_ok|b_cancel||b_add|b_edit|b_del||b_set_active|b_set_inactive";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(521, 446);
            this.ControlBox = false;
            this.Name = "frmOtherUnits";
            this.Load += new System.EventHandler(this.frmOtherUnits_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdDefPurc;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdDefSale;
    }
}
