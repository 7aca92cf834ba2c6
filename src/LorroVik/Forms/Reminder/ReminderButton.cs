/*
 * Describes one action button on the reminder entry form: its name and caption, which entry type
 * to log, the status and assignee it applies, and whether to stamp completion or closing.
 */
using System;

namespace Gartevex.LorroVik.Forms.Reminder
{
    public class ReminderButton
    {
        public string name;
        public string title;
        public int entrytype;
        /// <summary>
        /// A value of -1 leaves the reminder's status unchanged when ButtonClick applies the
        /// button.
        /// </summary>
        public int newstate;
        public Guid newassignee;
        public bool setComplete;
        public bool setClose;

        public ReminderButton(string name, string title, int entrytype, int newstate, Guid newassignee, bool setComplete, bool setClose)
        {
            this.name = name;
            this.title = title;
            this.entrytype = entrytype;
            this.newstate = newstate;
            this.newassignee = newassignee;
            this.setComplete = setComplete;
            this.setClose = setClose;
        }
    }
}
