using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.HTMLRender
{
    /// <summary>
    /// Shows help and message text written in the program's markup (SML) on a panel, drawn by
    /// pfSML. The text comes from Text, or from the string table through aqStrID. A block between
    /// the lines "&gt;bl" (or "&gt;blbegin") and "&gt;endbl" (or "&gt;blend") is a bulleted list,
    /// one item a line. The look comes from the style sheet of aqType, a CSS body rule whose
    /// font-family, font-size, color and background-color are applied; SetDefaultCSS replaces the
    /// sheet of the def type. SML has no links, so aqHTMLLinkClicked is there for its listeners
    /// and is not raised.
    /// </summary>
    public class HtmlPanel : pfSML, ITextUpdater
    {
        public event dHTMLLinkClicked aqHTMLLinkClicked;

        string strid;
        string text = "";
        StyleSheetType type = StyleSheetType.def;

        /// <summary>
        /// Shared by every panel. SetDefaultCSS changes the def sheet for all of them, but other
        /// panels pick it up only when their ApplySheet runs again.
        /// </summary>
        static Dictionary<StyleSheetType, string> sheets = new Dictionary<StyleSheetType, string>()
        {
            { StyleSheetType.def, "body { font-family: Microsoft Sans Serif; font-size: 8.25pt; }" },
            { StyleSheetType.preview, "body { font-family: Microsoft Sans Serif; font-size: 9pt; }" },
            { StyleSheetType.msgbox, "body { font-family: Microsoft Sans Serif; font-size: 9pt; }" },
            { StyleSheetType.helppanel, "body { font-family: Microsoft Sans Serif; font-size: 8.25pt; color: #202020; }" },
            { StyleSheetType.inDlgHelp, "body { font-family: Microsoft Sans Serif; font-size: 8.25pt; color: #000000; }" },
        };

        public HtmlPanel()
        {
            IsMsgParsing = true;
            // Applies the def sheet at once, before the designer sets aqType.
            ApplySheet();
        }

        [DefaultValue(StyleSheetType.def)]
        public StyleSheetType aqType
        {
            get { return type; }
            set { type = value; ApplySheet(); }
        }

        [DefaultValue("none")]
        public new string aqStrID
        {
            get { return strid; }
            set { strid = value; UpdateText(); }
        }

        public new void UpdateText()
        {
            // "none" is the designer default, so it and an empty id both leave Text as it is.
            if (!string.IsNullOrEmpty(strid) && strid != "none")
                Text = StrTable.GetString(strid);
        }

        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public override string Text
        {
            get { return text; }
            set
            {
                // Null becomes empty, so ToSML never gets null.
                text = value ?? "";
                SMLText = ToSML(text);
            }
        }

        /// <summary>
        /// Sets the style sheet of the def type (and applies it when that is the panel's type).
        /// </summary>
        public void SetDefaultCSS(string css)
        {
            sheets[StyleSheetType.def] = css ?? "";
            ApplySheet();
        }

        /// <summary>
        /// Makes the panel as tall as its text at the present width.
        /// </summary>
        public void AdjustHeight()
        {
            // Adds the border height. For example, Height 100 with a client height of 96 and 200
            // of content gives 204.
            Height = GetContentHeight(ClientSize.Width) + (Height - ClientSize.Height);
        }

        /// <summary>
        /// List blocks become list-item lines; the rest is passed on as it is.
        /// </summary>
        internal static string ToSML(string text)
        {
            List<string> lines = new List<string>();
            bool inList = false;
            // Removing \r makes CRLF and LF text split into the same lines.
            foreach (string line in text.Replace("\r", "").Split('\n'))
            {
                string t = line.Trim();
                // Marker lines are matched after Trim and dropped from the output. Blank lines
                // inside a block stay plain lines. An item keeps its untrimmed line. A block never
                // closed runs to the end of the text.
                if (t == ">bl" || t == ">blbegin")
                    inList = true;
                else if (t == ">endbl" || t == ">blend")
                    inList = false;
                else if (inList && t != "")
                    lines.Add("[li]" + line);
                else
                    lines.Add(line);
            }
            return string.Join("\n", lines.ToArray());
        }

        /// <summary>
        /// Reads the properties of the body rule (or of the whole sheet when there is no rule).
        /// </summary>
        internal static Dictionary<string, string> ParseCSS(string css)
        {
            Dictionary<string, string> props = new Dictionary<string, string>();
            string body = css ?? "";
            // Takes the first "body" anywhere, in any case. With no '{' after it, the whole sheet
            // is read as declarations; with no '}', everything after the '{'.
            int b = body.IndexOf("body", StringComparison.OrdinalIgnoreCase);
            if (b >= 0 && body.IndexOf('{', b) >= 0)
            {
                int s = body.IndexOf('{', b), e = body.IndexOf('}', s);
                body = e < 0 ? body.Substring(s + 1) : body.Substring(s + 1, e - s - 1);
            }
            foreach (string decl in body.Split(';'))
            {
                int c = decl.IndexOf(':');
                // Skips parts with no name before a colon. A later duplicate wins. Names are
                // lowercased; values are kept as written.
                if (c > 0)
                    props[decl.Substring(0, c).Trim().ToLowerInvariant()] = decl.Substring(c + 1).Trim();
            }
            return props;
        }

        void ApplySheet()
        {
            string css;
            if (!sheets.TryGetValue(type, out css))
                return;
            Dictionary<string, string> p = ParseCSS(css);
            string v;
            // A missing size or family keeps the current font's.
            float size = Font.Size;
            string family = Font.FontFamily.Name;
            if (p.TryGetValue("font-size", out v))
            {
                float f;
                // "12px" becomes 12 * 72 / 96 = 9pt, while "pt" or a bare number is taken as
                // points. A zero, negative or unreadable value keeps the size.
                string num = v.ToLowerInvariant().Replace("pt", "").Replace("px", "").Trim();
                if (float.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out f) && f > 0)
                    size = v.ToLowerInvariant().EndsWith("px") ? f * 72f / 96f : f;
            }
            if (p.TryGetValue("font-family", out v))
                family = v.Split(',')[0].Trim().Trim('"', '\'');
            try
            {
                Font = new Font(family, size);
            }
            catch (ArgumentException)
            {
                Font = new Font(Font.FontFamily, size);
            }
            if (p.TryGetValue("color", out v))
                ForeColor = ParseColor(v, ForeColor);
            if (p.TryGetValue("background-color", out v))
                BackColor = ParseColor(v, BackColor);
        }

        static Color ParseColor(string v, Color def)
        {
            try
            {
                // Any value FromHtml rejects keeps the current colour.
                return ColorTranslator.FromHtml(v.Trim());
            }
            catch (Exception)
            {
                return def;
            }
        }
    }
}
