using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// The chosen value of each option of a report. A saved browser carries its own; otherwise
    /// the user's last choice for the report is used while the report's version is unchanged,
    /// and the option's default fills anything missing or no longer offered.
    /// </summary>
    public class brOptVals
    {
        private Dictionary<string, string> vals = new Dictionary<string, string>();

        /// <summary>
        /// Value of an option; null for an option the report does not have.
        /// </summary>
        public string this[string id]
        {
            get
            {
                string v;
                // Null for an option the report does not have.
                return this.vals.TryGetValue(id, out v) ? v : null;
            }
        }

        public void SetValue(string id, string val)
        {
            this.vals[id] = val;
        }

        public void Load(LoadedBrowser br)
        {
            string str = null;
            if (br.sbr != null)
            {
                str = br.sbr.optvals;
            }
            else
            {
                // Stored under the bare report id. brConfig prefixes its keys in the same store,
                // so the two never clash.
                str = UserConfigManager.config.GetBrowserOptVals(br.prms.id, br.brDef.version);
            }
            Dictionary<string, string> saved = brOptVals.Parse(str);
            // The set is rebuilt from the report's current options, so saved values for options no
            // longer offered are dropped.
            this.vals = new Dictionary<string, string>();
            foreach (BroserOptDef def in br.brDef.options)
            {
                string v;
                // A saved value is kept only if it is one of the option's listed values; otherwise
                // the default is used.
                if (saved.TryGetValue(def.id, out v) && IsOffered(def, v))
                {
                    this.vals[def.id] = v;
                }
                else
                {
                    this.vals[def.id] = def.defval;
                }
            }
        }

        public void Save(LoadedBrowser br)
        {
            // A saved browser's values live in sbr.optvals and are not written to the user store.
            if (br.sbr == null)
            {
                UserConfigManager.config.SetBrowserOptVals(br.prms.id, br.brDef.version, this.objtostr());
            }
        }

        private static bool IsOffered(BroserOptDef def, string v)
        {
            foreach (BroserOptVal val in def.vals)
            {
                if (val.val == v)
                {
                    return true;
                }
            }
            return false;
        }

        public string objtostr()
        {
            Serializer sr = new Serializer();
            foreach (KeyValuePair<string, string> p in this.vals)
            {
                sr.Add(p.Key, p.Value);
            }
            return sr.GetString();
        }

        private static Dictionary<string, string> Parse(string str)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(str))
            {
                DeSerializer dsr = new DeSerializer(str);
                while (dsr.GetNext())
                {
                    // Block markers are skipped. If a tag repeats, the later value wins.
                    if (!dsr.IsBegin && !dsr.IsEnd)
                    {
                        d[dsr.Tag] = dsr.StrVal;
                    }
                }
            }
            return d;
        }
    }
}
