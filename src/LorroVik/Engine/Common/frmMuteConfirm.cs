/*
 * Modal Yes/No confirmation that shows an HTML message from the form's resources and returns the
 * choice as DialogResult.Yes or DialogResult.No; each button sets the result and closes the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Engine.Common {
    public class frmMuteConfirm : Form {
        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Controls.acButton acButton1;
        private Gartevex.LorroVik.Engine.Controls.acButton acButton2;
        private Gartevex.HTMLRender.HtmlPanel htmlPanel1;

        public frmMuteConfirm() {
            InitializeComponent();
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog already ends the dialog, and Close
        /// also closes it when it was shown otherwise.
        /// </summary>
        private void acButton1_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void acButton2_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.No;
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMuteConfirm));
            this.acButton2 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acButton1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.htmlPanel1 = new Gartevex.HTMLRender.HtmlPanel();
            this.SuspendLayout();
            // 
            // acButton2
            // 
            this.acButton2.aqStrID = "t_no";
            this.acButton2.BackColor = System.Drawing.Color.Transparent;
            this.acButton2.FlatAppearance.BorderSize = 0;
            this.acButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acButton2.Location = new System.Drawing.Point(267, 191);
            this.acButton2.Name = "acButton2";
            this.acButton2.Size = new System.Drawing.Size(113, 25);
            this.acButton2.TabIndex = 9;
            this.acButton2.Text = "No";
            this.acButton2.UseVisualStyleBackColor = true;
            this.acButton2.Click += new System.EventHandler(this.acButton2_Click);
            // 
            // acButton1
            // 
            this.acButton1.aqStrID = "t_yes";
            this.acButton1.BackColor = System.Drawing.Color.Transparent;
            this.acButton1.FlatAppearance.BorderSize = 0;
            this.acButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acButton1.Location = new System.Drawing.Point(148, 191);
            this.acButton1.Name = "acButton1";
            this.acButton1.Size = new System.Drawing.Size(113, 25);
            this.acButton1.TabIndex = 9;
            this.acButton1.Text = "Yes";
            this.acButton1.UseVisualStyleBackColor = true;
            this.acButton1.Click += new System.EventHandler(this.acButton1_Click);
            // 
            // htmlPanel1
            // 
            this.htmlPanel1.aqStrID = "smlMute";
            this.htmlPanel1.aqType = Gartevex.HTMLRender.StyleSheetType.helppanel;
            this.htmlPanel1.AutoScroll = true;
            this.htmlPanel1.AutoScrollMinSize = new System.Drawing.Size(491, 164);
            this.htmlPanel1.BackColor = System.Drawing.Color.Transparent;
            this.htmlPanel1.Location = new System.Drawing.Point(12, 5);
            this.htmlPanel1.Name = "htmlPanel1";
            this.htmlPanel1.Size = new System.Drawing.Size(491, 180);
            this.htmlPanel1.TabIndex = 10;
            this.htmlPanel1.Text = resources.GetString("htmlPanel1.Text");
            // 
            // frmMuteConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(535, 231);
            this.Controls.Add(this.htmlPanel1);
            this.Controls.Add(this.acButton2);
            this.Controls.Add(this.acButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMuteConfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mute Message";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
