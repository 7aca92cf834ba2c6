using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Browsers;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// The attribute columns the user added to a report, kept per report in the user
    /// configuration. Only attributes whose source the report's columns supply are kept.
    /// </summary>
    public class BrAttrList
    {
        public List<BrAttrColDef> list;

        public BrAttrList(LoadedBrowser br)
        {
            this.list = new List<BrAttrColDef>();
            // With no report or no parameters the list stays empty.
            if (br == null || br.prms == null)
            {
                return;
            }
            string str = UserConfigManager.config.GetBrbrAttrList(br.prms.id);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            DeSerializer dsr = new DeSerializer(str);
            while (dsr.GetNext())
            {
                if (dsr.Tag == "attr")
                {
                    BrAttrColDef d = new BrAttrColDef();
                    // Only the attribute id is read back, so col stays 0 here.
                    d.attrId = dsr.GuidVal;
                    this.list.Add(d);
                }
            }
        }

        public void Save(LoadedBrowser br)
        {
            Serializer sr = new Serializer();
            foreach (BrAttrColDef d in this.list)
            {
                // There is one "attr" entry per column, in list order, which is the order they
                // load back in.
                sr.Add("attr", d.attrId);
            }
            UserConfigManager.config.SetBrbrAttrList(br.prms.id, sr.GetString());
        }
    }
}
