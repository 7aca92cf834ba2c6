namespace Gartevex.LorroVik.Forms.Reminder
{
    partial class frmRemdAttr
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
            this.fldSubject = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldIsPublic = new Gartevex.LorroVik.Engine.Fields.AqBoolean();
            this.fldAssignee = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldRemindDays = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(562, 163);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldSubject);
            this.panCtrls.Controls.Add(this.fldIsPublic);
            this.panCtrls.Controls.Add(this.fldAssignee);
            this.panCtrls.Controls.Add(this.fldRemindDays);
            this.panCtrls.Controls.Add(this.fldDate);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(467, 155);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(475, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 92);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(475, 100);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldSubject
            // 
            this.fldSubject.aqStrID = "f_subject";
            this.fldSubject.BackColor = System.Drawing.Color.Transparent;
            this.fldSubject.Error = "";
            this.fldSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSubject.IsFieldRequired = true;
            this.fldSubject.LableAlignID = "1";
            this.fldSubject.Location = new System.Drawing.Point(6, 6);
            this.fldSubject.Margin = new System.Windows.Forms.Padding(1);
            this.fldSubject.MaxLength = 32767;
            this.fldSubject.Name = "fldSubject";
            this.fldSubject.Size = new System.Drawing.Size(445, 31);
            this.fldSubject.TabIndex = 11;
            // 
            // fldIsPublic
            // 
            this.fldIsPublic.aqStrID = "f_is_public";
            this.fldIsPublic.BackColor = System.Drawing.Color.Transparent;
            this.fldIsPublic.Error = "";
            this.fldIsPublic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldIsPublic.IsFieldRequired = true;
            this.fldIsPublic.LableAlignID = null;
            this.fldIsPublic.Location = new System.Drawing.Point(6, 103);
            this.fldIsPublic.Margin = new System.Windows.Forms.Padding(1);
            this.fldIsPublic.Name = "fldIsPublic";
            this.fldIsPublic.Size = new System.Drawing.Size(321, 29);
            this.fldIsPublic.TabIndex = 15;
            // 
            // fldAssignee
            // 
            this.fldAssignee.aqStrID = "f_assign_to";
            this.fldAssignee.BackColor = System.Drawing.Color.Transparent;
            this.fldAssignee.DataSource = "user";
            this.fldAssignee.Error = "";
            this.fldAssignee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAssignee.IsFieldRequired = true;
            this.fldAssignee.LableAlignID = "1";
            this.fldAssignee.Location = new System.Drawing.Point(6, 39);
            this.fldAssignee.Margin = new System.Windows.Forms.Padding(1);
            this.fldAssignee.Name = "fldAssignee";
            this.fldAssignee.Size = new System.Drawing.Size(243, 31);
            this.fldAssignee.TabIndex = 12;
            // 
            // fldRemindDays
            // 
            this.fldRemindDays.aqStrID = "f_remind_num_days";
            this.fldRemindDays.BackColor = System.Drawing.Color.Transparent;
            this.fldRemindDays.Error = "";
            this.fldRemindDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemindDays.LableAlignID = null;
            this.fldRemindDays.Location = new System.Drawing.Point(6, 70);
            this.fldRemindDays.Margin = new System.Windows.Forms.Padding(1);
            this.fldRemindDays.Name = "fldRemindDays";
            this.fldRemindDays.Size = new System.Drawing.Size(321, 31);
            this.fldRemindDays.TabIndex = 14;
            // 
            // fldDate
            // 
            this.fldDate.aqStrID = "f_due_date";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.IsNonAccounting = true;
            this.fldDate.LableAlignID = null;
            this.fldDate.Location = new System.Drawing.Point(255, 38);
            this.fldDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(196, 31);
            this.fldDate.TabIndex = 13;
            // 
            // frmRemdAttr
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(562, 202);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmRemdAttr";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqString fldSubject;
        private Gartevex.LorroVik.Engine.Fields.AqBoolean fldIsPublic;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldAssignee;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldRemindDays;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldDate;
    }
}
