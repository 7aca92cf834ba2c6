/*
 * Overlays a parent control with a darkened help layer that outlines the controls named by each
 * help tip and shows a speech balloon of HTML text for the selected tip. The constructor resolves
 * tip names to controls and lays the overlay over the parent. It then gives each tip a
 * ComputedPos, which GetPositions fills with the controls' rectangle, the balloon side, size and
 * position, and whose ComputeBalloonPath traces the outline. Painting draws a bitmap of the
 * parent's controls, then a mask with a hole over the selected tip's controls, then the outlines
 * and the balloon. Clicks select the tip whose rectangle was hit, and resizing recomputes every
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.ComponentModel;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.HTMLRender;

namespace Gartevex.LorroVik.Engine.BaloonHelp {
    /// <summary>
    /// Must be built while the parent already holds its controls, because the constructor measures
    /// them and copies their pixels into a background bitmap.
    /// </summary>
    public class pcInDlgHelp : UserControl {
        /// <summary>
        /// Distance in pixels between a balloon and the controls it explains. It is also the least
        /// distance kept from the overlay's edge when a balloon is pushed back into view.
        /// </summary>
        public const int margin = 25;
        private const int gap = 4;
        Control parent;             // the window to highlight
        List<ComputedPos> pos;      // calculated from window+tips.
        IDHInfo info;               // xml from file - AboutDlg.idh
        int maxarea;                // temp,used to work out best place to put the help box.
        TipPos tippos;              // temp
        int smlMaxWidth;            // temp - width of smallest unblocked space
        int smlMaxHeight;           // temp - Height of smallest unblocked space

        /// <summary>
        /// Shared by every instance and created once in the static constructor below.
        /// </summary>
        static Pen thinPen;
        static Pen selectedPen;
        static Font seqFont;
        static Pen BorderPen;
        /// <summary>
        /// Picture of the parent's child controls, taken by GetWindowSnap and painted as the
        /// overlay's background, so the dialog shows under the mask.
        /// </summary>
        Bitmap windowSnap;

        static pcInDlgHelp() {
            BorderPen = new Pen(Brushes.Black, 3);
            selectedPen = new Pen(Color.Yellow, 2);
            thinPen = new Pen(Color.FromArgb(108, 197, 249), 2);
            seqFont = new Font("Arial", 10, FontStyle.Bold);
        }

        /// <summary>
        /// Resolves each tip's names into objects in tip.ctrls, index for index, searching from
        /// Parent, so the constructor must set Parent first. A plain name is looked up directly and
        /// dropped to null when it is a hidden Control or ToolStripItem, so hidden items get no
        /// outline. A dotted name such as "grid.total" is split at the first dot into "grid" and
        /// "total". The first part must resolve to an IChildCtrlFinder, which is asked for the
        /// second; otherwise the slot keeps its earlier value.
        /// </summary>
        protected void FindControls(IDHInfo iDHInfo) {
            int a;
            string fname;
            string ctrlname;

            foreach (IDHTip tip in iDHInfo.tips) {
                // Allocated only on the first call; later calls overwrite the same slots.
                if (tip.ctrls == null) tip.ctrls = new object[tip.names.Length];
                for (a = 0; a < tip.names.Length; a++) {
                    if (tip.names[a].IndexOf('.') == -1) {
                        // if no "." normal find control
                        tip.ctrls[a] = UITools.FindControlByName(Parent, tip.names[a], false);
                        if (tip.ctrls[a] != null) {
                            if (tip.ctrls[a] is Control && !(tip.ctrls[a] as Control).Visible)
                                tip.ctrls[a] = null;
                            else if (tip.ctrls[a] is ToolStripItem && !(tip.ctrls[a] as ToolStripItem).Visible)
                                tip.ctrls[a] = null;
                        }
                    }
                    else {
                        fname = tip.names[a].Substring(0, tip.names[a].IndexOf('.')).Trim();
                        ctrlname = tip.names[a].Substring(tip.names[a].IndexOf('.') + 1).Trim();

                        object cparent = UITools.FindControlByName(Parent, fname, false);
                        if (cparent is IChildCtrlFinder)
                            tip.ctrls[a] = (cparent as IChildCtrlFinder).FindChildControl(ctrlname);
                    }
                }
            }
        }

        /// <summary>
        /// topBarHeight sets the height of the black title bar, which GetPositions also subtracts
        /// from the free space around the controls. Parent must be set before FindControls searches
        /// it. The overlay must be added and brought to the front before positions are computed,
        /// since RectangleToClient and the snapshot depend on its place in the parent.
        /// </summary>
        public pcInDlgHelp(int topBarHeight, Control parent, IDHInfo info) {
            this.parent = parent;
            this.info = info;   // Help Screen XML data

            InitializeComponent();

            panNav.Height = topBarHeight;

            this.Parent = parent;
            FindControls(info);

            BackColor = Color.Transparent;
            Location = new Point(0, 0);
            // Covers the parent's whole client area, and the anchors keep it covering on resize.
            // Setting Size here fires SizeChanged before pos exists, which is why that handler
            // checks for null.
            Size = parent.ClientSize;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;


            parent.SuspendLayout();
            parent.Controls.Add(this);
            parent.ResumeLayout();

            // Puts the overlay at index 0 of parent.Controls, which GetWindowSnap skips and
            // cmdClose_Click removes.
            BringToFront();
            CreateControls();
            ComputePositions();
            // In show-at-once mode every balloon's text panel is shown together and clicks are
            // ignored; otherwise nothing is selected until the user clicks.
            if (info.ShowAtOnce) {
                for (int a = 0; a < info.tips.Count; a++)
                    Controls.Add(pos[a].html);
                return;
            }
            SetCurTip(-1);
        }


        /// <summary>
        /// Dark grey at alpha 200 of 255, dimming everything except the selected tip's controls.
        /// </summary>
        SolidBrush MaskBrush = new SolidBrush(Color.FromArgb(200, 40, 40, 40));
        /// <summary>
        /// Index into pos and info.tips of the selected tip, or -1 when none is selected.
        /// </summary>
        int curTip = -1;

        /// <summary>
        /// One ComputedPos per tip, in the same order, so pos[a] belongs to info.tips[a].
        /// </summary>
        void CreateControls() {
            pos = new List<ComputedPos>();
            foreach (IDHTip tip in info.tips) {  // each tip
                pos.Add(new ComputedPos());
            }
        }

        /// <summary>
        /// Keeps the largest area seen since maxarea was reset, and its side, after taking 50
        /// pixels off each dimension. For example, w 300 and h 200 score 250 × 150 = 37500, which
        /// beats a side scoring 30000.
        /// </summary>
        void CheckRectSize(int w, int h, TipPos p) {
            w -= 50;  // Margin
            h -= 50;

            if (w * h > maxarea) {
                maxarea = w * h;
                tippos = p;
            }
        }

        /// <summary>
        /// Fills rv with one tip's layout: the union of its found controls' rectangles in this
        /// overlay's coordinates, the balloon side, the size from its text, the position, the
        /// outline path and the text panel's place. Slots left null by FindControls are skipped,
        /// and a tip with none found keeps an empty rectangle.
        /// </summary>
        void GetPositions(IDHTip tip, ComputedPos rv) {
            int a;
            Rectangle r;
            Rectangle ctrlRect = new Rectangle();
            bool first = true;

            for (a = 0; a < tip.names.Length; a++) {
                if (tip.ctrls[a] != null) {
                    // An IIdhRectProvider supplies its rectangle in screen coordinates. Controls
                    // and tool strip items are measured from their bounds in their parent or
                    // owner, then converted to screen and back to the overlay's client space.
                    if (tip.ctrls[a] is IIdhRectProvider) {
                        r = (tip.ctrls[a] as IIdhRectProvider).GetIDHRect();
                        r = RectangleToClient(r);
                    }
                    else if (tip.ctrls[a] is Control) {
                        r = (tip.ctrls[a] as Control).Parent.RectangleToScreen((tip.ctrls[a] as Control).Bounds);
                        r = RectangleToClient(r);
                    }
                    else if (tip.ctrls[a] is ToolStripItem) {
                        try {
                            ToolStripItem item = (tip.ctrls[a] as ToolStripItem);
                            ToolStrip ts = item.Owner;
                            r = ts.RectangleToScreen(item.Bounds);
                            r = RectangleToClient(r);
                        }
                        catch {
                            r = new Rectangle(0, 0, 0, 0);
                        }
                    }
                    else
                        r = new Rectangle(0, 0, 0, 0);

                    // The first found control seeds the rectangle, so the union does not grow from
                    // the empty default at the origin.
                    if (first) {
                        ctrlRect = r;
                        first = false;
                    }
                    else
                        ctrlRect = Rectangle.Union(ctrlRect, r);
                } // if found control
            } // each control "name"

            rv.ctrlRect = ctrlRect;
            rv.tip = tip;

            //------------ Calculate x, y position of balloon -------------

            if (tip.IsInside) {
                // Inside tips sit within the controls' own rectangle, so that rectangle bounds the
                // balloon width.
                if (tip.pos == TipPos.none) tip.pos = TipPos.topleft;   // default is topleft
                rv.pos = tip.pos;

                smlMaxWidth = ctrlRect.Width;
                smlMaxHeight = ctrlRect.Height;

            }
            else //outside the control 
            {
                // With no side given, the four free areas around the controls are compared, each
                // less 8 pixels and, for all but the bottom one, less the title bar height; the
                // biggest wins.
                if (tip.pos == TipPos.none) {
                    maxarea = 0;      // Work out which gap is biggest
                    CheckRectSize(ctrlRect.Left - 8, ClientRectangle.Height - 8 - panNav.Height, TipPos.left);
                    CheckRectSize(ClientRectangle.Width - 8, ctrlRect.Top - 8 - panNav.Height, TipPos.top);
                    CheckRectSize(ClientRectangle.Width - ctrlRect.Right - 8, ClientRectangle.Height - 8 - panNav.Height, TipPos.right);
                    CheckRectSize(ClientRectangle.Width - 8, ClientRectangle.Height - ctrlRect.Bottom - 8, TipPos.bottom);
                    rv.pos = tippos;
                }
                else rv.pos = tip.pos;

                // Records the free space on the chosen side; only the width is used below, to cap
                // the balloon.
                switch (rv.pos) {
                    case TipPos.left:
                        smlMaxWidth = ctrlRect.Left;
                        smlMaxHeight = ClientSize.Height;
                        break;
                    case TipPos.top:
                        smlMaxWidth = ClientSize.Width;
                        smlMaxHeight = ctrlRect.Top;
                        break;
                    case TipPos.right:
                        smlMaxWidth = ClientRectangle.Width - ctrlRect.Right;
                        smlMaxHeight = ClientSize.Height;
                        break;
                    case TipPos.bottom:
                        smlMaxWidth = ClientSize.Width;
                        smlMaxHeight = ClientRectangle.Height - ctrlRect.Bottom;
                        break;
                }
            }
            // Leaves room for the gap, border and padding. A control whose left edge is at 400
            // allows a left balloon up to 342 wide before the 30 pixels added below.
            smlMaxWidth -= 58;
            smlMaxHeight -= 58;

            // Now auto compute w,h of balloon
            rv.html.Text = "";
            // The text is first measured at a fixed 300 pixels wide, giving the area from which
            // the final width is derived.
            rv.html.Width = 300;
            rv.html.Height = 30;
            rv.html.Text = tip.text;

            //----------- Ballon size ----------
            rv.html.AdjustHeight();

            // Make the balloon about twice as wide as a square of the same area
            int side = (int)Math.Sqrt((double)rv.html.Width * (double)rv.html.Height);
            // Worked through, a 300 × 120 text area gives side 189, then 189 + 189 + 18 = 396.
            // With 500 pixels free the panel becomes 426 wide, and with 342 free it becomes 372;
            // the height is then adjusted again for that width.
            side += side + side / 10;
            rv.html.Width = (side < smlMaxWidth ? side : smlMaxWidth) + 30;
            rv.html.AdjustHeight();

            rv.html.AutoScroll = false;
            //-------------------------------

            rv.bw = rv.html.Width + 8;
            rv.bh = 8 + rv.html.Height;

            // Inside tips start centred on the controls, then move to the named edge or corner,
            // keeping margin pixels from it.
            if (tip.IsInside) {
                rv.bx = ctrlRect.Left + ctrlRect.Width / 2 - rv.bw / 2;
                rv.by = ctrlRect.Top + ctrlRect.Height / 2 - rv.bh / 2;
                switch (rv.pos) {
                    case TipPos.left:
                        rv.bx = ctrlRect.Left + margin;
                        break;
                    case TipPos.top:
                        rv.by = ctrlRect.Top + margin;
                        break;
                    case TipPos.right:
                        rv.bx = ctrlRect.Left + ctrlRect.Width - rv.bw - margin;
                        break;
                    case TipPos.bottom:
                        rv.by = ctrlRect.Top + ctrlRect.Height - rv.bh - margin;
                        break;
                    case TipPos.topleft:
                        rv.bx = ctrlRect.Left + margin;
                        rv.by = ctrlRect.Top + margin;
                        break;
                    case TipPos.topright:
                        rv.by = ctrlRect.Top + margin;
                        rv.bx = ctrlRect.Left + ctrlRect.Width - rv.bw - margin;
                        break;
                    case TipPos.bottomleft:
                        rv.bx = ctrlRect.Left + margin;
                        rv.by = ctrlRect.Top + ctrlRect.Height - rv.bh - margin;
                        break;
                    case TipPos.bottomright:
                        rv.bx = ctrlRect.Left + ctrlRect.Width - rv.bw - margin;
                        rv.by = ctrlRect.Top + ctrlRect.Height - rv.bh - margin;
                        break;
                }
            }
            else {
                // Outside tips sit margin pixels beyond the named side, centred along it, and
                // pointAt marks the middle of the facing edge. For example, controls at (100, 200)
                // sized 80 × 30 with a 200 × 60 balloon on top give bx 40, by 115 and pointAt
                // (140, 200).
                switch (rv.pos) {
                    case TipPos.left:
                        rv.bx = ctrlRect.Left - margin - rv.bw;
                        rv.by = ctrlRect.Top + ctrlRect.Height / 2 - rv.bh / 2;
                        rv.pointAt = new Point(ctrlRect.Left, ctrlRect.Top + ctrlRect.Height / 2);
                        break;
                    case TipPos.top:
                        rv.bx = ctrlRect.Left + ctrlRect.Width / 2 - rv.bw / 2;
                        rv.by = ctrlRect.Top - margin - rv.bh;
                        rv.pointAt = new Point(ctrlRect.Left + ctrlRect.Width / 2, ctrlRect.Top);
                        break;
                    case TipPos.right:
                        rv.bx = ctrlRect.Right + margin;
                        rv.by = ctrlRect.Top + ctrlRect.Height / 2 - rv.bh / 2;
                        rv.pointAt = new Point(ctrlRect.Right, ctrlRect.Top + ctrlRect.Height / 2);
                        break;
                    case TipPos.bottom:
                        rv.bx = ctrlRect.Left + ctrlRect.Width / 2 - rv.bw / 2;
                        rv.by = ctrlRect.Bottom + margin;
                        rv.pointAt = new Point(ctrlRect.Left + ctrlRect.Width / 2, ctrlRect.Bottom);
                        break;
                }
            }
            // Check not offscreen
            if ((rv.pos == TipPos.left || rv.pos == TipPos.right) && rv.by < margin)
                rv.by = margin;
            // Side balloons are moved only vertically and top or bottom ones only horizontally, so
            // the connector still meets its edge. Balloons at the four corner positions are not
            // moved.
            if (rv.pos == TipPos.left || rv.pos == TipPos.right)
                if (rv.by + rv.bh > Height)
                    rv.by = Height - margin - rv.bh;    // 25
            if (rv.pos == TipPos.top || rv.pos == TipPos.bottom) {
                if (rv.bx < margin)
                    rv.bx = margin;
                if (rv.bx + rv.bw > Width)
                    rv.bx = Width - margin - rv.bw;
            }


            // Apply Offset
            rv.bx += tip.xOff;
            // Both offsets are added after the clamping above, so they can place a balloon nearer
            // the edge than margin.
            rv.by += tip.yOff;

            // Now work out path
            rv.ComputeBalloonPath();

            // The text panel sits inside the 4-pixel border counted into bw and bh.
            rv.html.Left = rv.bx + 4;
            rv.html.Top = rv.by + 4;
        }

        /// <summary>
        /// Must run after CreateControls, since each tip writes into the ComputedPos at its index.
        /// It then retakes the snapshot so the background matches the current size.
        /// </summary>
        void ComputePositions() {
            for (int a = 0; a < info.tips.Count; a++)
                GetPositions(info.tips[a], pos[a]);
            GetWindowSnap();
        }


        /// <summary>
        /// Draws each visible, non-empty child of the parent into a bitmap the parent's size, at
        /// the child's own location. The loop runs from the back of the z-order to the front, so
        /// nearer controls overwrite farther ones, and it stops before index 0, where this overlay
        /// sits.
        /// </summary>
        void GetWindowSnap() {
            windowSnap = new Bitmap(parent.Width, parent.Height);



            for (int a = parent.Controls.Count - 1; a > 0; a--) {
                Control cc = parent.Controls[a];
                if (cc.Visible && cc.Width != 0 && cc.Height != 0)
                    cc.DrawToBitmap(windowSnap, new Rectangle(cc.Left, cc.Top, cc.Width, cc.Height));
            }
        }

        void PaintControls(Graphics g) {
            if (windowSnap != null)
                g.DrawImage(windowSnap, 0, 0);
        }
        /// <summary>
        /// Paints in layers: the snapshot, then the dark mask, then outlines and the selected
        /// balloon on top.
        /// </summary>
        private void pcInDlgHelp_Paint(object sender, PaintEventArgs e) {
            PaintControls(e.Graphics);
            PaintSemiTransparantLayer(e.Graphics);
            PaintBallons(e.Graphics);
        }

        /// <summary>
        /// Every tip except the selected one gets a thin blue outline. The selected one gets a
        /// yellow outline, its pale yellow balloon and, unless seqnum is -1, a black disc with its
        /// sequence number at the balloon's top-left corner.
        /// </summary>
        void PaintBallons(Graphics g) {
            if (pos == null) return;
            for (int a = 0; a < info.tips.Count; a++)
                if (curTip != a)    // skip current
                    g.DrawRectangle(thinPen, pos[a].ctrlRect);

            if (curTip != -1) {
                g.DrawRectangle(selectedPen, pos[curTip].ctrlRect);
                g.DrawRectangle(selectedPen, pos[curTip].ctrlRect);
                g.FillPath(new SolidBrush(Color.FromArgb(255, 255, 192)), pos[curTip].bpath);
                g.DrawPath(selectedPen, pos[curTip].bpath);
                if (pos[curTip].tip.seqnum != -1) {
                    g.FillEllipse(Brushes.Black, pos[curTip].bx - 15, pos[curTip].by - 15, 22, 22);
                    g.DrawString(pos[curTip].tip.seqnum.ToString(), seqFont, Brushes.White, pos[curTip].bx - 10, pos[curTip].by - 12);
                }
            }
        }

        /// <summary>
        /// Masks the whole client area except the selected tip's controls, which stay at full
        /// brightness, then draws a 3-pixel black frame just inside the edge. The range check lets
        /// this run with no tip selected.
        /// </summary>
        void PaintSemiTransparantLayer(Graphics g) {
            Region rv = new Region(ClientRectangle);
            if (curTip >= 0 && curTip < pos.Count)
                rv.Exclude(pos[curTip].ctrlRect);

            g.FillRegion(MaskBrush, rv);

            g.DrawRectangle(BorderPen, ClientRectangle.X + 1, ClientRectangle.Y + 1, ClientRectangle.Width - 3, ClientRectangle.Height - 3);
        }

        /// <summary>
        /// Clearing info makes a later SizeChanged skip layout, and removing index 0 detaches the
        /// overlay from its parent.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e) {
            info = null;
            parent.Controls.RemoveAt(0);    // owner is index[0]	
        }


        /// <summary>
        /// Runs when anchoring resizes the overlay with its parent. It is skipped before layout
        /// exists and after close.
        /// </summary>
        private void pcInDlgHelp_SizeChanged(object sender, EventArgs e) {
            if (info == null || pos == null) return;
            ComputePositions();
        }

        /// <summary>
        /// Removes every HtmlPanel child, stepping the index back after each removal so the next
        /// child is not skipped. It then shows only the selected tip's panel, or none for -1. Other
        /// children, such as the title bar, are kept.
        /// </summary>
        void SetCurTip(int tipNum) {
            int a;

            for (a = 0; a < Controls.Count; a++)
                if (Controls[a] is HtmlPanel) {
                    Controls.RemoveAt(a);
                    a--;
                }

            curTip = tipNum;

            if (curTip != -1)
                Controls.Add(pos[curTip].html);

        }

        /// <summary>
        /// Searches from the last tip to the first, so the later tip wins where rectangles overlap.
        /// A click outside every rectangle leaves a at -1 and clears the selection.
        /// </summary>
        private void pcInDlgHelp_MouseClick(object sender, MouseEventArgs e) {
            int a;

            if (info.ShowAtOnce) return;
            for (a = pos.Count - 1; a >= 0; a--)
                if (pos[a].ctrlRect.Contains(e.X, e.Y)) {
                    SetCurTip(a);
                    Invalidate();
                    break;
                }

            if (a < 0) {
                SetCurTip(-1);
                Invalidate();
            }

        }


        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panNav = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmdClose = new Gartevex.LorroVik.Engine.Controls.acSysImg();
            this.panNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panNav
            // 
            this.panNav.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panNav.BackColor = System.Drawing.Color.Black;
            this.panNav.Controls.Add(this.pictureBox1);
            this.panNav.Controls.Add(this.lblTitle);
            this.panNav.Controls.Add(this.cmdClose);
            this.panNav.Location = new System.Drawing.Point(0, 0);
            this.panNav.Name = "panNav";
            this.panNav.Size = new System.Drawing.Size(579, 37);
            this.panNav.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox1.Image = global::Gartevex.Properties.Resources.iBallon;
            this.pictureBox1.Location = new System.Drawing.Point(5, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 33);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Cyan;
            this.lblTitle.Location = new System.Drawing.Point(46, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(480, 18);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Click on marked Controls to get more help.  Esc to close help.";
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdClose.BackColor = System.Drawing.Color.Transparent;
            this.cmdClose.FlatAppearance.BorderSize = 0;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClose.Location = new System.Drawing.Point(555, 8);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(17, 17);
            this.cmdClose.TabIndex = 3;
            this.cmdClose.Text = "acSysImg1";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // pcInDlgHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.panNav);
            this.Name = "pcInDlgHelp";
            this.Size = new System.Drawing.Size(579, 398);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pcInDlgHelp_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pcInDlgHelp_MouseClick);
            this.SizeChanged += new System.EventHandler(this.pcInDlgHelp_SizeChanged);
            this.panNav.ResumeLayout(false);
            this.panNav.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private acSysImg cmdClose;
        private Panel panNav;
        private Label lblTitle;
        private PictureBox pictureBox1;
        #endregion
    }

    /// <summary>
    /// One tip's computed layout: the controls' rectangle, the chosen side, the balloon's box and
    /// outline, and the HTML panel showing its text, created once and reused on every layout.
    /// </summary>
    public class ComputedPos {
        const int connectorSize = 4;
        public Rectangle ctrlRect;    // the block we are explaining
        public IDHTip tip;
        public TipPos pos;
        public HtmlPanel html;

        // ballon details - computed from above
        public int bx;                   // x and y of ballon
        public int by;
        public int bw;
        public int bh;
        public GraphicsPath bpath;
        /// <summary>
        /// Where the connector points; set only by the outside branch of GetPositions.
        /// </summary>
        public Point pointAt;

        public ComputedPos() {
            html = new HtmlPanel();
            html.aqType = StyleSheetType.inDlgHelp;
            html.AutoScroll = false;
        }

        public void ComputeBalloonPath(bool IsInside) {
            Point[] v = new Point[15];   /* 8 corners + up to 4 connector points + 1 closer + 1 start */
            int c = 0;

            v[c++] = new Point(bx, by + 1);
            v[c++] = new Point(bx + 1, by + 1);
            v[c++] = new Point(bx + 1, by);

            IsInside = pos == TipPos.bottomleft || pos == TipPos.topleft || pos == TipPos.topright || pos == TipPos.bottomright;
            if (pos == TipPos.bottom) {
                v[c++] = new Point(pointAt.X - connectorSize, by);
                // if inside box, bottom point should be inside, other wise point to caller boxs centre
                if (IsInside)
                    v[c++] = new Point(pointAt.X, by);
                else
                    v[c++] = new Point(pointAt.X, pointAt.Y);
                v[c++] = new Point(pointAt.X + connectorSize, by);
            }
            v[c++] = new Point(bx + bw - 2, by);
            v[c++] = new Point(bx + bw - 2, by + 1);
            v[c++] = new Point(bx + bw - 1, by + 1);
            if (pos == TipPos.left) {
                v[c++] = new Point(bx + bw - 1, pointAt.Y - connectorSize);
                if (IsInside)
                    v[c++] = new Point(bx + bw - 1, pointAt.Y);
                else
                    v[c++] = new Point(pointAt.X, pointAt.Y);

                v[c++] = new Point(bx + bw - 1, pointAt.Y + connectorSize);
            }
            v[c++] = new Point(bx + bw - 1, by + bh - 2);
            v[c++] = new Point(bx + bw - 2, by + bh - 2);
            v[c++] = new Point(bx + bw - 2, by + bh - 1);
            if (pos == TipPos.top) {
                v[c++] = new Point(pointAt.X + connectorSize, by + bh - 1);
                if (IsInside)
                    v[c++] = new Point(pointAt.X, by + bh - 1);
                else
                    v[c++] = new Point(pointAt.X, pointAt.Y);

                v[c++] = new Point(pointAt.X - connectorSize, by + bh - 1);
            }
            v[c++] = new Point(bx + 1, by + bh - 1);
            v[c++] = new Point(bx + 1, by + bh - 2);
            v[c++] = new Point(bx, by + bh - 2);
            if (pos == TipPos.right) {
                v[c++] = new Point(bx, pointAt.Y + connectorSize);
                if (IsInside)
                    v[c++] = new Point(bx, pointAt.Y);
                else
                    v[c++] = new Point(pointAt.X, pointAt.Y);

                v[c++] = new Point(bx, pointAt.Y - connectorSize);
            }
            bpath = new GraphicsPath();
            bpath.AddLines(v);
            bpath.CloseFigure();
        }

        /// <summary>
        /// Traces the balloon outline clockwise from the top-left, cutting each corner by one
        /// pixel. When pos names a side, a connector goes on the balloon edge facing the controls,
        /// with an 8-pixel base (2 × connectorSize) centred on pointAt and its tip at pointAt. A
        /// balloon below the controls gets it on its top edge, and one to their left gets it on its
        /// right edge.
        /// </summary>
        public void ComputeBalloonPath() {
            List<Point> v = new List<Point>();

            v.Add(new Point(bx, by + 1));
            v.Add(new Point(bx + 1, by + 1));
            v.Add(new Point(bx + 1, by));
            if (pos == TipPos.bottom) {
                v.Add(new Point(pointAt.X - connectorSize, by));
                // point to caller boxs centre
                v.Add(new Point(pointAt.X, pointAt.Y));
                v.Add(new Point(pointAt.X + connectorSize, by));
            }
            v.Add(new Point(bx + bw - 2, by));
            v.Add(new Point(bx + bw - 2, by + 1));
            v.Add(new Point(bx + bw - 1, by + 1));

            if (pos == TipPos.left) {
                v.Add(new Point(bx + bw - 1, pointAt.Y - connectorSize));
                v.Add(new Point(pointAt.X, pointAt.Y));
                v.Add(new Point(bx + bw - 1, pointAt.Y + connectorSize));
            }
            v.Add(new Point(bx + bw - 1, by + bh - 2));
            v.Add(new Point(bx + bw - 2, by + bh - 2));
            v.Add(new Point(bx + bw - 2, by + bh - 1));
            if (pos == TipPos.top) {
                v.Add(new Point(pointAt.X + connectorSize, by + bh - 1));
                v.Add(new Point(pointAt.X, pointAt.Y));
                v.Add(new Point(pointAt.X - connectorSize, by + bh - 1));
            }
            v.Add(new Point(bx + 1, by + bh - 1));
            v.Add(new Point(bx + 1, by + bh - 2));
            v.Add(new Point(bx, by + bh - 2));
            if (pos == TipPos.right) {
                v.Add(new Point(bx, pointAt.Y + connectorSize));
                v.Add(new Point(pointAt.X, pointAt.Y));
                v.Add(new Point(bx, pointAt.Y - connectorSize));
            }
            bpath = new GraphicsPath();
            bpath.AddLines(v.ToArray());
            bpath.CloseFigure();
        }
    }
}
