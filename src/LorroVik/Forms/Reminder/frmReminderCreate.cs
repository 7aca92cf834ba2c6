/*
 * Lets the user fill in a new reminder. The constructor keeps the caller's ReminderInfo and
 * prefills the comment text, SetValues sets the assignee field to Guid.Empty, and ReadData writes
 * the field values back into that same ReminderInfo and into the public comments field, where the
 * caller reads them.
 */
using System;
using System.ComponentModel;
using GARTEVEX.Core;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;
namespace Gartevex.LorroVik.Forms.Reminder
{
    public class frmReminderCreate : Gartevex.LorroVik.Engine.Forms.af
	{
	    private GARTEVEX.Core.ObjList.ReminderInfo info;

	    public String comments;
        private System.ComponentModel.IContainer components;

        private Gartevex.LorroVik.Engine.Fields.AqTextBlock fldComments;

        private Gartevex.LorroVik.Engine.Fields.AqString fldSubject;

        private Gartevex.LorroVik.Engine.Fields.AqBoolean fldIsPublic;

        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldAssignee;

        private Gartevex.LorroVik.Engine.Fields.AqInteger fldRemindDays;

        private Gartevex.LorroVik.Engine.Fields.AqDate fldDate;

		
		
		    public frmReminderCreate(GARTEVEX.Core.ObjList.ReminderInfo info,String comments)
        {
			this.info = info;

			// The fields are created in InitializeComponent, so they can only be set after it
			// runs; the MaxLength of 80 set below replaces the designer's 32767.
			InitializeComponent();

			_VidNames.Insert(0, "reminders");
			HelpTag = "bg_reminders";

			fldComments.Set(comments);
            fldSubject.MaxLength = 80;
        }

		protected override void SetValues()
		{
            fldAssignee.Set(System.Guid.Empty);


		}

		public override void ReadData()
		{

			info.subject = fldSubject.Get();
			// A blank assignee falls back to OLManager.Users.SelectedUserId, and a blank date
			// falls back to DateTime.Now, including the current time of day.
			if(fldAssignee.FldIsBlank())
				info.assignee = GARTEVEX.Core.ObjList.OLManager.Users.SelectedUserId;
			else
				info.assignee = fldAssignee.Get();
			if(fldDate.FldIsBlank())
				info.duedate = DateTime.Now;
			else
				info.duedate = fldDate.Get();
			info.remdDays = fldRemindDays.Get();
			info.ispublic = fldIsPublic.Get();
			// The comment text goes back only through the public comments field, not through info.
			comments = fldComments.Get();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldComments = new Gartevex.LorroVik.Engine.Fields.AqTextBlock();
            this.fldIsPublic = new Gartevex.LorroVik.Engine.Fields.AqBoolean();
            this.fldRemindDays = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldAssignee = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldSubject = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(555, 307);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldComments);
            this.panCtrls.Controls.Add(this.fldSubject);
            this.panCtrls.Controls.Add(this.fldIsPublic);
            this.panCtrls.Controls.Add(this.fldAssignee);
            this.panCtrls.Controls.Add(this.fldRemindDays);
            this.panCtrls.Controls.Add(this.fldDate);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(460, 299);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(468, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 236);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(468, 244);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldComments
            // 
            this.fldComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldComments.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldComments.aqStrID = "t_comments";
            this.fldComments.BackColor = System.Drawing.Color.Transparent;
            this.fldComments.Error = "";
            this.fldComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldComments.LableAlignID = null;
            this.fldComments.Location = new System.Drawing.Point(9, 138);
            this.fldComments.Margin = new System.Windows.Forms.Padding(1);
            this.fldComments.MaxLength = 300;
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new System.Drawing.Size(438, 154);
            this.fldComments.TabIndex = 11;
            // 
            // fldIsPublic
            // 
            this.fldIsPublic.aqStrID = "f_is_public";
            this.fldIsPublic.BackColor = System.Drawing.Color.Transparent;
            this.fldIsPublic.Error = "";
            this.fldIsPublic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldIsPublic.IsFieldRequired = true;
            this.fldIsPublic.LableAlignID = null;
            this.fldIsPublic.Location = new System.Drawing.Point(9, 107);
            this.fldIsPublic.Margin = new System.Windows.Forms.Padding(1);
            this.fldIsPublic.Name = "fldIsPublic";
            this.fldIsPublic.Size = new System.Drawing.Size(321, 29);
            this.fldIsPublic.TabIndex = 10;
            // 
            // fldRemindDays
            // 
            this.fldRemindDays.aqStrID = "f_remind_num_days";
            this.fldRemindDays.BackColor = System.Drawing.Color.Transparent;
            this.fldRemindDays.Error = "";
            this.fldRemindDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemindDays.LableAlignID = null;
            this.fldRemindDays.Location = new System.Drawing.Point(9, 74);
            this.fldRemindDays.Margin = new System.Windows.Forms.Padding(1);
            this.fldRemindDays.Name = "fldRemindDays";
            this.fldRemindDays.Size = new System.Drawing.Size(293, 31);
            this.fldRemindDays.TabIndex = 9;
            // 
            // fldDate
            // 
            this.fldDate.aqStrID = "f_due_date";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.IsNonAccounting = true;
            this.fldDate.LableAlignID = null;
            this.fldDate.Location = new System.Drawing.Point(258, 41);
            this.fldDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(196, 31);
            this.fldDate.TabIndex = 8;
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
            this.fldAssignee.Location = new System.Drawing.Point(9, 41);
            this.fldAssignee.Margin = new System.Windows.Forms.Padding(1);
            this.fldAssignee.Name = "fldAssignee";
            this.fldAssignee.Size = new System.Drawing.Size(243, 31);
            this.fldAssignee.TabIndex = 7;
            // 
            // fldSubject
            // 
            this.fldSubject.aqStrID = "f_subject";
            this.fldSubject.BackColor = System.Drawing.Color.Transparent;
            this.fldSubject.Error = "";
            this.fldSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSubject.IsFieldRequired = true;
            this.fldSubject.LableAlignID = "1";
            this.fldSubject.Location = new System.Drawing.Point(9, 8);
            this.fldSubject.Margin = new System.Windows.Forms.Padding(1);
            this.fldSubject.MaxLength = 32767;
            this.fldSubject.Name = "fldSubject";
            this.fldSubject.Size = new System.Drawing.Size(445, 31);
            this.fldSubject.TabIndex = 6;
            // 
            // frmReminderCreate
            // 
			this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(555, 346);
            this.ControlBox = false;
            this.Name = "frmReminderCreate";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
