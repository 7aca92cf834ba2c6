using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Core.Common;
using Gartevex.Core.UIProvider;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Common
{
    /// <summary>
    /// The program's message box. A message is named by its string-table id, whose text may hold
    /// {0}-style places for the values and SML markup. The id's prefix picks the kind: "e_" an
    /// error and "i_" an information with an OK button, "y_" a question whose default answer is
    /// Yes, "n_" a question whose default answer is No. Escape answers No to a question.
    /// A message with only an OK button offers a link to mute it: after the user confirms, it is
    /// not shown again (Show answers OK at once) until the messages are unmuted in the Options.
    /// </summary>
    public class MsgBox : Form
    {
        /// <summary>
        /// The answer of the first button (Yes).
        /// </summary>
        public const MessageResponce P1 = MessageResponce.yes;

        MsgResponce result = MsgResponce.none;
        readonly List<MsgButton> buttons;
        readonly msgtype type;

        /// <summary>
        /// The kind of message and its buttons, from the id's prefix.
        /// </summary>
        public static msgtype GetKind(string msgid, out List<MsgButton> buttons)
        {
            string p = msgid != null && msgid.Length > 1 && msgid[1] == '_' ? msgid.Substring(0, 2) : "";
            switch (p)
            {
                case "e_": buttons = MsgButton.dbOk; return msgtype.error;
                case "y_": buttons = MsgButton.dbYesNoYes; return msgtype.question;
                case "n_": buttons = MsgButton.dbYesNoNo; return msgtype.question;
                default: buttons = MsgButton.dbOk; return msgtype.info;
            }
        }

        /// <summary>
        /// The message text: the string-table text with the values put in. Text whose places do
        /// not match the values is shown as it is.
        /// </summary>
        public static string GetText(string msgid, object[] vals)
        {
            string s = StrTable.GetString(msgid);
            if (vals == null || vals.Length == 0) return s;
            try
            {
                return string.Format(s, vals);
            }
            catch (FormatException)
            {
                return s;
            }
        }

        readonly string msgid;

        MsgBox(string msgid, object[] vals)
        {
            this.msgid = msgid;
            type = GetKind(msgid, out buttons);
            string text = GetText(msgid, vals);

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ShowIcon = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Microsoft Sans Serif", 9F);
            BackColor = UIUtils.aqcols.GetColor("dlg_back");
            Text = "GARTEVEX";

            PictureBox icon = new PictureBox();
            icon.Image = (type == msgtype.error ? SystemIcons.Error : type == msgtype.question ? SystemIcons.Question : SystemIcons.Information).ToBitmap();
            icon.SizeMode = PictureBoxSizeMode.AutoSize;
            icon.Location = new Point(12, 12);
            Controls.Add(icon);

            pfSML sml = new pfSML();
            sml.IsMsgParsing = true;
            sml.BackColor = Color.Transparent;
            sml.Location = new Point(60, 10);
            sml.Width = 400;
            Controls.Add(sml);
            sml.SMLText = text;
            int h = Math.Min(Math.Max(sml.GetContentHeight(sml.Width), 40), Screen.PrimaryScreen.WorkingArea.Height - 200);
            sml.Height = h;

            int bw = 90, gap = 8;
            int x = 60 + 400 - buttons.Count * (bw + gap) + gap;
            int y = sml.Bottom + 12;
            foreach (MsgButton mb in buttons)
            {
                acButton b = new acButton();
                b.Text = mb.title;
                b.Tag = mb.resp;
                b.Size = new Size(bw, 26);
                b.Location = new Point(x, y);
                b.Click += (s, e) => { result = (MsgResponce)((Control)s).Tag; Close(); };
                Controls.Add(b);
                if (mb.isDefault)
                {
                    AcceptButton = b;
                    ActiveControl = b;
                }
                x += bw + gap;
            }
            if (type != msgtype.question && UserConfigManager.config != null)
            {
                LinkLabel mute = new LinkLabel();
                mute.Text = StrTable.GetString("msg_neveragain");
                mute.AutoSize = true;
                mute.Location = new Point(12, y + 6);
                mute.LinkClicked += new LinkLabelLinkClickedEventHandler(mute_LinkClicked);
                Controls.Add(mute);
            }
            ClientSize = new Size(60 + 400 + 12, y + 26 + 12);
        }

        void mute_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (frmMuteConfirm f = new frmMuteConfirm())
            {
                if (f.ShowDialog(this) == DialogResult.Yes)
                {
                    UserConfigManager.config.MuteMessage(msgid);
                    result = MsgResponce.ok;
                    Close();
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                result = type == msgtype.question ? MsgResponce.no : MsgResponce.ok;
                Close();
                return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Closing by the frame answers as Escape does.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (result == MsgResponce.none)
                result = type == msgtype.question ? MsgResponce.no : MsgResponce.ok;
            base.OnFormClosing(e);
        }

        static MessageResponce Run(string msgid, IWin32Window parent, object[] vals)
        {
            if (UserConfigManager.config != null && UserConfigManager.config.IsMessageMuted(msgid))
                return MessageResponce.ok;
            using (MsgBox mb = new MsgBox(msgid, vals))
            {
                if (parent == null)
                {
                    Form owner = Form.ActiveForm;
                    if (owner != null && owner.Visible && !owner.InvokeRequired) parent = owner;
                }
                if (parent != null) mb.ShowDialog(parent);
                else
                {
                    mb.StartPosition = FormStartPosition.CenterScreen;
                    mb.ShowDialog();
                }
                // Both enums list the answers in the same order.
                return (MessageResponce)(int)mb.result;
            }
        }

        public static MessageResponce Show(string msgid, params object[] vals)
        {
            return Run(msgid, null, vals);
        }

        public static MessageResponce ShowWithParent(string msgid, IWin32Window parent, params object[] vals)
        {
            return Run(msgid, parent, vals);
        }
    }
}
