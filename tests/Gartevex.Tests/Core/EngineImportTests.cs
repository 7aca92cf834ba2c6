using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.UIProvider;
using Gartevex.Engine;
using Xunit;

namespace Gartevex.Tests.Core
{
    // "Import from Tally" on the first screen makes a company from a Tally XML export: its
    // groups, ledgers with opening balances and vouchers.
    public class EngineImportTests
    {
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

        [Fact]
        public void TallyExportBecomesACompany()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gvx-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "export.xml");
            File.WriteAllText(file, tally);
            string error = null;
            UIProvider.ShowError = msg => error = msg;
            UIProvider.ShowMessage = (id, vals) => MessageResponce.yes;
            UIProvider.ShowBackgroundProgress = bt =>
            {
                bt.RunWorkerAsync(bt.param);
                while (bt.IsBusy) Thread.Sleep(10);
            };
            UIProvider.ScreenCaptureInitialize = () => { };
            UIProvider.ScreenCaptureBeginSession = () => { };
            eng.Initialize();
            DataPath.DataDirectory = dir;
            try
            {
                Import.ImportFromTallyFiles(file);
                Assert.Null(error);
                Assert.False(Company.IsImporting);
                Assert.True(Company.Open(false));
                Assert.Equal("Tally Traders", Company.info.name);
                Assert.Equal(2024, Company.info.firstYear);
                Guid asha = OLManager.Accounts.GetId("Asha Stores");
                AccountInfo info = (AccountInfo)OLManager.Accounts.gcGet(asha);
                Assert.Equal(1500m, info.openingbalance);
                Assert.Equal("Local Customers", OLManager.Groups.GetName(info.parent));
                Assert.Equal(1, DataBase.IntQuery("select count(*) from tblVouHeader where deleted=0"));
            }
            finally
            {
                Company.Close();
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }
    }
}
