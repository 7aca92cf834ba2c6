/*
 * Keeps one global barcode sticker-sheet layout in static fields: page size, margins, sticker
 * columns and rows with gaps, barcode height, encoding and a 4×3 table of text entries. Reset
 * loads built-in defaults and runs from the static constructor. Set calls Reset and then applies
 * the keys found in a configuration string, and Get writes the same keys, so a string from Get
 * restores the whole layout through Set. Each text entry is written and read by BarCodeTextEntry
 * as a nested txtitem block.
 */
using System;
using System.Text;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.Browsers.Printing
{
    public static class BarCodeDef
    {
        public static int prWidth;
        public static int prHeight;

        public static int margineLeft;
        public static int margineRight;
        public static int margineTop;
        public static int margineBottom;

        public static int xNumStickers;
        public static int yNumStickers;
        public static int xGap;
        public static int yGap;

        public static int barcodeHeight;

        /// <summary>
        /// The symbology the stickers are drawn in, a BarCodeGen.TYPE value (Code 39 by default).
        /// </summary>
        public static int encoding;

        /// <summary>
        /// Indexed [0..3, 0..2]; Reset and Get both rely on these bounds.
        /// </summary>
        public static BarCodeTextEntry[,] text;

        static BarCodeDef()
        {
            Reset();
        }

        /// <summary>
        /// Resetting first makes any key missing from cnf take its default rather than a previous
        /// value. The loop stops at the first end marker at this level.
        /// </summary>
        public static void Set(string cnf)
        {
            DeSerializer dsr = new DeSerializer(cnf);
            BarCodeDef.Reset();

            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;

                if (dsr.IsBegin)
                {
                    // The block's value names the cell as "i:j". An item whose index can't be
                    // parsed or stored is dropped by the empty catch.
                    if (dsr.Tag == "txtitem")
                        try
                        {
                            string[] strs = dsr.StrVal.Split(new char[] { ':' });
                            text[int.Parse(strs[0]), int.Parse(strs[1])] = BarCodeTextEntry.dser(dsr);
                        }
                        catch { }
                    continue;
                }

                switch (dsr.Tag)
                {
                    case "prWidth": prWidth = dsr.NumVal; break;
                    case "prHeight": prHeight = dsr.NumVal; break;

                    case "margineLeft": margineLeft = dsr.NumVal; break;
                    case "margineTop": margineTop = dsr.NumVal; break;
                    case "margineRight": margineRight = dsr.NumVal; break;
                    case "margineBottom": margineBottom = dsr.NumVal; break;

                    case "xNumStickers": xNumStickers = dsr.NumVal; break;
                    case "yNumStickers": yNumStickers = dsr.NumVal; break;
                    case "xGap": xGap = dsr.NumVal; break;
                    case "yGap": yGap = dsr.NumVal; break;

                    case "barcodeHeight":
                    // Both spellings are accepted on read; Get writes only barcodeHeight.
                    case "barcodeHeigh": barcodeHeight = dsr.NumVal; break;
                    case "encoding": encoding = dsr.NumVal; break;

                }
            }
        }

        public static string Get()
        {
            Serializer sr = new Serializer();
            sr.Add("prWidth", prWidth);
            sr.Add("prHeight", prHeight);
            sr.Add("margineLeft", margineLeft);
            sr.Add("margineTop", margineTop);
            sr.Add("margineRight", margineRight);
            sr.Add("margineBottom", margineBottom);
            sr.Add("xNumStickers", xNumStickers);
            sr.Add("yNumStickers", yNumStickers);
            sr.Add("xGap", xGap);
            sr.Add("yGap", yGap);
            sr.Add("barcodeHeight", barcodeHeight);
            sr.Add("encoding", encoding);

            // Text entries follow the scalars, each tagged "i:j" with its cell, the form Set
            // splits on ':'.
            int j, i;
            for (i = 0; i < 4; i++)
                for (j = 0; j < 3; j++)
                {
                    text[i, j].ser(sr, i + ":" + j);
                }
            return sr.GetString();
        }

        /// <summary>
        /// Also replaces the whole text table with new default entries, of which only [2,1] and
        /// [0,2] get a non-zero type.
        /// </summary>
        public static void Reset()
        {
            prWidth = 2481; prHeight = 3507;
            margineLeft = 225; margineTop = 210; margineRight = 150; margineBottom = 210;
            xNumStickers = 4; yNumStickers = 14;
            xGap = 50; yGap = 50;
            barcodeHeight = 75;
            encoding = 0;
            text = new BarCodeTextEntry[4, 3];

            int i, j;
            for (i = 0; i < 4; i++)
                for (j = 0; j < 3; j++)
                {
                    text[i, j] = new BarCodeTextEntry();
                }

            text[2, 1].type = 2;
            text[0, 2].type = 4;
        }
    }

    /// <summary>
    /// One text line on a sticker: a type code, literal text, the cusFld id and a font.
    /// </summary>
    public class BarCodeTextEntry
    {
        public int type;
        public string text;
        public System.Guid cusFld;
        public AqFont font;

        /// <summary>
        /// The font defaults to Arial 7, not AqFont's own Arial 9.
        /// </summary>
        public BarCodeTextEntry()
        {
            font = new AqFont();
            type = 0;
            text = "";
            font.Name = "Arial"; font.Size = 7;
            cusFld = System.Guid.Empty;
        }

        public void ser(Serializer sr, string id)
        {
            sr.Begin("txtitem",id);
            sr.Add("text", text);
            sr.Add("type", type);
            sr.Add("fontname", font.Name);
            sr.Add("fontsize", font.Size);
            sr.Add("isBold", font.IsBold);
            sr.Add("isItalic", font.IsItalic);
            sr.Add("cusFld", cusFld);
            sr.End();
        }

        /// <summary>
        /// Runs after the txtitem begin tag has been consumed and reads up to the block's end.
        /// Unknown tags are ignored and missing keys keep the constructor defaults. The font size
        /// arrives through AmtVal and is narrowed to float.
        /// </summary>
        public static BarCodeTextEntry dser(DeSerializer dsr)
        {
            BarCodeTextEntry res = new BarCodeTextEntry();

            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;
                switch (dsr.Tag)
                {
                    case "text": res.text = dsr.StrVal; break;
                    case "type": res.type = dsr.NumVal; break;
                    case "cusFld": res.cusFld = dsr.GuidVal; break;

                    case "fontname": res.font.Name = dsr.StrVal; break;
                    case "fontsize": res.font.Size = (float)dsr.AmtVal; break;
                    case "isBold": res.font.IsBold = dsr.BoolVal; break;
                    case "isItalic": res.font.IsItalic = dsr.BoolVal; break;
                }
            }

            return res;
        }
    }
}
