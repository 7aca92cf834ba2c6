using Gartevex.Properties;

namespace Gartevex.LorroVik.Engine.Fields
{
    partial class AqTree
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.acTreeView tree;
        private Controls.acTextBox textbox;
        private Controls.acButton cmdNext;
        private Controls.acButton cmdPrev;
        private System.Windows.Forms.Panel panSearchCount;
        private System.Windows.Forms.Label lblMatchCount;
        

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
            this.tree = new Gartevex.LorroVik.Engine.Controls.acTreeView();
            this.textbox = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.cmdNext = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdPrev = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panSearchCount = new System.Windows.Forms.Panel();
            this.lblMatchCount = new System.Windows.Forms.Label();
            this.panControl.SuspendLayout();
            this.panSearchCount.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.panSearchCount);
            this.panControl.Controls.Add(this.textbox);
            this.panControl.Controls.Add(this.tree);
            this.panControl.Size = new System.Drawing.Size(170, 189);
            // 
            // tree
            // 
            this.tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tree.HideSelection = false;
            this.tree.Location = new System.Drawing.Point(0, 21);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(170, 167);
            this.tree.TabIndex = 1;
            this.tree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterCheck);
            this.tree.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // textbox
            // 
            this.textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox.Location = new System.Drawing.Point(0, 0);
            this.textbox.Name = "textbox";
            this.textbox.Size = new System.Drawing.Size(170, 21);
            this.textbox.TabIndex = 0;
            this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // cmdNext
            // 
            this.cmdNext.aqStrID = null;
            this.cmdNext.BackColor = System.Drawing.Color.Lavender;
            this.cmdNext.FlatAppearance.BorderSize = 0;
            this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNext.Image = global::Gartevex.Properties.Resources.iDown;
            this.cmdNext.Location = new System.Drawing.Point(0, 0);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(20, 20);
            this.cmdNext.TabIndex = 8;
            this.cmdNext.TabStop = false;
            this.cmdNext.Text = "<NULL>";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdPrev
            // 
            this.cmdPrev.aqStrID = null;
            this.cmdPrev.BackColor = System.Drawing.Color.Lavender;
            this.cmdPrev.FlatAppearance.BorderSize = 0;
            this.cmdPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPrev.Image = global::Gartevex.Properties.Resources.iUp;
            this.cmdPrev.Location = new System.Drawing.Point(19, 0);
            this.cmdPrev.Name = "cmdPrev";
            this.cmdPrev.Size = new System.Drawing.Size(20, 20);
            this.cmdPrev.TabIndex = 8;
            this.cmdPrev.TabStop = false;
            this.cmdPrev.Text = "<NULL>";
            this.cmdPrev.UseVisualStyleBackColor = true;
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // panSearchCount
            // 
            this.panSearchCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panSearchCount.Controls.Add(this.lblMatchCount);
            this.panSearchCount.Controls.Add(this.cmdNext);
            this.panSearchCount.Controls.Add(this.cmdPrev);
            this.panSearchCount.Location = new System.Drawing.Point(0, 22);
            this.panSearchCount.Name = "panSearchCount";
            this.panSearchCount.Size = new System.Drawing.Size(170, 23);
            this.panSearchCount.TabIndex = 9;
            this.panSearchCount.Visible = false;
            // 
            // lblMatchCount
            // 
            this.lblMatchCount.AutoSize = true;
            this.lblMatchCount.Location = new System.Drawing.Point(42, 4);
            this.lblMatchCount.Name = "lblMatchCount";
            this.lblMatchCount.Size = new System.Drawing.Size(41, 15);
            this.lblMatchCount.TabIndex = 9;
            this.lblMatchCount.Text = "label1";
            // 
            // AqTree
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqTree";
            this.Size = new System.Drawing.Size(232, 190);
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.panSearchCount.ResumeLayout(false);
            this.panSearchCount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
