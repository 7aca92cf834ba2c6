/*
 * Describes one column of a grid or list: its title, its width, the type of its values, and two
 * flags. A column is built either directly or from a compact text spec. ParseColList splits a spec
 * string on ';', and each piece is split on ',' into title, width units and a type code, followed
 * by optional ':'-separated attributes. ParseValue later converts cell text according to the
 * column's type.
 */
using System;
using System.Collections.Generic;

namespace Gartevex.Engine
{
    public class colDef
    {
        public string title;
        public int width;
        public colType type;
        public bool isId;
        public bool isNameCol;

        /// <summary>
        /// Numeric and amount or quantity types align right; ct_string, ct_monthend and ct_unknown
        /// do not.
        /// </summary>
        public bool IsRightAlligned
        {
            get { 
                switch (type)
                {
                    case colType.ct_int:
                    case colType.ct_sqty:
                    case colType.ct_samt:
                    case colType.ct_uqty:
                    case colType.ct_uamt:
                        return true;
                    default:
                        return false;
                }
            }
        }

        
        /// <summary>
        /// Matching ignores case, so "samt" and "SAMT" both give ct_samt; unrecognised codes give
        /// ct_unknown.
        /// </summary>
        private static colType GetColType(string str)
        {
            switch (str.ToUpper())
            {
                case "STR":
                    return colType.ct_string;
                case "INT":
                    return colType.ct_int;
                case "UAMT":
                    return colType.ct_uamt;
                case "SAMT":
                    return colType.ct_samt;
                case "UQTY":
                    return colType.ct_uqty;
                case "SQTY":
                    return colType.ct_sqty;
                case "MEND":
                    return colType.ct_monthend;
            }
            return colType.ct_unknown;
        }

        /// <summary>
        /// isId and isNameCol are left at their field default of false.
        /// </summary>
        public colDef(string title, int width, colType type)
        {
            this.title = title;
            this.width = width;
            this.type = type;
            
        }

        /// <summary>
        /// Example: "*Party,20,STR,id" gives title "Party", width 140, type ct_string, and both
        /// isNameCol and isId true. A spec with fewer than three comma parts throws
        /// IndexOutOfRangeException, and a non-numeric width throws FormatException.
        /// </summary>
        public colDef(string def)
        {
            string[] parts = def.Split(',');
            this.title= parts[0];
            this.width = int.Parse(parts[1]) * 7;
            this.type = GetColType(parts[2]);
            
            this.isId = false;
            this.isNameCol = false;

            // A leading '*' marks the name column and is removed from the displayed title.
            if (title.Length > 0 && title[0] == '*')
            {
                isNameCol = true;
                title = title.Substring(1);
            }
            
            if (parts.Length > 3)
            {
                foreach (string colattr in parts[3].Split(':'))
                {
                    // Only "id" is recognised; any other attribute is ignored.
                    switch (colattr)
                    { 
                        case "id":
                            isId = true;
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Every ';'-separated segment must be a full spec, including the empty segment that a
        /// trailing ';' produces, or the constructor throws and no list is returned.
        /// </summary>
        public static List<colDef> ParseColList(string strcol)
        {
            List<colDef> cols;
            string[] colDefs = strcol.Split(';');
            cols = new List<colDef>();
            for (int i = 0; i < colDefs.Length; i++)
            {
                cols.Add(new colDef(colDefs[i]));
            }
            return cols;
        }



        /// <summary>
        /// Returns a boxed int for ct_int, a boxed double for the four amount and quantity types,
        /// and the string itself for ct_string. It returns null on a parse failure and for
        /// ct_monthend or ct_unknown. Parsing uses the current culture.
        /// </summary>
        internal object ParseValue(string str)
        {
            switch (type)
            {
                case colType.ct_string:
                    return str;
                case colType.ct_int:
                    try
                    {
                        return (object)int.Parse(str);
                    }
                    catch
                    {
                        return null;
                    }
                case colType.ct_uamt:
                case colType.ct_samt:
                case colType.ct_uqty:
                case colType.ct_sqty:
                    try
                    {
                        return (object)double.Parse(str);
                    }
                    catch
                    {
                        return null;
                    }
            }
            return null;
        }
    }

    
}
