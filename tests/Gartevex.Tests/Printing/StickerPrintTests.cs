using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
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
            TestEngine.Start();
            List<BarcodePrintEntry> list = new List<BarcodePrintEntry> { new BarcodePrintEntry { itemid = Guid.NewGuid(), qty = 3 } };
            string shown = null;
            using (frmPrintBarCodes f = new frmPrintBarCodes(list))
            using (Timer answer = new Timer { Interval = 200 })
            {
                // The message is answered as a user does, and its id noted.
                answer.Tick += (s, e) =>
                {
                    MsgBox mb = Application.OpenForms.OfType<MsgBox>().FirstOrDefault();
                    if (mb == null)
                        return;
                    shown = (string)typeof(MsgBox).GetField("msgid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mb);
                    mb.Close();
                };
                answer.Start();
                typeof(frmPrintBarCodes).GetMethod("cmdPrint_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal("e_noprn", shown);
        }

        // The encoding chosen in Barcode Definition is kept in the company's barcode settings, and
        // the definition shows it when opened again.
        [Fact]
        public void TheChosenEncodingIsSavedWithTheBarcodeSettings()
        {
            using (TestEngine.NewCompany("Sticker Traders"))
            {
                const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
                using (frmBarCodeDef f = new frmBarCodeDef())
                {
                    f.Show();
                    ((AqQComboBox)typeof(frmBarCodeDef).GetField("fldEncoding", priv).GetValue(f)).GetControl().SelectedIndex = 2;
                }
                GARTEVEX.Core.ObjList.OLManager.Configs.SaveBarcodeDef();
                GARTEVEX.Core.ObjList.OLManager.Configs.Read();
                using (frmBarCodeDef f = new frmBarCodeDef())
                {
                    f.Show();
                    Assert.Equal("CODE128", ((AqQComboBox)typeof(frmBarCodeDef).GetField("fldEncoding", priv).GetValue(f)).GetName());
                }
            }
        }
    }
}
