namespace Gartevex.LorroVik.Forms.Reminder
{
    partial class frmNote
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
            this.fldNote = new Gartevex.LorroVik.Engine.Fields.AqTextBlock();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(644, 365);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldNote);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(549, 357);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(557, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 294);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(557, 302);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldNote
            // 
            this.fldNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldNote.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldNote.aqStrID = "t_note";
            this.fldNote.BackColor = System.Drawing.Color.Transparent;
            this.fldNote.Error = "";
            this.fldNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldNote.LableAlignID = null;
            this.fldNote.Location = new System.Drawing.Point(6, 6);
            this.fldNote.Margin = new System.Windows.Forms.Padding(1);
            this.fldNote.MaxLength = 32767;
            this.fldNote.Name = "fldNote";
            this.fldNote.Size = new System.Drawing.Size(537, 344);
            this.fldNote.TabIndex = 1;
            // 
            // frmNote
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(644, 404);
            this.ControlBox = false;
            this.Name = "frmNote";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqTextBlock fldNote;
    }
}
