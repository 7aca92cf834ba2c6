using System;
using System.Collections.Generic;
using System.Text;
using GARTEVEX.Core.Common;

namespace Gartevex.UI.other
{
    /// <summary>
    /// The skin definition text cut into its sections. A line "> NAME" opens a template, a line
    /// ">> NAME, TEMPLATE" opens a skin built on that template; the lines up to the next section
    /// belong to it. Lines before the first section and ';' comments are kept in the section text
    /// as they are (UIColors skips comments).
    /// </summary>
    public class aqSkinDef
    {
        public class Skin
        {
            public string name;
            public string tmpl;
            public string def;
        }

        public Dictionary<string, string> tmpl = new Dictionary<string, string>();
        public List<Skin> skins = new List<Skin>();

        public aqSkinDef(string def)
        {
            StringBuilder cur = null;
            string curTmpl = null;
            Skin curSkin = null;
            // Stores the gathered text under the open skin or template. A repeated template name
            // replaces the earlier text, while repeated skin names are all kept.
            Action close = () =>
            {
                if (cur == null) return;
                if (curSkin != null) curSkin.def = cur.ToString();
                else if (curTmpl != null) tmpl[curTmpl] = cur.ToString();
            };
            // Lines are trimmed, so markers may be indented and stored text keeps no outer spaces.
            // Every kept line ends in '\n'.
            foreach (string raw in def.Replace("\r", "").Split('\n'))
            {
                string l = raw.Trim();
                // ">>" must be tested before ">", because it also starts with ">".
                if (l.StartsWith(">>"))
                {
                    close();
                    string[] p = l.Substring(2).Split(',');
                    curSkin = new Skin();
                    curSkin.name = p[0].Trim();
                    // Without a comma the template is "", and text after a second comma is
                    // dropped: ">> Dark, Base, X" gives Dark and Base.
                    curSkin.tmpl = p.Length > 1 ? p[1].Trim() : "";
                    skins.Add(curSkin);
                    curTmpl = null;
                    cur = new StringBuilder();
                }
                else if (l.StartsWith(">"))
                {
                    close();
                    curTmpl = l.Substring(1).Trim();
                    curSkin = null;
                    cur = new StringBuilder();
                }
                else if (cur != null)
                {
                    // Lines before the first section are dropped, because no builder exists yet.
                    cur.Append(l).Append('\n');
                }
            }
            // Stores the last section, which no later marker closes.
            close();
        }

        /// <summary>
        /// The skin names for a list field, each with its index as id.
        /// </summary>
        public QList GetQIList()
        {
            QList ql = new QList();
            for (int i = 0; i < skins.Count; i++)
                ql.Add(skins[i].name, i);
            return ql;
        }
    }
}
