/*
 * Drives the cash counter control and its dialogs over a new company database. SetUpCounter has to
 * run inside TestEngine.NewCompany, because it adds accounts and an item through OLManager and
 * writes the static company settings the counter reads. The Collection("Database") attribute puts
 * these tests in one xUnit collection, so they do not run in parallel with each other. Where the
 * code under test opens a modal dialog and blocks, a WinForms Timer started beforehand finds the
 * open form and accepts or closes it, so the blocking call can return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.POS;
using Xunit;

namespace Gartevex.Tests.FormsA
{
    // The cash counter ("mc:pos"), over a company made in a new database: items picked into a bill
    // at their price, and the saved bill is a sale to the default payment account plus a receipt
    // for the part paid by another method.
    [Collection("Database")]
    public class PosBillTests
    {
        /// <summary>
        /// The defaults are set before the name, parent and default price list are filled in. The
        /// returned id is the one the account carries once gcAdd has run.
        /// </summary>
        static Guid NewAccount(string name, Guid parent)
        {
            AccountInfo a = new AccountInfo();
            a.SetDefaults();
            a.name = name;
            a.parent = parent;
            a.prList = plHeaderList.defaultPrListId;
            OLManager.Accounts.gcAdd(a);
            return a.id;
        }

        // A counter of the company open: Soap at 25, sale account, Cash and Card.
        static ItemInfo SetUpCounter(out Guid cash, out Guid card, out Guid sales, out posPaymentMethod cashPay, out posPaymentMethod cardPay)
        {
            // Fixes the working date so every bill made after this has the same date.
            UserConfigManager.config.CurDate = new DateTime(2024, 6, 1);
            cash = NewAccount("Counter Cash", GroupList.PDG_CASH);
            card = NewAccount("Card Bank", GroupList.PDG_BANK);
            sales = NewAccount("Counter Sales", GroupList.PDG_SALE);
            ItemInfo soap = new ItemInfo();
            soap.SetDefaults();
            soap.name = "Soap";
            soap.parent = IGroupList.PDG_ITEMROOT;
            OLManager.Items.gcAdd(soap);
            // Soap gets 25 on the default price list. One Soap therefore totals 25 and two total
            // 50 in the tests below.
            OLManager.plHeaders.SetDefaultPrices(soap.id, 25m, null);

            cashPay = new posPaymentMethod { account = cash, name = "Cash" };
            cardPay = new posPaymentMethod { account = card, name = "Card" };
            CompSettingManager.settings.posSaleAcc = sales;
            CompSettingManager.settings.posDefPayment = cashPay;
            CompSettingManager.settings.posAltPayments = new List<posPaymentMethod> { cardPay };
            // The counter reports complete only with the sale account, the default payment and the
            // alternatives set. A test stops here if any of them is missing.
            Assert.True(POSUtil.IsConfigComplete());
            return soap;
        }

        // The item field of the shown counter takes typed names, and a bill line opens in its edit
        // dialog with its own quantity and amount.
        [Fact]
        public void ATypedItemIsAddedAndItsLineOpensForEditing()
        {
            using (TestEngine.NewCompany("Counter Traders"))
            using (Form f = new Form())
            {
                Guid cash, card, sales;
                posPaymentMethod cashPay, cardPay;
                SetUpCounter(out cash, out card, out sales, out cashPay, out cardPay);
                // The control is placed on a shown form and then told it is shown, so its fields
                // are live before the item name is typed in.
                ucPOS pos = new ucPOS();
                f.Controls.Add(pos);
                f.Show();
                pos.Shown();
                const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
                ((AqPosItem)typeof(ucPOS).GetField("fldItem", priv).GetValue(pos)).SetDumpVal("Soap");
                // The typed name resolves to Soap and adds one line at its price of 25.
                Assert.Equal(25m, pos.Total);

                // In the saved sale below, index 0 is the payment account line, so the first item
                // line is at index 1.
                CashedASplitInfo line = ((VoucherInfo)typeof(ucPOS).GetField("vou", priv).GetValue(pos)).aSplit[1];
                using (frmEditPOSEntry edit = new frmEditPOSEntry(line))
                {
                    edit.Show();
                    edit.ReadData();
                }
                // Sale item lines carry a negative quantity and amount. One Soap at 25 is -1 and
                // -25, and opening and reading the edit dialog leaves it that way.
                Assert.Equal(-1m, line.aSplit.qty);
                Assert.Equal(-25m, line.aSplit.Amount);
            }
        }

        [Fact]
        public void ASavedBillIsASaleWithAReceiptForEachOtherPayment()
        {
            using (TestEngine.NewCompany("Counter Traders"))
            {
                Guid cash, card, sales;
                posPaymentMethod cashPay, cardPay;
                ItemInfo soap = SetUpCounter(out cash, out card, out sales, out cashPay, out cardPay);

                // The control is not shown here. NewBill starts an empty bill and two AddItem
                // calls give 2 × 25 = 50.
                using (ucPOS pos = new ucPOS())
                {
                    pos.NewBill();
                    pos.AddItem(soap.id);
                    pos.AddItem(soap.id);
                    Assert.Equal(50m, pos.Total);
                    // The payment dialog fills the counter's payment list.
                    typeof(ucPOS).GetField("payments", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .SetValue(pos, new List<VouPayments> { new VouPayments { pymt = cashPay, amount = 30 }, new VouPayments { pymt = cardPay, amount = 20 } });
                    // The payment list is set straight into the private field, 30 by cash plus 20
                    // by card, which matches the total of 50, so saving goes ahead without opening
                    // the dialog.
                    Assert.True(pos.SaveBill());
                }

                // An empty filter lists every voucher header. Exactly two are expected, one sale
                // and one receipt.
                List<VouHeaderInfo> hdrs = OLManager.VouHeaders.GetList("");
                VouHeaderInfo saleHdr = hdrs.Find(h => h.type == const_voutype.sales);
                VouHeaderInfo rcptHdr = hdrs.Find(h => h.type == const_voutype.receipt);
                Assert.Equal(2, hdrs.Count);
                VoucherInfo sale = VoucherList.Read(saleHdr.id);
                // The whole 50 of the sale is posted to the default Cash account, even though 20
                // of it was paid by card.
                Assert.Equal(cash, sale.aSplit[0].aSplit.acc);
                Assert.Equal(50m, sale.aSplit[0].aSplit.Amount);
                aSplitInfo line = sale.aSplit.Find(s => s.aSplit.item == soap.id).aSplit;
                Assert.Equal(-2m, line.qty);
                Assert.Equal(-50m, line.Amount);
                Assert.Equal(sales, line.acc);
                VoucherInfo rcpt = VoucherList.Read(rcptHdr.id);
                // The receipt moves the card share: Card takes +20 and Cash takes -20. This leaves
                // 30 on Cash, the amount actually paid in cash.
                Assert.Equal(card, rcpt.aSplit[0].aSplit.acc);
                Assert.Equal(20m, rcpt.aSplit[0].aSplit.Amount);
                Assert.Equal(cash, rcpt.aSplit[1].aSplit.acc);
                Assert.Equal(-20m, rcpt.aSplit[1].aSplit.Amount);
            }
        }

        // Picking another registration type in the bill's party details keeps the address typed
        // so far.
        [Fact]
        public void ThePartyTypeChangesWithoutLosingTheTypedAddress()
        {
            using (TestEngine.NewCompany("Counter Traders"))
            {
                // A sale with one empty line is all the party details form needs here.
                VoucherInfo vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
                vou.aSplit.Add(new CashedASplitInfo(new aSplitInfo()));
                const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
                using (frmPOSSPDet f = new frmPOSSPDet(vou, null))
                using (Timer accept = new Timer { Interval = 200 })
                {
                    f.Show();
                    ((AqString)typeof(frmPOSSPDet).GetField("fldCity", priv).GetValue(f)).Set("Pune");
                    // Changing the party type opens a frmAccpetQIList picker modally. The timer
                    // finds it among the open forms and calls AcceptDialog, looked up on af, so
                    // the handler call below can return.
                    accept.Tick += (s, e) =>
                    {
                        foreach (Form o in Application.OpenForms)
                            if (o is Gartevex.LorroVik.Forms.Accept.frmAccpetQIList) { typeof(Gartevex.LorroVik.Engine.Forms.af).GetMethod("AcceptDialog", priv).Invoke(o, null); return; }
                    };
                    accept.Start();
                    typeof(frmPOSSPDet).GetMethod("cmdChangePartyType_Click", priv).Invoke(f, new object[] { null, EventArgs.Empty });
                    // ReadData writes the form's fields back to the voucher. The city typed before
                    // the type change must still be there.
                    f.ReadData();
                }
                Assert.Equal("Pune", vou.addrBiiling.city);
            }
        }

        // A split made before the bill changed is not posted: Save Bill opens Payment Details, and
        // with it cancelled nothing is saved.
        [Fact]
        public void ABillChangedAfterItsSplitIsNotSavedWithTheOldSplit()
        {
            using (TestEngine.NewCompany("Counter Traders"))
            {
                Guid cash, card, sales;
                posPaymentMethod cashPay, cardPay;
                ItemInfo soap = SetUpCounter(out cash, out card, out sales, out cashPay, out cardPay);

                using (ucPOS pos = new ucPOS())
                {
                    pos.NewBill();
                    pos.AddItem(soap.id);
                    pos.AddItem(soap.id);
                    typeof(ucPOS).GetField("payments", BindingFlags.NonPublic | BindingFlags.Instance)
                        .SetValue(pos, new List<VouPayments> { new VouPayments { pymt = cashPay, amount = 30 }, new VouPayments { pymt = cardPay, amount = 20 } });
                    // A third Soap brings the bill to 75, but the stored split still adds up to
                    // 50. Saving must not post that old split.
                    pos.AddItem(soap.id);
                    // Set by the timer when it finds the payment dialog open, which shows that
                    // SaveBill asked for a new split before it returned.
                    bool opened = false;
                    using (Timer cancel = new Timer { Interval = 200 })
                    {
                        cancel.Tick += (s, e) =>
                        {
                            // Closing the payment dialog without accepting it cancels the save.
                            foreach (Form o in Application.OpenForms)
                                if (o is frmPOSMultPay) { opened = true; o.Close(); return; }
                        };
                        cancel.Start();
                        Assert.False(pos.SaveBill());
                    }
                    Assert.True(opened);
                }
                // No header was written: a cancelled save leaves the database empty.
                Assert.Empty(OLManager.VouHeaders.GetList(""));
            }
        }
    }
}
