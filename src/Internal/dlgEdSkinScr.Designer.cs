namespace Gartevex.Internal
{
    partial class dlgEdSkinScr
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

        private void InitializeComponent()
        {
            this.cmbPart = new System.Windows.Forms.ComboBox();
            this.lstLines = new System.Windows.Forms.ListBox();
            this.editStack = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.cmdCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbPart
            // 
            this.cmbPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPart.Location = new System.Drawing.Point(12, 12);
            this.cmbPart.Name = "cmbPart";
            this.cmbPart.Size = new System.Drawing.Size(400, 21);
            this.cmbPart.TabIndex = 0;
            this.cmbPart.SelectedIndexChanged += new System.EventHandler(this.cmbPart_SelectedIndexChanged);
            // 
            // lstLines
            // 
            this.lstLines.Font = new System.Drawing.Font("Courier New", 9F);
            this.lstLines.IntegralHeight = false;
            this.lstLines.Location = new System.Drawing.Point(12, 40);
            this.lstLines.Name = "lstLines";
            this.lstLines.Size = new System.Drawing.Size(400, 400);
            this.lstLines.TabIndex = 1;
            this.lstLines.SelectedIndexChanged += new System.EventHandler(this.lstLines_SelectedIndexChanged);
            // 
            // editStack
            // 
            this.editStack.Location = new System.Drawing.Point(420, 40);
            this.editStack.Name = "editStack";
            this.editStack.Size = new System.Drawing.Size(260, 400);
            this.editStack.TabIndex = 2;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Location = new System.Drawing.Point(420, 10);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(120, 24);
            this.cmdCopy.TabIndex = 3;
            this.cmdCopy.Text = "Copy to Clipboard";
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // dlgEdSkinScr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(692, 452);
            this.Controls.Add(this.cmbPart);
            this.Controls.Add(this.lstLines);
            this.Controls.Add(this.editStack);
            this.Controls.Add(this.cmdCopy);
            this.Name = "dlgEdSkinScr";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Skin";
            this.Load += new System.EventHandler(this.dlgEdSkinScr_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbPart;
        private System.Windows.Forms.ListBox lstLines;
        private Gartevex.LorroVik.Engine.Panels.pVertStack editStack;
        private System.Windows.Forms.Button cmdCopy;
    }
}
