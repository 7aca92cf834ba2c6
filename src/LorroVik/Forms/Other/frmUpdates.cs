/*
 * Walks through the update steps on the pages of one multi-panel control. On load it shows the
 * install prompt if a download already finished successfully, the progress page if one is running,
 * and otherwise asks for an update list and shows either the changes or a message. Update Now
 * starts a download of the listed version, and a one-second timer then polls AutoUpdate until it
 * reaches the install prompt or an error message. Yes and No both accept the dialog, and only Yes
 * sets result_InslallNewVersion.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using System.Linq;

namespace Gartevex.LorroVik.Forms.Other
{
    public partial class frmUpdates : Gartevex.LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// When the download cannot continue in the background, the panel holding the Close button
        /// and its explanation is hidden.
        /// </summary>
        public frmUpdates(bool canWorkInBackground)
        {
            this.canWorkInBackground = canWorkInBackground;
            InitializeComponent();
            if (!canWorkInBackground)
            {
                panClose.Visible = false;
            }
        }
        GARTEVEX.Core.Common.WebQuery oq;
        /// <summary>
        /// A message replaces whatever page is currently shown.
        /// </summary>
        private void ShowMessage(string msg)
        {
            Pages.SelectedPage = pageMessage;
            lblUpdateMsg.Text = msg;
        }
        public bool result_InslallNewVersion = false;
        /// <summary>
        /// Filled by ShowChanges from the first answer line with its dots removed, then passed to
        /// DownloadGartevex.
        /// </summary>
        string newGartevexVersion = "";
        
        bool canWorkInBackground = false;
        private void frmUpdates_Load(object sender, EventArgs e)
        {
            // The wait text is shown first; the branches below then switch to another page or
            // message.
            ShowMessage(StrTable.GetString("str_update_wait"));
            if (Gartevex.Engine.AutoUpdate.IsdownloadFinished() && Gartevex.Engine.AutoUpdate.IsdownloadSuccess())
            {
                Pages.SelectedPage = PageInstall;
            }
            else
            {
                int percentage;
                if (Gartevex.Engine.AutoUpdate.Isdownloading(out percentage))
                {
                    Pages.SelectedPage = pageProgress;
                    tmrProgress.Enabled = true;
                }
                else
                {
                    oq = GartevexLicence.GetUpdateQuery();
                    if (oq.isSuccess)
                    {
                        string[] qs;
                        string[] res = oq.answer.Split('\n');
                        // Splitting an empty answer yields one empty string, which becomes an
                        // empty array so ShowChanges reports no new version.
                        if (res.Length == 0 || (res.Length == 1 && res[0] == ""))
                            qs = new string[0];
                        else qs = res;
                        ShowChanges(qs);
                        // Reached only when the update query succeeded.
                        Config.CheckedUpdates();
                        return;
                    }
                    else
                    {
                        ShowMessage(StrTable.GetString("str_inet_error"));
                    }
                }
            }
        }
        private void ShowChanges(string[] updResponce)
        {
            // The first line is the version and the rest are changes, so a single line counts as
            // no update. Example: "2.5.1\nFixed A\n\nAdded B" gives newGartevexVersion "251", the
            // label shows "2.5.1", and the text box lists "Fixed A" and "Added B", skipping the
            // blank line.
            if (updResponce.Length > 1)
            {
                Pages.SelectedPage = pageChangeList;
                newGartevexVersion = updResponce[0].Trim().Replace(".","");
                lblUpdateChanges.Text = string.Format(StrTable.GetString("msg_new_ver_changes"), updResponce[0].Trim());
                txtUpdateChanges.Text = "";
                for (int i = 1; i < updResponce.Count(); i++)
                {
                    if (updResponce[i].Trim() != "")
                        txtUpdateChanges.Text += updResponce[i].Trim() + "\r\n";
                }
            }
            else
            {
                ShowMessage(StrTable.GetString("msg_no_new_ver"));
            }
        }
        private void cmdUpdateNow_Click(object sender, EventArgs e)
        {
            Gartevex.Engine.AutoUpdate.DownloadGartevex(newGartevexVersion);
            Pages.SelectedPage = pageProgress;
            tmrProgress.Enabled = true;
        }
        

        private void cmdYes_Click(object sender, EventArgs e)
        {
            result_InslallNewVersion = true;
            this.AcceptDialog();
        }

        private void cmdNo_Click(object sender, EventArgs e)
        {
            this.AcceptDialog();
        }

        /// <summary>
        /// Runs every 1000 ms while the timer is enabled.
        /// </summary>
        private void tmrProgress_Tick(object sender, EventArgs e)
        {
            if (Gartevex.Engine.AutoUpdate.IsdownloadFinished() && Gartevex.Engine.AutoUpdate.IsdownloadSuccess())
            {
                Pages.SelectedPage = PageInstall;
            }
            else if (Gartevex.Engine.AutoUpdate.IsdownloadFinished())
            {
                // A finished download that did not succeed stops polling and shows the connection
                // error.
                tmrProgress.Enabled = false;
                ShowMessage(StrTable.GetString("str_inet_error"));
            }
            else
            {
                int percentage;
                if (Gartevex.Engine.AutoUpdate.Isdownloading(out percentage))
                {
                    // The bar moves only while AutoUpdate still reports a running download.
                    dlProgress.Value = percentage;
                }
            }
        }

        /// <summary>
        /// Closes the form without accepting it, unlike the Yes and No buttons.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
