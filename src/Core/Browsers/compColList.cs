/*
 * Holds a report's computed columns and moves them between three forms: GetList turns them into a
 * two-column grid for a dialog, objtostr writes them as serialized text and strtoobj reads that
 * text back. GetUsage relates them to the report's own columns by matching bracketed ids in each
 * expression against the ids in cols, so it finds nothing until cols has been set. The col field
 * is neither written nor read, so after a round trip through the text it keeps its default.
 */
using System.Collections.Generic;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.Browsers
{
    public class compColList
    {
        /// <summary>
        /// The order of this list is the order of the dialog rows and of the written blocks.
        /// </summary>
        public List<compColDef> list = new List<compColDef>();

        /// <summary>
        /// The computed columns as rows of title and description, for the list of the computed
        /// columns dialog (rows in list order, keyed by position).
        /// </summary>
        public IGridData GetList()
        {
            EditGridData g = new EditGridData();
            g.Init(new List<GridColumn>
            {
                new GridColumn() { Title = "t_title", Width = 200, type = ColumnType.CT_STRING },
                new GridColumn() { Title = "t_descr", Width = 300, type = ColumnType.CT_STRING }
            });
            for (int i = 0; i < this.list.Count; i++)
            {
                // The row key is the position i, so a selected row maps back to list[i] only while
                // the list keeps its order.
                g.BegingRow(i);
                g.AddCell(this.list[i].title);
                g.AddCell(this.list[i].descr);
                g.EndRow();
            }
            return g;
        }

        /// <summary>
        /// Titles of the computed columns whose expression uses column col, joined by ", ";
        /// "" when none does.
        /// </summary>
        public string GetUsage(int col)
        {
            string ret = "";
            // With no cols, or an index outside them, there is no id to look for, so the empty
            // string is returned.
            if (this.cols == null || col < 0 || col >= this.cols.Length)
            {
                return ret;
            }
            string colId = this.cols[col].id.ToString();
            foreach (compColDef d in this.list)
            {
                foreach (string tok in d.expr.Split('\t'))
                {
                    // Length above 2 needs at least one character between the brackets, so "[]" is
                    // skipped; the token "[x]" yields the id "x".
                    if (tok.Length > 2 && tok[0] == '[' && tok[tok.Length - 1] == ']')
                    {
                        string id = tok.Substring(1, tok.Length - 2);
                        if (id == colId)
                        {
                            // The separator is added only from the second title on: "A", then "A,
                            // B".
                            ret += (ret == "" ? "" : ", ") + d.title;
                            // Stops at the first match, so a definition that uses the column twice
                            // is listed once.
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The columns of the loaded report, set when it builds its column array.
        /// </summary>
        internal brCol[] cols;

        /// <summary>
        /// Writes one "cc" block per definition with its id, title, description and expression.
        /// </summary>
        public string objtostr()
        {
            Serializer sr = new Serializer();
            foreach (compColDef d in this.list)
            {
                sr.Begin("cc");
                sr.Add("id", d.id);
                sr.Add("title", d.title);
                sr.Add("descr", d.descr);
                sr.Add("expr", d.expr);
                sr.End();
            }
            return sr.GetString();
        }

        /// <summary>
        /// Null or empty text gives an empty list. Tags the reader does not know are ignored, and a
        /// field missing from a block keeps its default, so the id is a fresh Guid.
        /// </summary>
        public static compColList strtoobj(string str)
        {
            compColList l = new compColList();
            if (string.IsNullOrEmpty(str))
            {
                return l;
            }
            DeSerializer dsr = new DeSerializer(str);
            compColDef cur = null;
            while (dsr.GetNext())
            {
                // Any begin tag starts a new definition, whatever its name.
                if (dsr.IsBegin)
                {
                    cur = new compColDef();
                    l.list.Add(cur);
                }
                else if (dsr.IsEnd)
                {
                    // Clearing cur makes tags between an end and the next begin fall through the
                    // cur != null test and be ignored.
                    cur = null;
                }
                else if (cur != null)
                {
                    switch (dsr.Tag)
                    {
                        case "id": cur.id = dsr.GuidVal; break;
                        case "title": cur.title = dsr.StrVal; break;
                        case "descr": cur.descr = dsr.StrVal; break;
                        case "expr": cur.expr = dsr.StrVal; break;
                    }
                }
            }
            return l;
        }
    }
}
