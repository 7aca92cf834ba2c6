namespace Gartevex.LorroVik.Forms.Reminder
{
    partial class frmReminderEntry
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCompleted = new System.Windows.Forms.Label();
            this.panActions = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.fldLogHist = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.fldSubject = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fldIsPublic = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.fldDueDate = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.fldAssigne = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.panAttr = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.cmdRemdAttr = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdShowAttached = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblAttach = new System.Windows.Forms.Label();
            this.acSplitter1 = new Gartevex.LorroVik.Engine.Controls.acSplitter();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panAttr.SuspendLayout();
            this.acSplitter1.Panel1.SuspendLayout();
            this.acSplitter1.Panel2.SuspendLayout();
            this.acSplitter1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(589, 539);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.acSplitter1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(494, 531);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(502, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 468);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(502, 476);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // lblCompleted
            // 
            this.lblCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompleted.AutoSize = true;
            this.lblCompleted.BackColor = System.Drawing.Color.Transparent;
            this.lblCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompleted.Location = new System.Drawing.Point(403, 4);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(76, 15);
            this.lblCompleted.TabIndex = 19;
            this.lblCompleted.Text = "Completed";
            this.lblCompleted.Visible = false;
            // 
            // panActions
            // 
            this.panActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panActions.AutoScroll = true;
            this.panActions.BackColor = System.Drawing.Color.White;
            this.panActions.Location = new System.Drawing.Point(3, 3);
            this.panActions.Name = "panActions";
            this.panActions.Size = new System.Drawing.Size(481, 175);
            this.panActions.TabIndex = 18;
            // 
            // fldLogHist
            // 
            this.fldLogHist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldLogHist.aqStrID = null;
            this.fldLogHist.BackColor = System.Drawing.Color.White;
            this.fldLogHist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fldLogHist.IsMsgParsing = true;
            this.fldLogHist.Location = new System.Drawing.Point(3, 108);
            this.fldLogHist.Name = "fldLogHist";
            this.fldLogHist.Size = new System.Drawing.Size(482, 202);
            this.fldLogHist.SMLText = "";
            this.fldLogHist.TabIndex = 17;
            // 
            // fldSubject
            // 
            this.fldSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSubject.aqStrID = "f_subject";
            this.fldSubject.BackColor = System.Drawing.Color.Transparent;
            this.fldSubject.Error = "";
            this.fldSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSubject.LableAlignID = null;
            this.fldSubject.Location = new System.Drawing.Point(3, 4);
            this.fldSubject.Margin = new System.Windows.Forms.Padding(0);
            this.fldSubject.Name = "fldSubject";
            this.fldSubject.Size = new System.Drawing.Size(397, 29);
            this.fldSubject.TabIndex = 21;
            this.fldSubject.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.fldIsPublic, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.fldDueDate, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fldAssigne, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 36);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(475, 29);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // fldIsPublic
            // 
            this.fldIsPublic.aqStrID = "ct_public";
            this.fldIsPublic.BackColor = System.Drawing.Color.Transparent;
            this.fldIsPublic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldIsPublic.Error = "";
            this.fldIsPublic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldIsPublic.LableAlignID = null;
            this.fldIsPublic.Location = new System.Drawing.Point(316, 0);
            this.fldIsPublic.Margin = new System.Windows.Forms.Padding(0);
            this.fldIsPublic.Name = "fldIsPublic";
            this.fldIsPublic.Size = new System.Drawing.Size(159, 29);
            this.fldIsPublic.TabIndex = 23;
            this.fldIsPublic.TabStop = false;
            // 
            // fldDueDate
            // 
            this.fldDueDate.aqStrID = "f_due_date";
            this.fldDueDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldDueDate.Error = "";
            this.fldDueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDueDate.LableAlignID = null;
            this.fldDueDate.Location = new System.Drawing.Point(158, 0);
            this.fldDueDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldDueDate.Name = "fldDueDate";
            this.fldDueDate.Size = new System.Drawing.Size(158, 29);
            this.fldDueDate.TabIndex = 23;
            this.fldDueDate.TabStop = false;
            // 
            // fldAssigne
            // 
            this.fldAssigne.aqStrID = "t_assigned_to";
            this.fldAssigne.BackColor = System.Drawing.Color.Transparent;
            this.fldAssigne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldAssigne.Error = "";
            this.fldAssigne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAssigne.LableAlignID = null;
            this.fldAssigne.Location = new System.Drawing.Point(0, 0);
            this.fldAssigne.Margin = new System.Windows.Forms.Padding(0);
            this.fldAssigne.Name = "fldAssigne";
            this.fldAssigne.Size = new System.Drawing.Size(158, 29);
            this.fldAssigne.TabIndex = 0;
            this.fldAssigne.TabStop = false;
            // 
            // panAttr
            // 
            this.panAttr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panAttr.aqHasTitle = false;
            this.panAttr.aqStrID = null;
            this.panAttr.BackColor = System.Drawing.Color.Transparent;
            this.panAttr.Controls.Add(this.cmdRemdAttr);
            this.panAttr.Controls.Add(this.fldSubject);
            this.panAttr.Controls.Add(this.lblCompleted);
            this.panAttr.Controls.Add(this.tableLayoutPanel1);
            this.panAttr.Location = new System.Drawing.Point(3, 3);
            this.panAttr.Name = "panAttr";
            this.panAttr.Size = new System.Drawing.Size(481, 102);
            this.panAttr.TabIndex = 23;
            this.panAttr.Text = "<NULL>";
            // 
            // cmdRemdAttr
            // 
            this.cmdRemdAttr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemdAttr.aqStrID = "t_change";
            this.cmdRemdAttr.BackColor = System.Drawing.Color.Transparent;
            this.cmdRemdAttr.FlatAppearance.BorderSize = 0;
            this.cmdRemdAttr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRemdAttr.Location = new System.Drawing.Point(362, 72);
            this.cmdRemdAttr.Name = "cmdRemdAttr";
            this.cmdRemdAttr.Size = new System.Drawing.Size(116, 23);
            this.cmdRemdAttr.TabIndex = 23;
            this.cmdRemdAttr.Text = "Change";
            this.cmdRemdAttr.UseVisualStyleBackColor = true;
            this.cmdRemdAttr.Click += new System.EventHandler(this.cmdRemdAttr_Click);
            // 
            // cmdShowAttached
            // 
            this.cmdShowAttached.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdShowAttached.aqStrID = "t_open";
            this.cmdShowAttached.BackColor = System.Drawing.Color.Transparent;
            this.cmdShowAttached.FlatAppearance.BorderSize = 0;
            this.cmdShowAttached.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdShowAttached.Location = new System.Drawing.Point(336, 183);
            this.cmdShowAttached.Name = "cmdShowAttached";
            this.cmdShowAttached.Size = new System.Drawing.Size(148, 23);
            this.cmdShowAttached.TabIndex = 25;
            this.cmdShowAttached.Text = "Open";
            this.cmdShowAttached.UseVisualStyleBackColor = true;
            this.cmdShowAttached.Visible = false;
            this.cmdShowAttached.Click += new System.EventHandler(this.cmdShowAttached_Click);
            // 
            // lblAttach
            // 
            this.lblAttach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttach.AutoSize = true;
            this.lblAttach.BackColor = System.Drawing.Color.Transparent;
            this.lblAttach.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAttach.Location = new System.Drawing.Point(117, 187);
            this.lblAttach.Name = "lblAttach";
            this.lblAttach.Size = new System.Drawing.Size(213, 15);
            this.lblAttach.TabIndex = 24;
            this.lblAttach.Text = "A voucher is attached to this reminder.";
            this.lblAttach.Visible = false;
            // 
            // acSplitter1
            // 
            this.acSplitter1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.acSplitter1.BackColor = System.Drawing.Color.Transparent;
            this.acSplitter1.Config = "0.595057034220532";
            this.acSplitter1.Location = new System.Drawing.Point(3, 3);
            this.acSplitter1.Name = "acSplitter1";
            this.acSplitter1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // acSplitter1.Panel1
            // 
            this.acSplitter1.Panel1.Controls.Add(this.panAttr);
            this.acSplitter1.Panel1.Controls.Add(this.fldLogHist);
            // 
            // acSplitter1.Panel2
            // 
            this.acSplitter1.Panel2.Controls.Add(this.panActions);
            this.acSplitter1.Panel2.Controls.Add(this.cmdShowAttached);
            this.acSplitter1.Panel2.Controls.Add(this.lblAttach);
            this.acSplitter1.Size = new System.Drawing.Size(488, 526);
            this.acSplitter1.SplitterDistance = 313;
            this.acSplitter1.SplitterWidth = 4;
            this.acSplitter1.TabIndex = 27;
            // 
            // frmReminderEntry
            // 
            this.aqButtons = "b_close";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(589, 578);
            this.ControlBox = false;
            this.Name = "frmReminderEntry";
            this.Load += new System.EventHandler(this.frmReminderEntry_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panAttr.ResumeLayout(false);
            this.panAttr.PerformLayout();
            this.acSplitter1.Panel1.ResumeLayout(false);
            this.acSplitter1.Panel2.ResumeLayout(false);
            this.acSplitter1.Panel2.PerformLayout();
            this.acSplitter1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCompleted;
        private Gartevex.LorroVik.Engine.Panels.pVertStack panActions;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML fldLogHist;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldSubject;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldIsPublic;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldDueDate;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldAssigne;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox panAttr;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdRemdAttr;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdShowAttached;
        private System.Windows.Forms.Label lblAttach;
        private Gartevex.LorroVik.Engine.Controls.acSplitter acSplitter1;
    }
}
