using Gartevex.LorroVik.Engine.Controls;
namespace Gartevex.LorroVik.Forms.Comp
{
    partial class ucCompVer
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblDataVer = new System.Windows.Forms.Label();
            this.cmdDel = new acButton();
            this.cmdOpen = new acButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "label1";
            // 
            // lblDataVer
            // 
            this.lblDataVer.AutoSize = true;
            this.lblDataVer.Location = new System.Drawing.Point(7, 28);
            this.lblDataVer.Name = "lblDataVer";
            this.lblDataVer.Size = new System.Drawing.Size(35, 13);
            this.lblDataVer.TabIndex = 0;
            this.lblDataVer.Text = "label1";
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = "b_del_ver";
            this.cmdDel.BackColor = System.Drawing.Color.Transparent;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(282, 46);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(137, 23);
            this.cmdDel.TabIndex = 1;
            this.cmdDel.Text = "Delete This Data";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // cmdOpen
            // 
            this.cmdOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOpen.aqStrID = "b_open_readonly";
            this.cmdOpen.BackColor = System.Drawing.Color.Transparent;
            this.cmdOpen.FlatAppearance.BorderSize = 0;
            this.cmdOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOpen.Location = new System.Drawing.Point(139, 46);
            this.cmdOpen.Name = "cmdOpen";
            this.cmdOpen.Size = new System.Drawing.Size(137, 23);
            this.cmdOpen.TabIndex = 1;
            this.cmdOpen.Text = "Open to View Data";
            this.cmdOpen.UseVisualStyleBackColor = true;
            this.cmdOpen.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // ucCompVer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cmdDel);
            this.Controls.Add(this.cmdOpen);
            this.Controls.Add(this.lblDataVer);
            this.Controls.Add(this.lblName);
            this.Name = "ucCompVer";
            this.Size = new System.Drawing.Size(422, 72);
            this.Load += new System.EventHandler(this.ucCompVer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDataVer;
        private acButton cmdOpen;
        private acButton cmdDel;
    }
}
