using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.POS;
using Xunit;

namespace Gartevex.Tests.FormsA
{
    // Masters: an item line of an import (and its edit dialog) must name the item once; the cash
    // counter splits a bill over its payment methods.
    public class MasterAndPosTests
    {
        static ImpItemEntry Manual(string name)
        {
            ImpItemEntry e = new ImpItemEntry("x\ty");
            e.isManual = true;
            e.manName = name;
            return e;
        }

        // CanCreateItem is internal: the import screen and the line dialog call it.
        static bool CanCreate(List<ImpItemEntry> list, int i)
        {
            return (bool)typeof(ImpItemEntry).GetMethod("CanCreateItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(list[i], new object[] { i, list });
        }

        [Fact]
        public void AnImportedItemNeedsANameNoOtherLineHas()
        {
            List<ImpItemEntry> list = new List<ImpItemEntry> { Manual(""), Manual("Soap"), Manual("SOAP") };
            Assert.False(CanCreate(list, 0));
            Assert.Equal("e_ii_no_name", list[0].errAcc);
            Assert.False(CanCreate(list, 1));
            Assert.False(CanCreate(list, 2));
            Assert.Contains("Soap", list[1].errAcc);
            Assert.True(list[1].HasError);
            list[1].isIgnored = true;
            Assert.False(list[1].HasError);
        }

        [Fact]
        public void PaymentRowsGiveTheAmountsOfTheirMethods()
        {
            Company.info = new CompanyInfo();
            posPaymentMethod cash = new posPaymentMethod { account = Guid.NewGuid(), name = "Cash" };
            posPaymentMethod card = new posPaymentMethod { account = Guid.NewGuid(), name = "Card" };
            posPaymentMethod upi = new posPaymentMethod { account = Guid.NewGuid(), name = "UPI" };
            CompSettingManager.settings.posDefPayment = cash;
            CompSettingManager.settings.posAltPayments = new List<posPaymentMethod> { card, upi };
            List<VouPayments> payments = new List<VouPayments>
            {
                new VouPayments { pymt = cash, amount = 60 },
                new VouPayments { pymt = upi, amount = 40 },
            };
            List<VouPayments> before = new List<VouPayments>(payments);
            using (frmPOSMultPay f = new frmPOSMultPay(payments, 100))
            {
                // Shown, as the counter shows it: the dialog's Load gives its fields their defaults.
                f.Show();
                f.ReadData();
                // The caller's list stays as it was: it takes f.payments only when the dialog is
                // accepted.
                Assert.Equal(before, payments);
                payments = f.payments;
                Assert.Equal(2, payments.Count);
                Assert.True(f.CanAcceptData());
            }
            Assert.Same(cash, payments[0].pymt);
            Assert.Equal(60m, payments[0].amount);
            Assert.Same(upi, payments[1].pymt);
            Assert.Equal(40m, payments[1].amount);
        }
    }
}
