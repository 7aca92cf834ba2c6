/*
 * Describes the content of one page header or footer as three columns of stacked items. Each
 * HdrFtrItem is a text line or a logo reference, with its font, colour and heights. HeaderFooter
 * holds the left, centred and right lists and caches the height of the tallest column. ser and
 * dser write and read nested blocks (outer tag, then left/centered/right, then hfitem), and dser
 * recomputes the height once the columns are read.
 */
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using Gartevex.Core.Browsers.Printing;

namespace GARTEVEX.Core.Browsers.Printing
{
    public class HdrFtrItem
    {
        public bool isLogo;
        public int logoIndex;
        public string text;
        public AqFont font;
        public int height;
        /// <summary>
        /// Used in place of height when isLogo is set.
        /// </summary>
        public int logoHeight;
        public AqColor color;

        public HdrFtrItem()
        {
            font = new AqFont();
            text = "";
            font.Name = "Arial";
            font.Size = 12;
            color = AqColor.Black;
            // The default line height comes from the font size: 12 × 300 / 65 = 55.38, truncated
            // to 55.
            height = (int)(font.Size * 300 / 65);
            logoHeight = 200;
        }

        public void ser(Serializer sr)
        {
            sr.Begin("hfitem");
            sr.Add("text", text);
            sr.Add("fontname", font.Name);
            sr.Add("fontsize", font.Size);
            sr.Add("height", height);
            sr.Add("isBold", font.IsBold);
            sr.Add("isItalic", font.IsItalic);
            sr.Add("color", color);

            sr.Add("isLogo", isLogo);
            sr.Add("logoIndex", logoIndex);
            sr.Add("logoHeight", logoHeight);
            sr.End();
        }

        /// <summary>
        /// height and logoHeight start at -1 to detect missing keys. The fallbacks run after the
        /// loop, so the height is derived from the font size that was read, wherever its tag
        /// appeared. Example: fontsize 14 with no height gives 4200 / 65 = 64.6, stored as 64.
        /// </summary>
        public static HdrFtrItem dser(DeSerializer dsr)
        {
            HdrFtrItem res = new HdrFtrItem();
            res.height = -1;
            res.logoHeight = -1;
            res.color = AqColor.Black;
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;
                switch (dsr.Tag)
                {
                    case "text": res.text = dsr.StrVal; break;
                    case "fontname": res.font.Name = dsr.StrVal; break;
                    case "fontsize": res.font.Size = (float)dsr.AmtVal; break;
                    case "height": res.height = dsr.NumVal; break;
                    case "isBold": res.font.IsBold = dsr.BoolVal; break;
                    case "isItalic": res.font.IsItalic = dsr.BoolVal; break;
                    case "isLogo": res.isLogo = dsr.BoolVal; break;
                    // An index past the last logo slot falls back to slot 0.
                    case "logoIndex": res.logoIndex = dsr.NumVal; if (res.logoIndex >= ReportStationary.MAX_LOGOS) res.logoIndex = 0; break;
                    case "logoHeight": res.logoHeight = dsr.NumVal; break;
                    case "color": 
                        res.color = dsr.ColorVal;
                        // A colour that packs to 0 ends up as AqColor.Black, the same as when the
                        // key is missing.
                        if (res.color.ToArgb() == 0)
                            res.color = AqColor.Black;
                        break;
                }
            }

            if (res.height == -1)
                res.height = (int)(res.font.Size * 300 / 65);

            if (res.logoHeight == -1)
                res.logoHeight = 200;

            return res;
        }
    }

    public class HeaderFooter
    {
        public List<HdrFtrItem> left;
        public List<HdrFtrItem> centered;
        public List<HdrFtrItem> right;
        /// <summary>
        /// The tallest column's sum of item heights. Only ComputeHeight updates it, so it must be
        /// rerun after the lists change.
        /// </summary>
        public int height;

        public HeaderFooter()
        {
            left = new List<HdrFtrItem>();
            centered = new List<HdrFtrItem>();
            right = new List<HdrFtrItem>();
        }

        public void ser(Serializer sr, string beginTag)
        {
            sr.Begin(beginTag);
            sr.Begin("left");
            for (int i = 0; i < this.left.Count; i++)
                this.left[i].ser(sr);
            sr.End();

            sr.Begin("centered");
            for (int i = 0; i < this.centered.Count; i++)
                this.centered[i].ser(sr);
            sr.End();

            sr.Begin("right");
            for (int i = 0; i < this.right.Count; i++)
                this.right[i].ser(sr);
            sr.End();
            sr.End();
        }

        /// <summary>
        /// Reads hfitem blocks up to the end of the column's block and returns them as a new list.
        /// </summary>
        public List<HdrFtrItem> dserList(DeSerializer dsr)
        {
            List<HdrFtrItem> res = new List<HdrFtrItem>();
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;
                if (dsr.IsBegin)
                    switch (dsr.Tag)
                    {
                        case "hfitem":
                            res.Add(HdrFtrItem.dser(dsr));
                            break;
                    }
            }
            return res;
        }

        /// <summary>
        /// Logo items add their logoHeight and text items their height. Example: a left column
        /// holding a logo (200) and a 55 line sums to 255, which beats a centred column of 55 + 65
        /// = 120.
        /// </summary>
        public void ComputeHeight()
        {
            int hgt;
            this.height = 0;
            hgt = 0;
            for (int i = 0; i < this.left.Count; i++)
                if (this.left[i].isLogo)
                    hgt += this.left[i].logoHeight;
                else
                    hgt += this.left[i].height;
            if (hgt > this.height)
                this.height = hgt;

            hgt = 0;
            for (int i = 0; i < this.centered.Count; i++)
                if (this.centered[i].isLogo)
                    hgt += this.centered[i].logoHeight;
                else
                    hgt += this.centered[i].height;
            if (hgt > this.height)
                this.height = hgt;

            hgt = 0;
            for (int i = 0; i < this.right.Count; i++)
                if (this.right[i].isLogo)
                    hgt += this.right[i].logoHeight;
                else
                    hgt += this.right[i].height;
            if (hgt > this.height)
                this.height = hgt;
        }

        /// <summary>
        /// Only columns present in the input are replaced, and the rest keep their items. The
        /// height is recomputed either way.
        /// </summary>
        public void dser(DeSerializer dsr)
        {
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;

                if (dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "left":
                            left = dserList(dsr);
                            break;
                        case "centered":
                            centered = dserList(dsr);
                            break;
                        case "right":
                            right = dserList(dsr);
                            break;
                    }
                }
            }
            ComputeHeight();
        }
    }
}
