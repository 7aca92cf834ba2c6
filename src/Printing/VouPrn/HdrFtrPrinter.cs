/*
 * Draws a header or footer as three independent columns (left, centered, right) of items onto a
 * print surface. All three columns share one x position and width and differ only in the alignment
 * passed to the surface. Each column stacks its items downward from the same starting Y, so the
 * columns overlap the same vertical band. An item is either a logo image taken from
 * ReportStationary.LogoStreams or text whose variables are filled in from the given VarContext.
 */
using System.Drawing;
using Gartevex.Browsers.Printing;
using System.Windows.Forms;
using Gartevex.UI.other;
using Gartevex.Engine.AQVars;
using GARTEVEX.Core.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    public static class HdrFtrPrinter
    {
        /// <summary>
        /// Static, so this one VPBoxInfo instance is passed to every AddText call made by every
        /// Print call.
        /// </summary>
        static VPBoxInfo box = new VPBoxInfo();

        /// <summary>
        /// Only Y and Height change from item to item; X and Width stay fixed for the whole call,
        /// and the total height used is not returned.
        /// </summary>
        public static void Print(GARTEVEX.Core.Browsers.Printing.HeaderFooter hdrftr, IPrintSurface surface, VarContext context, int xPos, int yPos, int width)
        {
            Rectangle rc = new Rectangle();
            rc.X = xPos;            
            rc.Width = width;
            rc.Y = yPos;

            // Items stack with no gap: with yPos 100 and item heights 20 and 15, the first item is
            // drawn at 100 and the second at 120.
            for (int i = 0; i < hdrftr.left.Count; i++)
            {
                if (hdrftr.left[i].isLogo)
                {
                    rc.Height = hdrftr.left[i].logoHeight;
                    // logoIndex picks the entry in ReportStationary.LogoStreams, and that entry's
                    // img is cast to Image for the surface.
                    surface.AddImage((Image)ReportStationary.LogoStreams[hdrftr.left[i].logoIndex].img, rc, HorizontalAlignment.Left);
                }
                else
                {
                    rc.Height = hdrftr.left[i].height;
                    // Variables in the item text are substituted through the context before
                    // drawing, and the stored color is converted to a GDI color.
                    surface.AddText(context.ReplaceVaiables(hdrftr.left[i].text), hdrftr.left[i].font, UIUtils.GetGDIColor(hdrftr.left[i].color),
                        rc.X, rc.Y, rc.Width, rc.Height, HorizontalAlignment.Left, 0, box);
                }

                rc.Y += rc.Height;
            }

            // Resetting Y makes the centered column start at the same top as the left one rather
            // than below it.
            rc.Y = yPos;
            for (int i = 0; i < hdrftr.centered.Count; i++)
            {
                if (hdrftr.centered[i].isLogo)
                {
                    rc.Height = hdrftr.centered[i].logoHeight;
                    surface.AddImage((Image)ReportStationary.LogoStreams[hdrftr.centered[i].logoIndex].img, rc, HorizontalAlignment.Center);
                }
                else
                {
                    rc.Height = hdrftr.centered[i].height;
                    surface.AddText(context.ReplaceVaiables(hdrftr.centered[i].text), hdrftr.centered[i].font, UIUtils.GetGDIColor(hdrftr.centered[i].color),
                        rc.X, rc.Y, rc.Width, rc.Height, HorizontalAlignment.Center, 0, box);
                }

                rc.Y += rc.Height;
            }

            // Resetting Y again so the right column also starts at yPos.
            rc.Y = yPos;
            for (int i = 0; i < hdrftr.right.Count; i++)
            {
                if (hdrftr.right[i].isLogo)
                {
                    rc.Height = hdrftr.right[i].logoHeight;
                    surface.AddImage((Image)ReportStationary.LogoStreams[hdrftr.right[i].logoIndex].img, rc, HorizontalAlignment.Right);
                }
                else
                {
                    rc.Height = hdrftr.right[i].height;
                    surface.AddText(context.ReplaceVaiables(hdrftr.right[i].text), hdrftr.right[i].font, UIUtils.GetGDIColor(hdrftr.right[i].color),
                        rc.X, rc.Y, rc.Width, rc.Height, HorizontalAlignment.Right, 0, box);
                }

                rc.Y += rc.Height;
            } 
        }
    }
}
