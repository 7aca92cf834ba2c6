using System.Collections.Generic;
using System.Drawing;

namespace Gartevex.UI.other
{
    public static class AqImages
    {
        public static Dictionary<string, Bitmap> cmdImages;
        public static Bitmap UpArrow, DownArrow;

        /// <summary>
        /// Clone copies the pixels of cropArea into a new bitmap with the source pixel format, and
        /// the area must lie inside img or GDI+ throws. cropArea then moves to the next 16-pixel
        /// cell, so the down arrow is taken from the cell after the up arrow.
        /// </summary>
        static Bitmap cropImage(Bitmap img, ref Rectangle cropArea)
        {
            Bitmap bmpCrop = img.Clone(cropArea, img.PixelFormat);
            cropArea.X += 16;
            return bmpCrop;
        }

        static AqImages()
        {
            Bitmap bmpSmallIcons;
            Rectangle cropArea = new Rectangle();
            //Draw arrow
            cropArea.Y = 0;
            cropArea.X = 0;
            cropArea.Width = 13;
            cropArea.Height = 13;
            bmpSmallIcons = Properties.Resources.imgSmallIcons;
            // This runs before cropping so the crops keep the transparent magenta background.
            bmpSmallIcons.MakeTransparent(Color.Magenta);
            UpArrow = cropImage(bmpSmallIcons, ref cropArea);
            DownArrow = cropImage(bmpSmallIcons, ref cropArea);

            // Callers read this with the indexer, so a key missing here throws
            // KeyNotFoundException. Assigning the same key twice keeps the later image.
            cmdImages = new Dictionary<string, Bitmap>();
            cmdImages["mc:prevYear"] = Properties.Resources.iCmdPreviousYear;
            cmdImages["mc:nextYear"] = Properties.Resources.iCmdNextYear;
            cmdImages["mc:rmdr"] = Properties.Resources.iCmdReminder;
            cmdImages["mc:cmpClose"] = Properties.Resources.iCmdCmpClose;
            cmdImages["br:tb"] = Properties.Resources.iCmdRpt_tb;
            cmdImages["br:pl"] = Properties.Resources.iCmdRpt_pl;
            cmdImages["br:bs"] = Properties.Resources.iCmdRpt_bs;
            cmdImages["mc:opt"] = Properties.Resources.iCmdOptions;
            cmdImages["mc:qhelp"] = Properties.Resources.iBallon;
            cmdImages["mc:hkey"] = Properties.Resources.iCmdHotkeys;
            cmdImages["mc:dtAcc"] = Properties.Resources.iAcc;
            cmdImages["mc:dtItems"] = Properties.Resources.iItem;
            cmdImages["mc:dtVou"] = Properties.Resources.iVouAdd;
            cmdImages["mc:rpt"] = Properties.Resources.iRight;
        }
    }
}
