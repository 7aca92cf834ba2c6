/*
 * Sends one POST request to a fixed URL on a background thread that the constructor starts, then
 * splits the reply into answer, log and error text. The caller creates the query and polls
 * IsRunning until it turns false. Only then should it read answer, txtLog, txtError and isSuccess,
 * because the worker thread writes them. The request carries the action as "a", the parameter as
 * "p", an optional error report as "e", and each entry of usrInfoParams under its own key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Collections.Specialized;
using System.Net;
using System.Windows.Forms;

namespace Gartevex.Engine
{
    class OLInfo
    {
    }

   
    class OnlineQuery
    {
        private const string NetURL = "http://www.vendor.example/aq10/aq10.php";
        public string answer;
        public string txtLog;
        public string txtError;
        /// <summary>
        /// True only when a reply arrived and contained "RESP&gt;&gt;". A reply without that marker
        /// leaves this false and all three texts empty.
        /// </summary>
        public bool isSuccess;

        private string action;
        private string parameter;
        private string errrpt;

        private Dictionary<string, string> usrInfoParams;

        private Thread t;
        /// <summary>
        /// No error report is passed, so no "e" field is sent.
        /// </summary>
        public OnlineQuery(string action, string parameter, Dictionary<string, string> usrInfoParams)
        : this(action, parameter, usrInfoParams, null)
        {
            
        }

        public OnlineQuery(string action, string parameter, Dictionary<string, string> usrInfoParams, string errrpt)
        {
            this.action = action;
            this.parameter = parameter;
            this.usrInfoParams = usrInfoParams;
            this.errrpt = errrpt;
            answer = "";
            txtLog = "";
            txtError = "";
            isSuccess = false;

            // The thread starts at once. The query object itself is the thread argument, so the
            // static worker can fill in its fields.
            t = new Thread(new ParameterizedThreadStart(INetReader));
            t.Start(this);
        }

        /// <summary>
        /// Each read sleeps briefly and pumps the Windows Forms message queue, so a UI thread
        /// polling in a loop keeps responding while the request runs.
        /// </summary>
        public bool IsRunning
        {
            get 
            {
                Thread.Sleep(1);
                Application.DoEvents();
                return t.IsAlive; 
            }
        }

        private static void INetReader(object parm)
        {
            if (parm is OnlineQuery)
            {
                OnlineQuery query = parm as OnlineQuery;
                Byte[] responseData;
                string sMsg = "";

                NameValueCollection NVC = new NameValueCollection();
                NVC.Add("a", query.action);
                NVC.Add("p", query.parameter);
                if(query.errrpt != null)
                    NVC.Add("e", query.errrpt);

                if (query.usrInfoParams != null)
                {
                    foreach (KeyValuePair<string, string> kvp in query.usrInfoParams)
                    {
                        // NameValueCollection.Add appends rather than replaces, so a usrInfoParams
                        // key equal to "a", "p" or "e" gives that name two values.
                        NVC.Add(kvp.Key, kvp.Value);
                    }
                }
                WebClient wc = new WebClient();
                try
                {
                    responseData = wc.UploadValues(OnlineQuery.NetURL, "POST", NVC);

                    // The reply is decoded as ASCII, so any non-ASCII byte becomes '?'.
                    sMsg = System.Text.Encoding.ASCII.GetString(responseData);
                    int index = sMsg.IndexOf("RESP>>");
                    if (index != -1)
                    {
                        // Skips the six characters of "RESP>>". If "<<RESP" is absent, the rest of
                        // the body is kept.
                        sMsg = sMsg.Substring(index + 6);
                        index = sMsg.IndexOf("<<RESP");
                        if (index != -1)
                            sMsg = sMsg.Substring(0, index).Trim();

                        if (sMsg != "")
                        {
                            // Lines starting "LOG:" go to txtLog, lines starting ">>ERR" go to
                            // txtError, and every other line, blank ones included, goes to answer;
                            // each line is trimmed and followed by CRLF. Example:
                            // "x\nLOG:a\n>>ERRb" gives answer "x", txtLog "LOG:a" and txtError
                            // ">>ERRb".
                            string[] lines = sMsg.Split('\n');
                            for (int i = 0; i < lines.Length; i++)
                            {
                                if (lines[i].Length >= 4 && lines[i].Substring(0, 4) == "LOG:")
                                    query.txtLog += lines[i].Trim() + "\r\n";
                                else if (lines[i].Length >= 5 && lines[i].Substring(0, 5) == ">>ERR")
                                    query.txtError += lines[i].Trim() + "\r\n";
                                else
                                    query.answer += lines[i].Trim() + "\r\n";

                            }
                        }

                        // The final trims remove the CRLF added after each text's last line.
                        query.txtError = query.txtError.Trim();
                        query.answer = query.answer.Trim();
                        query.txtLog = query.txtLog.Trim();

                        query.isSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the upload or the parsing replaces txtError with the
                    // exception message.
                    query.isSuccess = false;
                    query.txtError = ex.Message;
                }
            }
        }

    }
}
