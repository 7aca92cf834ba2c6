/*
 * Splits format text into lines and hands them out one command at a time. Each command is a
 * lower-cased name and a raw argument, split at the first colon. Every line read, including blank
 * and comment lines, is recorded in lineIds with the table, surface and element being parsed, so
 * lineIds[i] describes line i. Parsers call the Begin methods after reading the line that opens a
 * block, which is why those methods also retag the last recorded line. Parse errors are raised as
 * VPFException, which carries the current line position.
 */
using System;
using System.Collections.Generic;
using Gartevex.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public class VPFCommandProvider
    {
        private string[] lines;
        public int nextLine;
        public string cmd;
        public string arg;

        private int curTable;
        private int curSurface;
        private int curElement;

        public List<ElementId> lineIds;

        public VPFCommandProvider(string str)
        {
            lines = str.Split(new char[] { '\n' });
            lineIds = new List<ElementId>();
            curTable = -1;
            curSurface = -1;
            curElement = -1;

        }


        public void BeginTable(int id)
        {
            curTable = id;
            // The opening line was read before this call, so it is tagged with the new table as
            // well.
            if (lineIds.Count > 0)
                lineIds[lineIds.Count - 1].table = id;
        }

        public void EndTable()
        {
            curTable = -1;
        }

        public void BeginSurface(int id)
        {
            curSurface = id;
            if (lineIds.Count > 0)
                lineIds[lineIds.Count - 1].surface = id;
        }

        public void EndSurface()
        {
            curSurface = -1;
        }


        public void BeginElement(int id)
        {
            curElement = id;
            if (lineIds.Count > 0)
                lineIds[lineIds.Count - 1].element = id;
        }

        public void EndElement()
        {
            curElement = -1;
        }

        public bool GetCommand()
        {
            string line;
            int i;
            cmd = "";
            arg = "";
            while (true)
            {
                // At the end of input, cmd and arg stay empty.
                if (nextLine == lines.Length)
                    return false;
                ElementId el = new ElementId();
                el.table = curTable;
                el.surface = curSurface;
                el.element = curElement;
                lineIds.Add(el);
                line = lines[nextLine++].Trim();
                if (line != "")
                {
                    // Lines starting with ';' are comments and are skipped. A ';' later in a line
                    // cuts off the rest of it.
                    i = line.IndexOf(';');
                    if (i != 0)
                        break;
                }
            }
            if (i != -1)
                line = line.Substring(0, i);
            // Only the command is trimmed and lower-cased; the argument keeps its spacing. For
            // example, "Width: 20 ;x" gives cmd "width" and arg " 20 ".
            i = line.IndexOf(':');
            if (i != -1)
            {
                cmd = line.Substring(0, i).Trim();
                arg = line.Substring(i + 1);
            }
            else
                cmd = line.Trim();
            cmd = cmd.ToLower();
            return true;
        }

        internal float GetFloatArg()
        {
            float ret;
            if (!float.TryParse(arg, out ret))
                throw new VPFException("Invalid value for parameter '" + cmd + "'. Expected float", this);
            return ret;
        }

        internal int GetIntArg()
        {
            int ret;
            if (!int.TryParse(arg, out ret))
                throw new VPFException("Invalid value for parameter '" + cmd + "'. Expected integer", this);
            return ret;
        }

        /// <summary>
        /// Returns defVal instead of throwing when the argument is not an integer.
        /// </summary>
        internal int GetIntArg(int defVal)
        {
            int ret;
            if (!int.TryParse(arg, out ret))
                return defVal;
            return ret;
        }

        internal void UnknownCommand()
        {
            throw new VPFException("Unknown command '" + cmd + "'", this);
        }

        internal void Expect(string ecmd)
        {
            if (!GetCommand())
                throw new VPFException("Unexpected end of file while looking for '" + ecmd + "'", this);
            // Compared with the lower-cased command, so ecmd must be lower case.
            if (cmd != ecmd)
                throw new VPFException("Unexpected command " + cmd + "while looking for '" + ecmd + "'", this);
        }
    }

    public class ElementId
    {
        public int table;
        public int surface;
        public int element;
    }
    class VPFException : Exception
    {
        public string VPFMessage;
        public int linenumber;
        public VPFException(string str, VPFCommandProvider cp)
        {
            // nextLine has already moved past the last line read, so it equals that line's 1-based
            // number. The text is kept in VPFMessage rather than in Message.
            VPFMessage = str + " on line " + cp.nextLine;
            linenumber = cp.nextLine;
        }
    }
}
