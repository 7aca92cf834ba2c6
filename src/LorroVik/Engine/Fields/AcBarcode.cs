using System;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    /// <summary>
    /// Item code field that also takes codes from a barcode scanner. A scanner types the code as a
    /// burst of keys (each within BurstGapMs of the last) and ends it with Return: that Return
    /// only ends the code, it does not accept the dialog, and the code is selected so that the
    /// next scan replaces it. A Return typed by hand works as usual.
    /// </summary>
    public class AcBarcode : AqString
    {
        public const int BurstGapMs = 50;
        public const int MinBurstLength = 4;

        DateTime lastKey = DateTime.MinValue;
        int burstLength;

        public AcBarcode()
        {
            GetControl().KeyPress += new KeyPressEventHandler(textbox_KeyPress);
        }

        void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Return is never counted into a burst; whether it ends a scan is decided in
            // ProcessCmdKey.
            if (e.KeyChar == '\r') return;
            KeyTyped(DateTime.Now);
        }

        /// <summary>
        /// Counts a key typed at the given time into the current burst, or starts a new burst.
        /// </summary>
        public void KeyTyped(DateTime at)
        {
            // Keys at 0, 30, 60 and 90 ms give a burst of 4; a key 51 ms after the last starts
            // again at 1. The first key ever always starts at 1, since lastKey is MinValue.
            burstLength = (at - lastKey).TotalMilliseconds <= BurstGapMs ? burstLength + 1 : 1;
            lastKey = at;
        }

        /// <summary>
        /// Whether a Return at the given time ends a scanned code.
        /// </summary>
        public bool EndsScan(DateTime at)
        {
            // Return must also come within BurstGapMs: four keys 30 ms apart, then Return after 40
            // ms ends a scan; after 60 ms it does not.
            return burstLength >= MinBurstLength && (at - lastKey).TotalMilliseconds <= BurstGapMs;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && EndsScan(DateTime.Now))
            {
                // Reset so that a second Return right after is handled as typed by hand.
                burstLength = 0;
                ValidateAndReadValue();
                SelectAll();
                // Returning true keeps this Return from reaching the form, so the dialog is not
                // accepted.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
