/*
 * Sends one request to a fixed web endpoint on a background thread and splits the reply into
 * answer, log and error text. The constructor stores the action and parameter and starts
 * INetReader on the new object. When text is given, it then shows an frmOLQuery dialog modally
 * with that text and the query. INetReader writes its results straight into the public fields, so
 * they are complete only once thread t has finished.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Net;
using System.Threading;
using Gartevex.LorroVik.Forms.Lic;

namespace GARTEVEX.Core.Common
{
    public class WebQuery
    {
        /// <summary>
        /// Endpoint that receives every query as a form POST.
        /// </summary>
        const string NetURL = "https://www.vendor.example/aq10/gartevex10.php";
        public string action;
        public string parameter;
        /// <summary>
        /// Worker running INetReader; callers can wait on it before reading the results.
        /// </summary>
        public System.Threading.Thread t;
        public string answer;
        public string txtLog;
        public string txtError;
        /// <summary>
        /// Set true only when the reply contained the start marker; exceptions leave it false.
        /// </summary>
        public bool isSuccess;
        /// <summary>
        /// Holds the raw reply text, then only the part between the markers.
        /// </summary>
        public string responce;

        public WebQuery(string action, string parameter, string text)
        {
            this.action = action;
            this.parameter = parameter;
            answer = "";
            txtLog = "";
            txtError = "";
            responce = "";
            isSuccess = false;
            // The thread starts before the dialog opens, so the request runs while the dialog is
            // shown.
            t = new Thread(new ParameterizedThreadStart(INetReader));
            t.Start(this);


            if (text != null)
            {
                frmOLQuery frm = new frmOLQuery(text, this);
                frm.ShowDialog();
            }
        }


        private static void INetReader(object parm)
        {
            if (parm is WebQuery)
            {
                WebQuery query = parm as WebQuery;
                // Form fields: action, parameter, licence details and program version, plus any
                // usage pairs.
                NameValueCollection query_co = new NameValueCollection();
                query_co.Add("a", query.action);
                query_co.Add("p", query.parameter);
                query_co.Add("ma", GartevexLicence.info.licGuid);
                query_co.Add("mn", GartevexLicence.info.CompName);
                query_co.Add("u", GartevexLicence.info.UserId.ToString());
                query_co.Add("ml", GartevexLicence.info.macList);
                query_co.Add("v", aqVersion.FullVersion.ToString());

                var useg = UsageInfo.GetUsageInfo();
                if (useg != null)
                {
                    foreach (var item in useg)
                        query_co.Add(item.Key, item.Value);
                }

                WebClient wc = new WebClient();
                try
                {
                    // OR-ing adds TLS 1.2 while keeping protocols already enabled.
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                    byte[] resp = wc.UploadValues(NetURL.ToString(), "POST", query_co);

                    query.responce = System.Text.ASCIIEncoding.ASCII.GetString(resp);

                    // Without the start marker, nothing is parsed and isSuccess stays false.
                    int a = query.responce.IndexOf("RESP>>");
                    if(a != -1)
                    {
                        query.responce = query.responce.Substring(a+6);
                        a = query.responce.IndexOf("<<RESP");
                        if (a != -1)
                        {
                            query.responce = query.responce.Substring(0, a).Trim();
                        }
                        if (query.responce != "")
                        {
                            string[] lines = query.responce.Split('\n');
                            for (int x = 0; x < lines.Length; x++)
                            {
                                // Lines starting "LOG:" go to txtLog, lines starting ">>ERR" to
                                // txtError, and all others to answer.
                                if (lines[x].Length >= 4 && lines[x].Substring(0, 4) == "LOG:")
                                    query.txtLog += lines[x].Trim() + "\r\n";
                                else if (lines[x].Length >= 5 && lines[x].Substring(0, 5) == ">>ERR")
                                    query.txtError += lines[x].Trim() + "\r\n";
                                else
                                    query.answer += lines[x].Trim() + "\r\n";
                            }
                        }
                        query.txtError = query.txtError.Trim();
                        query.answer = query.answer.Trim();
                        query.txtLog = query.txtLog.Trim();
                        query.isSuccess = true;
                    }
                }
                catch (Exception exp)
                {
                    // Any failure of the upload or parsing reports just the exception message.
                    query.isSuccess = false;
                    query.txtError = exp.Message;
                }
            }
        }


    }
}
