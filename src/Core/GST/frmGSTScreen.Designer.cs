using System.Drawing;
using System.Windows.Forms;

namespace Gartevex.Core.GST {
    partial class frmGSTScreen {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGSTScreen));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmdBack = new System.Windows.Forms.ToolStripButton();
            this.lblListTitle = new System.Windows.Forms.ToolStripLabel();
            this.cmdGroup = new System.Windows.Forms.ToolStripSplitButton();
            this.cmdGroupState = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdGroupHsn = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdGroupReg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdGroupLoc = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdGroupTaxability = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdGroupRate = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdGroupVouType = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdGroupGSTIN = new System.Windows.Forms.ToolStripMenuItem();
            this.cmd3 = new System.Windows.Forms.ToolStripButton();
            this.cmd2 = new System.Windows.Forms.ToolStripButton();
            this.cmd1 = new System.Windows.Forms.ToolStripButton();
            this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.fldFrom = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldTo = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.cmdGo = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDRange = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.chkURDRCM = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.lblJVTitle = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(1152, 490);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblJVTitle);
            this.panCtrls.Controls.Add(this.chkURDRCM);
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.fldFrom);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.cmdDRange);
            this.panCtrls.Controls.Add(this.panel1);
            this.panCtrls.Controls.Add(this.cmdGo);
            this.panCtrls.Controls.Add(this.fldTo);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(1144, 482);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(1078, 4);
            this.panButtons.Size = new System.Drawing.Size(70, 419);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(1078, 427);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Agency FB", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(930, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(206, 18);
            this.label2.TabIndex = 1011;
            this.label2.Text = "Data shown in this screen may not be accurate.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Agency FB", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(933, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 18);
            this.label1.TabIndex = 1012;
            this.label1.Text = "This feature is under construction.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.grid);
            this.panel1.Location = new System.Drawing.Point(6, 68);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1130, 406);
            this.panel1.TabIndex = 1010;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdBack,
            this.lblListTitle,
            this.cmdGroup,
            this.cmd3,
            this.cmd2,
            this.cmd1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1130, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cmdBack
            // 
            this.cmdBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdBack.Image = ((System.Drawing.Image)(resources.GetObject("cmdBack.Image")));
            this.cmdBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(23, 22);
            this.cmdBack.Text = "toolStripButton1";
            this.cmdBack.Visible = false;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // lblListTitle
            // 
            this.lblListTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListTitle.Name = "lblListTitle";
            this.lblListTitle.Size = new System.Drawing.Size(0, 22);
            // 
            // cmdGroup
            // 
            this.cmdGroup.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmdGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdGroupState,
            this.cmdGroupHsn,
            this.cmdGroupReg,
            this.cmdGroupLoc,
            this.cmdGroupTaxability,
            this.cmdGroupRate,
            this.cmdGroupVouType,
            this.cmdGroupGSTIN});
            this.cmdGroup.Image = ((System.Drawing.Image)(resources.GetObject("cmdGroup.Image")));
            this.cmdGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdGroup.Name = "cmdGroup";
            this.cmdGroup.Size = new System.Drawing.Size(67, 22);
            this.cmdGroup.Text = "Group By";
            this.cmdGroup.Visible = false;
            // 
            // cmdGroupState
            // 
            this.cmdGroupState.Name = "cmdGroupState";
            this.cmdGroupState.Size = new System.Drawing.Size(159, 22);
            this.cmdGroupState.Text = "State";
            this.cmdGroupState.Click += new System.EventHandler(this.cmdGroupState_Click);
            // 
            // cmdGroupHsn
            // 
            this.cmdGroupHsn.Name = "cmdGroupHsn";
            this.cmdGroupHsn.Size = new System.Drawing.Size(159, 22);
            this.cmdGroupHsn.Text = "HSN / SAC Code";
            this.cmdGroupHsn.Click += new System.EventHandler(this.cmdGroupHsn_Click);
            // 
            // cmdGroupReg
            // 
            this.cmdGroupReg.Name = "cmdGroupReg";
            this.cmdGroupReg.Size = new System.Drawing.Size(159, 22);
            this.cmdGroupReg.Text = "Registration Type";
            this.cmdGroupReg.Click += new System.EventHandler(this.cmdGroupReg_Click);
            // 
            // cmdGroupLoc
            // 
            this.cmdGroupLoc.Name = "cmdGroupLoc";
            this.cmdGroupLoc.Size = new System.Drawing.Size(159, 22);
            this.cmdGroupLoc.Text = "Party Location";
            this.cmdGroupLoc.Click += new System.EventHandler(this.cmdGroupLoc_Click);
            // 
            // cmdGroupTaxability
            // 
            this.cmdGroupTaxability.Name = "cmdGroupTaxability";
            this.cmdGroupTaxability.Size = new System.Drawing.Size(159, 22);
            this.cmdGroupTaxability.Text = "Taxability";
            this.cmdGroupTaxability.Click += new System.EventHandler(this.cmdGroupTaxability_Click);
            // 
            // cmdGroupRate
            // 
            this.cmdGroupRate.Name = "cmdGroupRate";
            this.cmdGroupRate.Size = new System.Drawing.Size(159, 22);
            this.cmdGroupRate.Text = "Tax Rate";
            this.cmdGroupRate.Click += new System.EventHandler(this.cmdGroupRate_Click);
            // 
            // cmdGroupVouType
            // 
            this.cmdGroupVouType.Name = "cmdGroupVouType";
            this.cmdGroupVouType.Size = new System.Drawing.Size(159, 22);
            this.cmdGroupVouType.Text = "Voucher Type";
            this.cmdGroupVouType.Click += new System.EventHandler(this.cmdGroupVouType_Click);
            // 
            // cmdGroupGSTIN
            // 
            this.cmdGroupGSTIN.Name = "cmdGroupGSTIN";
            this.cmdGroupGSTIN.Size = new System.Drawing.Size(159, 22);
            this.cmdGroupGSTIN.Text = "GSTIN";
            this.cmdGroupGSTIN.Click += new System.EventHandler(this.cmdGroupGSTIN_Click);
            // 
            // cmd3
            // 
            this.cmd3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmd3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmd3.Image = ((System.Drawing.Image)(resources.GetObject("cmd3.Image")));
            this.cmd3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmd3.Name = "cmd3";
            this.cmd3.Size = new System.Drawing.Size(89, 22);
            this.cmd3.Tag = "2";
            this.cmd3.Text = "toolStripButton1";
            this.cmd3.Visible = false;
            this.cmd3.Click += new System.EventHandler(this.Command_Clicked);
            // 
            // cmd2
            // 
            this.cmd2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmd2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmd2.Image = ((System.Drawing.Image)(resources.GetObject("cmd2.Image")));
            this.cmd2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmd2.Name = "cmd2";
            this.cmd2.Size = new System.Drawing.Size(89, 22);
            this.cmd2.Tag = "1";
            this.cmd2.Text = "toolStripButton3";
            this.cmd2.Visible = false;
            this.cmd2.Click += new System.EventHandler(this.Command_Clicked);
            // 
            // cmd1
            // 
            this.cmd1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmd1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmd1.Image = ((System.Drawing.Image)(resources.GetObject("cmd1.Image")));
            this.cmd1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmd1.Name = "cmd1";
            this.cmd1.Size = new System.Drawing.Size(89, 22);
            this.cmd1.Tag = "0";
            this.cmd1.Text = "toolStripButton2";
            this.cmd1.Visible = false;
            this.cmd1.Click += new System.EventHandler(this.Command_Clicked);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.aqCusPaintWidht = 50;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.Location = new System.Drawing.Point(3, 28);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(1124, 375);
            this.grid.TabIndex = 8;
            this.grid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.grid_aqDoubleClick);
            this.grid.aqPaintCusArea += new Gartevex.LorroVik.Engine.Controls.acEditGrid.PaintCusArea(this.grid_aqPaintCusArea);
            this.grid.aqCusAreaClick += new Gartevex.LorroVik.Engine.Controls.acEditGrid.CusAreaClick(this.grid_aqCusAreaClick);
            // 
            // fldFrom
            // 
            this.fldFrom.aqStrID = "t_from";
            this.fldFrom.BackColor = System.Drawing.Color.Transparent;
            this.fldFrom.Error = "";
            this.fldFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFrom.LableAlignID = null;
            this.fldFrom.Location = new System.Drawing.Point(6, 7);
            this.fldFrom.Margin = new System.Windows.Forms.Padding(1);
            this.fldFrom.Name = "fldFrom";
            this.fldFrom.Size = new System.Drawing.Size(144, 31);
            this.fldFrom.TabIndex = 1008;
            // 
            // fldTo
            // 
            this.fldTo.aqStrID = "t_to";
            this.fldTo.BackColor = System.Drawing.Color.Transparent;
            this.fldTo.Error = "";
            this.fldTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTo.LableAlignID = null;
            this.fldTo.Location = new System.Drawing.Point(152, 7);
            this.fldTo.Margin = new System.Windows.Forms.Padding(1);
            this.fldTo.Name = "fldTo";
            this.fldTo.Size = new System.Drawing.Size(122, 31);
            this.fldTo.TabIndex = 1009;
            // 
            // cmdGo
            // 
            this.cmdGo.aqStrID = "t_recompute";
            this.cmdGo.BackColor = System.Drawing.Color.Transparent;
            this.cmdGo.FlatAppearance.BorderSize = 0;
            this.cmdGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGo.Location = new System.Drawing.Point(714, 7);
            this.cmdGo.Name = "cmdGo";
            this.cmdGo.Size = new System.Drawing.Size(109, 25);
            this.cmdGo.TabIndex = 1006;
            this.cmdGo.Text = "Recompute";
            this.cmdGo.UseVisualStyleBackColor = true;
            this.cmdGo.Click += new System.EventHandler(this.cmdGo_Click);
            // 
            // cmdDRange
            // 
            this.cmdDRange.aqStrID = "t_select";
            this.cmdDRange.BackColor = System.Drawing.Color.Transparent;
            this.cmdDRange.FlatAppearance.BorderSize = 0;
            this.cmdDRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDRange.Location = new System.Drawing.Point(288, 7);
            this.cmdDRange.Name = "cmdDRange";
            this.cmdDRange.Size = new System.Drawing.Size(82, 25);
            this.cmdDRange.TabIndex = 1007;
            this.cmdDRange.Text = "Select";
            this.cmdDRange.UseVisualStyleBackColor = true;
            this.cmdDRange.Click += new System.EventHandler(this.cmdDRange_Click);
            // 
            // chkURDRCM
            // 
            this.chkURDRCM.aqStrID = "@RCM is Applicable on URD Purchases";
            this.chkURDRCM.BackColor = System.Drawing.Color.Transparent;
            this.chkURDRCM.Error = "";
            this.chkURDRCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkURDRCM.LableAlignID = null;
            this.chkURDRCM.Location = new System.Drawing.Point(382, 10);
            this.chkURDRCM.Margin = new System.Windows.Forms.Padding(0);
            this.chkURDRCM.Name = "chkURDRCM";
            this.chkURDRCM.Size = new System.Drawing.Size(249, 29);
            this.chkURDRCM.TabIndex = 1013;
            // 
            // lblJVTitle
            // 
            this.lblJVTitle.AutoSize = true;
            this.lblJVTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblJVTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJVTitle.Location = new System.Drawing.Point(8, 49);
            this.lblJVTitle.Name = "lblJVTitle";
            this.lblJVTitle.Size = new System.Drawing.Size(0, 15);
            this.lblJVTitle.TabIndex = 1017;
            // 
            // frmGSTScreen
            // 
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1152, 529);
            this.ControlBox = false;
            this.Name = "frmGSTScreen";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldFrom;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDRange;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private ToolStripButton cmdBack;
        private ToolStripLabel lblListTitle;
        private ToolStripSplitButton cmdGroup;
        private ToolStripMenuItem cmdGroupState;
        private ToolStripMenuItem cmdGroupHsn;
        private ToolStripMenuItem cmdGroupReg;
        private ToolStripMenuItem cmdGroupLoc;
        private ToolStripMenuItem cmdGroupTaxability;
        private ToolStripMenuItem cmdGroupVouType;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdGo;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldTo;
        private ToolStripMenuItem cmdGroupGSTIN;
        private ToolStripButton cmd3;
        private ToolStripButton cmd2;
        private ToolStripButton cmd1;
        private ToolStripMenuItem cmdGroupRate;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkURDRCM;
        private Label lblJVTitle;
    }
}
