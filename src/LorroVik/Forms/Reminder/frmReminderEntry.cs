/*
 * Shows one reminder in a form: its attributes, its history, any attached object, and a stack of
 * action buttons. On load, the form builds the action buttons from the reminder's status and from
 * whether the current user created it. Each button keeps its ReminderButton in Tag. Clicking a
 * button opens a details dialog; on OK, ButtonClick changes the shared info object, saves it, logs
 * a new entry and closes this form with OK. The Change button edits the same info object through
 * another dialog, then saves it and refreshes the labels.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.Reminder
{
    public partial class frmReminderEntry : af
    {
        public const int bt_comment = 0;
        public const int bt_complete = 1;
        public const int bt_completeclose = 2;
        public const int bt_close = 3;
        public const int bt_reopen = 4;
        public const int bt_assign = 5;
        public const int bt_feedback = 6;

        /// <summary>
        /// The reminder being shown. ButtonClick and frmRemdAttr change this object in place, and
        /// OLManager.Reminders.Set saves it.
        /// </summary>
        ReminderInfo info;

        /// <summary>
        /// Stores info before InitializeComponent runs, because the designer hooks the Load handler
        /// that reads it.
        /// </summary>
        public frmReminderEntry(ReminderInfo info)
        {
            this.info = info;
            InitializeComponent();
            _VidNames.Insert(0, "reminders");
            HelpTag = "bg_reminders";
        }

        /// <summary>
        /// Builds a flat button with a fixed size. Tag holds the ReminderButton so that ButtonClick
        /// can recover the action from the sender.
        /// </summary>
        LorroVik.Engine.Controls.acButton GetButton(ReminderButton rb)
        {
            LorroVik.Engine.Controls.acButton b = new Gartevex.LorroVik.Engine.Controls.acButton();
            b.BackColor = System.Drawing.Color.Transparent;
            b.FlatAppearance.BorderSize = 0;
            b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            b.Location = new System.Drawing.Point(3, 3);
            b.Size = new System.Drawing.Size(541, 23);
            b.Text = rb.title;
            b.Name = rb.name;
            b.UseVisualStyleBackColor = true;
            b.Tag = rb;
            b.Click += new EventHandler(ButtonClick);
            return b;
        }

        /// <summary>
        /// Adds buttons to panActions.Controls in call order, so the order of the AddButton calls
        /// in the Load handler sets the stacking sequence.
        /// </summary>
        void AddButton(ReminderButton rb)
        {
            panActions.Controls.Add(GetButton(rb));
        }

        void AddAssignButton(ReminderButton rb)
        {
            panActions.Controls.Add(GetButton(rb));
        }

        /// <summary>
        /// Nothing changes unless the details dialog returns OK; on cancel this form stays open and
        /// info is untouched. On OK, the reminder is saved first and then a RemindrEntryInfo is
        /// added with the dialog's assignee and comment. For example, "Mark as Complete and Close"
        /// sets status Closed and stamps both the completed and closed fields with the current user
        /// and today's date.
        /// </summary>
        void ButtonClick(object sender, EventArgs e)
        {
            ReminderButton rb = (ReminderButton)((Control)sender).Tag;

            frmEditEntryDetails f = new frmEditEntryDetails(rb, info);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The assignee is replaced only when the dialog returned a non-empty id. The
                // logged entry still receives f.newassignee even when it is empty.
                if (f.newassignee != Guid.Empty)
                {
                    info.assignee = f.newassignee;
                }

                if (rb.newstate != -1)
                    info.status = rb.newstate;

                if (rb.setComplete)
                {
                    info.complitedby = OLManager.Users.SelectedUserId;
                    info.complitedon = GARTEVEX.Core.Common.Util.TrimTime( DateTime.Now);
                }

                if (rb.setClose)
                {
                    info.closedby = OLManager.Users.SelectedUserId;
                    info.closedon = GARTEVEX.Core.Common.Util.TrimTime(DateTime.Now);
                }

                OLManager.Reminders.Set(info);

                RemindrEntryInfo rei = OLManager.RemindrEntrys.GetEntry(info.id, rb.entrytype, f.newassignee, f.comment);
                OLManager.RemindrEntrys.AddNew(rei);

                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        #region Event Handlers

        /// <summary>
        /// Refreshes the read-only labels from info. It runs on load and again after the attributes
        /// are changed. The Completed label shows only when status equals ReminderInfo.Completed.
        /// </summary>
        void ShowAttribs()
        {
            fldSubject.Set(info.subject);
            fldAssigne.Set(OLManager.Users.GetName(info.assignee));
            fldDueDate.Set(GARTEVEX.Core.Common.Util.DateToStringDisp(info.duedate));
            fldIsPublic.Set(info.ispublic ? Gartevex.Core.Common.StrTable.GetString("t_yes") : Gartevex.Core.Common.StrTable.GetString("t_no"));
            lblCompleted.Visible = (info.status == ReminderInfo.Completed);
        }

        /// <summary>
        /// Returns early when no object is attached or the type is None, leaving the label and
        /// button hidden as the designer set them. For a type other than Account, Item or Voucher,
        /// both controls become visible but keep their designer texts.
        /// </summary>
        void ShowAttachObj()
        {
            if (info.atchobj == Guid.Empty || info.atchtype == RemindrEntryInfo.None)
                return;

            lblAttach.Visible = true;
            switch (info.atchtype)
            {
                case RemindrEntryInfo.Account:
                    lblAttach.Text = "An account is attached to this reminder.";
                    break;
                case RemindrEntryInfo.Item:
                    lblAttach.Text = "An item is attached to this reminder.";
                    break;
                case RemindrEntryInfo.Voucher:
                    lblAttach.Text = "A voucher is attached to this reminder.";
                    break;
            }
            cmdShowAttached.Visible = true;
            switch (info.atchtype)
            {
                case RemindrEntryInfo.Account:
                    cmdShowAttached.Text = "Show Attached Account.";
                    break;
                case RemindrEntryInfo.Item:
                    cmdShowAttached.Text = "Show Attached Item.";
                    break;
                case RemindrEntryInfo.Voucher:
                    cmdShowAttached.Text = "Show Attached Voucher.";
                    break;
            }
        }

        /// <summary>
        /// Fills the attributes, the attachment and the history before building buttons.
        /// GetHistorySML also returns the last assignee and the feedback target, which decide which
        /// buttons appear. Add Comment is always the first button.
        /// </summary>
        private void frmReminderEntry_Load(object sender, EventArgs e)
        {
            ShowAttribs();
            ShowAttachObj();

            Guid ASSIGNEDTO;
            Guid FEEDBACKTO;
            fldLogHist.SMLText = info.GetHistorySML(out ASSIGNEDTO, out FEEDBACKTO);
            fldLogHist.ScrollToBottom();

            AddButton(new ReminderButton("cmdCmt", "Add Comment", RemindrEntryInfo.Comment, -1, Guid.Empty, false, false));

            // The creator gets a feedback button when the history names a feedback target. On a
            // completed reminder, the creator gets Close plus an Incomplete option; this option
            // assigns the reminder back only when the last assignee is someone other than the
            // current user. Otherwise the creator gets Complete and Complete-and-Close.
            if (info.createdby == OLManager.Users.SelectedUserId)
            {
                if (FEEDBACKTO != Guid.Empty)
                    AddButton(new ReminderButton("cmdFeedback", "Provide Feedback and Assign to '" + OLManager.Users.GetName(FEEDBACKTO) + "'",
                        RemindrEntryInfo.Assignment, -1, FEEDBACKTO, false, false));

                if (info.status == ReminderInfo.Completed)
                {
                    AddButton(new ReminderButton("cmdClose", "Close", RemindrEntryInfo.Close, ReminderInfo.Closed, Guid.Empty, false, true));
                    // Incomplete buttons set status 0 directly instead of a named constant.
                    if (ASSIGNEDTO != OLManager.Users.SelectedUserId)
                        AddButton(new ReminderButton("cmdInactiveBack", "Mark as Incomplete and assign back to '" + OLManager.Users.GetName(ASSIGNEDTO) + "'",
                            RemindrEntryInfo.Incomplete, 0, ASSIGNEDTO, false, false));
                    else
                        AddButton(new ReminderButton("cmdIncomplete", "Mark as Incomplete",
                            RemindrEntryInfo.Incomplete, 0, Guid.Empty, false, false));
                }
                else
                {
                    AddButton(new ReminderButton("cmdComplete", "Mark as Complete", RemindrEntryInfo.Complete, ReminderInfo.Completed, Guid.Empty, true, false));
                    AddButton(new ReminderButton("cmdCompleteClose", "Mark as Complete and Close",
                        RemindrEntryInfo.CompleteClose, ReminderInfo.Closed, Guid.Empty, true, true));
                }

            }
            else
            {
                // Users who did not create the reminder cannot change its attributes. Their
                // buttons route the task back to the creator or mark it complete.
                cmdRemdAttr.Visible = false;

                if (info.status == ReminderInfo.Completed)
                {
                    AddButton(new ReminderButton("cmdAssignBack", "Assign Back to '" + OLManager.Users.GetName(info.createdby) + "'",
                        RemindrEntryInfo.Assignment, -1, info.createdby, false, false));
                    AddButton(new ReminderButton("cmdIncomplete", "Mark as Incomplete",
                        RemindrEntryInfo.Incomplete, 0, Guid.Empty, false, false));
                }
                else
                {
                    AddButton(new ReminderButton("cmdInactiveBack", "Mark as Complete and Assign Back to '" + OLManager.Users.GetName(info.createdby) + "'",
                        RemindrEntryInfo.Complete, ReminderInfo.Completed, info.createdby, true, false));
                    AddButton(new ReminderButton("cmdComplete", "Mark as Complete", RemindrEntryInfo.Complete, ReminderInfo.Completed, Guid.Empty, true, false));
                    AddButton(new ReminderButton("cmdAsk", "Ask '" + OLManager.Users.GetName(info.createdby) + "' More Details About the Task",
                        RemindrEntryInfo.Details, -1, info.createdby, false, false));
                }
            }

            OLManager.Users.EnableAll(false);
            int i;
            UserInfo userInfo;
            Panel panSep = null;
            // Adds one assign button per visible user, after a separator panel that is inserted on
            // the first iteration only, before any user filtering. The loop skips the creator, the
            // current assignee, the current user and the feedback target. For example, with
            // visible users A (creator), B (current user and assignee), C and D, only C and D get
            // buttons.
            for (i = 0; i < OLManager.Users.GetVisibleCount(); i++)
            {
                if (panSep == null)
                {
                    panSep = new Panel();
                    panSep.Height = 4;
                    panSep.BackColor = System.Drawing.Color.Transparent;
                    panActions.Controls.Add(panSep);
                }

                userInfo = (UserInfo)OLManager.Users.gcGet(OLManager.Users.GetId(i));

                if (userInfo.id != info.createdby &&
                    userInfo.id != info.assignee &&
                    userInfo.id != OLManager.Users.SelectedUserId &&
                    userInfo.id != FEEDBACKTO)
                {
                    AddButton(new ReminderButton("cmdAssign", "Assign to '" + userInfo.name + "'",
                        RemindrEntryInfo.Assignment, -1, userInfo.id, false, false));
                }
            }
        }

        /// <summary>
        /// On OK, saves the reminder edited by frmRemdAttr and refreshes the labels. The action
        /// buttons built on load are not rebuilt.
        /// </summary>
        private void cmdRemdAttr_Click(object sender, EventArgs e)
        {
            frmRemdAttr f = new frmRemdAttr(info);
            if (f.ShowDialog() == DialogResult.OK)
            {
                OLManager.Reminders.Set(info);
                ShowAttribs();
            }
        }

        /// <summary>
        /// Opens the attached object according to atchtype. Accounts and items open in a grid in
        /// show mode positioned on atchobj, and a voucher goes through VoucherList.EditVoucher. Any
        /// other type does nothing.
        /// </summary>
        private void cmdShowAttached_Click(object sender, EventArgs e)
        {
            switch (info.atchtype)
            {
                case RemindrEntryInfo.Account:
                    {
                        LorroVik.Forms.ObjList.frmAccountGrid ag = new Gartevex.LorroVik.Forms.ObjList.frmAccountGrid(ObjListMode.show, info.atchobj, new SelectionCriteria(scType.all));
                        ag.ShowDialog();
                    }
                    break;
                case RemindrEntryInfo.Item:
                    {
                        LorroVik.Forms.ObjList.frmItemGrid ig = new Gartevex.LorroVik.Forms.ObjList.frmItemGrid(ObjListMode.show, info.atchobj, new SelectionCriteria(scType.all));
                        ig.ShowDialog();
                    }
                    break;
                case RemindrEntryInfo.Voucher:
                    {
                        bool prev;
                        bool next;
                        // The prev and next outputs are required by the call signature, and their
                        // values are discarded.
                        VoucherList.EditVoucher(info.atchobj, false, false, false, out prev, out next);
                    }
                    break;
            }
        }

        #endregion // Event Handlers
    }
}
