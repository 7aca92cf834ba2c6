/*
 * Checks an item-import line's name rule, a party import whose columns come in a mixed order, the
 * default unit of the other-units dialog and the counter's multi-payment dialog. Most of the forms
 * are driven through reflection on their non-public handlers and fields, so renaming one of these
 * members breaks its test at run time, not at build time. The import tests build their rows and
 * column map by hand before running the create handler. The unit and payment tests show the form,
 * change it, then call ReadData to copy the form back into the objects they passed in. The payment
 * test assigns the static Company.info and CompSettingManager.settings itself before it builds the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.ObjList;
using Gartevex.POS;
using Xunit;

namespace Gartevex.Tests.FormsA
{
    // Masters: an item line of an import (and its edit dialog) must name the item once, a party
    // import reads its columns in any order, an item's default unit stays as chosen; the cash
    // counter splits a bill over its payment methods.
    public class MasterAndPosTests
    {
        /// <summary>
        /// Builds an import line flagged as manual whose name is the given string. The
        /// tab-separated text only satisfies the constructor, and the checks below read manName.
        /// </summary>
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
            // The check gets the line's own index and the whole list so it can compare the line
            // with the others. If the method is renamed, GetMethod returns null and the Invoke
            // call throws.
            return (bool)typeof(ImpItemEntry).GetMethod("CanCreateItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(list[i], new object[] { i, list });
        }

        [Fact]
        public void AnImportedItemNeedsANameNoOtherLineHas()
        {
            // Names are compared without regard to case, so "Soap" and "SOAP" refuse each other,
            // while the empty name fails with its own error code.
            List<ImpItemEntry> list = new List<ImpItemEntry> { Manual(""), Manual("Soap"), Manual("SOAP") };
            Assert.False(CanCreate(list, 0));
            Assert.Equal("e_ii_no_name", list[0].errAcc);
            Assert.False(CanCreate(list, 1));
            Assert.False(CanCreate(list, 2));
            Assert.Contains("Soap", list[1].errAcc);
            Assert.True(list[1].HasError);
            // HasError reads isIgnored as well as the stored error, so ignoring the line clears
            // HasError while errAcc keeps its text.
            list[1].isIgnored = true;
            Assert.False(list[1].HasError);
        }

        [Fact]
        public void AnImportedPartyKeepsItsTermsAndPartyNameWhereverTheParentColumnIs()
        {
            using (TestEngine.NewCompany("Party Import"))
            {
                ImportPartyHelper helper = new ImportPartyHelper();
                frmImpCSV frm = new frmImpCSV(helper);
                // The five tab-separated values match the five column types added below, in that
                // order: credit period 30, name, parent group name, opening balance 0 and address
                // party name. This puts the parent in the third column.
                helper.data.list = new List<ImpEntry> { new ImpEntry("30\tAcme\t" + OLManager.Groups.GetName(GroupList.PDG_SUNDRY_DEBT) + "\t0\tAcme Traders Pvt Ltd") };
                helper.data.ColCount = 5;
                foreach (impColType t in new[] { impColType.party_cr_period, impColType.name, impColType.parent, impColType.opbal, impColType.party_addr_name })
                    helper.map.Add(new impColMap() { type = t });
                // The handler is invoked twice. The first call must leave ErrorCount at 0, and the
                // account is looked up only after the second call.
                MethodInfo click = typeof(frmImpCSV).GetMethod("cmdCreate_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                click.Invoke(frm, new object[] { null, EventArgs.Empty });
                Assert.Equal(0, helper.data.ErrorCount);
                click.Invoke(frm, new object[] { null, EventArgs.Empty });

                // The account is found by name. Its credit period comes from the first column, and
                // the long party name goes to its default address, not to the account name.
                AccountInfo a = (AccountInfo)OLManager.Accounts.gcGet(OLManager.Accounts.GetId("Acme"));
                Assert.Equal(30, a.creditperiod);
                Assert.Equal("Acme Traders Pvt Ltd", OLManager.Addresss.GetDefaultAddress(a.id).partyname);
            }
        }

        [Fact]
        public void ChosenDefaultUnitStaysWhenAnotherUnitIsSetInactive()
        {
            TestEngine.Start();
            ItemInfo item = new ItemInfo { name = "Soap", prUnit = "Nos" };
            OtherUnitsEditHelper units = new OtherUnitsEditHelper(item);
            // Box is row 0 with ratio 10 and Dozen is row 1 with ratio 12. The dialog's result
            // list keeps this order, so index 1 below is Dozen.
            units.Add(new unitsInfo { name = "Box", ratio = 10 });
            units.Add(new unitsInfo { name = "Dozen", ratio = 12 });
            using (frmOtherUnits f = new frmOtherUnits(item, units))
            {
                f.Show();
                Guid dozen = f.result_units.units.list[1].id;
                ((AqQComboBox)typeof(frmOtherUnits).GetField("cmdDefPurc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Set(dozen);
                // The first row, Box, is selected.
                f.ProcessButton("b_set_inactive");
                // ReadData copies the combo's choice back into the item. Setting Box inactive must
                // not move the default purchase unit off Dozen.
                f.ReadData();
                Assert.Equal(dozen, item.defPurcUnit);
            }
        }

        [Fact]
        public void PaymentRowsGiveTheAmountsOfTheirMethods()
        {
            // A fresh CompanyInfo and static settings make Cash the default method, with Card and
            // UPI as alternatives. The given rows, 60 by cash and 40 by UPI, add up to the bill
            // total of 100 passed to the dialog.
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
            // A shallow copy, so the later Assert.Equal compares the same row objects in the same
            // order.
            List<VouPayments> before = new List<VouPayments>(payments);
            using (frmPOSMultPay f = new frmPOSMultPay(payments, 100))
            {
                // Shown, as the counter shows it: the dialog's Load gives its fields their defaults.
                f.Show();
                f.ReadData();
                // The caller's list stays as it was: it takes f.payments only when the dialog is
                // accepted.
                Assert.Equal(before, payments);
                // Card was given no amount and gets no row: the dialog's list still has only the
                // two rows passed in.
                payments = f.payments;
                Assert.Equal(2, payments.Count);
                Assert.True(f.CanAcceptData());
            }
            // The rows keep their original method instances and their order: cash 60 first, then
            // UPI 40.
            Assert.Same(cash, payments[0].pymt);
            Assert.Equal(60m, payments[0].amount);
            Assert.Same(upi, payments[1].pymt);
            Assert.Equal(40m, payments[1].amount);
        }
    }
}
