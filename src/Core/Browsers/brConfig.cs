using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Column and print settings of a loaded report. A saved browser carries its own; otherwise
    /// they are kept per user in the user configuration, under the report and layout id
    /// (LoadedBrowser.GetUserCnfId) and its settings version.
    /// </summary>
    public class brConfig
    {
        /// <summary>
        /// Prefix of the user configuration key, so these settings never meet the option values
        /// kept in the same store under the bare report id.
        /// </summary>
        private const string KeyPrefix = "cnf:";
        /// <summary>
        /// Pixels per character, used to turn a default character width into a pixel width.
        /// </summary>
        private const int CharPixels = 8;

        public colConfig[] colCnf;
        public ReportConfig rptCnf;

        public brConfig()
        {
            this.colCnf = new colConfig[0];
            this.rptCnf = new ReportConfig();
        }

        /// <summary>
        /// Fills the settings for br.cols: from the saved browser, else from the user store, else
        /// defaults (every column in its own order, width from its character width). Returns
        /// true when defaults were used, so the caller fits the columns to the panel.
        /// </summary>
        public bool Load(LoadedBrowser br)
        {
            // A browser's own saved settings win; the user store is read only when there are none.
            string str = br.GetSavedBrowserConfig();
            if (string.IsNullOrEmpty(str))
            {
                str = UserConfigManager.config.GetBrowserOptVals(KeyPrefix + br.GetUserCnfId(), br.GetUserCnfVersion());
            }
            // Defaults are set first so that each early return still leaves colCnf sized to
            // br.cols.
            this.SetDefaults(br);
            if (string.IsNullOrEmpty(str))
            {
                return true;
            }
            // strtoobj has already cut any extra entries to br.cols.Length, so only a set for
            // fewer columns fails the check below.
            brConfig saved = brConfig.strtoobj(str, br.cols.Length);
            // A saved set for another number of columns belongs to another layout.
            if (saved.colCnf.Length != br.cols.Length)
            {
                return true;
            }
            // Saved entries replace the defaults as a whole, print settings included.
            this.colCnf = saved.colCnf;
            this.rptCnf = saved.rptCnf;
            return false;
        }

        public void Save(LoadedBrowser br)
        {
            // Writes only to the user store. A browser's own saved settings are left as they are,
            // and Load keeps preferring them.
            UserConfigManager.config.SetBrowserOptVals(KeyPrefix + br.GetUserCnfId(), br.GetUserCnfVersion(), this.objtostr());
        }

        private void SetDefaults(LoadedBrowser br)
        {
            this.colCnf = new colConfig[br.cols.Length];
            for (int i = 0; i < br.cols.Length; i++)
            {
                this.colCnf[i] = new colConfig();
                this.colCnf[i].order = i;
                this.colCnf[i].flags = columnConfigFlags.None;
                // For example, a date column of 11 characters gets 11 * 8 = 88 pixels.
                this.colCnf[i].pixWidth = br.cols[i].GetDefCharWidth() * CharPixels;
            }
            // Print settings go back to their unset (-1) values.
            this.rptCnf = new ReportConfig();
        }

        /// <summary>
        /// Puts the columns back in the order the report defines them.
        /// </summary>
        public void ResetColumnRearrengment()
        {
            // Only the order is reset; widths and flags are kept.
            for (int i = 0; i < this.colCnf.Length; i++)
            {
                this.colCnf[i].order = i;
            }
        }

        public string objtostr()
        {
            Serializer sr = new Serializer();
            // strtoobj does not read ncols; it counts the col blocks instead.
            sr.Add("ncols", this.colCnf.Length);
            for (int i = 0; i < this.colCnf.Length; i++)
            {
                // Blocks are written in column index order, and strtoobj matches them to columns
                // by position.
                sr.Begin("col");
                sr.Add("flags", (int)this.colCnf[i].flags);
                sr.Add("order", this.colCnf[i].order);
                sr.Add("width", this.colCnf[i].pixWidth);
                sr.Add("prnWidth", this.colCnf[i].prnWidth);
                sr.End();
            }
            sr.Begin("rpt");
            sr.Add("prName", this.rptCnf.prName);
            sr.Add("prWidth", this.rptCnf.prWidth);
            sr.Add("prHeight", this.rptCnf.prHeight);
            sr.Add("mLeft", this.rptCnf.margineLeft);
            sr.Add("mTop", this.rptCnf.margineTop);
            sr.Add("mRight", this.rptCnf.margineRight);
            sr.Add("mBottom", this.rptCnf.margineBottom);
            sr.Add("fontSize", this.rptCnf.fontSize);
            sr.Add("HrzLines", this.rptCnf.HrzLines);
            sr.Add("VertLines", this.rptCnf.VertLines);
            sr.End();
            return sr.GetString();
        }

        /// <summary>
        /// Reads what objtostr wrote. Columns beyond nCols are dropped; a string for fewer
        /// columns gives fewer entries.
        /// </summary>
        public static brConfig strtoobj(string str, int nCols)
        {
            brConfig cnf = new brConfig();
            System.Collections.Generic.List<colConfig> cols = new System.Collections.Generic.List<colConfig>();
            // An empty string gives no column entries and default print settings.
            if (string.IsNullOrEmpty(str))
            {
                return cnf;
            }
            DeSerializer dsr = new DeSerializer(str);
            // cur and inRpt mark the open block. Values outside any known block are ignored.
            colConfig cur = null;
            bool inRpt = false;
            while (dsr.GetNext())
            {
                if (dsr.IsBegin)
                {
                    if (dsr.Tag == "col")
                    {
                        cur = new colConfig();
                        cols.Add(cur);
                    }
                    else if (dsr.Tag == "rpt")
                    {
                        inRpt = true;
                    }
                    continue;
                }
                if (dsr.IsEnd)
                {
                    // Any End closes whichever block is open.
                    cur = null;
                    inRpt = false;
                    continue;
                }
                if (cur != null)
                {
                    switch (dsr.Tag)
                    {
                        case "flags": cur.flags = (columnConfigFlags)dsr.NumVal; break;
                        case "order": cur.order = dsr.NumVal; break;
                        case "width": cur.pixWidth = dsr.NumVal; break;
                        case "prnWidth": cur.prnWidth = dsr.NumVal; break;
                    }
                }
                else if (inRpt)
                {
                    switch (dsr.Tag)
                    {
                        case "prName": cnf.rptCnf.prName = dsr.StrVal; break;
                        case "prWidth": cnf.rptCnf.prWidth = dsr.NumVal; break;
                        case "prHeight": cnf.rptCnf.prHeight = dsr.NumVal; break;
                        case "mLeft": cnf.rptCnf.margineLeft = dsr.NumVal; break;
                        case "mTop": cnf.rptCnf.margineTop = dsr.NumVal; break;
                        case "mRight": cnf.rptCnf.margineRight = dsr.NumVal; break;
                        case "mBottom": cnf.rptCnf.margineBottom = dsr.NumVal; break;
                        case "fontSize": cnf.rptCnf.fontSize = dsr.NumVal; break;
                        case "HrzLines": cnf.rptCnf.HrzLines = dsr.BoolVal; break;
                        case "VertLines": cnf.rptCnf.VertLines = dsr.BoolVal; break;
                    }
                }
            }
            // Extra entries are dropped from the end. For example, 7 saved blocks with nCols 5
            // keep the first 5.
            if (cols.Count > nCols)
            {
                cols.RemoveRange(nCols, cols.Count - nCols);
            }
            cnf.colCnf = cols.ToArray();
            return cnf;
        }
    }
}
