using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// The dated tax groups of each tax category (tblTaxCatEntry); TaxCatList reads and writes it.
    /// </summary>
    public class TaxCatEntryList
    {
        /// <summary>
        /// Each row gives the group taxGroupId that applies from startdate for the tblTaxCat row
        /// catId.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblTaxCatEntry (id uniqueidentifier NOT NULL, deleted bit NOT NULL, catId uniqueidentifier NOT NULL, startdate datetime NOT NULL, taxGroupId uniqueidentifier NOT NULL)");
        }
    }
}
