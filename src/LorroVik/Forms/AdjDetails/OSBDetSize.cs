/*
 * Builds and paints the boxes of a voucher adjustment view on a scroll panel, with a shared static
 * class of layout sizes. Each VouAdjDetails pairs an optional voucher with an adjusted amount and
 * has a vertical offset, yOff, which callers set before drawing. Draw paints the box, and
 * CreateButtons adds View and Details buttons at the same offsets, so both must use the same xOff.
 * LinkYOff gives the point where a connector meets the amount strip, and CompareTo orders the
 * boxes by voucher date.
 */
using System;
using System.Drawing;
using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.UI.other;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine;

namespace Gartevex.LorroVik.Forms.AdjDetails
{
    public class VouAdjDetails : IComparable 
    {
        public VoucherInfo vou;
        public decimal amt;
        public int yOff;
        decimal vouAmt;

        /// <summary>
        /// This is the middle of the amount strip at the bottom of the box. With a voucher it is
        /// yOff + 102 - 8 = yOff + 94, and without one it is yOff + 8.
        /// </summary>
        public int LinkYOff { get { return yOff + Height - OSBDetSize.refAmtHeight / 2; } }

        /// <summary>
        /// Sums only the positive split amounts into vouAmt, so splits of 100, -100 and 50 give
        /// 150. A null voucher leaves it at zero.
        /// </summary>
        public VouAdjDetails(VoucherInfo vou, decimal  amt)
        {
            this.vou = vou;
            this.amt = amt;
            vouAmt = 0;
            if (vou != null)
            {
                for (int c=0;c<vou.aSplit.Count;c++)
                {
                    if (vou.aSplit[c].aSplit.Amount > 0)
                        vouAmt += vou.aSplit[c].aSplit.Amount;
                }
            }
        }

