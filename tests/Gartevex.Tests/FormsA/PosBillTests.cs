using System;
using System.Collections.Generic;
using System.IO;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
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

        [Fact]
        public void ASavedBillIsASaleWithAReceiptForEachOtherPayment()
        {
            using (TestEngine.NewCompany("Counter Traders"))
            {
                UserConfigManager.config.CurDate = new DateTime(2024, 6, 1);

                Guid cash = NewAccount("Counter Cash", GroupList.PDG_CASH);
                Guid card = NewAccount("Card Bank", GroupList.PDG_BANK);
                Guid sales = NewAccount("Counter Sales", GroupList.PDG_SALE);
                ItemInfo soap = new ItemInfo();
                soap.SetDefaults();
                soap.name = "Soap";
                soap.parent = IGroupList.PDG_ITEMROOT;
                OLManager.Items.gcAdd(soap);
                OLManager.plHeaders.SetDefaultPrices(soap.id, 25m, null);

                posPaymentMethod cashPay = new posPaymentMethod { account = cash, name = "Cash" };
                posPaymentMethod cardPay = new posPaymentMethod { account = card, name = "Card" };
                CompSettingManager.settings.posSaleAcc = sales;
                CompSettingManager.settings.posDefPayment = cashPay;
                CompSettingManager.settings.posAltPayments = new List<posPaymentMethod> { cardPay };
                Assert.True(POSUtil.IsConfigComplete());

                using (ucPOS pos = new ucPOS())
                {
                    pos.NewBill();
                    pos.AddItem(soap.id);
                    pos.AddItem(soap.id);
                    Assert.Equal(50m, pos.Total);
                    // The payment dialog fills the counter's payment list.
                    typeof(ucPOS).GetField("payments", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .SetValue(pos, new List<VouPayments> { new VouPayments { pymt = cashPay, amount = 30 }, new VouPayments { pymt = cardPay, amount = 20 } });
                    Assert.True(pos.SaveBill());
                }

                List<VouHeaderInfo> hdrs = OLManager.VouHeaders.GetList("");
                VouHeaderInfo saleHdr = hdrs.Find(h => h.type == const_voutype.sales);
                VouHeaderInfo rcptHdr = hdrs.Find(h => h.type == const_voutype.receipt);
                Assert.Equal(2, hdrs.Count);
                VoucherInfo sale = VoucherList.Read(saleHdr.id);
                Assert.Equal(cash, sale.aSplit[0].aSplit.acc);
                Assert.Equal(50m, sale.aSplit[0].aSplit.Amount);
                aSplitInfo line = sale.aSplit.Find(s => s.aSplit.item == soap.id).aSplit;
                Assert.Equal(-2m, line.qty);
                Assert.Equal(-50m, line.Amount);
                Assert.Equal(sales, line.acc);
                VoucherInfo rcpt = VoucherList.Read(rcptHdr.id);
                Assert.Equal(card, rcpt.aSplit[0].aSplit.acc);
                Assert.Equal(20m, rcpt.aSplit[0].aSplit.Amount);
                Assert.Equal(cash, rcpt.aSplit[1].aSplit.acc);
                Assert.Equal(-20m, rcpt.aSplit[1].aSplit.Amount);
            }
        }
    }
}
