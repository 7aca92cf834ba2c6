/*
 * Lets the user edit the report stationery settings held in the static ReportStationary: whether
 * even pages and the first page get their own header or footer, the contents of each header and
 * footer, and six logo images. On load, the stored flags are copied into the checkboxes, the logos
 * are shown, and the buttons are synced. After that, every checkbox change writes the flags back
 * and enables the matching customize button. The header and footer buttons open modal editors on
 * the shared section objects. The logo handlers pick one of the six slots from the clicked
 * control's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Forms; 

namespace Gartevex.LorroVik.Forms.Browser.Printing
{
    public partial class frmSelHdrFtr : af
    {
        /// <summary>
        /// While true, EnaDis returns at once, so checkbox events raised during Load cannot copy
        /// partly loaded checkbox states into ReportStationary.
        /// </summary>
        bool SettingInitialValue = false;
        public frmSelHdrFtr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes all three checkbox states to ReportStationary and then enables each customize
        /// button only when its flag is on. For example, unchecking chkHdrEven sets
        /// HasDifferentEvenHeader to false and disables cmdHdrEven.
        /// </summary>
        private void EnaDis()
        {
            if (SettingInitialValue) return; 

            GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentEvenHeader = chkHdrEven.Checked;
            GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentFirstPageHeader = chkHdrFirst.Checked;
            GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentEvenFooter = chkFtrEven.Checked;

            cmdHdrEven.Enabled = GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentEvenHeader;
            cmdHdrFirst.Enabled = GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentFirstPageHeader;
            cmdFtrEven.Enabled = GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentEvenFooter;
        }

        private void frmSelHdrFtr_Load(object sender, EventArgs e)
        {
            // Setting Checked raises CheckboxChanged. Without the guard, the first assignment
            // would run EnaDis and overwrite the stored first-page and footer flags with the
            // still-unloaded checkbox states.
            SettingInitialValue = true; 
            chkHdrEven.Checked = GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentEvenHeader;
            chkHdrFirst.Checked = GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentFirstPageHeader;
            chkFtrEven.Checked = GARTEVEX.Core.Browsers.Printing.ReportStationary.HasDifferentEvenFooter;
            SettingInitialValue = false;  

            ShowLogos(); 
            // Runs after the guard is cleared, so the buttons match the loaded flags even when no
            // Checked value changed and no event fired.
            EnaDis();
        }

        /// <summary>
        /// Fills the six picture boxes from LogoStreams slots 0 to 5, and a slot whose img is null
        /// shows an empty box.
        /// </summary>
        private void ShowLogos()
        {
            Logo0.Image = (GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[0].img == null) ? null : (Image)GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[0].img;
            Logo1.Image = (GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[1].img == null) ? null : (Image)GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[1].img;
            Logo2.Image = (GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[2].img == null) ? null : (Image)GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[2].img;
            Logo3.Image = (GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[3].img == null) ? null : (Image)GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[3].img;
            Logo4.Image = (GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[4].img == null) ? null : (Image)GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[4].img;
            Logo5.Image = (GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[5].img == null) ? null : (Image)GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[5].img;
        }

        private void CheckboxChanged(object sender, EventArgs e)
        {
            EnaDis(); 
        }

        private void cmdHdr_Click(object sender, EventArgs e)
        {
            frmEditHdrFtr frm = new frmEditHdrFtr(GARTEVEX.Core.Browsers.Printing.ReportStationary.Header, "ft_edit_hdr", false);
            frm.ShowDialog();
            // Runs only after the modal editor closes, so the height is recomputed from the edited
            // section.
            GARTEVEX.Core.Browsers.Printing.ReportStationary.Header.ComputeHeight(); 
        }

        private void cmdHdrEven_Click(object sender, EventArgs e)
        {
            frmEditHdrFtr frm = new frmEditHdrFtr(GARTEVEX.Core.Browsers.Printing.ReportStationary.EvenHeader, "ft_edit_hdr_even", false);
            frm.ShowDialog();
            GARTEVEX.Core.Browsers.Printing.ReportStationary.EvenHeader.ComputeHeight(); 
        }

        private void cmdHdrFirst_Click(object sender, EventArgs e)
        {
            frmEditHdrFtr frm = new frmEditHdrFtr(GARTEVEX.Core.Browsers.Printing.ReportStationary.FirstHeader, "ft_edit_hdr_first", false);
            frm.ShowDialog();
            GARTEVEX.Core.Browsers.Printing.ReportStationary.FirstHeader.ComputeHeight(); 
        }

        private void cmdFtr_Click(object sender, EventArgs e)
        {
            // The third argument is true for both footer editors and false for the three header
            // editors.
            frmEditHdrFtr frm = new frmEditHdrFtr(GARTEVEX.Core.Browsers.Printing.ReportStationary.Footer, "ft_edit_ftr", true);
            frm.ShowDialog();
            GARTEVEX.Core.Browsers.Printing.ReportStationary.Footer.ComputeHeight(); 
        }

        private void cmdFtrEven_Click(object sender, EventArgs e)
        {
            frmEditHdrFtr frm = new frmEditHdrFtr(GARTEVEX.Core.Browsers.Printing.ReportStationary.EvenFooter, "ft_edit_ftr_even", true);
            frm.ShowDialog();
            GARTEVEX.Core.Browsers.Printing.ReportStationary.EvenFooter.ComputeHeight(); 
        }

        /// <summary>
        /// Picture boxes and Set buttons share this handler, and the Tag string picks the slot, so
        /// clicking Logo3 or cmdSetLogo3 both load into LogoStreams[3]. A non-numeric Tag does
        /// nothing.
        /// </summary>
        private void SetLogo_Clicked(object sender, EventArgs e)
        {
            int nId;
            if (Int32.TryParse((string)((Control)sender).Tag, out nId))
            {
                OpenFileDialog dlg = new OpenFileDialog();
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Any exception from Load is swallowed and ShowLogos is skipped, so the boxes
                    // keep their previous images.
                    try
                    {
                        GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[nId].Load(dlg.FileName);
                        ShowLogos(); 
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Uses the same Tag-to-slot mapping as SetLogo_Clicked and then redraws all six boxes.
        /// </summary>
        private void DelLogo_Clicked(object sender, EventArgs e)
        {
            int nId;
            if (Int32.TryParse((string)((Control)sender).Tag, out nId))
            {
                GARTEVEX.Core.Browsers.Printing.ReportStationary.LogoStreams[nId].Delete();
                ShowLogos(); 
            }
        }
    }
}
