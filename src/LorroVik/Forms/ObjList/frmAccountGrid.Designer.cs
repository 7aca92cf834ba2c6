namespace Gartevex.LorroVik.Forms.ObjList
{
    partial class frmAccountGrid
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Location = new System.Drawing.Point(5, 25);
            this.list.Size = new System.Drawing.Size(680, 353);
            this.list.TabIndex = 3;
            this.list.EditColumns += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.list_EditColumns);
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(772, 436);
            // 
            // panCtrls
            // 
            this.panCtrls.Size = new System.Drawing.Size(690, 428);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(698, 4);
            this.panButtons.Size = new System.Drawing.Size(70, 365);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(698, 373);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // frmAccountGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(772, 475);
            this.Name = "frmAccountGrid";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccountGrid_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
