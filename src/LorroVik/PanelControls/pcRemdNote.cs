using System;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Forms.Reminder;

namespace Gartevex.LorroVik.PanelControls
{
    public partial class pcRemdNote : UserControl, IControlArranger
    {
        /// <summary>
        /// Stores the type of the object whose reminder and note is being handled by this window.
        /// 1: Account
        /// 2: Voucher
        /// 3: Item
        /// </summary>
        private int objType;

        /// <summary>
        /// The reminder that is (or being) associated with the object whose reminder and note is being handled by this window.
        /// </summary>
        private GARTEVEX.Core.ObjList.ReminderInfo rmd;

        /// <summary>
        /// The note that is (or being) associated with the object whose reminder and note is being handled by this window.
        /// </summary>
        public string note;

        /// <summary>
        /// The description comment for the reminder.
        /// Note that the reminder itself does contain a description, but that is the description of the reminder
        /// and not of the object associated with the reminder.
        /// This is a special addition to handle the cases where a reminder of some other object is associated with an object, like the 
        /// Reminder Number field of an account fetching the latest reminder of the linked customer. In that case, it is required to show
        /// the reminder of the customer in a description like [Comment]: [The actual remidner subject]
        /// </summary>
        public string rmdComment;

        /// <summary>
        /// If there is a reminder associated with the object (ReminderInfo.atchtype == the object's, ReminderInfo.atchid == the object's GUID)
        /// then this will be true, else false.
        /// </summary>
        private bool isReminderFound;

        private Guid objId;

