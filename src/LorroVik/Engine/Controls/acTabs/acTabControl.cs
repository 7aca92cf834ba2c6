/*
 * Paints a tab strip along the top or bottom edge and keeps only the selected page visible. Pages
 * is rebuilt from the acTabPage children on each read, so indices follow the current child order.
 * SelectedIndex is the path for a user change: it raises TabChanging and stores the index.
 * ShowSelected then sets page visibility, scrolls the strip through EnsureVisible and repaints,
 * and TabChanged follows. Painting, hit testing and scrolling share TabRects, which lays the tabs
 * out from firstVisible; the arrow buttons and EnsureVisible move that scroll state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Controls.acTabs
{
    /// <summary>
    /// Tab control drawn in the skin's colours. Its children are acTabPage controls; the selected
    /// page fills the area beside the tab strip and the others are hidden. The strip stands at the
    /// top or the bottom (TabDock). When the tabs are wider than the strip, two arrow buttons
    /// scroll them (ScrollButtonStyle Auto), or always show (Always), or never (Never).
    /// TabChanging is raised before a change and may cancel it; TabChanged after.
    /// </summary>
    public class acTabControl : Panel
    {
        const int StripHeight = 26;
        const int Margin4 = 4;
        const int ScrollBtnWidth = 16;

        /// <summary>
        /// -1 means no selection. While the designer is still adding pages it may hold an index
        /// past the current page count.
        /// </summary>
        int selectedIndex = -1;
        /// <summary>
        /// Index of the first tab drawn while scrolling is on; tabs before it get empty rectangles.
        /// </summary>
        int firstVisible = 0;
        int overIndex = -1;
        DockStyle tabDock = DockStyle.Top;
        Font tabFont;
        ImageList imageList;
        int imageIndex = -1;
        acScrollButtonStyle scrollButtonStyle = acScrollButtonStyle.Auto;

        public event EventHandler TabChanged;
        public event TabChangingEventHandler TabChanging;

        public acTabControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            // Copied from Font once here; setting TabFont to null later falls back to the Font of
            // that moment.
            tabFont = Font;
        }

        /// <summary>
        /// Draws one tab in place of the built-in drawing: graphics, tab rectangle, page, and
        /// whether it is the selected tab. Null uses the built-in drawing.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Action<Graphics, Rectangle, acTabPage, bool> TabDrawer { get; set; }

        [DefaultValue(DockStyle.Top)]
        public DockStyle TabDock
        {
            get { return tabDock; }
            // Any value other than Bottom, including Left, Right and Fill, is stored as Top.
            set { tabDock = value == DockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top; PerformLayout(); Invalidate(); }
        }

        public Font TabFont
        {
            get { return tabFont; }
            set { tabFont = value ?? Font; Invalidate(); }
        }

        [DefaultValue(null)]
        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; Invalidate(); }
        }

        /// <summary>
        /// Image of the tabs whose page has no image of its own.
        /// </summary>
        [DefaultValue(-1)]
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; Invalidate(); }
        }

        [DefaultValue(acScrollButtonStyle.Auto)]
        public acScrollButtonStyle ScrollButtonStyle
        {
            get { return scrollButtonStyle; }
            set { scrollButtonStyle = value; Invalidate(); }
        }

        /// <summary>
        /// Index of the tab under the mouse, -1 for none.
        /// </summary>
        [DefaultValue(-1)]
        public int OverIndex
        {
            get { return overIndex; }
            set { if (overIndex != value) { overIndex = value; Invalidate(); } }
        }

        List<acTabPage> Pages
        {
            get
            {
                // A new list on each read, so a caller that compares indices keeps one copy, as
                // SelectedIndex does.
                List<acTabPage> l = new List<acTabPage>();
                foreach (Control c in Controls)
                    if (c is acTabPage) l.Add((acTabPage)c);
                return l;
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                List<acTabPage> pages = Pages;
                // With no pages any value is stored, even one below -1; with pages, a value past
                // the end is stored and one below -1 throws.
                if (value < -1 || value >= pages.Count)
                {
                    // The designer sets the index before all pages are added: keep it for later.
                    if (pages.Count == 0 || value >= pages.Count) { selectedIndex = value; return; }
                    throw new ArgumentOutOfRangeException("value");
                }
                // Reselecting the current index does nothing, unless its page has been hidden;
                // then visibility is restored without raising either event.
                if (value == selectedIndex && (value == -1 || pages[value].Visible)) return;
                // TabChanging is raised only for a real change, with a null page when the
                // selection is cleared to -1.
                if (value != selectedIndex && TabChanging != null)
                {
                    TabChangingEventArgs a = new TabChangingEventArgs(value, value == -1 ? null : pages[value]);
                    TabChanging(this, a);
                    if (a.Cancel) return;
                }
                // Taken before selectedIndex is overwritten, so TabChanged fires only for a real
                // change.
                bool changed = value != selectedIndex;
                selectedIndex = value;
                ShowSelected(pages);
                if (changed && TabChanged != null) TabChanged(this, EventArgs.Empty);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public acTabPage SelectedTab
        {
            get
            {
                List<acTabPage> pages = Pages;
                // An index stored ahead of its page gives null until that page exists.
                return selectedIndex >= 0 && selectedIndex < pages.Count ? pages[selectedIndex] : null;
            }
            set
            {
                int i = value == null ? -1 : Pages.IndexOf(value);
                // A page that is not a child here is ignored; only null clears the selection.
                if (value != null && i == -1) return;
                SelectedIndex = i;
            }
        }

        void ShowSelected(List<acTabPage> pages)
        {
            // Every page but the selected one is hidden; with -1 all of them are.
            for (int i = 0; i < pages.Count; i++)
                pages[i].Visible = i == selectedIndex;
            EnsureVisible(selectedIndex);
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            List<acTabPage> pages = Pages;
            // Example: the designer sets index 2 before any page exists. The first and second
            // pages are each hidden on arrival, and the third makes index 2 valid, so ShowSelected
            // shows it.
            if (selectedIndex < 0 || selectedIndex >= pages.Count)
            {
                // The first page shows until another is selected.
                if (selectedIndex < 0) selectedIndex = 0;
                if (selectedIndex >= pages.Count) { e.Control.Visible = false; Invalidate(); return; }
            }
            // A selection made here, including the default 0, goes straight to ShowSelected, so
            // neither TabChanging nor TabChanged is raised.
            ShowSelected(pages);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            List<acTabPage> pages = Pages;
            // Removing the selected last page moves the selection back one, and removing the only
            // page leaves -1; no event is raised.
            if (selectedIndex >= pages.Count) selectedIndex = pages.Count - 1;
            ShowSelected(pages);
        }

        /// <summary>
        /// Pages docked to fill take the area beside the tab strip.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                // Pages sit Margin4 in from the sides, below the strip when it is on top. Example:
                // 200 by 150 with the strip on top gives (4, 30, 192, 116).
                int top = tabDock == DockStyle.Top ? StripHeight + Margin4 : Margin4;
                return new Rectangle(Margin4, top, Math.Max(0, Width - 2 * Margin4), Math.Max(0, Height - StripHeight - 2 * Margin4));
            }
        }

        /// <summary>
        /// The pages are put on the display rectangle whatever their Dock says, since not every
        /// layout engine docks children inside a changed display rectangle.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle r = DisplayRectangle;
            foreach (Control c in Controls)
                if (c is acTabPage && c.Bounds != r) c.Bounds = r;
        }

        Rectangle StripRect
        {
            get { return tabDock == DockStyle.Top ? new Rectangle(0, 0, Width, StripHeight) : new Rectangle(0, Height - StripHeight, Width, StripHeight); }
        }

        int TabWidth(Graphics g, acTabPage p)
        {
            // Measured text plus 12 pixels of padding, plus the image width and 2 more when the
            // page has an image.
            int w = TextRenderer.MeasureText(g, p.Text, tabFont).Width + 12;
            if (GetImage(p) != null) w += imageList.ImageSize.Width + 2;
            return w;
        }

        Image GetImage(acTabPage p)
        {
            if (imageList == null) return null;
            // A page's own ImageIndex wins, otherwise the control's ImageIndex is used; an index
            // outside the list gives no image.
            int ii = p.ImageIndex >= 0 ? p.ImageIndex : imageIndex;
            return ii >= 0 && ii < imageList.Images.Count ? imageList.Images[ii] : null;
        }

        bool NeedScroll(Graphics g, List<acTabPage> pages)
        {
            if (scrollButtonStyle == acScrollButtonStyle.Always) return true;
            if (scrollButtonStyle == acScrollButtonStyle.Never) return false;
            // In Auto mode the left margin plus all tab widths is compared with the full control
            // width.
            int total = Margin4;
            foreach (acTabPage p in pages) total += TabWidth(g, p);
            return total > Width;
        }

        /// <summary>
        /// The rectangles of the tabs from firstVisible on; tabs before it are scrolled away and get
        /// an empty rectangle.
        /// </summary>
        Rectangle[] TabRects(Graphics g, List<acTabPage> pages, out bool scroll)
        {
            scroll = NeedScroll(g, pages);
            Rectangle strip = StripRect;
            Rectangle[] r = new Rectangle[pages.Count];
            int x = Margin4;
            // On a top strip, tabs start 3 down and are 23 high, so their bottom lands on y 26,
            // the body's top line.
            int top = tabDock == DockStyle.Top ? strip.Top + 3 : strip.Top;
            for (int i = 0; i < pages.Count; i++)
            {
                // Without scrolling, firstVisible is ignored and every tab is laid out from the
                // left margin.
                if (i < firstVisible && scroll) continue;
                int w = TabWidth(g, pages[i]);
                r[i] = new Rectangle(x, top, w, StripHeight - 3);
                x += w;
            }
            return r;
        }

        void EnsureVisible(int index)
        {
            // Measuring needs a window handle, so before the handle exists nothing scrolls.
            if (index < 0 || !IsHandleCreated) return;
            using (Graphics g = CreateGraphics())
            {
                List<acTabPage> pages = Pages;
                // A selected tab left of the view scrolls back until it is the first visible one.
                if (index < firstVisible) firstVisible = index;
                bool scroll;
                Rectangle[] r = TabRects(g, pages, out scroll);
                int limit = Width - (scroll ? 2 * ScrollBtnWidth : 0);
                // A tab past the arrow buttons moves the view forward one tab at a time, with the
                // layout redone each time, until its right edge fits or it is first.
                while (scroll && firstVisible < index && r[index].Right > limit)
                {
                    firstVisible++;
                    r = TabRects(g, pages, out scroll);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            List<acTabPage> pages = Pages;
            bool scroll;
            Rectangle[] rects = TabRects(g, pages, out scroll);
            Rectangle strip = StripRect;
            int limit = Width - (scroll ? 2 * ScrollBtnWidth : 0);
            // The page area directly after the strip; the -1s keep its outline inside the control.
            Rectangle body = new Rectangle(0, tabDock == DockStyle.Top ? StripHeight : 0, Width - 1, Height - StripHeight - 1);
            UIUtils.aqcols.FillRect(g, body, "tab_bg");
            g.DrawRectangle(UIUtils.aqcols.GetPen("grp_box_border"), body);
            Region clip = g.Clip;
            // Tabs are clipped at the arrow buttons so a partly shown tab does not draw under
            // them; the old clip is restored after the loop.
            g.SetClip(new Rectangle(0, strip.Top, limit, strip.Height));
            for (int i = 0; i < pages.Count; i++)
            {
                if (rects[i].IsEmpty) continue;
                bool sel = i == selectedIndex;
                Rectangle r = rects[i];
                // Unselected tabs shrink one pixel at top and bottom, so the selected tab stands
                // taller.
                if (!sel) r.Inflate(0, -1);
                if (TabDrawer != null)
                {
                    // A custom drawer replaces all of the tab's built-in drawing, image and text
                    // included.
                    TabDrawer(g, r, pages[i], sel);
                    continue;
                }
                string fill = sel ? "tab_bg" : i == overIndex ? "btn_m" : "btn_n";
                UIUtils.aqcols.FillRect(g, r, fill);
                Pen pen = UIUtils.aqcols.GetPen("grp_box_border");
                if (tabDock == DockStyle.Top)
                {
                    g.DrawLine(pen, r.Left, r.Bottom, r.Left, r.Top);
                    g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                    g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                    // A line in the page colour over the tab's bottom edge covers the body outline
                    // there, joining the selected tab to its page.
                    if (sel) g.DrawLine(UIUtils.aqcols.GetPen("tab_bg"), r.Left + 1, r.Bottom, r.Right - 1, r.Bottom);
                }
                else
                {
                    g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                    g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
                    g.DrawLine(pen, r.Right, r.Bottom, r.Right, r.Top);
                    if (sel) g.DrawLine(UIUtils.aqcols.GetPen("tab_bg"), r.Left + 1, r.Top, r.Right - 1, r.Top);
                }
                int tx = r.X + 6;
                Image img = GetImage(pages[i]);
                if (img != null)
                {
                    g.DrawImage(img, tx, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                    tx += img.Width + 2;
                }
                Rectangle tr = new Rectangle(tx, r.Y, r.Right - tx, r.Height);
                // Only the selected tab's bold font is created and disposed here; the others draw
                // with tabFont through f ?? tabFont.
                using (Font f = sel ? new Font(tabFont, FontStyle.Bold) : null)
                    TextRenderer.DrawText(g, pages[i].Text, f ?? tabFont, tr, Enabled ? ForeColor : SystemColors.GrayText,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            g.Clip = clip;
            if (scroll)
            {
                // The left arrow is inactive at the first tab. The right arrow stays active while
                // the last tab still ends past the arrows.
                ControlPaint.DrawScrollButton(g, LeftButton, ScrollButton.Left, firstVisible > 0 ? ButtonState.Flat : ButtonState.Inactive | ButtonState.Flat);
                bool more = pages.Count > 0 && (rects[pages.Count - 1].Right > limit);
                ControlPaint.DrawScrollButton(g, RightButton, ScrollButton.Right, more ? ButtonState.Flat : ButtonState.Inactive | ButtonState.Flat);
            }
        }

        Rectangle LeftButton
        {
            // Both arrows sit at the right end of the strip, inset 4 pixels from its top and
            // bottom, the left arrow first.
            get { Rectangle s = StripRect; return new Rectangle(Width - 2 * ScrollBtnWidth, s.Top + 4, ScrollBtnWidth, s.Height - 8); }
        }

        Rectangle RightButton
        {
            get { Rectangle s = StripRect; return new Rectangle(Width - ScrollBtnWidth, s.Top + 4, ScrollBtnWidth, s.Height - 8); }
        }

        int HitTest(Point p, out int scrollDir)
        {
            scrollDir = 0;
            using (Graphics g = CreateGraphics())
            {
                List<acTabPage> pages = Pages;
                bool scroll;
                Rectangle[] rects = TabRects(g, pages, out scroll);
                if (scroll)
                {
                    // Arrow clicks report a direction and no tab. The rest of the arrow area also
                    // counts as no tab, so a tab clipped under it cannot be hit.
                    if (LeftButton.Contains(p)) { scrollDir = -1; return -1; }
                    if (RightButton.Contains(p)) { scrollDir = 1; return -1; }
                    if (p.X >= Width - 2 * ScrollBtnWidth) return -1;
                }
                for (int i = 0; i < rects.Length; i++)
                    if (!rects[i].IsEmpty && rects[i].Contains(p)) return i;
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            int dir;
            int i = HitTest(e.Location, out dir);
            if (dir != 0)
            {
                int n = Pages.Count;
                // Moves the view one tab, clamped to 0..n-1, without changing the selection; with
                // no pages it stays 0.
                firstVisible = Math.Max(0, Math.Min(n - 1, firstVisible + dir));
                Invalidate();
            }
            else if (i >= 0)
                SelectedIndex = i;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int dir;
            // Over the arrows or an empty part of the strip this gives -1, clearing the hover
            // highlight; OverIndex repaints only on a change.
            OverIndex = HitTest(e.Location, out dir);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            OverIndex = -1;
        }

        /// <summary>
        /// Ctrl+Tab and Ctrl+Shift+Tab step through the tabs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int n = Pages.Count;
            if (n > 0 && (keyData == (Keys.Control | Keys.Tab) || keyData == (Keys.Control | Keys.Shift | Keys.Tab)))
            {
                // Shift adds n - 1, which modulo n is one step back with no negative remainder:
                // with 4 tabs, 0 goes to 3.
                int step = (keyData & Keys.Shift) != 0 ? n - 1 : 1;
                // With no selection the step starts from tab 0. The change goes through
                // SelectedIndex, so TabChanging can cancel it, yet the key is still consumed.
                SelectedIndex = ((selectedIndex < 0 ? 0 : selectedIndex) + step) % n;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
