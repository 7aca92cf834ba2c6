using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.BarCode;
using Xunit;

namespace Gartevex.Tests.Printing
{
    // Print Barcode Stickers (frmPrintBarCodes) with no printer chosen ends in its no-printer
    // message, not in an exception that ends the program.
    [Collection("Database")]
    public class StickerPrintTests
    {
        [Fact]
        public void PrintWithNoPrinterChosenShowsTheNoPrinterMessage()
        {
            // Only the engine is started here, and no company is opened.
            TestEngine.Start();
            List<BarcodePrintEntry> list = new List<BarcodePrintEntry> { new BarcodePrintEntry { itemid = Guid.NewGuid(), qty = 3 } };
            string shown = null;
            // The form is never shown. The handler runs directly, and the timer reaches the modal
            // message from inside its loop.
            using (frmPrintBarCodes f = new frmPrintBarCodes(list))
            using (Timer answer = new Timer { Interval = 200 })
            {
                // The message is answered as a user does, and its id noted.
                answer.Tick += (s, e) =>
                {
                    MsgBox mb = Application.OpenForms.OfType<MsgBox>().FirstOrDefault();
                    if (mb == null)
                        return;
                    // msgid is private, so it is read through reflection.
                    shown = (string)typeof(MsgBox).GetField("msgid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mb);
                    // Closing the message ends its modal loop so the click handler can return.
                    mb.Close();
                };
                answer.Start();
                typeof(frmPrintBarCodes).GetMethod("cmdPrint_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            }
            // shown stays null if no message appeared, or if the handler threw before showing one.
            Assert.Equal("e_noprn", shown);
        }
    }
}
