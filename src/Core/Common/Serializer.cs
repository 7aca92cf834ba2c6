/*
 * Writes and reads a line-based text format of typed values. Serializer appends one line per call,
 * made of "kind|tag", a tab and the value, with begin and end lines marking groups. DeSerializer
 * splits the text into lines, and GetNext steps through them, keeping the current kind, tag and
 * value in fields that its properties expose. A caller loops on GetNext, checks IsBegin or IsEnd,
 * then reads the property that matches the line's kind, as Options.Set does.
 */
using System;

namespace GARTEVEX.Core.Common
{
    public class Serializer
    {
        String str;

        public Serializer()
        {
            str = "";
        }
        public string GetString()
        {
            return str;
        }
        /// <summary>
        /// Each entry is one line; Add("amtFormat", 0) appends "num|amtFormat", a tab, "0" and a
        /// newline.
        /// </summary>
        private void AddLine(string tag, string val)
        {
            this.str += tag + "\t" + val + "\n";
        }
        public void Begin(string type, string id)
        {
            this.AddLine("begin|" + type, id);
        }
        public void Begin(string type)
        {
            this.Begin(type, "");
        }
        public void End()
        {
            this.AddLine("end", "");
        }
        /// <summary>
        /// Escapes a value so it cannot break the line layout. Backslashes become form feeds first,
        /// then newlines and tabs become the two-character sequences backslash-n and backslash-t.
        /// Because no backslash is left after the first step, those sequences can only come from
        /// escaping, and UnprotectString undoes the steps in reverse order.
        /// </summary>
        public static string ProtectString(string val)
        {
            val = val.Replace("\\", "\f");
            val = val.Replace("\n", "\\n");
            val = val.Replace("\t", "\\t");
            return val;
        }
        public void Add(string tag, string val)
        {
            // A null string is written with an empty value, so it reads back as "".
            if (val == null)
            {
                this.AddLine("str|" + tag, "");
                return;
            }
            this.AddLine("str|" + tag, ProtectString(val));
        }
        public void Add(string tag, int val)
        {
            this.AddLine("num|" + tag, val.ToString());
        }
        public void Add(string tag, Guid val)
        {
            this.AddLine("guid|" + tag, val.ToString());
        }
        public void Add(string tag, double val) {
            // Both double and decimal use the pattern "00.0000", which keeps four decimals and
            // pads to at least two integer digits, so 3.5 becomes "03.5000".
            this.AddLine("amt|" + tag, val.ToString("00.0000"));
        }
        public void Add(string tag, decimal val)
        {
            this.AddLine("dec|" + tag, val.ToString("00.0000"));
        }
        public void Add(string tag, bool val)
        {
            // Stored as "Y" or "N"; the reader treats anything other than "Y" as false.
            this.AddLine("bool|" + tag, val ? "Y" : "N");
        }
        public void Add(string tag, Gartevex.Core.Browsers.Printing.AqColor val)
        {
            this.AddLine("color|" + tag, val.ToArgb().ToString());
        }
        public void Add(string tag, System.DateTime val)
        {
            this.AddLine("date|" + tag, Util.DateToStoreFmt(val));
        }
    }
    /// <summary>
    /// Reader for Serializer text. Each typed value field keeps its last value until another line
    /// of the same kind replaces it, so a property only reflects the current line right after
    /// GetNext returns a line of the matching kind.
    /// </summary>
    public class DeSerializer
    {
        string[] lines;

        int nextline;

        string cmdtype;

        string tag;

        string strVal;
        int numVal;
        DateTime dateVal;
        double amtVal;
        Decimal decVal;
        bool boolVal;
        Gartevex.Core.Browsers.Printing.AqColor colorVal;
        Guid guidVal;

