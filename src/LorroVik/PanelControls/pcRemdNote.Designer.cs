namespace Gartevex.LorroVik.PanelControls
{
    partial class pcRemdNote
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
            this.panRemonder = new System.Windows.Forms.Panel();
            this.lblReminder = new System.Windows.Forms.Label();
            this.lblRemCpt = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.cmdCreateRmd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEditRmd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblNote = new System.Windows.Forms.Label();
            this.panNote = new System.Windows.Forms.Panel();
            this.lblNoteCpt = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.cmdEditNote = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panRemonder.SuspendLayout();
            this.panNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // panRemonder
            // 
            this.panRemonder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panRemonder.BackColor = System.Drawing.Color.Gainsboro;
            this.panRemonder.Controls.Add(this.lblReminder);
            this.panRemonder.Controls.Add(this.lblRemCpt);
            this.panRemonder.Controls.Add(this.cmdCreateRmd);
            this.panRemonder.Controls.Add(this.cmdEditRmd);
            this.panRemonder.Location = new System.Drawing.Point(0, 0);
            this.panRemonder.Name = "panRemonder";
            this.panRemonder.Size = new System.Drawing.Size(431, 27);
            this.panRemonder.TabIndex = 3;
            // 
            // lblReminder
            // 
            this.lblReminder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminder.Location = new System.Drawing.Point(78, 5);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.Size = new System.Drawing.Size(172, 15);
            this.lblReminder.TabIndex = 2;
            this.lblReminder.Text = "label3";
            // 
            // lblRemCpt
            // 
            this.lblRemCpt.aqStrID = "t_reminder";
            this.lblRemCpt.AutoSize = true;
            this.lblRemCpt.Location = new System.Drawing.Point(4, 4);
            this.lblRemCpt.Name = "lblRemCpt";
            this.lblRemCpt.Size = new System.Drawing.Size(62, 15);
            this.lblRemCpt.TabIndex = 1;
            this.lblRemCpt.Text = "Reminder";
            // 
            // cmdCreateRmd
            // 
            this.cmdCreateRmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCreateRmd.aqStrID = "b_add";
            this.cmdCreateRmd.AutoSize = true;
            this.cmdCreateRmd.BackColor = System.Drawing.Color.Transparent;
            this.cmdCreateRmd.FlatAppearance.BorderSize = 0;
            this.cmdCreateRmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCreateRmd.Location = new System.Drawing.Point(286, 0);
            this.cmdCreateRmd.Name = "cmdCreateRmd";
            this.cmdCreateRmd.Size = new System.Drawing.Size(58, 25);
            this.cmdCreateRmd.TabIndex = 0;
            this.cmdCreateRmd.TabStop = false;
            this.cmdCreateRmd.Text = "Add";
            this.cmdCreateRmd.UseVisualStyleBackColor = true;
            this.cmdCreateRmd.Click += new System.EventHandler(this.cmdCreateRmd_Click);
            // 
            // cmdEditRmd
            // 
            this.cmdEditRmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditRmd.aqStrID = "b_edit";
            this.cmdEditRmd.AutoSize = true;
            this.cmdEditRmd.BackColor = System.Drawing.Color.Transparent;
            this.cmdEditRmd.FlatAppearance.BorderSize = 0;
            this.cmdEditRmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditRmd.Location = new System.Drawing.Point(356, 0);
            this.cmdEditRmd.Name = "cmdEditRmd";
            this.cmdEditRmd.Size = new System.Drawing.Size(58, 25);
            this.cmdEditRmd.TabIndex = 0;
            this.cmdEditRmd.TabStop = false;
            this.cmdEditRmd.Text = "Edit";
            this.cmdEditRmd.UseVisualStyleBackColor = true;
            this.cmdEditRmd.Click += new System.EventHandler(this.cmdEditRmd_Click);
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNote.Location = new System.Drawing.Point(52, 6);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(239, 15);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "label3";
            // 
            // panNote
            // 
            this.panNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panNote.BackColor = System.Drawing.Color.Gainsboro;
            this.panNote.Controls.Add(this.lblNote);
            this.panNote.Controls.Add(this.lblNoteCpt);
            this.panNote.Controls.Add(this.cmdEditNote);
            this.panNote.Location = new System.Drawing.Point(0, 28);
            this.panNote.Name = "panNote";
            this.panNote.Size = new System.Drawing.Size(431, 25);
            this.panNote.TabIndex = 2;
            // 
            // lblNoteCpt
            // 
            this.lblNoteCpt.aqStrID = "t_note";
            this.lblNoteCpt.AutoSize = true;
            this.lblNoteCpt.Location = new System.Drawing.Point(4, 6);
            this.lblNoteCpt.Name = "lblNoteCpt";
            this.lblNoteCpt.Size = new System.Drawing.Size(33, 15);
            this.lblNoteCpt.TabIndex = 1;
            this.lblNoteCpt.Text = "Note";
            // 
            // cmdEditNote
            // 
            this.cmdEditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditNote.aqStrID = "b_edit";
            this.cmdEditNote.AutoSize = true;
            this.cmdEditNote.BackColor = System.Drawing.Color.Transparent;
            this.cmdEditNote.FlatAppearance.BorderSize = 0;
            this.cmdEditNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditNote.Location = new System.Drawing.Point(356, 0);
            this.cmdEditNote.Name = "cmdEditNote";
            this.cmdEditNote.Size = new System.Drawing.Size(58, 25);
            this.cmdEditNote.TabIndex = 0;
            this.cmdEditNote.TabStop = false;
            this.cmdEditNote.Text = "Edit";
            this.cmdEditNote.UseVisualStyleBackColor = true;
            this.cmdEditNote.Click += new System.EventHandler(this.cmdEditNote_Click);
            // 
            // pcRemdNote
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panRemonder);
            this.Controls.Add(this.panNote);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "pcRemdNote";
            this.Size = new System.Drawing.Size(431, 54);
            this.panRemonder.ResumeLayout(false);
            this.panRemonder.PerformLayout();
            this.panNote.ResumeLayout(false);
            this.panNote.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panRemonder;
        private System.Windows.Forms.Label lblReminder;
        private Gartevex.LorroVik.Engine.Controls.acLabel lblRemCpt;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEditRmd;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCreateRmd;
        private Gartevex.LorroVik.Engine.Controls.acLabel lblNoteCpt;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Panel panNote;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEditNote;
    }
}
