using System;

namespace Gartevex.Engine
{
    public static class WinformUtil
    {
        /// <summary>
        /// Opens the online help page of a topic, whose address the vendor's service gives (as
        /// for videos); without an answer the user is told there is no internet access. A null
        /// topic (a screen without help) does nothing.
        /// </summary>
        public static void ShowHelp(string helpTag)
        {
            // A null or empty topic returns before any query, so screens without help never reach
            // the service.
            if (string.IsNullOrEmpty(helpTag))
                return;
            GARTEVEX.Core.Common.WebQuery query = new GARTEVEX.Core.Common.WebQuery("help", helpTag, "Getting Help");
            Uri helpUri;
            // Only an absolute http or https address is opened; a failed query, an empty answer or
            // any other scheme shows the no-internet message.
            if (query.isSuccess && query.answer != ""
                && Uri.TryCreate(query.answer, UriKind.Absolute, out helpUri)
                && (helpUri.Scheme == Uri.UriSchemeHttp || helpUri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(helpUri.AbsoluteUri);
            }
            else
            {
                Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_no_inet");
            }
        }
    }
}
