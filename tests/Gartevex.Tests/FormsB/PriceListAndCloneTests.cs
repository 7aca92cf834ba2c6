/*
 * Covers four areas: price-list editing through PlEditGridData, cloning the open company's data
 * file under a free name, the restore dialog's listing of a backup folder, and the clone dialog's
 * name check. The price test saves through one PlEditGridData and reads back through a new one
 * bound to the same list id, so the values it sees come from the database. Private fields and
 * methods of the forms and of BackupManager are reached by reflection; Field reads a field of
 * frmRestoreCE.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Forms.Comp;
using Xunit;

namespace Gartevex.Tests.FormsB
{
    // Editing a price list (frmEditPrices keeps its rows in PlEditGridData), cloning the open
    // company's data file and listing the backups of a folder for a restore.
    [Collection("Database")]
    public class PriceListAndCloneTests
    {
        [Fact]
        public void EditedPricesAreSavedAndZeroPricesRemoveTheRow()
        {
            using (TestEngine.NewCompany("Prices"))
            {
                ItemInfo item = new ItemInfo();
                item.SetDefaults();
                item.name = "Soap";
                item.prUnit = "Nos";
                OLManager.Items.gcAdd(item);
                OLManager.Items.EnableAll(true);
                // A new random list id keeps these prices apart from any other list; a second
                // random id below confirms that separation.
                Guid list = Guid.NewGuid();

                PlEditGridData data = new PlEditGridData(list);
                // The item's default unit gets a purchase price of 80 and a sale price of 100
                // before anything is saved.
                data.GetPricesForItem(item.id).SetDefaultPurcUnitPrice(80);
                data.GetPricesForItem(item.id).SetDefaultSaleUnitPrice(100);
                data.Save();

                // A new object for the same list has to read back what Save wrote.
                data = new PlEditGridData(list);
                Assert.Equal(80m, data.GetPricesForItem(item.id).GetDefaultPurcUnitPrice());
                // The first unit from GetEditUnitInfo shows the same sale price that
                // SetDefaultSaleUnitPrice set, so both views read one set of data.
                Assert.Equal(100m, data.GetEditUnitInfo(item.id)[0].sale);
                // Another price list keeps its own prices.
                Assert.Equal(0m, new PlEditGridData(Guid.NewGuid()).GetPricesForItem(item.id).GetDefaultSaleUnitPrice());

                // Setting both prices of the only unit to zero and saving has to leave no
                // tblplData row for the item at all.
                var units = data.GetEditUnitInfo(item.id);
                units[0].purc = 0;
                units[0].sale = 0;
                data.SetEditUnitInfo(item.id, units);
                data.Save();
                Assert.Equal(0, DataBase.IntQuery("select count(*) from tblplData where item='" + item.id + "'"));
            }
        }

        [Fact]
        public void CloneCopiesTheCompanyFileUnderAFreeName()
        {
            using (TestEngine.OpenCompany company = TestEngine.NewCompany("Prices"))
            {
                string dir = company.Dir + Path.DirectorySeparatorChar;
                // A placeholder file takes the name "Copy.cmp", so Clone has to choose another
                // name.
                File.WriteAllText(dir + "Copy.cmp", "taken");
                string name = CloneComp.Clone("Copy");
                Assert.NotEqual("Copy", name);
                Assert.True(DataPath.DatabaseExsists(name));
                // The clone must be as long as the open company's .cmp file.
                Assert.Equal(new FileInfo(dir + company.Database + ".cmp").Length, new FileInfo(dir + name + ".cmp").Length);
            }
        }

        /// <summary>
        /// Reads a private instance field of the restore dialog by name.
        /// </summary>
        static object Field(frmRestoreCE f, string name)
        {
            return typeof(frmRestoreCE).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        [Fact]
        public void RestoreFromAFolderTakesTheBackupOfTheChosenRow()
        {
            using (TestEngine.OpenCompany company = TestEngine.NewCompany("Prices"))
            {
                string dir = TestEngine.NewDirectory("backups");
                var companies = new List<List<CompanyListInfo>> { new List<CompanyListInfo> { new CompanyListInfo { path = company.Database, name = "Prices" } } };
                // BackupCompanies is private and static; it gets one group holding this company,
                // the backup folder and two empty CSVLists.
                typeof(BackupManager).GetMethod("BackupCompanies", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { companies, dir, new CSVList(), new CSVList() });
                // Files that are no backups, until one of them is listed before the backup.
                for (int i = 0; i < 20 && Directory.GetFiles(dir, "*" + Util.BackupFileExtention)[0].Contains(company.Database + "_"); i++)
                    File.WriteAllText(Path.Combine(dir, "other" + i + Util.BackupFileExtention), "no backup");
                // The loop above adds up to 20 dummy backup files until the first file the folder
                // lists is no longer the company's backup, so the real backup cannot simply be the
                // first one found.
                using (frmRestoreCE f = new frmRestoreCE())
                {
                    ((AqString)Field(f, "fldDir")).Set(dir);
                    typeof(frmRestoreCE).GetMethod("cmdGetList_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                    // The grid's selected row is used as an index into lstDirBkup, so the grid
                    // rows and that list must keep the same order.
                    int row = ((acEditGrid)Field(f, "lstBkupFiles")).GetSelectedInt();
                    Assert.Equal("Prices", ((List<BackupMetaData>)Field(f, "lstDirBkup"))[row].companyName);
                }
            }
        }

        [Fact]
        public void CloneNameWithoutALetterOrDigitIsRefused()
        {
            using (TestEngine.NewCompany("Prices"))
            {
                // "!!!" has no letter or digit, while "A & B" has letters among its symbols.
                foreach (string name in new[] { "!!!", "A & B" })
                    using (frmCloneComp f = new frmCloneComp())
                    {
                        AqString fld = (AqString)typeof(frmCloneComp).GetField("fldName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        fld.Set(name);
                        f.ValidateValues();
                        // Only "!!!" may leave an error text on the field; "A & B" must validate
                        // with an empty error.
                        Assert.Equal(name == "!!!", fld.Error != "");
                    }
            }
        }
    }
}
