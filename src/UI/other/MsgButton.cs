/*
 * Describes one message-box button: its caption, the response it yields and whether Enter triggers
 * it, plus shared preset button lists for yes/no and OK dialogs.
 */
using System.Collections.Generic;

namespace Gartevex.UI.other
{
    public class MsgButton
    {
        public string title;

        public MsgResponce resp;
        /// <summary>
        /// This is the button that is default i.e., it is triggered when enter is pressed.
        /// </summary>
        public bool isDefault;

        public MsgButton(string title, MsgResponce resp, bool isDefault)
        {
            this.title = title;
            this.resp = resp;
            this.isDefault = isDefault;
        }

        /// <summary>
        /// Builds a button that Enter does not trigger.
        /// </summary>
        public MsgButton(string title, MsgResponce resp)
            : this(title, resp, false)
        {

        }

        /// <summary>
        /// The two yes/no presets differ only in their default: dbYesNoYes lets Enter answer Yes,
        /// while dbYesNoNo lets Enter answer No.
        /// </summary>
        public static List<MsgButton> dbYesNoYes = new List<MsgButton>() { new MsgButton("&Yes", MsgResponce.yes, true), new MsgButton("&No", MsgResponce.no) };
        public static List<MsgButton> dbYesNoNo = new List<MsgButton>() { new MsgButton("&Yes", MsgResponce.yes), new MsgButton("&No", MsgResponce.no, true) };
        public static List<MsgButton> dbOk = new List<MsgButton>() { new MsgButton("OK", MsgResponce.ok, true) };
    }
}