        public DeSerializer(string data)
        {
            // Splits on '\n' only; a carriage return left at a line end is removed later by Trim
            // in GetNext.
            lines = data.Split('\n');
            nextline = 0;
        }
        public static string UnprotectString(string val)
        {
            val = val.Replace("\\t", "\t");
            val = val.Replace("\\n", "\n");
            val = val.Replace("\f", "\\");
            return val;
        }
        /// <summary>
        /// Advances to the next usable line and returns true, or returns false when the lines run
        /// out. Blank lines, lines with an empty key, unknown kinds, and lines whose tag or value
        /// fails to parse are skipped. Whitespace around the whole line and spaces around key and
        /// value are trimmed, so such spaces in a string value are not kept.
        /// </summary>
        public bool GetNext()
        {
            while (nextline < lines.Length)
            {
                bool trueline = true;
                int tabpos;
                string line = lines[nextline].Trim();
                if (line != "")
                {
                    tabpos = line.IndexOf('\t');
                    string key, val;
                    // Serializer writes an end line as "end", a tab and an empty value; trimming
                    // removes the tab, so the line arrives here with no tab and gets an empty
                    // value.
                    if (tabpos == -1)
                    {
                        key = line.Trim();
                        val = "";
                    }
                    else
                    {
                        key = line.Substring(0, tabpos).Trim(' ');
                        val = line.Substring(tabpos + 1).Trim(' ');
                    }
                    if (key != "")
                    {
                        string[] keyType = key.Split('|');
                        try
                        {
                            // cmdtype is set before the value is parsed, so it changes even for a
                            // line that is then skipped; the next accepted line overwrites it.
                            cmdtype = keyType[0];
                            switch (keyType[0])
                            {
                                case "begin":
                                    tag = keyType[1];
                                    strVal = val;
                                    break;
                                case "end":
                                    strVal = val;
                                    break;
                                case "str":
                                    tag = keyType[1];
                                    strVal = UnprotectString(val);
                                    break;
                                case "date":
                                    tag = keyType[1];
                                    dateVal = Util.StoreFmtToDate(val);
                                    break;
                                case "amt":
                                    tag = keyType[1];
                                    amtVal = double.Parse(val);
                                    break;
                                case "dec":
                                    tag = keyType[1];
                                    decVal = decimal.Parse(val);
                                    break;
                                case "guid":
                                    tag = keyType[1];
                                    guidVal = new Guid(val);
                                    break;
                                case "bool":
                                    tag = keyType[1];
                                    boolVal = val == "Y";
                                    break;
                                case "num":
                                    tag = keyType[1];
                                    numVal = int.Parse(val);
                                    break;
                                case "color":
                                    tag = keyType[1];
                                    try
                                    {
                                        // A color line also overwrites numVal with the ARGB
                                        // number, and an unreadable color falls back to black
                                        // instead of the line being skipped.
                                        numVal = int.Parse(val);
                                        colorVal = Gartevex.Core.Browsers.Printing.AqColor.FromArgb(numVal);
                                    }
                                    catch
                                    {
                                        colorVal = Gartevex.Core.Browsers.Printing.AqColor.Black;
                                    }
                                    break;
                                default:
                                    trueline = false;
                                    break;
                            }
                        }
                        catch
                        {
                            // A parse error, or a key with no "|tag" part after a kind that needs
                            // one, lands here and the line is skipped.
                            trueline = false;
                        }
                    }
                    else
                    {
                        trueline = false;
                    }
                }
                else
                {
                    trueline = false;
                }
                // The index moves on before returning, so the next call starts after the line just
                // read.
                nextline++;
                if (trueline)
                {
                    return true;
                }
            }
            return false;
        }
        public bool IsBegin
        {
            get
            {
                return cmdtype == "begin";
            }
        }
        public bool IsEnd
        {
            get
            {
                return cmdtype == "end";
            }
        }
        public string Tag
        {
            get
            {
                return this.tag;
            }
        }
        public string StrVal
        {
            get
            {
                return this.strVal;
            }
        }
        public int NumVal
        {
            get
            {
                return numVal;
            }
        }
        public DateTime DateVal
        {
            get
            {
                return this.dateVal;
            }
        }
        public double AmtVal
        {
            get
            {
                return this.amtVal;
            }
        }
        public Decimal DecVal
        {
            get
            {
                return this.decVal;
            }
        }
        public bool BoolVal
        {
            get
            {
                return this.boolVal;
            }
        }
        public Gartevex.Core.Browsers.Printing.AqColor ColorVal
        {
            get
            {
                return this.colorVal;
            }
        }
        public Guid GuidVal
        {
            get
            {
                return this.guidVal;
            }
        }
    }
}
