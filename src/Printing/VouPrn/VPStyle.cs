/*
 * Holds a text style with an optional id: color, font, border gap, padding and box settings,
 * parsed from a brace-delimited block of format commands and written back as the same text. The
 * parsing constructor starts from the defaults set by the parameterless one, so GetSource only
 * needs to emit values that differ from them, except the font, which is always written in full.
 */
using System;
using System.Drawing;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers.Printing;
using Gartevex.Engine.AQVars;

namespace Gartevex.Printing.VouPrn
{
    public class VPStyle
    {
        public Color color;
        public AqFont font;
        public Int32 bordergap;
        public Int32 padding;
        public String id;
        public VPBoxInfo box;

        /// <summary>
        /// Shared default for bordergap; GetSource compares against it to decide whether the value
        /// needs writing.
        /// </summary>
        static Int32 defaultBorderGap = 5;
        public VPStyle()
        {
            color = Color.Black;
            font = new AqFont("arial", 9);
            bordergap = defaultBorderGap;
            padding = 0;
            id = "";
            box = new VPBoxInfo();
        }

        /// <summary>
        /// Sizes are truncated after scaling: a bordergap of 5 with ratio 1.5 becomes 7, while the
        /// font size is multiplied as a float.
        /// </summary>
        public void ScaleElement(double ratio)
        {
            this.font.Size *= (float)ratio;
            bordergap = (int)(bordergap * ratio);
            padding = (int)(padding * ratio);
        }
        /// <summary>
        /// Returns the block text that the parsing constructor accepts, ending with a blank line.
        /// </summary>
        public String GetSource()
        {
            String src = "style\r\n{\r\n";
            if (id != "")
                src += "    id:" + id + "\r\n\r\n";
            src += VouPrnFormat.GetFontSource(font, "    ");
            src += box.GetSource("    ");


            if (bordergap != defaultBorderGap)
                src += "    bordergap:" + bordergap + "\r\n";
            if (padding != 0)
                src += "    padding:" + padding + "\r\n";

            if (color != Color.Black)
                src += "    color:" + Util.ColorToStr(color) + "\r\n";
            src += "}\r\n\r\n";

            return src;
        }
        /// <summary>
        /// Reads from the provider just after the style keyword: expects an opening brace and stops
        /// at the matching closing brace; running out of commands first throws.
        /// </summary>
        public VPStyle(VPFCommandProvider cp) : this()
        {
            cp.Expect("{");
            while (cp.GetCommand())
            {
                // Box keywords such as border or backcolor are offered to VPBoxInfo first; only
                // commands it declines reach the switch below.
                if (box.ParseCommand(cp))
                    continue;

                switch (cp.cmd)
                {
                    case "}":
                        return;
                    case "color":
                        color = Util.StrToColor(cp.arg);
                        break;
                    case "bordergap":
                        bordergap = cp.GetIntArg();
                        break;
                    case "padding":
                        padding = cp.GetIntArg();
                        break;
                    case "id":
                        id = cp.arg;
                        break;
                    case "font":
                        font.Name = cp.arg;
                        break;
                    case "fontsize":
                        font.Size = cp.GetFloatArg();
                        break;
                    case "bold":
                        font.IsBold = true;
                        break;
                    case "italic":
                        font.IsItalic = true;
                        break;
                    default:
                        cp.UnknownCommand();
                        break;
                }

            }
            throw new VPFException("Unexpected end of file while parsing style", cp);
        }

        internal void Scale(double ratio)
        {
            font.Size *= (float)ratio;
            bordergap = (int)(bordergap * ratio);
            padding = (int)(padding * ratio);
        }
    }
}
