/*
 * Keeps the latest voucher and tax details passed to UpdateStat and reduces them to two text lines
 * and an error flag. OnPaint draws these on a green box, or a pink one when the flag is set. A
 * click opens anything only after UpdateStat has been called, because until then vou is null and
 * clicks are ignored. Every UpdateStat call repaints the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.GST;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// GST status of the voucher being edited, shown beside its buttons: the party type letter
    /// (R registered, U unregistered, C composition, ? not set), the way the tax goes (IGST,
    /// CGST+SGST, with RCM for reverse charge) and a red background when VTC found an error. A
    /// click opens the voucher's GST details.
    /// </summary>
    public class ucGSTStat : UserControl
    {
        private VoucherInfo vou;
        private VTDetails det;
        private string line1 = "";
        private string line2 = "";
        private bool hasError;

        public ucGSTStat()
        {
            // Double buffering avoids flicker from the full background fill on each repaint.
            this.DoubleBuffered = true;
            this.Cursor = Cursors.Hand;
        }

        public void UpdateStat(VoucherInfo vou, VTDetails det)
        {
            this.vou = vou;
            this.det = det;
            if (det == null)
            {
                line1 = "GST";
                line2 = "none";
                hasError = false;
            }
            else
            {
                string party;
                // Only the low four bits of vouGstAttr choose the party letter. Any value above 3
                // takes the first letter of the name iePartyType gives for it.
                switch (det.vouGstAttr & 0xF)
                {
                    case 0: party = "?"; break;
                    case 1: party = "R"; break;
                    case 2: party = "U"; break;
                    case 3: party = "C"; break;
                    default: party = iePartyType.GetName(det.vouGstAttr & 0xF).Substring(0, 1); break;
                }
                // A PartyLocatin of 0 shows Local; any other value shows Inter.
                line1 = party + " " + (det.PartyLocatin == 0 ? "Local" : "Inter");
                bool igst = false, split = false, rcm = false;
                // The flags are ORed across all lines, so one IGST line and one CGST+SGST line
                // give "Mixed", and IGST lines with one RCM line give "IGST RCM". Lines of any
                // other entry type add nothing, and with no IGST or split line the text is "No
                // Tax".
                foreach (STDetails std in det.splitTaxes)
                {
                    if (std == null)
                        continue;
                    igst |= std.tType == TaxEntryType.integratedForward || std.tType == TaxEntryType.integratedReverse;
                    split |= std.tType == TaxEntryType.separatedForward || std.tType == TaxEntryType.separatedReverse;
                    rcm |= std.isRCM;
                }
                line2 = (igst && split ? "Mixed" : igst ? "IGST" : split ? "C+SGST" : "No Tax") + (rcm ? " RCM" : "");
                // This single bit alone decides the error colour.
                hasError = (det.vouGstAttr & 0x01000000) != 0;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush bk = new SolidBrush(hasError ? Color.LightPink : Color.Honeydew))
                e.Graphics.FillRectangle(bk, ClientRectangle);
            // Width - 1 and Height - 1 keep the right and bottom edges of the border inside the
            // control.
            e.Graphics.DrawRectangle(hasError ? Pens.Red : Pens.Green, 0, 0, Width - 1, Height - 1);
            e.Graphics.DrawString(line1, Font, Brushes.Black, 3, 3);
            e.Graphics.DrawString(line2, Font, Brushes.Black, 3, 3 + Font.Height);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // det may still be null here and is passed to the dialog unchanged.
            if (vou != null)
            {
                frmGSTAttrib dlg = new frmGSTAttrib(vou, det);
                dlg.ShowDialog();
            }
        }
    }
}
