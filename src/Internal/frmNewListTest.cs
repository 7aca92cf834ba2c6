/*
 * Test window for the editable list control. On load it calls EnableAll(true) on the shared
 * accounts list and then binds that same list as the control's data source, so the control works
 * directly on the shared object rather than on a separate list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Internal
{
    public class frmNewListTest : Form
    {
        private IContainer components;
        private ucEList ucEList1;

        public frmNewListTest()
        {
            InitializeComponent();
        }

        private void frmNewListTest_Load(object sender, EventArgs e)
        {
            OLManager.Accounts.EnableAll(true);
            ucEList1.DataSource = OLManager.Accounts;
        }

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
            this.ucEList1 = new ucEList();
            this.SuspendLayout();
            // 
            // ucEList1
            // 
            this.ucEList1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.ucEList1.Location = new Point(12, 28);
            this.ucEList1.Name = "ucEList1";
            this.ucEList1.Size = new Size(266, 226);
            this.ucEList1.TabIndex = 0;
            // 
            // frmNewListTest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Controls.Add(this.ucEList1);
            this.Name = "frmNewListTest";
            this.Text = "frmNewListTest";
            this.Load += new EventHandler(this.frmNewListTest_Load);
            this.ResumeLayout(false);
        }
    }
}