        /// <summary>
        /// Raised only after a dialog closes with OK, never from Initialize, so the host can tell
        /// user edits from loading.
        /// </summary>
        private ValueChanged valueChangedByUser;
        public event ValueChanged aqValueChangedByUser
        {
            add { valueChangedByUser += value; }
            remove { valueChangedByUser -= value; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="pcRemdNote"/> class.
        /// </summary>
        public pcRemdNote()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Arranges the controls. (i.e. Places the controls at their correct positions)
        /// </summary>
        public void ArrangeControls()
        {
            int maxWidth = 0;
            if (cmdEditNote.Width > maxWidth)
            {
                maxWidth = cmdEditNote.Width;
            }
            if (cmdCreateRmd.Width > maxWidth)
            {
                maxWidth = cmdCreateRmd.Width;
            }
            if (cmdEditRmd.Width > maxWidth)
            {
                maxWidth = cmdEditRmd.Width;
            }

            // All three buttons take the widest width so both rows line up; for example widths 58,
            // 62 and 70 all become 70.
            cmdEditNote.Width = maxWidth;
            cmdCreateRmd.Width = maxWidth;
            cmdEditRmd.Width = maxWidth;

            // The rows a pixel from the edges and each other, so the reminder row holds its line
            // in the 50 pixels the voucher form gives this control.
            UITools.PlaceControl(panNote, this, this, this, null, 1);
            UITools.PlaceControl(panRemonder, this, panNote, this, this, 1);

            UITools.PlaceControl(lblRemCpt, panRemonder);
            UITools.PlaceControl(cmdCreateRmd, null, null, panRemonder);
            UITools.PlaceControl(cmdEditRmd, null, null, panRemonder);
            // The label's right edge follows whichever reminder button is visible, so this must
            // run again whenever rmd switches between null and non-null.
            UITools.PlaceControl(lblReminder, lblRemCpt, null, (rmd == null ? cmdCreateRmd : cmdEditRmd));

            UITools.PlaceControl(lblNoteCpt, panNote);
            UITools.PlaceControl(cmdEditNote, null, null, panNote);
            UITools.PlaceControl(lblNote, lblNoteCpt, null, cmdEditNote);
        }


        /// <summary>
        /// Updates the display, and arranges the display according to the
        /// current state of the reminder.
        /// </summary>
        private void UpdateControls()
        {
            string objStr;
            switch (objType)
            {
                case 1: objStr = "account"; break;
                case 3: objStr = "item"; break;
                case 2: objStr = "voucher"; break;
                // Any objType other than 1, 2 or 3 falls back to a generic word in the placeholder
                // texts.
                default: objStr = "object"; break;
            }

            cmdCreateRmd.Visible = (rmd == null);
            cmdEditRmd.Visible = (rmd != null);

            if (rmd == null)
            {
                lblReminder.Text = "No reminder attached to this " + objStr;
                lblReminder.ForeColor = Color.Black;
            }
            else
            {
                lblReminder.Text = rmd.subject;
                // Status 0 is shown in red, any other status in green.
                lblReminder.ForeColor = (rmd.status == 0 ? Color.Red : Color.Green);
            }

            // A whitespace-only note is not empty here, so it skips the placeholder and shows as
            // blank after trimming.
            if (string.IsNullOrEmpty(note))
            {
                lblNote.Text = "No note attached to this " + objStr;
                lblNote.ForeColor = Color.Black;
            }
            else
            {
                // Trimming affects only the label; the stored note keeps its whitespace.
                lblNote.Text = note.Trim();
                lblNote.ForeColor = Color.Blue;
            }
            ArrangeControls();
        }

        /// <summary>
        /// Initializes the display, loads the reminder and note 
        /// and updates the display.
        /// </summary>
        /// <param name="objType">Type of the obj.</param>
        /// <param name="objId">The obj id.</param>
        /// <param name="note">The note.</param>
        public void Initialize(int objType, Guid objId, string note)
        {
            this.objType = objType;
            this.objId = objId;
            this.note = note;
            // A null result means no reminder is attached and the Add button is offered.
            rmd = GARTEVEX.Core.ObjList.OLManager.Reminders.GetAttachedReminder(objType, objId);
            // Cleared on every Initialize so a comment entered for a previous object is not
            // carried over.
            this.rmdComment = string.Empty;

            // Captured only here, so a reminder created later through the dialog leaves this
            // false; GetReminderToAdd relies on that to tell a new reminder from one that already
            // existed.
            isReminderFound = (rmd != null);

            UpdateControls();
        }

        /// <summary>
        /// Handles Click event of the cmdCreateRmd control.
        /// Calls the procedure to create a new reminder and to update the display.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cmdCreateRmd_Click(object sender, EventArgs e)
        {
            // rmd is assigned before the dialog opens so the dialog fills this instance; it is
            // reset on cancel so the Add button stays visible and nothing is handed to the host.
            rmd = GARTEVEX.Core.ObjList.ReminderList.GetNewReminder();
            frmReminderCreate rc = new frmReminderCreate(rmd, this.rmdComment);
            if (rc.ShowDialog() == DialogResult.OK)
            {
                UpdateControls();
                // Taken only after OK; a cancelled dialog keeps the previous comment.
                this.rmdComment = rc.comments;
                if (valueChangedByUser != null)
                {
                    valueChangedByUser();
                }
            }
            else
            {
                rmd = null;
            }
            return;
        }

        /// <summary>
        /// Handles the Click event of the cmdEditRmd control.
        /// Invokes the method to edit the current (if any, else new) reminder and updates the display.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cmdEditRmd_Click(object sender, EventArgs e)
        {
            if (rmd != null)
            {
                frmReminderEntry rmdEntry = new frmReminderEntry(rmd);
                if (rmdEntry.ShowDialog() == DialogResult.OK)
                {
                    // An edited reminder already existed, so it is never returned by
                    // GetReminderToAdd; the shared reminder list is reloaded instead.
                    GARTEVEX.Core.ObjList.OLManager.Reminders.ReloadReminders();
                    UpdateControls();

                    if (valueChangedByUser != null)
                    {
                        valueChangedByUser();
                    }
                }
                return;
            }
            else
            {
                frmReminderCreate rmdCreate = new frmReminderCreate(rmd, this.rmdComment);
                if (rmdCreate.ShowDialog() == DialogResult.OK)
                {
                    UpdateControls();
                    this.rmdComment = rmdCreate.comments;
                    if (valueChangedByUser != null)
                    {
                        valueChangedByUser();
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Gets the reminder to add.
        /// There are two cases:
        /// 1. The reminder has been edited, in which case the reminder is just updated in the list through other
        /// means and this function ignores processing.
        /// 2. A reminder is created. In this case the reminder (itself) is returned, because the reminder is not yet
        /// created.
        /// (In case 1 where the reminder was found and edited, the reminder is not null, but the reminder is found;
        /// in case 2 the reminder is not null but the reminder is not found.)
        /// </summary>
        /// <param name="remindComment">The remind comment.</param>
        /// <returns>If there is a reminder to add, it is returned, else null is returned.</returns>
        internal GARTEVEX.Core.ObjList.ReminderInfo GetReminderToAdd(out string remindComment)
        {
            // The comment is returned even when no reminder is.
            remindComment = rmdComment;
            // Only a reminder created since Initialize is handed back, with its attach type set
            // from objType; an existing one, or a cancelled creation (rmd reset to null), gives
            // null.
            if (!isReminderFound && rmd != null)
            {
                rmd.atchtype = this.objType;
                return rmd;
            }
            return null;
        }

        /// <summary>
        /// Handles Click event of the cmdEditNote control.
        /// Opens the window to edit the note, passee the note and receives the modified note.
        /// Updates the display and throws event if required.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cmdEditNote_Click(object sender, EventArgs e)
        {
            frmNote fNote = new frmNote(note);
            if (fNote.ShowDialog() == DialogResult.OK)
            {
                // The note changes only when the dialog returns OK.
                note = fNote.note;
                UpdateControls();
                if (valueChangedByUser != null)
                {
                    valueChangedByUser();
                }
            }
        }

        /// <summary>
        /// Enables or disables the buttons.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        public void EnaDis(bool isEnabled)
        {
            // Only enabled state changes; which reminder button is visible still depends on rmd.
            cmdEditRmd.Enabled = isEnabled;
            cmdEditNote.Enabled = isEnabled;
            cmdCreateRmd.Enabled = isEnabled;
        }
    }
}
