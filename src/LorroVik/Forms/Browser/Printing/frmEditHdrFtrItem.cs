/*
 * Dialog that edits one HdrFtrItem in place. The constructor builds its rows in code, SetValues
 * loads the item into the controls, and ReadData writes every control back to the item, so the
 * item is untouched until ReadData runs. Font and colour live in fields while the dialog is open.
 * The font and colour dialogs, the text box and the logo check box all repaint the sample panel,
 * which draws either the chosen logo or the text in the alignment passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers.Printing;
using Gartevex.Core.Browsers.Printing;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Forms.Browser.Printing {
    /// <summary>
    /// Edits one line of a report header or footer: its text (which may hold variables such as
    /// the page number) or one of the logos, with font, colour and height. The sample shows the
    /// text aligned as in the column it belongs to. A new item takes its height from the font
    /// when the font changes; an existing item keeps the height it was given.
    /// </summary>
    public class frmEditHdrFtrItem : af {
        HdrFtrItem item;
        StringFormat align;
        bool isNew;
        /// <summary>
        /// The edited font and colour are kept here, not on item, so the item changes only in
        /// ReadData.
        /// </summary>
        AqFont font;
        Color color;

        TextBox txtText = new TextBox();
        CheckBox chkLogo = new CheckBox();
        NumericUpDown numLogo = new NumericUpDown();
        NumericUpDown numHeight = new NumericUpDown();
        NumericUpDown numLogoHeight = new NumericUpDown();
        Button cmdFont = new Button();
        Button cmdColor = new Button();
        Panel panSample = new Panel();

        public frmEditHdrFtrItem(HdrFtrItem item, StringFormat align, bool isNew) {
            this.item = item;
            this.align = align;
            this.isNew = isNew;
            this.font = item.font.GetCopy();
            this.color = UIUtils.GetGDIColor(item.color);
            this.Name = "frmEditHdrFtrItem";
            this.aqButtons = "b_ok|b_cancel";

            // y is the top of the next row. AddRow moves it down 28 pixels, so the sample panel
            // lands below the last row.
            int y = 8;
            AddRow("Text", txtText, ref y);
            txtText.Width = 300;
            chkLogo.Text = "Show a logo instead of the text";
            chkLogo.AutoSize = true;
            AddRow("", chkLogo, ref y);
            numLogo.Minimum = 1;
            numLogo.Maximum = ReportStationary.MAX_LOGOS;
            AddRow("Logo Number", numLogo, ref y);
            numLogoHeight.Maximum = 3000;
            AddRow("Logo Height (1/300 inch)", numLogoHeight, ref y);
            cmdFont.Text = "Font...";
            cmdFont.Click += new EventHandler(cmdFont_Click);
            AddRow("Font", cmdFont, ref y);
            cmdColor.Text = "Colour...";
            cmdColor.Click += new EventHandler(cmdColor_Click);
            AddRow("Colour", cmdColor, ref y);
            numHeight.Maximum = 3000;
            AddRow("Height (1/300 inch)", numHeight, ref y);
            panSample.SetBounds(8, y, 420, 50);
            panSample.BorderStyle = BorderStyle.FixedSingle;
            panSample.BackColor = Color.White;
            panSample.Paint += new PaintEventHandler(panSample_Paint);
            panCtrls.Controls.Add(panSample);
            // The height leaves room for the 50-pixel sample plus an 8-pixel margin below it.
            panCtrls.Size = new Size(440, y + 58);

            txtText.TextChanged += delegate { panSample.Invalidate(); };
            chkLogo.CheckedChanged += delegate { EnableFields(); };
        }

        /// <summary>
        /// Puts the label at x 8 and the control at x 130 on the same row. An empty label adds no
        /// Label, leaving the control alone on its row.
        /// </summary>
        void AddRow(string label, Control ctrl, ref int y) {
            if (label != "") {
                Label l = new Label() { Text = label, AutoSize = false };
                l.SetBounds(8, y + 3, 120, 20);
                panCtrls.Controls.Add(l);
            }
            ctrl.Location = new Point(130, y);
            panCtrls.Controls.Add(ctrl);
            y += 28;
        }

        protected override void SetValues() {
            txtText.Text = item.text;
            chkLogo.Checked = item.isLogo;
            // The spinner counts from 1 while logoIndex counts from 0. Clamping keeps Value within
            // Minimum and Maximum, since NumericUpDown throws on a value outside them: logoIndex 0
            // shows 1, and -1 is raised to 1.
            numLogo.Value = Math.Max(1, Math.Min(ReportStationary.MAX_LOGOS, item.logoIndex + 1));
            numHeight.Value = Math.Max(0, Math.Min(3000, item.height));
            numLogoHeight.Value = Math.Max(0, Math.Min(3000, item.logoHeight));
            EnableFields();
        }

        void EnableFields() {
            // The text fields and the logo fields are never enabled together, and the repaint
            // switches the sample between text and logo.
            txtText.Enabled = cmdFont.Enabled = cmdColor.Enabled = numHeight.Enabled = !chkLogo.Checked;
            numLogo.Enabled = numLogoHeight.Enabled = chkLogo.Checked;
            panSample.Invalidate();
        }

        void cmdFont_Click(object sender, EventArgs e) {
            using (FontDialog dlg = new FontDialog()) {
                dlg.Font = UIUtils.GetGdiFont(font);
                if (dlg.ShowDialog() == DialogResult.OK) {
                    // Math.Round rounds halves to even, so 10.5 points becomes 10 and 11.5 becomes
                    // 12.
                    font = new AqFont(dlg.Font.Name, (int)Math.Round(dlg.Font.SizeInPoints));
                    font.IsBold = dlg.Font.Bold;
                    font.IsItalic = dlg.Font.Italic;
                    // Same rule as a new HdrFtrItem: the line height follows the font size.
                    if (isNew)
                        numHeight.Value = Math.Min(3000, (int)(font.Size * 300 / 65));
                    panSample.Invalidate();
                }
            }
        }

        void cmdColor_Click(object sender, EventArgs e) {
            using (ColorDialog dlg = new ColorDialog()) {
                dlg.Color = color;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    color = dlg.Color;
                    panSample.Invalidate();
                }
            }
        }

        void panSample_Paint(object sender, PaintEventArgs e) {
            if (chkLogo.Checked) {
                // numLogo's minimum is 1, so i is at least 0. The checks below draw nothing for a
                // missing logo table, a number past its end or an empty slot.
                int i = (int)numLogo.Value - 1;
                Image img = (ReportStationary.LogoStreams != null && i < ReportStationary.LogoStreams.Length && ReportStationary.LogoStreams[i] != null) ? ReportStationary.LogoStreams[i].img as Image : null;
                if (img != null)
                    e.Graphics.DrawImage(img, new Rectangle(2, 2, img.Width * 44 / Math.Max(1, img.Height), 44));
                return;
            }
            using (Brush b = new SolidBrush(color))
                e.Graphics.DrawString(txtText.Text, UIUtils.GetGdiFont(font), b, panSample.ClientRectangle, align);
        }

        public override void ReadData() {
            // Every field is written whatever the logo choice, so the text and font are kept while
            // a logo is shown.
            item.isLogo = chkLogo.Checked;
            item.logoIndex = (int)numLogo.Value - 1;
            item.logoHeight = (int)numLogoHeight.Value;
            item.text = txtText.Text;
            item.font = font;
            item.color = UIUtils.GetAqColor(color);
            item.height = (int)numHeight.Value;
        }
    }
}
