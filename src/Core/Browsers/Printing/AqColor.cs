/*
 * Holds a colour as separate alpha, red, green and blue ints and converts it to and from one
 * packed 32-bit ARGB integer.
 */
namespace Gartevex.Core.Browsers.Printing
{
    public class AqColor
    {
        public int a;
        public int r;
        public int g;
        public int b;

        public static AqColor Black
        {
            // A new instance on each call, with alpha left at 0, so its ToArgb is 0.
            get
            {
                AqColor c = new AqColor();
                c.r = 0; c.g = 0; c.b = 0;
                return c;
            }
        }

        /// <summary>
        /// Masking each channel to 0–255 makes 0x80FF0000 give a 128, r 255, g 0, b 0 even though
        /// that int is negative.
        /// </summary>
        public static AqColor FromArgb(int iCol)
        {
            AqColor c = new AqColor();
            c.a = (iCol >> 24) & 255;
            c.r = (iCol >> 16) & 255;
            c.g = (iCol >> 8) & 255;
            c.b = (iCol) & 255;
            return c;
        }

        public int ToArgb()
        {
            return (a << 24) | (r << 16) | (g << 8) | b;
        }
    }
}
