/*
 * Drives the voucher import dialog by calling its private click handler through reflection, with a
 * fresh company for each test and a shared database collection. The first test adds two accounts
 * and pastes three tab-separated lines, the first of them a heading row. It maps the four columns
 * and clicks once to validate, which finds one bad line. It then ticks the header box, validates
 * again with no errors, and clicks a third time to create the vouchers, which it checks in the
 * database. The other two tests check the admin menu command and where the ignore-errors box sits
 * when the dialog opens taller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Gartevex.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.ObjList;
using Xunit;

namespace Gartevex.Tests.FormsB
{
    // Vouchers pasted into the import screen (frmImpCSV with ImportVouHelper): validated by one
    // click, created by the next.
    [Collection("Database")]
    public class ImportVouTests
    {
        [Fact]
        public void TickedHeaderLineIsSkippedAndTheRowsImport()
        {
            using (TestEngine.NewCompany("Import Traders"))
            {
                // Each anonymous pair gives one account its name and parent group; the import rows
                // below name both accounts, one as debit and one as credit.
                foreach (var acc in new[] { new { name = "Cash Box", parent = GroupList.PDG_CASH }, new { name = "Office Rent", parent = GroupList.PDG_INDIRECT_EXP } })
                {
                    AccountInfo a = new AccountInfo();
                    a.SetDefaults();
                    a.name = acc.name;
                    a.parent = acc.parent;
                    OLManager.Accounts.gcAdd(a);
                }
                ImportVouHelper helper = new ImportVouHelper();
                frmImpCSV frm = new frmImpCSV(helper);
                // The heading line is read as data until the header box is ticked, so the first
                // validation counts one bad line while the two dated rows pass.
                helper.data.list = new List<ImpEntry> { new ImpEntry("Date\tDebit\tCredit\tAmount"),
                    new ImpEntry("05-May-2024\tOffice Rent\tCash Box\t1500"), new ImpEntry("06-Jun-2024\tOffice Rent\tCash Box\t250.50") };
                helper.data.ColCount = 4;
                // One map entry per column, in column order, to match ColCount of 4: date, debit
                // account, credit account, amount.
                foreach (impColType t in new[] { impColType.date, impColType.dr_acc, impColType.cr_acc, impColType.amount })
                    helper.map.Add(new impColMap() { type = t });
                // cmdCreate_Click is private, so it is fetched once by reflection and the same
                // handle serves every click below.
                MethodInfo click = typeof(frmImpCSV).GetMethod("cmdCreate_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                click.Invoke(frm, new object[] { null, EventArgs.Empty });
                Assert.Equal(1, helper.data.ErrorCount);

                // Ticking the box after a validation puts the dialog back to Validate.
                ((CheckBox)frm.Controls.Find("chkHasHeaders", true)[0]).Checked = true;
                // After the box changes, the button must stay enabled so that the next click can
                // validate again.
                Assert.True(frm.Controls.Find("cmdCreate", true)[0].Enabled);
                click.Invoke(frm, new object[] { null, EventArgs.Empty });
                Assert.Equal(0, helper.data.ErrorCount);
                // A click after a clean validation creates the vouchers.
                click.Invoke(frm, new object[] { null, EventArgs.Empty });

                bool found;
                // One voucher for each data row and none for the skipped heading, so two.
                Assert.Equal(2, DataBase.IntQuery("select count(*) from tblVouHeader where deleted=0"));
                // The rent account's splits add up to 1500 + 250.50 = 1750.50 across both
                // vouchers.
                Assert.Equal(1750.50m, DataBase.DecimalQuery("select sum(Amount) from tblaSplit where deleted=0 and acc='" + OLManager.Accounts.GetId("Office Rent") + "'", out found));
            }
        }

        [Fact]
        public void AdminToolsOffersImportVouchers()
        {
            Assert.Equal("mc:impvou", AqCommands.root.Find("mnu_admin").Find("mnu_impvou").cmd);
        }

        [Fact]
        public void IgnoreErrorLinesShowsBelowTheErrorTextWhenTheDialogOpensLarger()
        {
            using (TestEngine.NewCompany("Import Layout Traders"))
            using (frmImpCSV frm = new frmImpCSV(new ImportVouHelper()))
            {
                // Growing the dialog before Show makes it open larger than its designed size.
                frm.Height += 60;
                frm.Show();
                // DoEvents lets the pending layout run before the controls' bounds are read.
                Application.DoEvents();
                Control chkIgnore = frm.Controls.Find("chkIgnore", true)[0], lblErr = frm.Controls.Find("lblErr", true)[0];
                // As validation shows it when some lines have errors.
                chkIgnore.Visible = true;
                Application.DoEvents();
                // The message carries both rectangles so that a failure shows how the two controls
                // overlap.
                Assert.True(chkIgnore.Top >= lblErr.Bottom, "chkIgnore " + chkIgnore.Bounds + ", lblErr " + lblErr.Bounds);
            }
        }
    }
}
