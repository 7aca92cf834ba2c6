namespace Gartevex.LorroVik.Forms.Reminder
{
    partial class frmEditEntryDetails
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
            this.fldAssignee = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldComments = new Gartevex.LorroVik.Engine.Fields.AqTextBlock();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(644, 211);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAssignee);
            this.panCtrls.Controls.Add(this.fldComments);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(549, 203);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(557, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 140);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(557, 148);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldAssignee
            // 
            this.fldAssignee.aqStrID = "f_assign_to";
            this.fldAssignee.BackColor = System.Drawing.Color.Transparent;
            this.fldAssignee.DataSource = "user";
            this.fldAssignee.Error = "";
            this.fldAssignee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAssignee.LableAlignID = null;
            this.fldAssignee.Location = new System.Drawing.Point(6, 6);
            this.fldAssignee.Margin = new System.Windows.Forms.Padding(1);
            this.fldAssignee.Name = "fldAssignee";
            this.fldAssignee.Size = new System.Drawing.Size(294, 31);
            this.fldAssignee.TabIndex = 16;
            // 
            // fldComments
            // 
            this.fldComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldComments.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldComments.aqStrID = "t_comments";
            this.fldComments.BackColor = System.Drawing.Color.Transparent;
            this.fldComments.Error = "";
            this.fldComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldComments.LableAlignID = null;
            this.fldComments.Location = new System.Drawing.Point(1, 39);
            this.fldComments.Margin = new System.Windows.Forms.Padding(1);
            this.fldComments.MaxLength = 300;
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(541, 158);
            this.fldComments.TabIndex = 15;
            // 
            // frmEditEntryDetails
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(644, 250);
            this.ControlBox = false;
            this.Name = "frmEditEntryDetails";
            this.Load += new System.EventHandler(this.frmEditEntryDetails_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldAssignee;
        private Gartevex.LorroVik.Engine.Fields.AqTextBlock fldComments;
    }
}
