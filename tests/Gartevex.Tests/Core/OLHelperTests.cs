using System;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Xunit;

namespace Gartevex.Tests.Core
{
    // Voucher entry rests on VouDef (what each type posts, where it pulls from), the voucher's
    // totals and the company settings kept in tblCompany.
    [Collection("Database")]
    public class OLHelperTests
    {
        static CashedASplitInfo Split(decimal amount, bool deleted)
        {
            aSplitInfo a = new aSplitInfo();
            a.SetDefaults();
            a.Amount = amount;
            a.deleted = deleted;
            return new CashedASplitInfo(a);
        }

        [Fact]
        public void VoucherTotalIsTheDebitSideOfLiveLines()
        {
            VoucherInfo vou = new VoucherInfo(const_voutype.journal, Guid.Empty);
            vou.aSplit.Add(Split(500, false));
            vou.aSplit.Add(Split(-300, false));
            vou.aSplit.Add(Split(-200, false));
            vou.aSplit.Add(Split(100, true));
            Assert.Equal(500m, VoucherList.GetVoucherTotal(vou));
        }

        [Fact]
        public void PullRulesFollowTheVoucherDefinitions()
        {
            // A sale that does not move stock may pull a delivery challan and closes it; one that
            // posts items may not pull it at all.
            Assert.True(VouDef.GetPullClose(const_voutype.sales, false, const_voutype.dcout));
            Assert.False(VouDef.GetPullClose(const_voutype.sales, true, const_voutype.dcout));
            Assert.True(VouDef.GetPullRev(const_voutype.saleRet, const_voutype.sales));
            Assert.False(VouDef.GetPullRev(const_voutype.sales, const_voutype.dcout));
            // Types with no follow-up types answer without failing.
            Assert.False(VouDef.GetPullRev(const_voutype.sales, const_voutype.journal));
            Assert.True(VouDef.IsSPVou(const_voutype.crexp));
            Assert.False(VouDef.IsSPVou(const_voutype.gtr));
        }

        [Fact]
        public void CashAndBankInJournalFollowsTheCompanySetting()
        {
            Guid cash = GroupList.PDG_CASH;
            try
            {
                CompSettingManager.settings.CashBankInJV = true;
                VouDef.ChangeDefAfterCompanyOpen();
                Assert.True(VouDef.def[const_voutype.journal].scDrFirst.ContainsKey(cash));
                Assert.True(VouDef.def[const_voutype.journal].scCrRest.ContainsKey(cash));
                CompSettingManager.settings.CashBankInJV = false;
                VouDef.ChangeDefAfterCompanyOpen();
                Assert.False(VouDef.def[const_voutype.journal].scDrFirst.ContainsKey(cash));
                Assert.True(VouDef.def[const_voutype.contra].scDrFirst.ContainsKey(cash));
            }
            finally
            {
                CompSettingManager.Reset();
                VouDef.ChangeDefAfterCompanyOpen();
            }
        }

        [Fact]
        public void CompanySettingsSurviveTheirStoredForm()
        {
            CompSettingManager.Reset();
            CompSettingManager.settings.IsIndiaGST = true;
            CompSettingManager.settings.CashBankInJV = true;
            string stored = CompSettingManager.GetData();
            CompSettingManager.Reset();
            Assert.False(CompSettingManager.settings.IsIndiaGST);
            CompSettingManager.SetData(stored);
            Assert.True(CompSettingManager.settings.IsIndiaGST);
            Assert.True(CompSettingManager.settings.CashBankInJV);
            // A company whose settings column is still empty gets the defaults.
            CompSettingManager.SetData("");
            Assert.False(CompSettingManager.settings.IsIndiaGST);
        }

        [Fact]
        public void AddVoucherIdsResolveToTheirType()
        {
            VoucherType vt = VoucherType.GetFromGuid(VouDef.purchase_id);
            Assert.Equal(const_voutype.purchase, vt.vouType);
            Assert.False(vt.cumChallan);
            bool cum;
            vt = VoucherType.GetFromGuid(VouDef.sales_ret_cum_challan_id, out cum);
            Assert.Equal(const_voutype.saleRet, vt.vouType);
            Assert.True(cum);
        }

        [Fact]
        public void AccessRightIdsSurviveTheRightsString()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            GuidSet set = new GuidSet();
            set.Add(a);
            GARTEVEX.Core.Common.Serializer sr = new GARTEVEX.Core.Common.Serializer();
            set.ser(sr, "DeniedSbr");
            GARTEVEX.Core.Common.DeSerializer dsr = new GARTEVEX.Core.Common.DeSerializer(sr.GetString());
            Assert.True(dsr.GetNext() && dsr.IsBegin && dsr.Tag == "DeniedSbr");
            GuidSet back = GuidSet.desr(dsr);
            Assert.True(back.Contains(a));
            Assert.False(back.Contains(b));
        }
    }
}
