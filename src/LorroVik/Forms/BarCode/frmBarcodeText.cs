/*
 * Dialog that edits one BarCodeTextEntry in place: its source type, literal text, custom field,
 * font name, bold, italic and size. SetValues copies the entry into the controls and fills the
 * font list from the installed font families. ReadData writes the control values back into the
 * same object. The type numbers match those that DrawLineSegment interprets.
 */
namespace Gartevex.LorroVik.Forms.BarCode
{
    using System;
    using System.Drawing;
    using System.Drawing.Text;


    using Gartevex.LorroVik.Engine.Forms;
    using Gartevex.LorroVik.Engine.Fields;
    using Gartevex.LorroVik.Engine.Controls;
    using System.Windows.Forms;
    using GARTEVEX.Core.Browsers.Printing;

    public partial class frmBarcodeText : af
    {
        private BarCodeTextEntry entry;
        /// <summary>
        /// The size is kept here as a float, and the label only displays it.
        /// </summary>
        private float forntsize;

        public frmBarcodeText(BarCodeTextEntry entry)
        {
            this.entry = entry;

            HelpTag = "bg_bcode_def";
            InitializeComponent();

            // Overrides the larger limit set in InitializeComponent, so literal text is capped at
            // 40 characters.
            fldText.MaxLength = 40;
        }

        /// <summary>
        /// The custom-field selector is enabled and marked required only when its radio button is
        /// checked.
        /// </summary>
        private void EnaDis()
        {
            fldText.Enabled = rbText.Checked;
            fldCusFld.Enabled = rbCusFld.Checked;
            fldCusFld.IsFieldRequired = rbCusFld.Checked;
        }
        
        protected override void SetValues()
        {
            rbText.Checked = entry.type == 0;
            rbName.Checked = entry.type == 1;
            rbCode.Checked = entry.type == 2;
            rbCusFld.Checked = entry.type == 3;
            rbPrice.Checked = entry.type == 4;
            if (entry.type == 0) fldText.Set(entry.text);

            InstalledFontCollection col = new InstalledFontCollection();
            FontFamily[] families = col.Families;
            for (int i=0; i < families.Length; i++)
            {
                lstFontName.Items.Add(families[i].Name);
            }
            // FindString picks the first font whose name starts with the stored name. If none
            // matches, nothing is selected and ReadData keeps the old font name.
            int pos = lstFontName.FindString(entry.font.Name);
            if (pos != -1) lstFontName.SelectedIndex = pos;

            chkBold.Checked = entry.font.IsBold;
            chkItalic.Checked = entry.font.IsItalic;
            lblFontSize.Text = entry.font.Size.ToString();
            forntsize = entry.font.Size;

            fldCusFld.Set(entry.cusFld);

            EnaDis();
        }

        /// <summary>
        /// Sizes step by 1 within 3 to 30. At 3, minus does nothing.
        /// </summary>
        private void cmdFontSizeMinus_Click(object sender, EventArgs e)
        {
            if (forntsize > 3f)
            {
                forntsize--;
                lblFontSize.Text = forntsize.ToString();
            }
        }

        private void cmdFontSizePlus_Click(object sender, EventArgs e)
        {
            if (forntsize < 30f)
            {
                forntsize++;
                lblFontSize.Text = forntsize.ToString();
            }
        }

        /// <summary>
        /// If no radio button is checked, the type keeps its old value. Text is written only for
        /// the literal type, while cusFld is written for every type.
        /// </summary>
        public override void ReadData()
        {
            if (rbText.Checked) entry.type = 0;
            if (rbName.Checked) entry.type = 1;
            if (rbCode.Checked) entry.type = 2;
            if (rbCusFld.Checked) entry.type = 3;
            if (rbPrice.Checked) entry.type = 4;

            if (entry.type == 0) entry.text = fldText.Get();

            if (lstFontName.SelectedItem != null) entry.font.Name = lstFontName.SelectedItem as string;
            entry.font.IsItalic = chkItalic.Checked;
            entry.font.IsBold = chkBold.Checked;
            entry.font.Size = forntsize;
            entry.cusFld = fldCusFld.Get();
        }

        private void TypeChanged(object sender, EventArgs e)
        {
            EnaDis();
        }
    }
}
