namespace Gartevex.LorroVik.Engine.Panels
{
    partial class pFind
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFilterMsg = new System.Windows.Forms.Label();
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.cmdNext = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdPrev = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdFilter = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdShowAll = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.SuspendLayout();
            // 
            // lblFilterMsg
            // 
            this.lblFilterMsg.AutoSize = true;
            this.lblFilterMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterMsg.ForeColor = System.Drawing.Color.Red;
            this.lblFilterMsg.Location = new System.Drawing.Point(3, 2);
            this.lblFilterMsg.Name = "lblFilterMsg";
            this.lblFilterMsg.Size = new System.Drawing.Size(35, 13);
            this.lblFilterMsg.TabIndex = 1;
            this.lblFilterMsg.Text = "Find:";
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(3, 5);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(30, 13);
            this.lblFind.TabIndex = 2;
            this.lblFind.Text = "Find:";
            // 
            // txtFind
            // 
            this.txtFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.Location = new System.Drawing.Point(36, 0);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(296, 20);
            this.txtFind.TabIndex = 3;
            this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.BackColor = System.Drawing.Color.Lavender;
            this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNext.Image = global::Gartevex.Properties.Resources.iDown;
            this.cmdNext.Location = new System.Drawing.Point(338, 0);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(22, 20);
            this.cmdNext.TabIndex = 4;
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdPrev
            // 
            this.cmdPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPrev.BackColor = System.Drawing.Color.Lavender;
            this.cmdPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPrev.Image = global::Gartevex.Properties.Resources.iUp;
            this.cmdPrev.Location = new System.Drawing.Point(360, 0);
            this.cmdPrev.Name = "cmdPrev";
            this.cmdPrev.Size = new System.Drawing.Size(22, 20);
            this.cmdPrev.TabIndex = 4;
            this.cmdPrev.UseVisualStyleBackColor = true;
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // cmdFilter
            // 
            this.cmdFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFilter.BackColor = System.Drawing.Color.Lavender;
            this.cmdFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFilter.Location = new System.Drawing.Point(388, 0);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(50, 22);
            this.cmdFilter.TabIndex = 4;
            this.cmdFilter.Text = "Filter";
            this.cmdFilter.UseVisualStyleBackColor = false;
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // cmdShowAll
            // 
            this.cmdShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdShowAll.BackColor = System.Drawing.Color.Lavender;
            this.cmdShowAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdShowAll.Location = new System.Drawing.Point(373, 0);
            this.cmdShowAll.Name = "cmdShowAll";
            this.cmdShowAll.Size = new System.Drawing.Size(65, 22);
            this.cmdShowAll.TabIndex = 4;
            this.cmdShowAll.Text = "Show All";
            this.cmdShowAll.UseVisualStyleBackColor = false;
            this.cmdShowAll.Click += new System.EventHandler(this.cmdShowAll_Click);
            // 
            // ucFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cmdShowAll);
            this.Controls.Add(this.cmdFilter);
            this.Controls.Add(this.cmdPrev);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.lblFilterMsg);
            this.Name = "ucFind";
            this.Size = new System.Drawing.Size(438, 22);
            this.Load += new System.EventHandler(this.ucFind_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFilterMsg;
        private System.Windows.Forms.Label lblFind;
        private Gartevex.LorroVik.Engine.Controls.acTextBox txtFind;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdNext;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdPrev;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdFilter;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdShowAll;
    }
}
