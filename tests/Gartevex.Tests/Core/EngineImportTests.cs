/*
 * Runs the two import routines on a file written into a fresh data directory. It then opens the
 * resulting company and checks its name, its first year, one ledger's opening balance and group,
 * and the type of its single live voucher. ImportAndCheck holds that shared path. The
 * purchase-order case reuses the command text with only the voucher type changed. A further test
 * imports, twice, an export whose customer group is renamed to "Loans", to see how the clash with
 * a built-in group is handled on each run.
 */
using System;
using System.IO;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Engine;
using Xunit;

namespace Gartevex.Tests.Core
{
    // "Import from Tally" and "import text" on the first screen make a company from a Tally XML
    // export or a file of import commands: its groups, accounts with opening balances and vouchers.
    [Collection("Database")]
    public class EngineImportTests
    {
        /// <summary>
        /// The export declares a sub-group under Sundry Debtors, a ledger in it with an opening of
        /// -1500.00, and a Cash ledger with a reserved name, then one receipt of 500 between them.
        /// The expected opening of 1500 means the import reverses the sign.
        /// </summary>
        const string tally = @"<ENVELOPE><BODY><IMPORTDATA><REQUESTDESC><STATICVARIABLES>
<SVCURRENTCOMPANY>Tally Traders</SVCURRENTCOMPANY></STATICVARIABLES></REQUESTDESC><REQUESTDATA>
<TALLYMESSAGE><GROUP NAME=""Local Customers""><PARENT>Sundry Debtors</PARENT></GROUP></TALLYMESSAGE>
<TALLYMESSAGE><LEDGER NAME=""Asha Stores""><PARENT>Local Customers</PARENT><OPENINGBALANCE>-1500.00</OPENINGBALANCE></LEDGER></TALLYMESSAGE>
<TALLYMESSAGE><LEDGER NAME=""Cash"" RESERVEDNAME=""Cash""><PARENT>Cash-in-hand</PARENT></LEDGER></TALLYMESSAGE>
<TALLYMESSAGE><VOUCHER VCHTYPE=""Receipt""><DATE>20240510</DATE><VOUCHERTYPENAME>Receipt</VOUCHERTYPENAME>
<VOUCHERNUMBER>7</VOUCHERNUMBER>
<ALLLEDGERENTRIES.LIST><LEDGERNAME>Asha Stores</LEDGERNAME><AMOUNT>500.00</AMOUNT></ALLLEDGERENTRIES.LIST>
<ALLLEDGERENTRIES.LIST><LEDGERNAME>Cash</LEDGERNAME><AMOUNT>-500.00</AMOUNT></ALLLEDGERENTRIES.LIST>
</VOUCHER></TALLYMESSAGE></REQUESTDATA></IMPORTDATA></BODY></ENVELOPE>";

        /// <summary>
        /// Each block starts with a keyword and is followed by lines of name, type tag and value,
        /// closed by End; the journal sets -500 on the ledger against 500 on Profit and Loss
        /// Account.
        /// </summary>
        const string text = @"FirstYear Int 2023
Company Str Text Traders
Group Str Local Customers
Parent Grp Sundry Debtors
End
Account Str Asha Stores
Parent Grp Local Customers
OpBal Amt 1500
End
Voucher vtype Journal
Date Date 10/05/2023
Entry Acc Asha Stores
Amt Amt -500
Entry Acc Profit and Loss Account
Amt Amt 500
End";

        [Fact]
        public void TallyExportBecomesACompany()
        {
            ImportAndCheck("export.xml", tally, Import.ImportFromTallyFiles, "Tally Traders", 2024, const_voutype.receipt);
        }

        [Fact]
        public void ImportCommandFileBecomesACompany()
        {
            ImportAndCheck("import.txt", text, Import.ImportFromTextFile, "Text Traders", 2023, const_voutype.journal);
        }

        [Fact]
        public void PurchaseOrderInFromATextFileStaysAPurchaseOrderIn()
        {
            // Only the voucher type name changes, and the saved header must carry poin.
            ImportAndCheck("import.txt", text.Replace("vtype Journal", "vtype Purchase Order In"), Import.ImportFromTextFile, "Text Traders", 2023, const_voutype.poin);
        }

        // A group named like one of the program's own is renamed, on a second import in the same
        // session too, and its ledgers stay under it.
        [Fact]
        public void AGroupNamedLikeABuiltInOneKeepsItsLedgersOnEachImport()
        {
            // The same import runs twice in one process, each time in a new directory, so anything
            // the first run leaves in static state shows up in the second.
            TestEngine.Start();
            for (int i = 0; i < 2; i++)
            {
                string dir = TestEngine.NewDirectory("import");
                string file = Path.Combine(dir, "export.xml");
                // Renaming the sub-group to "Loans" makes it clash with a built-in group. The
                // asserts accept any new name as long as the ledger is not moved to PDG_LONES and
                // its group still sits under Sundry Debtors.
                File.WriteAllText(file, tally.Replace("Local Customers", "Loans"));
                DataPath.DataDirectory = dir;
                try
                {
                    Import.ImportFromTallyFiles(file);
                    Assert.True(Company.Open(false));
                    Guid parent = ((AccountInfo)OLManager.Accounts.gcGet(OLManager.Accounts.GetId("Asha Stores"))).parent;
                    Assert.NotEqual(GroupList.PDG_LONES, parent);
                    Assert.Equal(GroupList.PDG_SUNDRY_DEBT, ((GroupInfo)OLManager.Groups.gcGet(parent)).parent);
                }
                finally
                {
                    Company.Close();
                    try { Directory.Delete(dir, true); } catch (Exception) { }
                }
            }
        }

        static void ImportAndCheck(string name, string content, Action<string> import, string company, int firstYear, int vtype)
        {
            TestEngine.Start();
            string dir = TestEngine.NewDirectory("import");
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, content);
            // LastError is cleared so that the check below sees only errors from this import.
            TestEngine.LastError = null;
            DataPath.DataDirectory = dir;
            try
            {
                import(file);
                Assert.Null(TestEngine.LastError);
                // The import must leave IsImporting false once it returns.
                Assert.False(Company.IsImporting);
                Assert.True(Company.Open(false));
                Assert.Equal(company, Company.info.name);
                Assert.Equal(firstYear, Company.info.firstYear);
                Guid asha = OLManager.Accounts.GetId("Asha Stores");
                AccountInfo info = (AccountInfo)OLManager.Accounts.gcGet(asha);
                Assert.Equal(1500m, info.openingbalance);
                Assert.Equal("Local Customers", OLManager.Groups.GetName(info.parent));
                // deleted=0 counts only live vouchers; the one found must have the expected type
                // constant.
                Assert.Equal(1, DataBase.IntQuery("select count(*) from tblVouHeader where deleted=0"));
                Assert.Equal(vtype, DataBase.IntQuery("select type from tblVouHeader where deleted=0"));
            }
            finally
            {
                Company.Close();
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }
    }
}
