/*
 * Builds a throwaway company set up for India GST, with tax accounts, a party, and sale and
 * purchase accounts that carry an 18% rate. It then asks VTC.GetVoucherTaxes for the taxes of
 * two-line vouchers and checks how they are split. WithGstBooks opens the company, sets the
 * company settings and masters, runs the test body with the new account ids, and resets the
 * settings after the company block ends. Voucher builds each voucher from a party line and an
 * assessable line of opposite sign. Taxes reduces the result to tax amounts keyed by account name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.GST;
using Gartevex.Core.OLHelper;
using Xunit;

namespace Gartevex.Tests.GST
{
    // The voucher's GST (VTC) splits the tax by the party's state: CGST and SGST within the
    // company's state, IGST across states, and reverse charge on purchases from unregistered
    // parties.
    [Collection("Database")]
    public class GstTaxSplitTests
    {
        /// <summary>
        /// Creates an account under the given group and registers it in OLManager.Accounts under a
        /// fresh id. It returns that id so vouchers and rates can refer to it; gst sets whether GST
        /// applies to the account.
        /// </summary>
        static Guid AddAccount(string name, Guid parent, bool gst)
        {
            AccountInfo a = new AccountInfo();
            a.SetDefaults();
            a.id = Guid.NewGuid();
            a.name = name;
            a.parent = parent;
            a.gstApplicable = gst;
            OLManager.Accounts.gcAdd(a, a.id);
            return a.id;
        }

        /// <summary>
        /// Runs body inside a new company with GST books set up. The three Guids passed are the
        /// party, the sales account and the purchase account, in that order.
        /// </summary>
        static void WithGstBooks(Action<Guid, Guid, Guid> body)
        {
            using (TestEngine.NewCompany("GST Co"))
            {
                // The party's state is compared with this one: a Maharashtra party is local, and
                // the Karnataka party in the test is interstate.
                Company.info.addrstate = "Maharashtra";
                OLManager.Companys.Set(Company.info);
                // Fresh settings, so GST flags left by an earlier test don't carry over;
                // CompSettingManager.Reset runs after the company block.
                CompSettingManager.settings = new CompSettings();
                CompSettingManager.settings.IsIndiaGST = true;
                CompSettingManager.settings.gstRegDet.Add(new GstRegDetails { regType = 1, startDate = new DateTime(2017, 7, 1) });
                // Taxes keys its results by account name, so these names are the keys the
                // assertions look up.
                foreach (string tax in new[] { "IGST", "CGST", "SGST", "Cess" })
                    AddAccount(tax, GroupList.PDG_DUTIES_TAXES, false);
                Guid party = AddAccount("Buyer", GroupList.PDG_SUNDRY_DEBT, false);
                Guid sales = AddAccount("Sales 18", GroupList.PDG_SALE, true);
                Guid purc = AddAccount("Purchase 18", GroupList.PDG_PURCHASE, true);
                gstRatesInfo r = new gstRatesInfo();
                r.SetDefaults();
                // The rate is 18% integrated or 9% + 9% central and state. On an assessable 1000
                // this gives 180 IGST, or 90 each of CGST and SGST.
                r.igst = 18; r.cgst = 9; r.sgst = 9; r.taxability = ieTaxability.taxable; r.ratePercent = 100;
                // The rate applies from a date before the voucher date used below, so it is in
                // force for every voucher in the test.
                OLManager.gstRatess.Apply(sales, r, new DateTime(2024, 4, 1));
                OLManager.gstRatess.Apply(purc, r.GetCopy(), new DateTime(2024, 4, 1));
                body(party, sales, purc);
            }
            CompSettingManager.Reset();
        }

        /// <summary>
        /// The party line takes -amount and the other line +amount, so the voucher balances. With
        /// -1000, the party line holds 1000 and the sales line -1000. The billing address carries
        /// the party's state and an empty GSTIN.
        /// </summary>
        static VoucherInfo Voucher(int type, int partyType, string state, Guid party, Guid line, decimal amount)
        {
            VoucherInfo vou = new VoucherInfo(type, Guid.Empty);
            vou.hdr.date = new DateTime(2024, 5, 10);
            vou.hdr.partyType = partyType;
            vou.addrBiiling = new AddressInfo { state = state, gstnNum = "", partyname = "Buyer" };
            aSplitInfo p = new aSplitInfo(); p.SetDefaults(); p.id = Guid.NewGuid(); p.acc = party; p.Amount = -amount;
            // This line is marked assessable; its amount is the base the taxes are worked on, as
            // the asesAmt of -1000 in the test shows.
            aSplitInfo l = new aSplitInfo(); l.SetDefaults(); l.id = Guid.NewGuid(); l.acc = line; l.Amount = amount; l.entryType = EntryType.ASSESABLE;
            vou.aSplit.Add(new CashedASplitInfo(p));
            vou.aSplit.Add(new CashedASplitInfo(l));
            return vou;
        }

        /// <summary>
        /// Maps each tax account's name to its computed amount; an account listed twice keeps its
        /// last amount. Comparing whole dictionaries checks both which taxes appear and their
        /// values.
        /// </summary>
        static Dictionary<string, decimal> Taxes(VTDetails vtd)
        {
            Dictionary<string, decimal> ret = new Dictionary<string, decimal>();
            foreach (TaxEntry te in vtd.taxes)
                ret[te.accInfo.name] = te.computedTaxAmt;
            return ret;
        }

        [Fact]
        public void TaxIsSplitByThePartysState()
        {
            WithGstBooks((party, sales, purc) =>
            {
                // Same state: PartyLocatin is 0, and the -1000 sale gives -90 each of CGST and
                // SGST, which is 9% of 1000 with the sale's sign.
                VTDetails local = VTC.GetVoucherTaxes(Voucher(const_voutype.sales, iePartyType.unregistered, "Maharashtra", party, sales, -1000), new DateTime(2024, 5, 10));
                Assert.Equal(0, local.PartyLocatin);
                Assert.Equal(new Dictionary<string, decimal> { { "CGST", -90 }, { "SGST", -90 } }, Taxes(local));

                // Other state: PartyLocatin is 1 and there is a single -180 IGST, 18% of 1000.
                // Slot 1 of splitTaxes holds the assessable amount and slot 0 is empty.
                VTDetails inter = VTC.GetVoucherTaxes(Voucher(const_voutype.sales, iePartyType.unregistered, "Karnataka", party, sales, -1000), new DateTime(2024, 5, 10));
                Assert.Equal(1, inter.PartyLocatin);
                Assert.Equal(new Dictionary<string, decimal> { { "IGST", -180 } }, Taxes(inter));
                Assert.Equal(-1000M, inter.splitTaxes[1].asesAmt);
                Assert.Null(inter.splitTaxes[0]);

                // A purchase from an unregistered party within the state is under reverse charge.
                VTDetails rcm = VTC.GetVoucherTaxes(Voucher(const_voutype.purchase, iePartyType.unregistered, "Maharashtra", party, purc, 1000), new DateTime(2024, 5, 10));
                // The reverse-charge split sits at index 1 even though the party is in the
                // company's state. It is marked both by isRCM and by its entry type.
                Assert.True(rcm.splitTaxes[1].isRCM);
                Assert.Equal(TaxEntryType.separatedReverse, rcm.splitTaxes[1].tType);
            });
        }
    }
}