        /// <summary>
        /// Boxes without a voucher get no buttons. Both buttons carry the voucher header id in Tag
        /// so the handlers can tell which voucher was clicked.
        /// </summary>
        internal void CreateButtons(int xOff, pPaintScrollPanal panDet, EventHandler fpPreview, EventHandler fpDetails)
        {
            if (vou == null)
                return;
            //  to print view button containing voucher

            Gartevex.LorroVik.Engine.Controls.acButton btnVou = new acButton();
            Gartevex.LorroVik.Engine.Controls.acButton btnVoucher = new acButton();
            
            btnVou.aqStrID = "@Details";
            btnVou.BackColor = System.Drawing.Color.Transparent;
            btnVou.FlatAppearance.BorderSize = 0;
            btnVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // The Y position is yOff + 102 - 16 - 22 = yOff + 64. The 20-high button therefore
            // ends 2 above the amount strip at yOff + 86.
            btnVou.Location = new System.Drawing.Point(xOff+48, yOff + OSBDetSize.vouDetHeight - OSBDetSize.refAmtHeight - 22);
            btnVou.Size = new System.Drawing.Size(50, 20);
            btnVou.TabIndex = 1;
            btnVou.Text = "Details";
            btnVou.UseVisualStyleBackColor = true;
            btnVou.Click += new System.EventHandler(fpDetails);
            btnVou.Tag = vou.hdr.id;

            panDet.Controls.Add(btnVou);

            btnVoucher.aqStrID = "@View";
            btnVoucher.BackColor = System.Drawing.Color.Transparent;
            btnVoucher.FlatAppearance.BorderSize = 0;
            btnVoucher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnVoucher.Location = new System.Drawing.Point(xOff+4, yOff + OSBDetSize.vouDetHeight - OSBDetSize.refAmtHeight - 22);
            btnVoucher.Size = new System.Drawing.Size(41, 20);
            btnVoucher.TabIndex = 1;
            btnVoucher.Text = "View";
            btnVoucher.UseVisualStyleBackColor = true;
            btnVoucher.Click += new System.EventHandler(fpPreview);
            btnVoucher.Tag = vou.hdr.id;
            
            panDet.Controls.Add(btnVoucher);
        }
        /// <summary>
        /// A voucher box is a full detail box, while an amount-only entry shrinks to just the
        /// amount strip.
        /// </summary>
        public int Height
        {
            get 
            {
 	            if (vou!=null)
                    return OSBDetSize.vouDetHeight;
                return OSBDetSize.refAmtHeight;
            }
        }
        internal void Draw(System.Drawing.Graphics g, int xOff, System.Drawing.Font fnt)
        {
            Rectangle r = new Rectangle();
            
            g.FillRectangle(System.Drawing.Brushes.White, xOff, yOff, OSBDetSize.vouWidth, Height);
            
            if (vou != null)
            {
                r.X = xOff;
                r.Width = OSBDetSize.vouWidth;
                r.Y = yOff;
                // Each text row is 14 high. The type name sits at yOff, a rule at yOff + 16, then
                // the date, number and total at yOff + 18, 32 and 46.
                r.Height = OSBDetSize.refAmtHeight - 2;

                g.DrawString(GARTEVEX.Core.ObjList.const_voutype.GetName(vou.hdr.type), fnt, Brushes.Black, r, UIUtils.sfCenter);
                r.Y += r.Height + 2;

                g.DrawLine(Pens.Black, xOff, r.Y, xOff + OSBDetSize.vouWidth, r.Y);
                r.Y += 2;

                g.DrawString(Util.DateToStringDisp(vou.hdr.date), fnt, Brushes.Black, r, UIUtils.sfRight);
                r.Y += r.Height;

                g.DrawString(vou.hdr.vounum, fnt, Brushes.Black, r, UIUtils.sfLeft);
                r.Y += r.Height;
                g.DrawString(vouAmt.uAmt(), fnt, Brushes.Black, r, UIUtils.sfRight);
            }

            
            // The amount strip always fills the last refAmtHeight of the box, whatever Height is.
            Rectangle rx = new Rectangle(xOff, yOff + Height - OSBDetSize.refAmtHeight, OSBDetSize.vouWidth, OSBDetSize.refAmtHeight);
            // The colour follows amt.lt(0): green shades for one result and pink shades for the
            // other. The brighter shade marks entries that have no voucher.
            g.FillRectangle(amt.lt(0) ? (vou == null ? Brushes.Lime : Brushes.LightGreen) : (vou == null ? Brushes.HotPink : Brushes.LightPink), rx);
            
            rx.Y += 2;
            g.DrawString(amt.aAmt(), fnt, Brushes.Black, rx, UIUtils.sfCenter);

            g.DrawRectangle(Pens.Black, xOff, yOff, OSBDetSize.vouWidth, Height);
            // These two lines, offset by 1, give a shadow along the right and bottom edges.
            g.DrawLine(Pens.Black, xOff + OSBDetSize.vouWidth + 1, yOff + 1, xOff + OSBDetSize.vouWidth + 1, yOff + Height);
            g.DrawLine(Pens.Black, xOff+1, yOff + Height + 1, xOff + OSBDetSize.vouWidth + 1, yOff + Height + 1);
        }

        /// <summary>
        /// Both items must hold a voucher, since the dates of both are read.
        /// </summary>
        public int CompareTo(object obj)
        {
            return vou.hdr.date.CompareTo(((VouAdjDetails)obj).vou.hdr.date);
        }
    }
    /// <summary>
    /// Shared, mutable layout sizes used both for painting and for placing controls. Changing one
    /// moves the drawing and the buttons together.
    /// </summary>
    public static class OSBDetSize
    {
        /// <summary>
        /// Must fit the four text rows, the buttons and the amount strip.
        /// </summary>
        public static int vouDetHeight = 102;

        public static int vouDetGap = 10;// gap between vouchers
        public static int refDetGap = 13;// gap between refs
        /// <summary>
        /// Also sets the text row height (14) and the position of LinkYOff.
        /// </summary>
        public static int refAmtHeight = 16;
        
        public static int RefEllipseHeight = 60;// size of ref circle
        public static int vouWidth = 100;// width of voucher box
        public static int connectionBandWidth = 40;// band between ref and vou
        public static int connectionBendWidth = 10;//gap between connection band and ref/voucher

        public static int RefEllipseWidth = 108;

        public static int CurVouWidth = 100;
        public static int CurVouHeight = 85;
    }
}
