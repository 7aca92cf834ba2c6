using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// Edits a text element of a voucher printing format: its text ('|' starts a new line, as in
    /// the format's source), font, size, bold, italic and alignment. The element is changed only
    /// when the dialog is accepted.
    /// </summary>
    public partial class frmEditTextElement : Gartevex.LorroVik.Engine.Forms.af
    {
        VPText element;
        float fontSize;

        public frmEditTextElement(VPText element)
        {
            this.element = element;
            InitializeComponent();
        }

        protected override void SetValues()
        {
            // The field holds one line, so line breaks show as '|' and ReadData turns them back:
            // "A\nB" shows as "A|B". A '|' typed by the user therefore also becomes a line break.
            fldText.Set(element.text.Replace('\n', '|'));

            foreach (FontFamily family in new InstalledFontCollection().Families)
                lstFontName.Items.Add(family.Name);
            // FindString matches the first entry that starts with the name, so a name not
            // installed leaves nothing selected.
            int pos = lstFontName.FindString(element.font.Name);
            if (pos != -1) lstFontName.SelectedIndex = pos;

            chkBold.Checked = element.font.IsBold;
            chkItalic.Checked = element.font.IsItalic;
            // The size is kept apart from the element until ReadData and steps in whole points, so
            // 10.5 goes to 9.5 or 11.5.
            fontSize = element.font.Size;
            lblFontSize.Text = fontSize.ToString();

            // An alignment other than these three checks no button, and ReadData then stores Left.
            rbLeft.Checked = element.alinment == HorizontalAlignment.Left;
            rbCenter.Checked = element.alinment == HorizontalAlignment.Center;
            rbRight.Checked = element.alinment == HorizontalAlignment.Right;
        }

        /// <summary>
        /// Size stays within 3 to 50, as in the designer's own font buttons.
        /// </summary>
        private void cmdFontSizeMinus_Click(object sender, EventArgs e)
        {
            if (fontSize > 3f)
            {
                fontSize--;
                lblFontSize.Text = fontSize.ToString();
            }
        }

        private void cmdFontSizePlus_Click(object sender, EventArgs e)
        {
            if (fontSize < 50f)
            {
                fontSize++;
                lblFontSize.Text = fontSize.ToString();
            }
        }

        public override void ReadData()
        {
            element.text = fldText.Get().Replace('|', '\n');
            // Blank text is kept as a space, as the format parser does.
            if (element.text == "")
                element.text = " ";
            // With nothing selected, the element keeps its old font name.
            if (lstFontName.SelectedItem != null)
                element.font.Name = lstFontName.SelectedItem as string;
            element.font.IsBold = chkBold.Checked;
            element.font.IsItalic = chkItalic.Checked;
            element.font.Size = fontSize;
            // If more than one button is checked, Right wins over Center and Center over Left.
            element.alinment = rbRight.Checked ? HorizontalAlignment.Right : (rbCenter.Checked ? HorizontalAlignment.Center : HorizontalAlignment.Left);
        }
    }
}
