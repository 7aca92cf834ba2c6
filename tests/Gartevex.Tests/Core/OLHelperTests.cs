/*
 * Checks voucher totals and the VouDef rules without a database, followed by company-backed cases.
 * These cover company creation, a journal saved and read back after close and reopen, a bad start
 * month repaired, a line added before a type-change swap, pasted statement rows, batch quantities
 * under a comma culture, and field history saved on close. The reopen tests share one pattern:
 * Company.Close, point DataPath.DataDirectory and CurrentDatabase back at the OpenCompany's Dir
 * and Database, then Company.Open(false). Tests that change the static CompSettingManager settings
 * reset them, and the journal-rules test also rebuilds VouDef in its finally.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Xunit;

namespace Gartevex.Tests.Core
{
    // A company is created and opened; voucher entry rests on VouDef (what each type posts, where it
    // pulls from), the voucher's lines and totals and the company settings kept in tblCompany.
    [Collection("Database")]
    public class OLHelperTests
    {
        /// <summary>
        /// Wraps a bare aSplitInfo, with only its amount and deleted flag set, in the form a
        /// VoucherInfo keeps in aSplit; callers add an id and an account when the line is to be
        /// saved.
        /// </summary>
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

        // A type whose party gives no document number has no id for it, so the voucher form
        // hides that field; a purchase asks for the party's bill number.
        [Fact]
        public void OnlyTypesWithAPartyDocumentNameIt()
        {
            Assert.Null(VouDef.def[const_voutype.sales].partyDocStrId);
            Assert.Null(VouDef.def[const_voutype.receipt].partyDocStrId);
            Assert.Equal("t_party_billnum", VouDef.def[const_voutype.purchase].partyDocStrId);
        }

        [Fact]
        public void CashAndBankInJournalFollowsTheCompanySetting()
        {
            // scDrFirst and scCrRest are keyed by group id, so the cash group's id is looked up in
            // them.
            Guid cash = GroupList.PDG_CASH;
            try
            {
                CompSettingManager.settings.CashBankInJV = true;
                // ChangeDefAfterCompanyOpen rebuilds the definitions from the current settings, so
                // it is called after each change and before the maps are read.
                VouDef.ChangeDefAfterCompanyOpen();
                Assert.True(VouDef.def[const_voutype.journal].scDrFirst.ContainsKey(cash));
                Assert.True(VouDef.def[const_voutype.journal].scCrRest.ContainsKey(cash));
                CompSettingManager.settings.CashBankInJV = false;
                VouDef.ChangeDefAfterCompanyOpen();
                Assert.False(VouDef.def[const_voutype.journal].scDrFirst.ContainsKey(cash));
                // Turning the setting off takes cash out of the journal type but leaves it in
                // contra.
                Assert.True(VouDef.def[const_voutype.contra].scDrFirst.ContainsKey(cash));
            }
            finally
            {
                // The reset and a final rebuild restore the default rules even when an assert
                // fails, so later tests see the usual journal definitions.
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
            // GetData turns the settings into a single string, and SetData reads such a string
            // back into the static settings.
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
            // GetFromGuid maps a fixed add-voucher id to its type and its cumChallan flag; the out
            // overload also returns that flag separately.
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
            // Only a is added, so the check that b comes back absent shows the read-back adds no
            // ids.
            GuidSet set = new GuidSet();
            set.Add(a);
            GARTEVEX.Core.Common.Serializer sr = new GARTEVEX.Core.Common.Serializer();
            // ser writes the set as a tagged block; the reader must step onto its begin tag,
            // checked here as DeniedSbr, before desr reads the ids.
            set.ser(sr, "DeniedSbr");
            GARTEVEX.Core.Common.DeSerializer dsr = new GARTEVEX.Core.Common.DeSerializer(sr.GetString());
            Assert.True(dsr.GetNext() && dsr.IsBegin && dsr.Tag == "DeniedSbr");
            GuidSet back = GuidSet.desr(dsr);
            Assert.True(back.Contains(a));
            Assert.False(back.Contains(b));
        }

        [Fact]
        public void NewCompanyIsCreatedAndOpens()
        {
            // The name contains a quote and an ampersand and must come back unchanged from the
            // company record.
            using (TestEngine.NewCompany("O'Neil & Co"))
            {
                Assert.Equal("O'Neil & Co", Company.info.name);
                // Every table OLManager lists must exist in the new database under the "tbl"
                // prefix.
                foreach (string name in OLManager.allTables)
                    Assert.True(DataBase.IntQuery("select count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='tbl" + name + "'") > 0, "tbl" + name);
                // Built-in groups are created with the company and can be found by name.
                Assert.NotEqual(Guid.Empty, OLManager.Groups.GetId("Cash-in-hand"));
                Assert.Equal(2, OLManager.TaxCalcs.GetCount());
                Assert.Equal(1, DataBase.IntQuery("select count(*) from tblopSession"));
            }
        }

        /// <summary>
        /// No id is set before gcAdd, so the id returned is the one the add assigns; prList gets
        /// plHeaderList.defaultPrListId.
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

        // Through the SQL Server Compact stand-in: what is saved is read back after the company
        // is closed and opened again from its data directory.
        [Fact]
        public void JournalIsSavedReadBackAfterReopeningAndDeleted()
        {
            // The OpenCompany is kept in a variable because its Dir and Database are needed to
            // reopen.
            using (TestEngine.OpenCompany company = TestEngine.NewCompany("Test Traders"))
            {
                // The journal has two lines of 500 and -500 on two new accounts, and each line has
                // its own id.
                VoucherInfo vou = new VoucherInfo(const_voutype.journal, Guid.Empty);
                vou.hdr.date = new DateTime(2024, 5, 10);
                CashedASplitInfo rent = Split(500, false), owner = Split(-500, false);
                rent.aSplit.id = Guid.NewGuid();
                rent.aSplit.acc = NewAccount("Rent", GroupList.PDG_INDIRECT_EXP);
                owner.aSplit.id = Guid.NewGuid();
                owner.aSplit.acc = NewAccount("Owner", GroupList.PDG_CAP);
                vou.aSplit.Add(rent);
                vou.aSplit.Add(owner);
                VoucherList.Add(vou, true, true, false, false, false);
                // After Add, the new voucher heads RecentVou.List.
                Assert.Equal(vou.hdr.id, RecentVou.List[0].id);

                // Closing and reopening from the same directory and database name makes the reads
                // below come from what was saved.
                Company.Close();
                DataPath.DataDirectory = company.Dir;
                DataPath.CurrentDatabase = company.Database;
                Assert.True(Company.Open(false));
                // The account keeps its id across the reopen.
                Assert.Equal(rent.aSplit.acc, OLManager.Accounts.GetId("Rent"));
                VoucherInfo back = VoucherList.Read(vou.hdr.id);
                Assert.Equal(2, back.aSplit.Count);
                // The line is found by amount, so the order of lines after reading does not
                // matter.
                Assert.Equal(owner.aSplit.acc, back.aSplit.Find(s => s.aSplit.Amount == -500m).aSplit.acc);
                Assert.Equal(500m, VoucherList.GetVoucherTotal(back));
                Assert.Equal(new DateTime(2024, 5, 10), back.hdr.date);
                // A voucher number is present after saving, although none was set.
                Assert.NotEqual("", back.hdr.vounum);
                // Delete marks the voucher instead of removing it: Read still returns it with
                // deleted set.
                Assert.True(VoucherList.Delete(vou.hdr.id, false, false, false));
                Assert.True(VoucherList.Read(vou.hdr.id).hdr.deleted);
            }
        }

        // A company whose record holds a start month outside 0..11 opens, with the month repaired.
        [Fact]
        public void CompanyWithABadStartMonthOpens()
        {
            using (TestEngine.OpenCompany company = TestEngine.NewCompany("Month Co"))
            {
                // The bad value is written through Companys.Set, so it is in the database before
                // the close and reopen; after the repair it reads as 3.
                Company.info.startMonth = 12;
                OLManager.Companys.Set(Company.info);
                Company.Close();
                DataPath.DataDirectory = company.Dir;
                DataPath.CurrentDatabase = company.Database;
                Assert.True(Company.Open(false));
                Assert.Equal(3, Company.info.startMonth);
            }
        }

        // Swapping the first two lines on a type change keeps an unsaved line unsaved, so saving
        // inserts it.
        [Fact]
        public void LineAddedBeforeATypeChangeSwapIsSaved()
        {
            using (TestEngine.NewCompany("Swap Traders"))
            {
                VoucherInfo vou = new VoucherInfo(const_voutype.journal, Guid.Empty);
                vou.hdr.date = new DateTime(2024, 5, 10);
                CashedASplitInfo rent = Split(500, false), owner = Split(-500, false), drawings = Split(-500, false);
                rent.aSplit.id = Guid.NewGuid();
                rent.aSplit.acc = NewAccount("Rent", GroupList.PDG_INDIRECT_EXP);
                owner.aSplit.id = Guid.NewGuid();
                owner.aSplit.acc = NewAccount("Owner", GroupList.PDG_CAP);
                vou.aSplit.Add(rent);
                vou.aSplit.Add(owner);
                VoucherList.Add(vou, true, true, false, false, false);

                VouEditInfo ed = new VouEditInfo(VoucherList.Read(vou.hdr.id), null, Guid.Empty);
                ed.DeleteASplit(1);
                drawings.aSplit.id = Guid.NewGuid();
                drawings.aSplit.acc = NewAccount("Drawings", GroupList.PDG_CAP);
                ed.AddASplit(drawings);
                // SwapEntriesOnTypeChange is non-public, so it is reached by reflection; the
                // unsaved line must keep its unsaved state through the swap.
                typeof(VouEditInfo).GetMethod("SwapEntriesOnTypeChange", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ed, null);
                VoucherList.Update(ed.info, ed);

                VoucherInfo back = VoucherList.Read(vou.hdr.id);
                // Two lines come back, rent and drawings, so the deleted owner line is not among
                // them and the added line was inserted.
                Assert.Equal(2, back.aSplit.Count);
                Assert.Contains(back.aSplit, s => s.aSplit.acc == drawings.aSplit.acc);
            }
        }

        // A pasted statement row whose first cell is empty keeps its columns, also as a pending
        // line; a row of empty cells is skipped; a row whose account was cleared is an error.
        [Fact]
        public void StatementRowsKeepTheirColumnsAndNeedAnAccount()
        {
            using (TestEngine.NewCompany("Statement Co"))
            {
                ImpStatList stat = new ImpStatList(Guid.Empty);
                // Cells are split by tabs and rows by CRLF. The first row has an empty first cell,
                // a date and an amount, and the second row holds only tabs, so one entry results.
                stat.ReadClipboard("\t10-05-2024\t500\r\n\t\t\r\n");
                Assert.Single(stat.list);
                ImpStatEntry e = stat.list[0];
                Assert.Equal(3, e.cols.Count);
                // The pending-line text rebuilds the row exactly, including the empty first cell.
                Assert.Equal("\t10-05-2024\t500", e.GetLineForPendingEntry());
                e.SetDate(new DateTime(2024, 5, 10));
                // Date, side and amount are filled in but the account is cleared, so the entry
                // cannot make a voucher and reports an error.
                e.SetAccount(Guid.Empty);
                e.SetSide(true);
                e.SetAmount(500);
                Assert.False(e.CanCreateVoucher());
                Assert.True(e.HasError());
            }
        }

        // Under a culture that writes 1,5 a batch quantity is still added and updated as 1.5.
        [Fact]
        public void BatchQuantityKeepsItsFractionUnderACommaCulture()
        {
            using (TestEngine.NewCompany("Batch Co"))
            {
                CultureInfo saved = Thread.CurrentThread.CurrentCulture;
                try
                {
                    // de-DE uses a comma as the decimal separator; the quantity must still come
                    // back as 1.5 after AddNew and as 2.25 after Set.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    BatchInfo b = new BatchInfo();
                    b.SetDefaults();
                    b.name = "B1";
                    b.item = Guid.NewGuid();
                    b.qty = 1.5m;
                    OLManager.Batchs.AddNew(b);
                    Assert.Equal(1.5m, OLManager.Batchs.Get(b.id).qty);
                    b.qty = 2.25m;
                    OLManager.Batchs.Set(b);
                    Assert.Equal(2.25m, OLManager.Batchs.Get(b.id).qty);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = saved;
                }
            }
        }

        static Guid NewHistoryField(string name)
        {
            CusFldDefInfo f = new CusFldDefInfo();
            f.SetDefaults();
            f.name = name;
            f.type = 1;
            f.keepHistory = true;
            // With keepHistory set and an empty CFHistory, the field starts with no values.
            f.history = new CFHistory("");
            OLManager.CusFldDefs.gcAdd(f);
            return f.id;
        }

        // On close a field's history is saved, unless another session cleared it meanwhile.
        [Fact]
        public void FieldHistoryIsSavedOnCloseUnlessClearedElsewhere()
        {
            using (TestEngine.OpenCompany company = TestEngine.NewCompany("History Co"))
            {
                Guid kept = NewHistoryField("Colour"), cleared = NewHistoryField("Size");
                // One value is added to each field's history in this session before the close.
                OLManager.CusFldDefs.AddHistory(kept, "Blue");
                OLManager.CusFldDefs.AddHistory(cleared, "Large");
                // Reading Size straight from the database and moving its histClearedOn a minute
                // later acts as another session clearing the history after this one loaded it.
                CusFldDefInfo other = OLManager.CusFldDefs.GetFromDatabase(cleared);
                other.histClearedOn = other.histClearedOn.AddMinutes(1);
                OLManager.CusFldDefs.UpdateDatabaseRecord(other);
                Company.Close();
                DataPath.DataDirectory = company.Dir;
                DataPath.CurrentDatabase = company.Database;
                Assert.True(Company.Open(false));
                // The kept field's stored vals start with "Blue:"; the cleared field stays empty
                // because its clear time is newer than this session's copy.
                Assert.StartsWith("Blue:", OLManager.CusFldDefs.GetFromDatabase(kept).vals);
                Assert.Equal("", OLManager.CusFldDefs.GetFromDatabase(cleared).vals);
            }
        }
    }
}
