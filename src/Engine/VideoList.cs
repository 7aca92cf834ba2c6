/*
 * Offers help videos by topic. ShowVideo(List) splits the requested ids into those found in the
 * static list and unknown ones, and shows both in a selection dialog. If the user presses OK, it
 * plays the selected id through ShowVideo(string). That overload asks a web query for the video
 * URL and opens it only if the answer is an absolute http or https URI; otherwise it shows the
 * message keyed "e_no_inet".
 */
using System;
using System.Collections.Generic;

namespace Gartevex.Engine
{
    public static class VideoList
    {
       
        /// <summary>
        /// The known topics; Get matches their ids case-sensitively.
        /// </summary>
        private static List<vidInfo> list = new List<vidInfo>()
        {

            new vidInfo() { 
                id="dlg", 
                name="Using GARTEVEX dialog box screen", 
                descr="GARTEVEX dialog boxes are versetile. This video have few tips about how to use these screens efficiently."}, 

            new vidInfo() {
                 id="reminders", 
                name="Using Reminders", 
                descr="Reminders allow you to manage a to-do list and much more."},

            new vidInfo() {
                 id="lock", 
                name="Locking/Unlocking", 
                descr="GARTEVEX allows you to lock data at multiple levels. Basic purpose of locking data is to avoid accidental changes."}, 
            
                        };
        public static void ShowVideo(List<string> topics)
        {
            GARTEVEX.Core.Common.CSVList notAvail = new GARTEVEX.Core.Common.CSVList();

            List<vidInfo> infos = new List<vidInfo>();
            // Duplicate ids are kept, so a topic listed twice appears twice in the dialog.
            foreach (string id in topics)
            {
                vidInfo info = Get(id);
                if (info == null)
                    notAvail.Add(id);
                else
                    infos.Add(info);
            }

            Gartevex.LorroVik.Forms.Other.frmSelVideo frm = new Gartevex.LorroVik.Forms.Other.frmSelVideo(infos, notAvail);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ShowVideo(frm.SelectedVideoId);
            }
        }

        /// <summary>
        /// Linear search in which the first match wins; returns null when no id matches.
        /// </summary>
        static vidInfo Get(string id)
        {
            foreach (vidInfo info in list)
            {
                if (info.id == id)
                    return info;
            }
            return null;
        }
        /// <summary>
        /// Accepts any topic string, whether or not it appears in the static list.
        /// </summary>
        public static void ShowVideo(string topic)
        {
            GARTEVEX.Core.Common.WebQuery query = new GARTEVEX.Core.Common.WebQuery("vid", topic, "Getting Video URL");
            Uri videoUri;
            // Checking the scheme ensures that Process.Start only ever opens a web address, never
            // a local path or program named in the answer.
            if (query.isSuccess && query.answer != ""
                && Uri.TryCreate(query.answer, UriKind.Absolute, out videoUri)
                && (videoUri.Scheme == Uri.UriSchemeHttp || videoUri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(videoUri.AbsoluteUri);
            }
            else
            {
                Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_no_inet");
            }

        }


       
    }

    public class vidInfo
    {
        public string id;
        public string name;
        public string descr;
    }
}
