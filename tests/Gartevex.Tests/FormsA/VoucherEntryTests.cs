/*
 * Exercises voucher entry: the missing-field checks on voucher lines, the line and party dialogs,
 * the cash/bank screen with its manual numbers, the type buttons, remark recall, hotkey slots and
 * voucher search. Line builds bare voucher lines with fresh random item and account ids. The tests
 * that need real items or accounts replace these ids inside a new company. Dialog tests show the
 * form, change private fields through reflection with priv, and then either accept it or call
 * ReadData to see what is written back into the line or voucher. RecRemark, Company.info and
 * Options.splitFields are static and are set or reset by the tests that use them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.VouEdit;
using Xunit;

namespace Gartevex.Tests.FormsA
{
    // Voucher entry: the add-voucher screen's type keys, the missing-fields check that stops an
    // item voucher from being saved, Ctrl+R recall and the main window's hotkey slots.
    public class VoucherEntryTests
    {
        /// <summary>
        /// entryType 0 is used for party lines and 1 for item lines. Quantity and entered quantity
        /// are both -1, the sign a sale item line carries.
        /// </summary>
        static CashedASplitInfo Line(int entryType, decimal rate, decimal amount, Guid godown)
        {
            aSplitInfo a = new aSplitInfo();
            a.SetDefaults();
            a.id = Guid.NewGuid();
            a.entryType = entryType;
            a.item = Guid.NewGuid();
            a.acc = Guid.NewGuid();
            a.rate = rate;
            a.Amount = amount;
            a.qty = a.enteredQtyAses = -1;
            a.godown = godown;
            return new CashedASplitInfo(a);
        }

        [Fact]
        public void ItemLinesOfAStockSaleNeedRateAmountAndGodown()
        {
            // Amounts compare at the company's currency digits, as with a company open.
            Company.info = new CompanyInfo();
            Company.info.SetDefaults();
            Options.splitFields = new SplitFieldConfig("");
            VoucherInfo vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
            // With postItems on, item lines are checked for stock fields. The party line at index
            // 0 is exempt.
            vou.hdr.postItems = true;
            vou.aSplit.Add(Line(0, 0, 100, Guid.Empty));           // party line: never checked
            vou.aSplit.Add(Line(1, 50, -50, Guid.NewGuid()));      // complete item line
            vou.aSplit.Add(Line(1, 0, 0, Guid.NewGuid()));         // no rate or amount
            vou.aSplit.Add(Line(1, 50, -50, Guid.Empty));          // no godown
            Assert.False(Options.splitFields.AreFieldsMissing(vou, 0));
            Assert.False(Options.splitFields.AreFieldsMissing(vou, 1));
            // The line without a godown still has a rate and an amount. This shows that the
            // rate/amount check and the godown check are separate.
            Assert.True(Options.splitFields.IsRateAmtMissing(vou, 2));
            Assert.True(Options.splitFields.IsGodownMissing(vou, 3));
            Assert.False(Options.splitFields.IsRateAmtMissing(vou, 3));
        }

        // A line pulled into a sale without a sale account asks for one: the picker (and the add
        // dialog's parent list it hands on) offers the sale groups of the voucher's type.
        [Fact]
        public void AMissingSaleAccountIsPickedFromTheSaleGroups()
        {
            using (TestEngine.NewCompany("MissingSaleAcc"))
            {
                VoucherInfo vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
                vou.hdr.postItems = true;
                vou.aSplit.Add(Line(0, 0, 100, Guid.Empty));
                vou.aSplit.Add(Line(1, 50, -50, Guid.NewGuid()));
                vou.aSplit[1].aSplit.acc = Guid.Empty;
                var acc = (Gartevex.LorroVik.Engine.Fields.AqObjSearch)typeof(ucMissingFld).GetField("fldAccount",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(new ucMissingFld(vou, 1));
                // Enabling the field's search settings on the group list makes an empty search
                // return the groups the picker offers. Among them must be the sale group.
                OLManager.Groups.Enable(acc.sc);
                Guid id;
                Assert.True(OLManager.Groups.FindMatchingList(null, "", out id).Contains(OLManager.Groups.gcGet(GroupList.PDG_SALE)));
            }
        }

        // OK on the party details of a sale keeps the party name, state and country of its
        // billing address.
        [Fact]
        public void PartyDetailsKeepTheBillingAddressOfTheVoucher()
        {
            using (TestEngine.NewCompany("Address Traders"))
            {
                VoucherInfo vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
                vou.aSplit.Add(Line(0, 0, 100, Guid.Empty));
                vou.addrBiiling = new AddressInfo();
                vou.addrBiiling.SetDefaults();
                vou.addrBiiling.partyname = "Asha Stores";
                vou.addrBiiling.state = "Bagmati";
                vou.addrBiiling.country = "Nepal";
                // The party details form is shown and read back without any edits. The name, state
                // and country must come through unchanged.
                using (frmSPDetailsCB f = new frmSPDetailsCB(vou, null))
                {
                    f.Show();
                    f.ReadData();
                }
                Assert.Equal("Asha Stores", vou.addrBiiling.partyname);
                Assert.Equal("Bagmati", vou.addrBiiling.state);
                Assert.Equal("Nepal", vou.addrBiiling.country);
            }
        }

        // An item line of a sale is not accepted with a zero quantity.
        [Fact]
        public void AnItemLineOfASaleNeedsAQuantity()
        {
            using (TestEngine.NewCompany("Quantity Traders"))
            {
                ItemInfo soap = new ItemInfo();
                soap.SetDefaults();
                soap.name = "Soap";
                soap.parent = IGroupList.PDG_ITEMROOT;
                OLManager.Items.gcAdd(soap);
                VoucherInfo vou = new VoucherInfo(const_voutype.sales, Guid.Empty);
                vou.aSplit.Add(Line(0, 0, 50, Guid.Empty));
                // The amount is 25 × 2 with a sign, but the quantity is zeroed next. The dialog
                // refuses such a line before it accepts it.
                CashedASplitInfo line = Line(1, 25, -50, Guid.Empty);
                line.aSplit.item = soap.id;
                line.aSplit.qty = line.aSplit.enteredQtyAses = 0;
                vou.aSplit.Add(line);
                using (frmISplit f = new frmISplit(vou, null, DateTime.Today, line, 1, false, null, 0, null, null))
                {
                    f.Show();
                    Assert.False(f.PreAcceptData());
                }
            }
        }

        // A journal line whose account is emptied and amount changed is refused for the account,
        // and once cancelled keeps its account and amount.
        [Fact]
        public void ACancelledLineWithNoAccountKeepsItsAccountAndAmount()
        {
            using (TestEngine.NewCompany("Journal Traders"))
            {
                VoucherInfo vou = new VoucherInfo(const_voutype.journal, Guid.Empty);
                CashedASplitInfo line = Line(0, 0, 100, Guid.Empty);
                // The first account of the new company, so the line starts with a real account and
                // an amount of 100.
                line.aSplit.acc = OLManager.Accounts.gcGetList()[0].id;
                line.aSplit.item = Guid.Empty;
                vou.aSplit.Add(line);
                using (frmASplit f = new frmASplit(vou, new VouEditInfo(vou, null, Guid.Empty), DateTime.Today, line, 0, null, null, false))
                {
                    f.Show();
                    ((Gartevex.LorroVik.Engine.Fields.AqObjSearch)typeof(frmASplit).GetField("fldAccount", priv).GetValue(f)).Set(Guid.Empty);
                    ((Gartevex.LorroVik.Engine.Fields.AqUAmt)typeof(frmASplit).GetField("fldAmount", priv).GetValue(f)).Set(250m);
                    // AcceptDialog, looked up on af, is refused because the account is empty, so
                    // DialogResult does not become OK.
                    typeof(Gartevex.LorroVik.Engine.Forms.af).GetMethod("AcceptDialog", priv).Invoke(f, null);
                    Assert.NotEqual(DialogResult.OK, f.DialogResult);
                }
                // The refused dialog left the line untouched: the amount stays 100, not the 250
                // typed in, and the account is kept.
                Assert.Equal(100m, line.aSplit.Amount);
                Assert.NotEqual(Guid.Empty, line.aSplit.acc);
            }
        }

        // A production line keeps its batch when its item is set again to the same item.
        [Fact]
        public void AProductionLineKeepsItsBatch()
        {
            using (TestEngine.NewCompany("Batch Makers"))
            {
                ItemInfo soap = new ItemInfo();
                soap.SetDefaults();
                soap.name = "Soap";
                soap.parent = IGroupList.PDG_ITEMROOT;
                soap.useBatches = true;
                OLManager.Items.gcAdd(soap);
                BatchInfo batch = new BatchInfo();
                batch.SetDefaults();
                batch.name = "B1";
                batch.item = soap.id;
                OLManager.Batchs.AddNew(batch);
                VoucherInfo vou = new VoucherInfo(const_voutype.prod, Guid.Empty);
                CashedASplitInfo line = Line(1, 0, 0, Guid.Empty);
                line.aSplit.item = soap.id;
                // Production lines carry a positive quantity, here 5, with batch B1 set on the
                // line.
                line.aSplit.qty = line.aSplit.enteredQtyAses = 5;
                line.aSplit.batchId = batch.id;
                vou.aSplit.Add(line);
                using (frmProdSplit f = new frmProdSplit(vou, line, new VouEditInfo(vou, null, Guid.Empty), 0))
                {
                    f.Show();
                    // As when the item field's text changes but still names the same item.
                    typeof(frmProdSplit).GetMethod("fldItemList_aqValueChanged",
                        System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, null);
                    f.ReadData();
                }
                Assert.Equal(batch.id, line.aSplit.batchId);
            }
        }

        /// <summary>
        /// Shared by the reflection calls of this class. It is a const, so its place after the
        /// methods that use it does not matter.
        /// </summary>
        const System.Reflection.BindingFlags priv = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        // The cash/bank voucher screen of a new cash account, with payments numbered by hand:
        // one entry paying 300 for Office Rent with the voucher number given is added to its list.
        static frmCBVou AddRentPayment(string vnum)
        {
            // Each call adds a new "Cash Box" and "Office Rent" account, so it is meant for a
            // fresh company per test.
            UserConfigManager.config.CurDate = new DateTime(2024, 6, 1);
            AccountInfo cash = new AccountInfo();
            cash.SetDefaults();
            cash.name = "Cash Box";
            cash.parent = GroupList.PDG_CASH;
            OLManager.Accounts.gcAdd(cash);
            AccountInfo rent = new AccountInfo();
            rent.SetDefaults();
            rent.name = "Office Rent";
            rent.parent = GroupList.PDG_INDIRECT_EXP;
            OLManager.Accounts.gcAdd(rent);
            // The payment series is switched to manual numbering and written back, so the number
            // typed on the screen is the one used.
            vnumSerInfo ser = (vnumSerInfo)OLManager.vnumSers.gcGetDeep(VouDef.def[const_voutype.payment].vnumSerId);
            ser.type = ieVNumSetType.manual;
            OLManager.vnumSers.gcSet(ser);
            frmCBVou f = new frmCBVou(cash.id);
            f.Show();
            ((Gartevex.LorroVik.Engine.Fields.AqObjSearch)typeof(frmCBVou).GetField("fldAccount", priv).GetValue(f)).Set(rent.id);
            ((Gartevex.LorroVik.Engine.Fields.AqUAmt)typeof(frmCBVou).GetField("fldCredit", priv).GetValue(f)).Set(300m);
            ((Gartevex.LorroVik.Engine.Fields.AqString)typeof(frmCBVou).GetField("fldVNum", priv).GetValue(f)).Set(vnum);
            // The add button moves the typed entry into the screen's voucher list. The caller owns
            // the returned form and disposes of it.
            typeof(frmCBVou).GetMethod("cmdAdd_Click", priv).Invoke(f, new object[] { null, null });
            return f;
        }

        // A cash voucher of a Manual series is posted with the number typed for it.
        [Fact]
        public void ACashVoucherKeepsItsTypedNumber()
        {
            using (TestEngine.NewCompany("Cash Book Traders"))
            {
                // BGAddVou posts the screen's entries under a progress object. Afterwards the form
                // is disposed by the using block.
                using (frmCBVou f = AddRentPayment("P-7"))
                    typeof(frmCBVou).GetMethod("BGAddVou", priv).Invoke(f, new object[] { new AqProgress("cb", new[] { "cb" }, null, false), null });
                // Exactly one header is expected, and it carries the typed number "P-7".
                Assert.Equal(new[] { "P-7" }, OLManager.VouHeaders.GetList("").ConvertAll(h => h.vounum).ToArray());
            }
        }

        // A Manual series whose number may not be blank refuses a cash voucher without one.
        [Fact]
        public void ACashVoucherOfAManualSeriesNeedsANumber()
        {
            using (TestEngine.NewCompany("Blank Number Traders"))
            using (frmCBVou f = AddRentPayment(""))
                Assert.Empty((List<cbVouEntry>)typeof(frmCBVou).GetField("vouchers", priv).GetValue(f));
        }

        [Fact]
        public void ATypeKeyPressesOnlyItsOwnButton()
        {
            List<int> clicked = new List<int>();
            ucVouBtn contra = new ucVouBtn { VouType = const_voutype.contra };
            ucVouBtn gtr = new ucVouBtn { VouType = const_voutype.gtr };
            contra.VouButtonClicked += t => clicked.Add(t);
            gtr.VouButtonClicked += t => clicked.Add(t);
            // Every character is offered to both buttons. The expected list has each type once,
            // contra before gtr, so each button matched a single key of the three.
            foreach (char c in "1D9")
            {
                contra.ProcessKey(c);
                gtr.ProcessKey(c);
            }
            Assert.Equal(new[] { const_voutype.contra, const_voutype.gtr }, clicked);
        }

        [Fact]
        public void CtrlRStepsThroughTheRecentRemarksOfTheType()
        {
            // Reset clears the stored remarks of every type, so earlier tests cannot leak into
            // this one.
            RecRemark.Reset();
            RecRemark.Add(const_voutype.sales, "first");
            RecRemark.Add(const_voutype.sales, "second");
            RecRemark.Add(const_voutype.sales, "first");
            // A whitespace-only remark is not recalled: Get still returns "first" after it.
            RecRemark.Add(const_voutype.sales, "  ");
            RecRemark.Add(const_voutype.payment, "rent");
            // Get gives the latest remark of the type and GetNext steps to older ones.
            Assert.Equal("first", RecRemark.Get(const_voutype.sales));
            Assert.Equal("second", RecRemark.GetNext(const_voutype.sales));
            Assert.Equal("first", RecRemark.GetNext(const_voutype.sales));
            // A type with no stored remarks returns null, not an empty string.
            Assert.Null(RecRemark.Get(const_voutype.receipt));
            RecRemark.Reset();
            Assert.Null(RecRemark.Get(const_voutype.payment));
        }

        [Fact]
        public void HotkeySlotsMatchTheKeyNamesOfTheHotkeyList()
        {
            // GetKeyIndex maps a key combination to a slot, and GetKeyName gives that slot's
            // display name. Ctrl+1 and Alt+A have no slot and return -1.
            Assert.Equal("Ctrl + Shift + F", Hotkeys.GetKeyName(ObjDataHelper.GetKeyIndex(new KeyEventArgs(Keys.F | Keys.Control | Keys.Shift))));
            Assert.Equal("F3", Hotkeys.GetKeyName(ObjDataHelper.GetKeyIndex(new KeyEventArgs(Keys.F3))));
            Assert.Equal("Shift + F12", Hotkeys.GetKeyName(ObjDataHelper.GetKeyIndex(new KeyEventArgs(Keys.F12 | Keys.Shift))));
            Assert.Equal(-1, ObjDataHelper.GetKeyIndex(new KeyEventArgs(Keys.D1 | Keys.Control)));
            Assert.Equal(-1, ObjDataHelper.GetKeyIndex(new KeyEventArgs(Keys.A | Keys.Alt)));
        }

        [Fact]
        public void VoucherSearchMatchesTextInAnyCaseWithinTheDates()
        {
            // Only a falls inside the dates and has "Cash" in its remark. b is inside the dates
            // with "PO 77" as its reference, c is a day before the start, and d is deleted.
            VouHeaderInfo a = new VouHeaderInfo { date = new DateTime(2024, 4, 1), vounum = "S/1", remark = "Cash sale", refer = "", note = "", partyVounum = "" };
            VouHeaderInfo b = new VouHeaderInfo { date = new DateTime(2024, 5, 1), vounum = "S/2", remark = "", refer = "PO 77", note = "", partyVounum = "" };
            VouHeaderInfo c = new VouHeaderInfo { date = new DateTime(2024, 3, 31), vounum = "S/0", remark = "cash", refer = "", note = "", partyVounum = "" };
            VouHeaderInfo d = new VouHeaderInfo { date = new DateTime(2024, 4, 2), vounum = "S/3", remark = "cash", deleted = true };
            DateTime from = new DateTime(2024, 4, 1), to = new DateTime(2025, 3, 31);
            // "CASH" matches a's "Cash sale" without regard to case. c also says "cash" but falls
            // before the start date, and d is skipped as deleted.
            Assert.Equal(new[] { a }, frmVouSearch.Search(new[] { b, c, d, a }, "CASH", from, to));
            // Empty text keeps every live voucher within the dates, ordered by date, so a comes
            // out ahead of b even though the input gives b first.
            Assert.Equal(new[] { a, b }, frmVouSearch.Search(new[] { b, c, a }, "", from, to));
            // With both dates at MinValue, b from 2024 is still returned, so that pair does not
            // limit the dates. "po 7" matches inside "PO 77".
            Assert.Equal(new[] { b }, frmVouSearch.Search(new[] { b, c, a }, "po 7", DateTime.MinValue, DateTime.MinValue));
        }

        // A text field with no maximum length shows "Max Width not set" in the status line.
        [Fact]
        public void VoucherSearchTextHasAMaximumLength()
        {
            // The form is only constructed, not shown, and the field already has a positive length
            // limit no larger than 30000.
            using (frmVouSearch f = new frmVouSearch())
            {
                var text = (Gartevex.LorroVik.Engine.Fields.AqString)typeof(frmVouSearch)
                    .GetField("fldText", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                Assert.InRange(text.MaxLength, 1, 30000);
            }
        }
    }
}
