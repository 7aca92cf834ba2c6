using System.Drawing;
using System.Windows.Forms;
using Gartevex.Browsers.Printing;
using GARTEVEX.Core.Browsers.Printing;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// Text of an element: padding is taken off every side before the text is drawn, and the box
    /// goes to the surface with the border gap.
    /// </summary>
    public class CookedText : CookedElement
    {
        public string text;
        public AqFont font;
        public Color color;
        public HorizontalAlignment alignment;
        public int bordergap;
        public int padding;
        public VPBoxInfo box;

        public CookedText(int x, int y, int w, int h, string text, AqFont font, Color color, HorizontalAlignment alignment, int bordergap, int padding, VPBoxInfo box)
            : base(x, y, w, h)
        {
            this.text = text;
            this.font = font;
            this.color = color;
            this.alignment = alignment;
            this.bordergap = bordergap;
            this.padding = padding;
            this.box = box;
        }

        public override void Draw(IPrintSurface ps, int yoff, VPHotspotList hotspots)
        {
            // With w 200 and padding 10, the text gets 180 units starting at x + 10. The box sits
            // borderGap outside that, so padding minus borderGap inside the element. Null text is
            // drawn as empty, so the box still shows.
            ps.AddText(text ?? "", font, color, x + padding, yoff + y + padding, w - 2 * padding, h - 2 * padding, alignment, bordergap, box);
        }
    }
}
