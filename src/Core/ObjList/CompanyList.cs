/*
 * Reads, writes and creates the company row of tblCompany through SQL text built with
 * String.Format. Get fills a CompanyInfo from getItemSQL by column position. Set and AddNew fill
 * updateSQL and addSQL from the same argument list, and Create makes the table. The column order
 * of the select, the insert, the create statement and that argument list must stay in step, or
 * values land in the wrong fields or the casts in Get fail.
 */
using System;
using System.Data.Common;
using System.Globalization;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// The company record (tblCompany): one row per company database.
    /// </summary>
    public class CompanyList
    {
        /// <summary>
        /// Get reads columns by position, so a new column goes at the end of this list and takes
        /// the next index there; {0} takes the company id.
        /// </summary>
        public const string getItemSQL = "select name, deleted, id, descr, firstYear, numYears, startMonth, version, adminpw, lockdate, currencyDigits, currencyHigherr, currencyLower, addrLine1, addrLine2, addrcity, addrpin, addrstate, addrcountry, isChanged, dataVersion, lastBackupFailed, lastbackuptime, backedupOn, deprpRoundMethod, deprpRoundTo, gtrPrList, gtrUseSale, noCostCenter, noInventory, settings, gstnNum, prName, isLocked, lockedBy, lockedOn, lockRemark, lastOpenedOn, lastOpenedBy, bksStartDate from tblCompany where id='{0}'";
        /// <summary>
        /// The placeholder numbers follow the insert's column order so Set can pass the same 40
        /// arguments as AddNew. {2}, the id, is left out of the set list and used only in the where
        /// clause, so an update never changes the id itself.
        /// </summary>
        private const string updateSQL = "update tblCompany set name='{0}', deleted={1}, descr='{3}', firstYear={4}, numYears={5}, startMonth={6}, version={7}, adminpw={8}, lockdate='{9}', currencyDigits={10}, currencyHigherr='{11}', currencyLower='{12}', addrLine1='{13}', addrLine2='{14}', addrcity='{15}', addrpin='{16}', addrstate='{17}', addrcountry='{18}', isChanged={19}, dataVersion={20}, lastBackupFailed={21}, lastbackuptime='{22}', backedupOn='{23}', deprpRoundMethod={24}, deprpRoundTo={25}, gtrPrList='{26}', gtrUseSale={27}, noCostCenter={28}, noInventory={29}, settings='{30}', gstnNum='{31}', prName='{32}', isLocked={33}, lockedBy='{34}', lockedOn='{35}', lockRemark='{36}', lastOpenedOn='{37}', lastOpenedBy='{38}', bksStartDate='{39}' where id='{2}'";
        /// <summary>
        /// Text, guid and date placeholders sit inside quotes, while the bit, int and numeric ones
        /// ({1}, {4} to {8}, {10}, {19} to {21}, {24}, {25}, {27} to {29} and {33}) are bare.
        /// </summary>
        private const string addSQL = "insert into tblCompany (name, deleted, id, descr, firstYear, numYears, startMonth, version, adminpw, lockdate, currencyDigits, currencyHigherr, currencyLower, addrLine1, addrLine2, addrcity, addrpin, addrstate, addrcountry, isChanged, dataVersion, lastBackupFailed, lastbackuptime, backedupOn, deprpRoundMethod, deprpRoundTo, gtrPrList, gtrUseSale, noCostCenter, noInventory, settings, gstnNum, prName, isLocked, lockedBy, lockedOn, lockRemark, lastOpenedOn, lastOpenedBy, bksStartDate) values ('{0}', {1}, '{2}', '{3}', {4}, {5}, {6}, {7}, {8}, '{9}', {10}, '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', {19}, {20}, {21}, '{22}', '{23}', {24}, {25}, '{26}', {27}, {28}, {29}, '{30}', '{31}', '{32}', {33}, '{34}', '{35}', '{36}', '{37}', '{38}', '{39}')";

        public CompanyInfo Get(Guid id)
        {
            CompanyInfo info = null;
            // Only the first row the reader returns is used; when no row has the id, info stays
            // null and null is returned.
            DbDataReader rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
            {
                info = new CompanyInfo();
                // SetDefaults runs before the reads so that any CompanyInfo field the query does
                // not fill still holds a defined value.
                info.SetDefaults();
            // The direct casts expect the exact column types Create declares: bit to bool, int to
            // int, numeric to decimal, uniqueidentifier to Guid and datetime to DateTime. Because
            // every column is NOT NULL, no cast meets DBNull.
            info.name = (string)rs[0];
            info.deleted = (bool)rs[1];
            info.id = (Guid)rs[2];
            info.descr = (string)rs[3];
            info.firstYear = (int)rs[4];
            info.numYears = (int)rs[5];
            info.startMonth = (int)rs[6];
            info.version = (int)rs[7];
            info.adminpw = (int)rs[8];
            info.lockdate = (DateTime)rs[9];
            info.currencyDigits = (int)rs[10];
            info.currencyHigherr = (string)rs[11];
            info.currencyLower = (string)rs[12];
            info.addrLine1 = (string)rs[13];
            info.addrLine2 = (string)rs[14];
            info.addrcity = (string)rs[15];
            info.addrpin = (string)rs[16];
            info.addrstate = (string)rs[17];
            info.addrcountry = (string)rs[18];
            info.isChanged = (bool)rs[19];
            info.dataVersion = (int)rs[20];
            info.lastBackupFailed = (bool)rs[21];
            info.lastbackuptime = (DateTime)rs[22];
            info.backedupOn = (DateTime)rs[23];
            info.deprpRoundMethod = (int)rs[24];
            info.deprpRoundTo = (decimal)rs[25];
            info.gtrPrList = (Guid)rs[26];
            info.gtrUseSale = (bool)rs[27];
            info.noCostCenter = (bool)rs[28];
            info.noInventory = (bool)rs[29];
            info.settings = (string)rs[30];
            info.gstnNum = (string)rs[31];
            info.prName = (string)rs[32];
            info.isLocked = (bool)rs[33];
            info.lockedBy = (Guid)rs[34];
            info.lockedOn = (DateTime)rs[35];
            info.lockRemark = (string)rs[36];
            info.lastOpenedOn = (DateTime)rs[37];
            info.lastOpenedBy = (string)rs[38];
            info.bksStartDate = (DateTime)rs[39];
            }
            // The reader is closed on both the found and the not-found path before the result is
            // returned.
            rs.Close();
            return info;
        }

        /// <summary>
        /// The id of the company held in this database (its only row).
        /// </summary>
        public Guid GetId()
        {
            return DataBase.IdQuery("select id from tblCompany");
        }

        /// <summary>
        /// The program version that last wrote the database.
        /// </summary>
        public int GetVersion()
        {
            return DataBase.IntQuery("select version from tblCompany");
        }

        public void Set(CompanyInfo info)
        {
            // Each text value has its single quotes doubled so it stays inside its quoted literal,
            // e.g. Sam's Traders is written as Sam''s Traders. Bools go as 1 or 0 for the bit
            // columns, and dates use the fixed yyyyMMdd HH:mm:ss.fff form. InvariantCulture makes
            // deprpRoundTo print with a '.' decimal point whatever the user's locale.
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, updateSQL, info.name.Replace("'", "''"), ((info.deleted) ? (1) : (0)), info.id, info.descr.Replace("'", "''"), info.firstYear, info.numYears, info.startMonth, info.version, info.adminpw, info.lockdate.ToString("yyyyMMdd HH:mm:ss.fff"), info.currencyDigits, info.currencyHigherr.Replace("'", "''"), info.currencyLower.Replace("'", "''"), info.addrLine1.Replace("'", "''"), info.addrLine2.Replace("'", "''"), info.addrcity.Replace("'", "''"), info.addrpin.Replace("'", "''"), info.addrstate.Replace("'", "''"), info.addrcountry.Replace("'", "''"), ((info.isChanged) ? (1) : (0)), info.dataVersion, ((info.lastBackupFailed) ? (1) : (0)), info.lastbackuptime.ToString("yyyyMMdd HH:mm:ss.fff"), info.backedupOn.ToString("yyyyMMdd HH:mm:ss.fff"), info.deprpRoundMethod, info.deprpRoundTo, info.gtrPrList, ((info.gtrUseSale) ? (1) : (0)), ((info.noCostCenter) ? (1) : (0)), ((info.noInventory) ? (1) : (0)), info.settings.Replace("'", "''"), info.gstnNum.Replace("'", "''"), info.prName.Replace("'", "''"), ((info.isLocked) ? (1) : (0)), info.lockedBy, info.lockedOn.ToString("yyyyMMdd HH:mm:ss.fff"), info.lockRemark.Replace("'", "''"), info.lastOpenedOn.ToString("yyyyMMdd HH:mm:ss.fff"), info.lastOpenedBy.Replace("'", "''"), info.bksStartDate.ToString("yyyyMMdd HH:mm:ss.fff")));
        }

        /// <summary>
        /// Writes the row; an empty id gets a new one.
        /// </summary>
        public void AddNew(CompanyInfo info)
        {
            // The new id is written back into info, so after the call the caller holds the id of
            // the row it inserted.
            if (info.id == Guid.Empty)
                info.id = Guid.NewGuid();
            // This is the same argument list as Set. A null text field throws at its Replace call,
            // before anything is sent to the database.
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL, info.name.Replace("'", "''"), ((info.deleted) ? (1) : (0)), info.id, info.descr.Replace("'", "''"), info.firstYear, info.numYears, info.startMonth, info.version, info.adminpw, info.lockdate.ToString("yyyyMMdd HH:mm:ss.fff"), info.currencyDigits, info.currencyHigherr.Replace("'", "''"), info.currencyLower.Replace("'", "''"), info.addrLine1.Replace("'", "''"), info.addrLine2.Replace("'", "''"), info.addrcity.Replace("'", "''"), info.addrpin.Replace("'", "''"), info.addrstate.Replace("'", "''"), info.addrcountry.Replace("'", "''"), ((info.isChanged) ? (1) : (0)), info.dataVersion, ((info.lastBackupFailed) ? (1) : (0)), info.lastbackuptime.ToString("yyyyMMdd HH:mm:ss.fff"), info.backedupOn.ToString("yyyyMMdd HH:mm:ss.fff"), info.deprpRoundMethod, info.deprpRoundTo, info.gtrPrList, ((info.gtrUseSale) ? (1) : (0)), ((info.noCostCenter) ? (1) : (0)), ((info.noInventory) ? (1) : (0)), info.settings.Replace("'", "''"), info.gstnNum.Replace("'", "''"), info.prName.Replace("'", "''"), ((info.isLocked) ? (1) : (0)), info.lockedBy, info.lockedOn.ToString("yyyyMMdd HH:mm:ss.fff"), info.lockRemark.Replace("'", "''"), info.lastOpenedOn.ToString("yyyyMMdd HH:mm:ss.fff"), info.lastOpenedBy.Replace("'", "''"), info.bksStartDate.ToString("yyyyMMdd HH:mm:ss.fff")));
        }

        public void Create()
        {
            // Every column is NOT NULL, so AddNew must supply all 40 values. The nvarchar lengths
            // bound what the name, address and other text fields can hold, and deprpRoundTo keeps
            // four decimals.
            DataBase.NonQuery("create table tblCompany (name nvarchar(60) NOT NULL, deleted bit NOT NULL, id uniqueidentifier NOT NULL, descr nvarchar(120) NOT NULL, firstYear int NOT NULL, numYears int NOT NULL, startMonth int NOT NULL, version int NOT NULL, adminpw int NOT NULL, lockdate datetime NOT NULL, currencyDigits int NOT NULL, currencyHigherr nvarchar(30) NOT NULL, currencyLower nvarchar(30) NOT NULL, addrLine1 nvarchar(120) NOT NULL, addrLine2 nvarchar(120) NOT NULL, addrcity nvarchar(60) NOT NULL, addrpin nvarchar(20) NOT NULL, addrstate nvarchar(60) NOT NULL, addrcountry nvarchar(60) NOT NULL, isChanged bit NOT NULL, dataVersion int NOT NULL, lastBackupFailed bit NOT NULL, lastbackuptime datetime NOT NULL, backedupOn datetime NOT NULL, deprpRoundMethod int NOT NULL, deprpRoundTo numeric(28,4) NOT NULL, gtrPrList uniqueidentifier NOT NULL, gtrUseSale bit NOT NULL, noCostCenter bit NOT NULL, noInventory bit NOT NULL, settings ntext NOT NULL, gstnNum nvarchar(25) NOT NULL, prName nvarchar(60) NOT NULL, isLocked bit NOT NULL, lockedBy uniqueidentifier NOT NULL, lockedOn datetime NOT NULL, lockRemark nvarchar(500) NOT NULL, lastOpenedOn datetime NOT NULL, lastOpenedBy nvarchar(60) NOT NULL, bksStartDate datetime NOT NULL)");
        }
    }
}
