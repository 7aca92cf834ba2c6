using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Controls.ColorPicker
{
    /// <summary>
    /// Small window of colour swatches: ten theme colours with five lighter and darker shades of
    /// each, a row of standard colours, and a button that opens the full colour dialog. Clicking a
    /// swatch raises ColorSelected; what the window then does, and what it does when it loses the
    /// focus, is given when it is made (close, hide or stay).
    /// </summary>
    public class ThemeColorPickerWindow : Form
    {
        /// <summary>
        /// What the window does after a pick or on losing the focus; DoNothing leaves it open and
        /// visible.
        /// </summary>
        public enum Action { CloseWindow, HideWindow, DoNothing }

        public delegate void colorSelected(object sender, ColorSelectedArg e);
        public event colorSelected ColorSelected;

        /// <summary>
        /// Pixels: swatch size, gap between swatches, and outer margin. Cols must equal the length
        /// of Theme and Standard, since ColorAt indexes both by column.
        /// </summary>
        const int Cell = 14, Gap = 4, Cols = 10, Margin6 = 6;

        static readonly Color[] Theme =
        {
            Color.White, Color.Black, Color.FromArgb(238, 236, 225), Color.FromArgb(31, 73, 125), Color.FromArgb(79, 129, 189),
            Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70)
        };

        static readonly Color[] Standard =
        {
            Color.FromArgb(192, 0, 0), Color.Red, Color.FromArgb(255, 192, 0), Color.Yellow, Color.FromArgb(146, 208, 80),
            Color.FromArgb(0, 176, 80), Color.FromArgb(0, 176, 240), Color.FromArgb(0, 112, 192), Color.FromArgb(0, 32, 96), Color.FromArgb(112, 48, 160)
        };

        /// <summary>
        /// Shade factors of the five rows under the theme colours: lighter for dark colours,
        /// darker for light ones.
        /// </summary>
        static readonly float[] Shades = { 0.8f, 0.6f, 0.4f, -0.25f, -0.5f };

        readonly Action onSelected, onLostFocus;
        readonly Button cmdMore;
        /// <summary>
        /// Swatch under the mouse as (column, row); (-1, -1) for none.
        /// </summary>
        Point hover = new Point(-1, -1);
        /// <summary>
        /// True only while the full colour dialog is open, so OnDeactivate ignores that loss of
        /// focus.
        /// </summary>
        bool inDialog;

        public ThemeColorPickerWindow(Point location, FormBorderStyle borderStyle, Action onSelected, Action onLostFocus)
        {
            this.onSelected = onSelected;
            this.onLostFocus = onLostFocus;
            FormBorderStyle = borderStyle;
            StartPosition = FormStartPosition.Manual;
            Location = location;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "";
            DoubleBuffered = true;
            BackColor = Color.White;
            cmdMore = new Button();
            cmdMore.Text = "...";
            cmdMore.FlatStyle = FlatStyle.Flat;
            // The button spans all ten columns under the standard row: 10 * 18 - 4 = 176 wide, top
            // at RowTop(8) = 120.
            cmdMore.SetBounds(Margin6, RowTop(8), Cols * (Cell + Gap) - Gap, 22);
            cmdMore.Click += new EventHandler(cmdMore_Click);
            Controls.Add(cmdMore);
            // Client area is 6 + 176 + 6 = 188 wide and 120 + 22 + 6 = 148 high.
            ClientSize = new Size(2 * Margin6 + Cols * (Cell + Gap) - Gap, cmdMore.Bottom + Margin6);
        }

        /// <summary>
        /// The colour of a swatch: row 0 the theme colours, rows 1-5 their shades, row 7 the
        /// standard colours (row 6 is a gap). Empty for no swatch.
        /// </summary>
        public static Color ColorAt(int row, int col)
        {
            if (col < 0 || col >= Cols) return Color.Empty;
            if (row == 0) return Theme[col];
            if (row >= 1 && row <= 5) return Shade(Theme[col], row - 1);
            if (row == 7) return Standard[col];
            return Color.Empty;
        }

        static Color Shade(Color c, int i)
        {
            float f = Shades[i];
            // GetBrightness is HSL lightness from 0 to 1.
            bool dark = c.GetBrightness() < 0.5f;
            // Light colours only get darker shades, dark colours only lighter ones.
            if (dark) f = Math.Abs(f) * (i < 3 ? 1f : 0.5f);
            else if (c.GetBrightness() > 0.9f) f = -(i + 1) * 0.1f;
            // A positive f moves a channel towards 255, a negative one towards 0, truncating: f
            // 0.8 turns 100 into 224, and f -0.25 turns 200 into 150.
            Func<int, int> ch = v => f >= 0 ? (int)(v + (255 - v) * f) : (int)(v * (1 + f));
            return Color.FromArgb(ch(c.R), ch(c.G), ch(c.B));
        }

        /// <summary>
        /// Top of a swatch row: the shade rows stand together under the theme row, the standard
        /// row after a gap; row 8 is the top of the button.
        /// </summary>
        static int RowTop(int row)
        {
            if (row == 0) return Margin6;
            // With margin 6, swatch 14 and gap 4, row 1 starts at 24 and row 5 at 80. The shade
            // rows have no gap between them.
            if (row <= 5) return Margin6 + Cell + Gap + (row - 1) * Cell;
            // Row 7 starts at 6 + 18 + 70 + 8 = 102, and row 8 at 120.
            return Margin6 + Cell + Gap + 5 * Cell + 2 * Gap + (row - 7) * (Cell + Gap);
        }

        static Rectangle CellRect(int row, int col)
        {
            return new Rectangle(Margin6 + col * (Cell + Gap), RowTop(row), Cell, Cell);
        }

        Point HitTest(Point p)
        {
            // Rows 0 to 7. Row 6 has no colour, so ColorAt skips it. The result is (column, row),
            // so X is the column.
            for (int r = 0; r < 8; r++)
                for (int c = 0; c < Cols; c++)
                    if (!ColorAt(r, c).IsEmpty && CellRect(r, c).Contains(p)) return new Point(c, r);
            return new Point(-1, -1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int r = 0; r < 8; r++)
                for (int c = 0; c < Cols; c++)
                {
                    Color col = ColorAt(r, c);
                    if (col.IsEmpty) continue;
                    Rectangle rc = CellRect(r, c);
                    using (SolidBrush b = new SolidBrush(col)) e.Graphics.FillRectangle(b, rc);
                    // One pixel is taken off the width and height so the right and bottom edges
                    // stay inside the swatch.
                    e.Graphics.DrawRectangle(hover == new Point(c, r) ? Pens.OrangeRed : Pens.Gray, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point h = HitTest(e.Location);
            if (h != hover) { hover = h; Invalidate(); }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Point h = HitTest(e.Location);
            // h.Y is the row and h.X the column; -1 means the click missed every swatch.
            if (h.X >= 0) Select(ColorAt(h.Y, h.X));
        }

        void cmdMore_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.FullOpen = true;
                // The dialog takes the focus from this window; that is no leaving.
                inDialog = true;
                DialogResult r = dlg.ShowDialog(this);
                inDialog = false;
                if (r == DialogResult.OK)
                    Select(dlg.Color);
            }
        }

        void Select(Color c)
        {
            // Handlers run before the window closes or hides, while it is still open.
            if (ColorSelected != null) ColorSelected(this, new ColorSelectedArg(c));
            Do(onSelected);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (!inDialog) Do(onLostFocus);
        }

        void Do(Action a)
        {
            // DoNothing matches neither branch and leaves the window as it is.
            if (a == Action.CloseWindow) Close();
            else if (a == Action.HideWindow) Hide();
        }
    }
}
