/*
 * Saves a balanced two-line journal in a new company and builds a print format from default
 * options applied to journals with VPFScriptGenerator. It then prints the voucher, as read back
 * from VoucherList, onto a RecordingSurface. The recorded texts are checked in order, from the
 * first entry to the page footer.
 */
using System;
using System.IO;
using System.Linq;
using Gartevex.Printing.VouPrn;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Xunit;

namespace Gartevex.Tests.Printing
{
    // A journal voucher saved in a new company, printed through the format that the options
    // generate for its voucher type, as "Print" does (VPFmtList.PrintVouchers).
    [Collection("Database")]
    public class VoucherPrintTests
    {
        /// <summary>
        /// Wraps one account entry; the journal's two lines, +750 and -750, sum to zero.
        /// </summary>
        static CashedASplitInfo Line(Guid acc, decimal amount)
        {
            aSplitInfo a = new aSplitInfo();
            a.SetDefaults();
            a.id = Guid.NewGuid();
            a.acc = acc;
            a.Amount = amount;
            return new CashedASplitInfo(a);
        }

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
        public void AJournalPrintsItsEntriesAndTotalsThroughTheGeneratedFormat()
        {
            using (TestEngine.NewCompany("Print Traders"))
            {

                Guid rent = NewAccount("Rent", GroupList.PDG_INDIRECT_EXP);
                Guid owner = NewAccount("Owner", GroupList.PDG_CAP);
                VoucherInfo vou = new VoucherInfo(const_voutype.journal, Guid.Empty);
                vou.hdr.date = new DateTime(2024, 6, 1);
                vou.aSplit.Add(Line(rent, 750m));
                vou.aSplit.Add(Line(owner, -750m));
                // The voucher is saved first and printed from VoucherList.Read of its id, so the
                // printed entries are the ones read back.
                VoucherList.Add(vou, true, true, false, false, false);

                VPFmtInfo fmtInfo = new VPFmtInfo();
                fmtInfo.SetDefaults();
                // This apply entry ties the generated format to the journal voucher type.
                fmtInfo.applyList.lst.Add(new VPFApplyInfo() { vouType = const_voutype.journal });
                VouPrnFormat fmt = new VouPrnFormat(2480, 3508, VPFScriptGenerator.Generate(fmtInfo));

                RecordingSurface ps = new RecordingSurface();
                VoucherPrinter vp = new VoucherPrinter(fmt, ps, VoucherList.Read(vou.hdr.id), "Original", null, 1);
                // PrintNextPage returns whether another page follows, so false on the first call
                // means the whole voucher fits on one page.
                Assert.False(vp.PrintNextPage());

                // Texts are in recording order. SkipWhile drops the header texts before the first
                // entry, so only the rows, totals and footer are compared.
                string[] texts = ps.items.Where(i => i.kind == "text").Select(i => i.text).ToArray();
                Assert.Contains("Print Traders", texts);
                Assert.Contains("Journal", texts);
                // One row per entry (debit and credit columns), the totals, then the page footer.
                Assert.Equal("Rent|750||Owner||750|Total|750|750|Page : 1 / 1", string.Join("|", texts.SkipWhile(t => t != "Rent")));
            }
        }
    }
}
