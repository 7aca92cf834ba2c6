/*
 * Builds SQL command text for the accounting database and runs nothing itself; each method returns
 * a string that the caller executes. Values go straight into the text as literals. Guids are
 * quoted, dates are written as yyyyMMdd, and decimals use the invariant culture so the decimal
 * separator is always a period. Caller-supplied names and text have single quotes doubled first.
 * Several methods return only a WHERE fragment for the caller to finish. The daily and monthly
 * summary tables each get matching insert, add-to and select builders keyed on the same columns.
 */
namespace GARTEVEX.Core.Database
{
    using GARTEVEX.Core;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using GARTEVEX.Core.OLHelper;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Static and without fields, but some results depend on other classes' static state read at
    /// call time: DataPath.IsSQLCE, OLHelper.Company.CurSession, OLManager.Users.SelectedUserId,
    /// plHeaderList.MRPPrListId and VouDef.sqlAccountingTypes. Two calls with the same arguments
    /// can therefore return different text.
    /// </summary>
    public static class HCSQL
    {
        /// <summary>
        /// The Guid is concatenated with its default ToString, which gives the hyphenated
        /// 36-character form, so it compares as a quoted string literal.
        /// </summary>
        public static string AccOpBal(Guid acc) => 
            ("select OpeningBalance from tblAccount where id='" + acc + "'");

        /// <summary>
        /// Soft-deleted accounts, with deleted=1, are left out, and rows come back ordered by name.
        /// </summary>
        public static string AccountLoop() => 
            "select name, voucount, id, openingbalance, parent from tblAccount where deleted=0 order by name";

        public static string BatchDetails(Guid batchId) => 
            ("select VouId from tblaSplit where batchId='" + batchId + "' and deleted=0");

        /// <summary>
        /// Uses comma joins with the join conditions in WHERE, and keeps only live, posted,
        /// non-canceled vouchers. Sorting by batchId and then voucher id keeps all rows for one
        /// batch next to each other. The embedded line breaks and spaces are only whitespace inside
        /// the SQL.
        /// </summary>
        public static string BatchVouchers() => 
            ("select tblVouHeader.Id as vouId, tblVouHeader.date as vouDate, tblaSplit.batchId as " + "batchId, tblBatch.qty as qty from tblBatch, tblVouHeader, tblaSplit \r\n" + 
                    "                    where tblaSplit.batchId = tblBatch.id\r\n" + 
                    "                    and tblaSplit.vouId = tblVouHeader.id \r\n" + 
                "                and tblaSplit.deleted = 0  \r\n" + 
                "                and tblVouHeader.deleted = 0   \r\n" + 
                "                and tblVouHeader.IsUnposted = 0\r\n" + 
                "                and tblVouHeader.IsCanceled = 0\r\n" + "                order by tblaSplit.batchId, tblVouHeader.Id");

        /// <summary>
        /// newId goes into SET and oldId into WHERE, so swapping the arguments renames the other
        /// way, or matches nothing.
        /// </summary>
        internal static string ChangeCompanyID(Guid oldId, Guid newId) => 
            $"update tblCompany set id='{newId}' where id='{oldId}'";

        /// <summary>
        /// Removes only the lock rows of one instance; DeleteLocksForCompany below empties the
        /// whole lock table.
        /// </summary>
        internal static string ClearInstanceLocks(Guid instanceId)
        {
            return ("delete from tblobjLock where instanceid='" + instanceId + "'");
        }

        public static string ClearOpenSession(Guid id) => 
            ("delete from tblopSession where id='" + id + "'");

        /// <summary>
        /// Deletes every session row except the given id. Passing Guid.Empty therefore deletes all
        /// rows whose id is not the empty Guid.
        /// </summary>
        public static string ClearOpenSessions(Guid except) => 
            ("delete from tblopSession where id != '" + except + "'");

        /// <summary>
        /// Empties the open-transaction table outright, while CloseTran removes the single row that
        /// OpenTran inserted for one id.
        /// </summary>
        internal static string ClearOpenTran() => 
            "delete from tblopTran";

        internal static string CloseTran(Guid id)
        {
            return ("delete from tblopTran where id='" + id + "'");
        }

        /// <summary>
        /// Quote doubling keeps a name containing an apostrophe inside its literal. A null name
        /// concatenates as an empty literal, so it matches no column. The result is a count, where
        /// 0 means the column does not exist.
        /// </summary>
        internal static string ColumnExist(string table, string column) => 
            ("select count(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='" + table?.Replace("'", "''") + "' AND COLUMN_NAME='" + column?.Replace("'", "''") + "'");

        public static string CSLoop() => 
            "select name, id, parent from tblcsDef where deleted=0 order by name";

        /// <summary>
        /// Adds to the existing cr value and does not overwrite it. Under a culture that writes
        /// 1234,5 the invariant formatting still emits 1234.5. A negative amt becomes cr+-5, which
        /// SQL reads as a subtraction. Only an existing row with this Date, acc and csdef changes;
        /// if none exists, zero rows are affected, and InsertDailyTranAcc is the builder that
        /// creates such a row.
        /// </summary>
        public static string DailyTranAddCrAcc(decimal amt, DateTime date, Guid acc, Guid csId) => 
            $"update tbldTranAcc set cr=cr+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and acc='{acc}' and csdef='{csId}'";

        /// <summary>
        /// Same add-to pattern as the account version, but on the item table keyed by item and
        /// godown instead of acc and csdef.
        /// </summary>
        public static string DailyTranAddCrItem(decimal amt, DateTime date, Guid item, Guid godown) => 
            $"update tbldTranItem set cr=cr+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and item='{item}' and godown='{godown}'";

        /// <summary>
        /// The debit counterpart of DailyTranAddCrAcc: same key, but dr grows instead of cr.
        /// </summary>
        public static string DailyTranAddDrAcc(decimal amt, DateTime date, Guid acc, Guid csId) => 
            $"update tbldTranAcc set dr=dr+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and acc='{acc}' and csdef='{csId}'";

        /// <summary>
        /// The debit counterpart of DailyTranAddCrItem on the item and godown key.
        /// </summary>
        public static string DailyTranAddDrItem(decimal amt, DateTime date, Guid item, Guid godown) => 
            $"update tbldTranItem set dr=dr+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and item='{item}' and godown='{godown}'";

        /// <summary>
        /// No WHERE clause, so every outstanding-document row is removed.
        /// </summary>
        public static string DeleteAllOSDoc() => 
            "delete from tblosDoc";

        public static string DeleteCSDefSplit(Guid accgrpid) => 
            ("delete from tblcsDefSplit where accgrp='" + accgrpid + "'");

        /// <summary>
        /// This method and its neighbours for the daily and monthly account, item and register
        /// tables each clear an entire summary table with no filter.
        /// </summary>
        public static string DeleteDAccTransactions() => 
            "delete from tbldTranAcc";

        public static string DeleteDItemTransactions() => 
            "delete from tbldTranItem";

        public static string DeleteDRegTransactions() => 
            "delete from tbldTranReg";

        /// <summary>
        /// Removes one forced-balance row by its id; the GetForcedBal methods below build filters
        /// over the same table by godown, item and date.
        /// </summary>
        public static string DeleteForcedBalance(Guid id) => 
            ("delete from tblfrcBal where id='" + id + "'");

        /// <summary>
        /// This overload removes only the rate row whose fromDate matches exactly. The overload
        /// below removes every rate row for the object.
        /// </summary>
        public static string DeleteGSTRates(Guid objId, DateTime fromDate) => 
            $"delete from tblgstRates where objId='{objId}' and fromDate='{fromDate.ToString("yyyyMMdd")}'";

        public static string DeleteGSTRates(Guid objId) => 
            ("delete from tblgstRates where objId='" + objId + "'");

        public static string DeleteImpStatPending(Guid acc) => 
            ("delete from tblStatImpPending where acc='" + acc + "'");

        /// <summary>
        /// Removes the opening quantity for one item in one godown. The Guid overload below removes
        /// the item's rows in every godown.
        /// </summary>
        public static string DeleteItemOpBalVal(ItemOpQtyInfo info) => 
            $"delete from tblItemOpQty where item='{info.item}' and godown='{info.godown}'";

        public static string DeleteItemOpBalVal(Guid item) => 
            ("delete from tblItemOpQty where item='" + item + "'");

        public static string DeleteLocksForCompany() => 
            "delete from tblobjLock";

        /// <summary>
        /// Removes every lock row held on one object, whichever instance took it.
        /// </summary>
        public static string DeleteLockObj(Guid objid) => 
            ("delete from tblobjLock where objid='" + objid + "'");

        public static string DeleteMAccTransactions() => 
            "delete from tblmTranAcc";

        public static string DeleteMItemTransactions() => 
            "delete from tblmTranItem";

        public static string DeleteMRegTransactions() => 
            "delete from tblmTranReg";

        /// <summary>
        /// Keyed on the row id, not on plid, so it deletes a single price entry and not a whole
        /// price list.
        /// </summary>
        public static string DeletePriceData(Guid priceid) => 
            ("delete from tblplData where id='" + priceid + "'");

        /// <summary>
        /// Matches on procId, so it deletes every entry row belonging to one process, not a single
        /// entry.
        /// </summary>
        public static string DeleteProdProcDet(Guid id) => 
            ("delete from tblProdProcEntry where procId='" + id + "'");

        public static string DeleteScript(Guid id)
        {
            return ("delete from tblscript where id='" + id + "'");
        }

        /// <summary>
        /// A hard delete of all split rows of one voucher, with no deleted-flag check.
        /// </summary>
        public static string DeleteSplitsForVouchers(Guid VouId)
        {
            return ("delete from tblaSplit where VouId='" + VouId + "'");
        }

        public static string DeleteTaxGropupEntries(Guid taxGroup) => 
            ("delete from tblTaxGroupEntry where taxGroup='" + taxGroup + "'");

        /// <summary>
        /// Deletes a series' counter rows, limited to the counter dates derived from ctrDates. Each
        /// date is first mapped through vnumSerList.GetCounterDate with the series' resetType. Two
        /// dates may map to the same counter date and produce a repeated OR term, which does not
        /// change the result. With two dates the text ends "serId='…' and (date='…' or date='…')".
        /// With an empty list no date filter is added and every counter of the series is deleted.
        /// </summary>
        public static string DeleteVnumCtr(vnumSerInfo series, List<DateTime> ctrDates)
        {
            string str = "delete from tblvnumCtr where serId='" + series.id + "'";
            string str2 = "";
            foreach (DateTime date in ctrDates)
            {
                DateTime counterDate = vnumSerList.GetCounterDate(series.resetType, date);
                // The separator goes in only once a term already exists, so the joined text never
                // starts or ends with " or ".
                if (str2 != "")
                {
                    str2 = str2 + " or ";
                }
                str2 = str2 + "date='" + Util.DateToStoreFmt(counterDate) + "'";
            }
            // The parentheses are needed because AND binds tighter than OR. Without them only the
            // first date would be tied to serId, and the remaining date terms would match every
            // series.
            if (str2 != "")
            {
                str = str + " and (" + str2 + ")";
            }
            return str;
        }

        /// <summary>
        /// Subtracts amt from the batch quantity; IncreseBatchBalance is the adding twin. Neither
        /// checks for the quantity going below zero.
        /// </summary>
        public static string DereseeBatchBalance(decimal amt, Guid batch) => 
            $"update tblBatch set qty=qty-{amt.ToString(CultureInfo.InvariantCulture)} where id='{batch}'";

        /// <summary>
        /// Looks up posted, non-canceled, non-deleted vouchers of one sysType on one exact date.
        /// More than one id can come back.
        /// </summary>
        internal static string FindSysJV(Guid sysType, DateTime date) => 
            ("select id from tblVouHeader where deleted=0 and IsUnposted=0 and IsCanceled=0 and sysType='" + sysType + "' and date='" + date.ToString("yyyyMMdd") + "'");

        /// <summary>
        /// The parentheses keep deleted=0 applying to both address columns. A voucher that uses the
        /// same address for shipping and billing is counted once.
        /// </summary>
        public static string GetAddressCountInVou(Guid addrId) => 
            $"select count(*) from tblVouHeader where deleted=0 and (shipAddr='{addrId}' or billAddr='{addrId}')";

        /// <summary>
        /// The braces hold integer constants, so the text reads type=4 or type=17. The cut-off date
        /// goes through Util.DateToStoreFmt, and every matching voucher header on or after it gets
        /// the purchase spType id.
        /// </summary>
        internal static string GetApplyGSTPurcType() => 
            $"update tblVouHeader set spType='{GARTEVEX.Core.ObjList.spTypeList.spIdGstPurc}' where (type={4} or type={17}) and date >= '{Util.DateToStoreFmt(new DateTime(2017, 7, 1))}'";

        /// <summary>
        /// The sale counterpart: types 6 and 16 get spTypeList.spIdGstSale from the same cut-off
        /// date onward.
        /// </summary>
        internal static string GetApplyGSTSaleType() => 
            $"update tblVouHeader set spType='{GARTEVEX.Core.ObjList.spTypeList.spIdGstSale}' where (type={6} or type={16}) and date >= '{Util.DateToStoreFmt(new DateTime(2017, 7, 1))}'";

        /// <summary>
        /// Both date bounds are inclusive. Unlike the plain count it keeps only canceled rows
        /// (IsCanceled=1), and it does not look at IsUnposted.
        /// </summary>
        public static string GetCanceledVocherCount(DateTime from, DateTime to, int type, Guid cvId) => 
            $"select count(*) from tblVouHeader where deleted=0 and IsCanceled=1 and date>='{from.ToString("yyyyMMdd")}' and date<='{to.ToString("yyyyMMdd")}' and type={type} and cvId='{cvId}'";

        /// <summary>
        /// Returns only a condition without the WHERE keyword or a leading connective, for a caller
        /// that supplies the rest of the statement.
        /// </summary>
        public static string GetCSDefSplit(Guid accgrpid)
        {
            return ("accgrp='" + accgrpid + "'");
        }

        /// <summary>
        /// The bool becomes 1 or 0 because the isSale column is compared as a number.
        /// </summary>
        internal static string GetDefAccountForItem(bool isSale, Guid idItem) => 
            $"select acc from tbldefItemAcc where isSale={(isSale ? 1 : 0)} and item='{idItem}'";

        /// <summary>
        /// Like the fragments below it, this is a bare condition with no leading "and".
        /// </summary>
        public static string GetForcedBalForDayAndGodown(Guid godown, DateTime date) => 
            $"godown='{godown}' and date='{date.ToString("yyyyMMdd")}'";

        public static string GetForcedBalForGodown(Guid godown) => 
            ("godown='" + godown + "'");

        public static string GetForcedBalForItem(Guid item) => 
            ("item='" + item + "'");

        /// <summary>
        /// An empty godown means all godowns, so the godown condition is dropped. The fragment
        /// already ends with "order by date", so a caller can only place it last and cannot add
        /// conditions after it.
        /// </summary>
        public static string GetForcedTransactionsForItemLedger(Guid item, Guid godown, dateRange dr)
        {
            if (godown == Guid.Empty)
            {
                return $"item='{item}' and date>='{dr.From.ToString("yyyyMMdd")}' and date<='{dr.To.ToString("yyyyMMdd")}' order by date";
            }
            return $"item='{item}' and godown='{godown}' and date>='{dr.From.ToString("yyyyMMdd")}' and date<='{dr.To.ToString("yyyyMMdd")}' order by date";
        }

        public static string GetImpStatPending(Guid acc)
        {
            // Ordering by lineOrder returns the pending lines in their stored sequence.
            return ("select line from tblStatImpPending where acc='" + acc + "' order by lineOrder");
        }

        /// <summary>
        /// The parameters arrive as item, unit, party, but the args array is built party, item,
        /// unit to fit placeholders {0}, {1} and {2}. Reordering either side without the other
        /// swaps the filters.
        /// </summary>
        public static string GetLastPurchasePrice(Guid item, Guid unit, Guid party)
        {
            object[] args = new object[] { party, item, unit };
            return string.Format("select purc, purcdate from tbllastPrice where party='{0}' and item='{1}' and unit='{2}'", args);
        }

        /// <summary>
        /// Same placeholder mapping as the purchase version, but it reads the sale and saledate
        /// columns of the same row.
        /// </summary>
        public static string GetLastSalePrice(Guid item, Guid unit, Guid party)
        {
            object[] args = new object[] { party, item, unit };
            return string.Format("select sale, saledate from tbllastPrice where party='{0}' and item='{1}' and unit='{2}'", args);
        }

        /// <summary>
        /// Counts only locked vouchers that are also posted and not canceled, within the inclusive
        /// date range, type and cvId.
        /// </summary>
        public static string GetLockedVocherCount(DateTime from, DateTime to, int type, Guid cvId) => 
            $"select count(*) from tblVouHeader where deleted=0 and IsUnposted=0 and IsCanceled=0 and date>='{from.ToString("yyyyMMdd")}' and date<='{to.ToString("yyyyMMdd")}' and locked=1 and type={type} and cvId='{cvId}'";

        /// <summary>
        /// Reads the sale column of the price list whose id plHeaderList.MRPPrListId holds at call
        /// time.
        /// </summary>
        public static string GetPurcMRP(Guid item, Guid unit) => 
            $"select sale from tblplData where plid='{plHeaderList.MRPPrListId}' and item ='{item}' and unit='{unit}'";

        /// <summary>
        /// Reads from a chosen price list by plid; the Sep variants below read per-party prices
        /// from tblplSepData instead.
        /// </summary>
        public static string GetPurchasePrice(Guid plId, Guid item, Guid unit) => 
            $"select purc from tblplData where plid='{plId}' and item ='{item}' and unit='{unit}'";

        /// <summary>
        /// Reads the sale column of the list given by plHeaderList.MRPPrListId, the same as
        /// GetPurcMRP.
        /// </summary>
        public static string GetSaleMRP(Guid item, Guid unit) => 
            $"select sale from tblplData where plid='{plHeaderList.MRPPrListId}' and item ='{item}' and unit='{unit}'";

        public static string GetSalePrice(Guid plId, Guid item, Guid unit) => 
            $"select sale from tblplData where plid='{plId}' and item ='{item}' and unit='{unit}'";

        /// <summary>
        /// Keyed by party instead of price-list id, so each party can carry its own purchase rate
        /// for an item and unit.
        /// </summary>
        public static string GetSepPurchasePrice(Guid party, Guid item, Guid unit) => 
            $"select purc from tblplSepData where party='{party}' and item ='{item}' and unit='{unit}'";

        public static string GetSepSalePrice(Guid party, Guid item, Guid unit) => 
            $"select sale from tblplSepData where party='{party}' and item ='{item}' and unit='{unit}'";

        /// <summary>
        /// The split string literals join into tblVouHeader. The count filters on the voucher
        /// header's deleted flag only, not on the split's own flag.
        /// </summary>
        public static string GetSplitCountForTaxCalc(Guid taxcalcid)
        {
            return ("select count(*) from tblaSplit, tblVouHeader where tblaSplit.VouId = tblVouHeader.id and tblVou" + "Header.deleted=0 and taxcalc='" + taxcalcid + "'");
        }

        /// <summary>
        /// Counts unposted vouchers regardless of their canceled flag.
        /// </summary>
        public static string GetUnpostedVocherCount(DateTime from, DateTime to, int type, Guid cvId) => 
            $"select count(*) from tblVouHeader where deleted=0 and IsUnposted=1 and date>='{from.ToString("yyyyMMdd")}' and date<='{to.ToString("yyyyMMdd")}' and type={type} and cvId='{cvId}'";

        public static string GetUsedTaxCat() => 
            "select distinct TaxCat from tblItem where deleted=0";

        /// <summary>
        /// Counts SQL Server process rows on the named database for one login; dbid &gt; 0 excludes
        /// process rows with a zero database id. Both strings have their quotes doubled before
        /// insertion.
        /// </summary>
        internal static string GetUserListQuery(string currentDatabase, string userId) => 
            ("SELECT COUNT (*) FROM sys.sysprocesses WHERE dbid > 0 and DB_NAME(dbid) = '" + currentDatabase?.Replace("'", "''") + "' and loginame = '" + userId?.Replace("'", "''") + "'");

        /// <summary>
        /// Reads the counter for one series and counter date. IncrimentVnumCtr adds one to it and
        /// UpdateVnumCtr overwrites it; all three match on the same date and serId pair.
        /// </summary>
        public static string GetVnumCtr(DateTime ctrDate, Guid serId) => 
            $"select ctr from tblvnumCtr where date='{ctrDate.ToString("yyyyMMdd")}' and serId='{serId}'";

        /// <summary>
        /// Counts posted, non-canceled vouchers of every type within the inclusive date range.
        /// </summary>
        public static string GetVocherCount(DateTime from, DateTime to) => 
            ("select count(*) from tblVouHeader where deleted=0 and IsUnposted=0 and IsCanceled=0 and date>='" + from.ToString("yyyyMMdd") + "' and date<='" + to.ToString("yyyyMMdd") + "'");

        public static string GetVocherCount(DateTime from, DateTime to, int type, Guid cvId) => 
            $"select count(*) from tblVouHeader where deleted=0 and IsUnposted=0 and IsCanceled=0 and date>='{from.ToString("yyyyMMdd")}' and date<='{to.ToString("yyyyMMdd")}' and type={type} and cvId='{cvId}'";

        /// <summary>
        /// Same join as GetSplitCountForTaxCalc but filtered on acc. Each matching split counts
        /// separately, so a voucher with two splits on the account adds 2.
        /// </summary>
        public static string GetVouCountForAccount(Guid accid)
        {
            return ("select count(*) from tblaSplit, tblVouHeader where tblaSplit.VouId = tblVouHeader.id and tb" + "lVouHeader.deleted=0 and acc='" + accid + "'");
        }

        public static string GetVouCountForGodown(Guid godownid) => 
            ("select count(*) from tblaSplit, tblVouHeader where tblaSplit.VouId = tblVouHeader.id and tblVouHeader.deleted=0 and godown='" + godownid + "'");

        public static string GetVouCountForItem(Guid itemid) => 
            ("select count(*) from tblaSplit, tblVouHeader where tblaSplit.VouId = tblVouHeader.id and tblVouHeader.deleted=0 and item='" + itemid + "'");

        /// <summary>
        /// Runs over every address row with no filter, making stored gstnNum values uppercase.
        /// </summary>
        internal static string GstinUpperAddr() => 
            "update tblAddress set gstnNum=upper(gstnNum)";

        internal static string GstinUpperCompany() => 
            "update tblCompany set gstnNum=upper(gstnNum)";

        /// <summary>
        /// Physically removes the row, whereas RemoveEmptyTaxEntries only sets the deleted flag on
        /// its rows.
        /// </summary>
        internal static string HardDeleteSplit(Guid id) => 
            ("delete from tblaSplit where id='" + id + "'");

        public static string IGroupLoop() => 
            "select name, id, parent, descr from tblIGroup where deleted=0 order by name";

        /// <summary>
        /// Touches only an existing row; if none exists for the date and series, zero rows change.
        /// </summary>
        public static string IncrimentVnumCtr(DateTime ctrDate, Guid serId) => 
            $"update tblvnumCtr set ctr=ctr+1 where date='{ctrDate.ToString("yyyyMMdd")}' and serId='{serId}'";

        /// <summary>
        /// Adds amt to the batch quantity; the mirror of DereseeBatchBalance.
        /// </summary>
        public static string IncreseBatchBalance(decimal amt, Guid batch) => 
            $"update tblBatch set qty=qty+{amt.ToString(CultureInfo.InvariantCulture)} where id='{batch}'";

        /// <summary>
        /// When DataPath.IsSQLCE is true it reads INFORMATION_SCHEMA.INDEXES by INDEX_NAME;
        /// otherwise it reads SYS.INDEXES by NAME. The flag is read on each call.
        /// </summary>
        internal static string IndexExist(string index) => 
            !DataPath.IsSQLCE ? ("select count(*) FROM SYS.INDEXES WHERE NAME='" + index?.Replace("'", "''") + "'") : ("select count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME='" + index?.Replace("'", "''") + "'");

        /// <summary>
        /// The column list and the values list follow the same order (Date, acc, dr, cr, csdef).
        /// Adding a column means changing both lists in step.
        /// </summary>
        public static string InsertDailyTranAcc(DateTime date, Guid acc, decimal dr, decimal cr, Guid csId) => 
            $"insert into tbldTranAcc (Date, acc, dr, cr, csdef) values ('{date.ToString("yyyyMMdd")}', '{acc}', {dr.ToString(CultureInfo.InvariantCulture)}, {cr.ToString(CultureInfo.InvariantCulture)}, '{csId}')";

        public static string InsertDailyTranItem(DateTime date, Guid item, Guid godown, decimal dr, decimal cr) => 
            $"insert into tbldTranItem (Date, item, dr, cr, godown) values ('{date.ToString("yyyyMMdd")}', '{item}', {dr.ToString(CultureInfo.InvariantCulture)}, {cr.ToString(CultureInfo.InvariantCulture)}, '{godown}')";

        /// <summary>
        /// The register tables key on date and integer type only and hold a single amt column, with
        /// no dr/cr split.
        /// </summary>
        public static string InsertDailyTranReg(DateTime date, int type, decimal amt) => 
            $"insert into tbldTranReg (date, type, amt) values ('{date.ToString("yyyyMMdd")}', {type}, {amt.ToString(CultureInfo.InvariantCulture)})";

        /// <summary>
        /// Same shape as InsertDailyTranAcc, but writes to the monthly account table.
        /// </summary>
        public static string InsertMonthlyTranAcc(DateTime date, Guid acc, decimal dr, decimal cr, Guid csId) => 
            $"insert into tblmTranAcc (Date, acc, dr, cr, csdef) values ('{date.ToString("yyyyMMdd")}', '{acc}', {dr.ToString(CultureInfo.InvariantCulture)}, {cr.ToString(CultureInfo.InvariantCulture)}, '{csId}')";

        public static string InsertMonthlyTranItem(DateTime date, Guid item, Guid godown, decimal dr, decimal cr) => 
            $"insert into tblmTranItem (Date, item, dr, cr, godown) values ('{date.ToString("yyyyMMdd")}', '{item}', {dr.ToString(CultureInfo.InvariantCulture)}, {cr.ToString(CultureInfo.InvariantCulture)}, '{godown}')";

        public static string InsertMonthlyTranReg(DateTime date, int type, decimal amt) => 
            $"insert into tblmTranReg (date, type, amt) values ('{date.ToString("yyyyMMdd")}', {type}, {amt.ToString(CultureInfo.InvariantCulture)})";

        /// <summary>
        /// Returns voucount along with the hierarchy fields, and leaves out soft-deleted items.
        /// </summary>
        public static string ItemLoop() => 
            "select name, voucount, id, parent, taxCat from tblItem where deleted=0 order by name";

        public static string ItemOpBal(Guid item) => 
            ("select OpeningBalance from tblItem where id='" + item + "'");

        /// <summary>
        /// MAX covers unposted and canceled vouchers too, as long as they are not deleted. If there
        /// are no rows at all, SQL returns NULL rather than a row-less result.
        /// </summary>
        public static string LastVoucherDate() => 
            "select max(date) from tblVouHeader where deleted=0";

        /// <summary>
        /// Affects every tblCompany row: it sets the changed flag and adds one to dataVersion on
        /// each call.
        /// </summary>
        public static string MarkCompanyDirty() => 
            "update tblCompany set isChanged=1, dataVersion=dataVersion+1";

        /// <summary>
        /// The braces hold constants, so items whose itemType is 1 become itemType 0 with
        /// isServiceItem=1.
        /// </summary>
        internal static string ModifyServiceItems() => 
            $"update tblItem set itemType={0}, isServiceItem=1 where itemType={1}";

        /// <summary>
        /// The monthly counterpart of DailyTranAddCrAcc, with the same add-to semantics and the
        /// same key columns.
        /// </summary>
        public static string MonthlyTranAddCrAcc(decimal amt, DateTime date, Guid acc, Guid csId) => 
            $"update tblmTranAcc set cr=cr+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and acc='{acc}' and csdef='{csId}'";

        public static string MonthlyTranAddCrItem(decimal amt, DateTime date, Guid item, Guid godown) => 
            $"update tblmTranItem set cr=cr+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and item='{item}' and godown='{godown}'";

        public static string MonthlyTranAddDrAcc(decimal amt, DateTime date, Guid acc, Guid csId) => 
            $"update tblmTranAcc set dr=dr+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and acc='{acc}' and csdef='{csId}'";

        public static string MonthlyTranAddDrItem(decimal amt, DateTime date, Guid item, Guid godown) => 
            $"update tblmTranItem set dr=dr+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and item='{item}' and godown='{godown}'";

        /// <summary>
        /// qty!=0 keeps negative quantities as well as positive ones.
        /// </summary>
        public static string OpenBatchLoop() => 
            "select item, name, id, mfgDate, expDate, qty from tblBatch where qty!=0";

        /// <summary>
        /// startTime comes from the server's GetDate(), so it uses the database clock, not the
        /// client's. With no current session, usr is Guid.Empty and compname is empty. Both text
        /// values have their quotes doubled. CloseTran deletes this row by the same id.
        /// </summary>
        internal static string OpenTran(Guid id, string tranType) => 
            $"insert into tblopTran (id, deleted, startTime, usr, compname, tranType) values ('{id}', {0}, GetDate(), '{(OLHelper.Company.CurSession == null ? Guid.Empty : OLHelper.Company.CurSession.usr)}', '{(OLHelper.Company.CurSession == null ? "" : OLHelper.Company.CurSession.compname)?.Replace("'", "''")}', '{tranType?.Replace("'", "''")}')";

        /// <summary>
        /// Filters outstanding references. An acc filter and, when showClosed is false, osAmt
        /// &lt;&gt; 0 apply only when a party is given. A non-null isCredit replaces that condition
        /// with a sign test, which already excludes zero. For example, party P with isCredit true
        /// gives "... deleted=0 and acc='P' and osAmt &lt; 0". With no party and showClosed false,
        /// zero-balance rows are still returned.
        /// </summary>
        public static string OSBLoop(Guid party, bool? isCredit, bool showClosed)
        {
            string str = null;
            string str2 = null;
            if (party != Guid.Empty)
            {
                str = " and acc='" + party + "'";
                if (!showClosed)
                {
                    str2 = " and osAmt <> 0";
                }
            }
            if (isCredit.HasValue)
            {
                string[] textArray1 = new string[] { " and ", isCredit.Value ? "osAmt < 0" : "osAmt > 0" };
                str2 = string.Concat(textArray1);
            }
            return ("select id, osAmt, acc from tblosbRef where deleted=0" + (str ?? "") + (str2 ?? ""));
        }

        /// <summary>
        /// Unlike OSBLoop, the zero-balance filter applies even when no party is given. acc is
        /// qualified with tblosbRef because tblaSplit also has an acc column. Each row pairs a
        /// reference with one of its splits and that split's voucher header.
        /// </summary>
        public static string OSBLoopFast(Guid party, bool? isCredit, bool showClosed)
        {
            string str = null;
            string str2 = null;
            if (party != Guid.Empty)
            {
                str = " and tblosbRef.acc='" + party + "'";
            }
            if (!showClosed)
            {
                str2 = " and osAmt <> 0";
            }
            if (isCredit.HasValue)
            {
                string[] textArray1 = new string[] { " and ", isCredit.Value ? "osAmt < 0" : "osAmt > 0" };
                str2 = string.Concat(textArray1);
            }
            // str and str2 go between the join conditions and ORDER BY. string.Concat turns a null
            // element into nothing, so leaving a filter unset just omits it. Ordering by reference
            // id and then date keeps one reference's splits together.
            object[] objArray3 = new object[] { "select tblosbRef.id, tblosbRef.osAmt, tblosbRef.acc, splitId, amt,\r\n                tblaSplit.Id, tblaSplit.VouId, tblaSplit.acc, tblaSplit.Amount,\r\n                tblVouHeader.Id as vouId, tblVouHeader.date, tblVouHeader.type, tblVouHeader.remark, tblVouHeader.refer,\r\n                tblVouHeader.vounum, tblVouHeader.partyVounum\r\n\r\n                from tblosbRef, tblosbSplit, tblaSplit, tblVouHeader\r\n                where tblosbRef.id = tblosbSplit.refid\r\n                and tblosbSplit.splitId = tblaSplit.id\r\n                and tblaSplit.vouId = tblVouHeader.id                \r\n             \r\n                and tblosbRef.deleted = 0\r\n                and tblosbSplit.deleted = 0 \r\n\r\n                and tblaSplit.deleted = 0  \r\n                and tblVouHeader.deleted = 0   \r\n                and tblVouHeader.IsUnposted = 0\r\n                and tblVouHeader.IsCanceled = 0 ", str, str2, " order by tblosbRef.id, tblVouHeader.date " };
            return string.Concat(objArray3);
        }

        public static string OSBRefDetails(Guid refId)
        {
            return ("select splitId, amt from tblosbSplit where deleted=0 and refId='" + refId + "'");
        }

        public static string OSDocDelete(Guid id)
        {
            return ("delete from tblosDoc where id='" + id + "'");
        }

        public static string OSDocGetTargVouList(Guid srcSplit)
        {
            return ("select VouId from tblaSplit where srcSplit='" + srcSplit + "' and deleted=0");
        }

        public static string OSDocGetTargVouListAndQty(Guid srcSplit)
        {
            return ("select VouId, qty from tblaSplit where srcSplit='" + srcSplit + "' and deleted=0");
        }

        /// <summary>
        /// Sets adjQty to the given value outright rather than adding to it; ResetOSDAdjQty zeroes
        /// it on every split.
        /// </summary>
        public static string OSDocUpdateAdjAmt(Guid id, decimal adjQty)
        {
            string[] textArray1 = new string[] { "update tblaSplit set adjQty=", adjQty.ToString(CultureInfo.InvariantCulture), " where id='", id.ToString(), "'" };
            return string.Concat(textArray1);
        }

        /// <summary>
        /// Rows with parent equal to the empty Guid are left out. Deleted and inactive addresses
        /// are returned, not filtered, because those columns are part of the result. with(nolock)
        /// reads without taking shared locks.
        /// </summary>
        public static string PartyAddresses() => 
            ("select deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gs" + 
                    "tnNum, partyname, cp, phone, email, inactive from tblAddress with(nolock) where pare" + "nt != '" + Guid.Empty + "'");

        /// <summary>
        /// The plid condition sits in the ON clause, not in WHERE. This keeps every item in the
        /// result, with nulls for items that have no price in that list. Moving it to WHERE would
        /// drop those items.
        /// </summary>
        public static string PrListEditData(Guid prListId)
        {
            return (("select tblItem.id, tblItem.parent, tblplData.id, sale, purc, tblplData.unit from tblItem left join tblplData o" + 
                    "n tblItem.id=tblplData.item") + " and tblplData.plid='" + prListId + "' order by tblItem.name");
        }

        /// <summary>
        /// Takes the single newest rate for the item and voucher type on or before the date, from
        /// live posted vouchers. When several splits share that date, which one TOP 1 returns is
        /// not fixed by this ORDER BY.
        /// </summary>
        internal static string RecentTransactionPrice(Guid itemId, DateTime date, int vouType)
        {
            string[] textArray1 = new string[] { "select top 1 rate from tblaSplit, tblVouHeader where tblaSplit.item='", itemId.ToString(), "' and tblaSplit.VouId=tblVouHeader.id and date <= '", date.ToString("yyyyMMdd"), "' and type=", vouType.ToString(), " and tblVouHeader.deleted=0 and IsUnposted=0 and IsCanceled=0 order by date desc" };
            return string.Concat(textArray1);
        }

        /// <summary>
        /// The due-date range is inclusive. A reminder is returned if the selected user created,
        /// completed or is assigned to it, or if it is public. The user id is read when the text is
        /// built.
        /// </summary>
        public static string ReminderLoop(DateTime from, DateTime to) => 
            $"select deleted, id, createdby, createdon, assignee, subject, duedate, remdDays, ispublic, status, atchobj, atchtype, complitedby, complitedon, closedby, closedon from tblReminder with(nolock) where duedate>='{from.ToString("yyyyMMdd")}' and duedate<='{to.ToString("yyyyMMdd")}' and (createdby='{OLManager.Users.SelectedUserId}' or complitedby='{OLManager.Users.SelectedUserId}' or assignee='{OLManager.Users.SelectedUserId}' or isPublic=1) order by duedate";

        /// <summary>
        /// Soft-deletes splits whose entryType is 2 and whose Amount is exactly zero, across every
        /// voucher.
        /// </summary>
        public static string RemoveEmptyTaxEntries() => 
            $"update tblaSplit set deleted={1} where entryType={2} and Amount=0";

        /// <summary>
        /// Clears the category reference on accounts by setting it to the empty Guid, so no account
        /// row keeps pointing at catId.
        /// </summary>
        internal static string RemoveTaxCatIdFromAccounts(Guid catId) => 
            ("update tblAccount set taxCat='" + Guid.Empty + "' where taxCat='" + catId + "'");

        internal static string RemoveTaxCatIdFromItems(Guid catId) => 
            ("update tblItem set taxCat='" + Guid.Empty + "' where taxCat='" + catId + "'");

        /// <summary>
        /// Moves every voucher header from one spType to another in a single statement.
        /// </summary>
        internal static string ReplaseSPSype(Guid idSrc, Guid idTarget) => 
            ("update tblVouHeader set spType='" + idTarget + "' where spType='" + idSrc + "'");

        public static string ResetBatchBalances() => 
            "update tblBatch set qty=0";

        public static string ResetOSBIds() => 
            "update tblosbRef set osAmt=0";

        public static string ResetOSDAdjQty() => 
            "update tblaSplit set adjQty=0";

        public static string ResetOSDIds()
        {
            // The char literal closes the quote that opens before Guid.Empty, so every header's
            // osdoc becomes the empty Guid.
            return ("update tblVouHeader set osdoc='" + Guid.Empty + '\'');
        }

        /// <summary>
        /// No WHERE clause, so every user row gets password=0.
        /// </summary>
        internal static string ResetPasswords() => 
            "update tblUser set password=0";

        /// <summary>
        /// Overwrites the settings column on every tblCompany row. Quotes are doubled first, and a
        /// null argument stores an empty string.
        /// </summary>
        public static string SaveSettings(string settings) => 
            $"update tblCompany set settings='{settings?.Replace("'", "''")}'";

        /// <summary>
        /// Sums dr and cr per account over the inclusive date range. An account with no rows in the
        /// range is absent rather than zero.
        /// </summary>
        public static string SelectDailyTran(DateTime from, DateTime to) => 
            $"select acc, sum(dr), sum(cr) from tbldTranAcc where Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}' group by acc";

        public static string SelectDailyTranAcc(Guid acc, DateTime from, DateTime to) => 
            $"select dr, cr from tbldTranAcc where acc='{acc}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        public static string SelectDailyTranAccCs(Guid acc, Guid csdef, DateTime from, DateTime to) => 
            $"select dr, cr from tbldTranAcc where acc='{acc}' and csdef='{csdef}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// whereClause is pasted right after acc's closing quote, with no space or "and" added. It
        /// must therefore begin with its own " and ...", and an empty string adds no filter.
        /// </summary>
        public static string SelectDailyTranAccCsGrp(Guid acc, string whereClause, DateTime from, DateTime to) => 
            $"select dr, cr from tbldTranAcc where acc='{acc}'{whereClause} and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// Groups by csdef instead of acc, giving one debit/credit total per csdef over the range.
        /// </summary>
        public static string SelectDailyTranAllCS(DateTime from, DateTime to) => 
            $"select csdef, sum(dr), sum(cr) from tbldTranAcc where Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}' group by csdef";

        public static string SelectDailyTranCs(Guid csdef, DateTime from, DateTime to) => 
            $"select dr, cr from tbldTranAcc where csdef='{csdef}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// The fragment from VouDef.sqlAccountingTypes is placed directly before "and" with nothing
        /// in between, so its own text decides the spacing.
        /// </summary>
        public static string SelectDailyTranDB(DateTime from, DateTime to) => 
            $"select amt from tbldTranReg where {VouDef.sqlAccountingTypes}and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// An empty godown drops the godown condition, so the rows cover the item in every godown.
        /// </summary>
        public static string SelectDailyTranItem(Guid item, Guid godown, DateTime from, DateTime to)
        {
            if (godown == Guid.Empty)
            {
                return $"select dr, cr from tbldTranItem where item='{item}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";
            }
            return $"select dr, cr from tbldTranItem where item='{item}' and godown = '{godown}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";
        }

        /// <summary>
        /// Returns the raw amt rows for one type; the caller receives them unsummed.
        /// </summary>
        public static string SelectDailyTranReg(int type, DateTime from, DateTime to) => 
            $"select amt from tbldTranReg where type={type} and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        public static string SelectDailyTranWithDateAcc(Guid acc, DateTime from, DateTime to) => 
            $"select Date, dr, cr from tbldTranAcc where acc='{acc}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// Same godown rule as SelectDailyTranItem: Guid.Empty means all godowns.
        /// </summary>
        public static string SelectForcedTrans(Guid item, Guid godown, DateTime from, DateTime to)
        {
            if (godown == Guid.Empty)
            {
                return $"select ftran from tblfrcBal where item='{item}' and date >= '{from.ToString("yyyyMMdd")}' and date <= '{to.ToString("yyyyMMdd")}'";
            }
            return $"select ftran from tblfrcBal where item='{item}' and godown = '{godown}' and date >= '{from.ToString("yyyyMMdd")}' and date <= '{to.ToString("yyyyMMdd")}'";
        }

        /// <summary>
        /// The monthly versions mirror the daily ones on the tblm tables. Both date bounds are
        /// compared against the stored Date values as yyyyMMdd text.
        /// </summary>
        public static string SelectMonthlyTran(DateTime from, DateTime to) => 
            $"select acc, sum(dr), sum(cr) from tblmTranAcc where Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}' group by acc";

        public static string SelectMonthlyTranAcc(Guid acc, DateTime from, DateTime to) => 
            $"select dr, cr from tblmTranAcc where acc='{acc}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        public static string SelectMonthlyTranAccCs(Guid acc, Guid csdef, DateTime from, DateTime to) => 
            $"select dr, cr from tblmTranAcc where acc='{acc}' and csdef='{csdef}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// Same verbatim whereClause placement as the daily grouped version.
        /// </summary>
        public static string SelectMonthlyTranAccCsGrp(Guid acc, string whereClause, DateTime from, DateTime to) => 
            $"select dr, cr from tblmTranAcc where acc='{acc}'{whereClause} and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        public static string SelectMonthlyTranAllCS(DateTime from, DateTime to) => 
            $"select csdef, sum(dr), sum(cr) from tblmTranAcc where Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}' group by csdef";

        public static string SelectMonthlyTranCs(Guid csdef, DateTime from, DateTime to) => 
            $"select dr, cr from tblmTranAcc where csdef='{csdef}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// Here a space separates the VouDef.sqlAccountingTypes fragment from "and".
        /// </summary>
        public static string SelectMonthlyTranDB(DateTime from, DateTime to) => 
            $"select amt from tblmTranReg where {VouDef.sqlAccountingTypes} and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// Monthly counterpart of SelectDailyTranItem, with the same empty-godown rule.
        /// </summary>
        public static string SelectMonthlyTranItem(Guid item, Guid godown, DateTime from, DateTime to)
        {
            if (godown == Guid.Empty)
            {
                return $"select dr, cr from tblmTranItem where item='{item}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";
            }
            return $"select dr, cr from tblmTranItem where item='{item}' and godown = '{godown}' and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";
        }

        public static string SelectMonthlyTranReg(int type, DateTime from, DateTime to) => 
            $"select amt from tblmTranReg where type={type} and Date >= '{from.ToString("yyyyMMdd")}' and Date <= '{to.ToString("yyyyMMdd")}'";

        /// <summary>
        /// Only the inactive flag changes; the address row itself stays.
        /// </summary>
        public static string SetAddrActive(Guid addrId) => 
            ("update tblAddress set inactive=0 where id='" + addrId + "'");

        public static string SetAddrInactive(Guid addrId) => 
            ("update tblAddress set inactive=1 where id='" + addrId + "'");

        /// <summary>
        /// Sorted newest first, so the first row is the latest balance on or before ason. All
        /// earlier rows follow it.
        /// </summary>
        public static string StockBal(Guid acc, DateTime ason) => 
            ("select bal from tblStockBal where date<='" + ason.ToString("yyyyMMdd") + "' and acc='" + acc + "' order by date desc");

        /// <summary>
        /// Returns a count; 0 means the named table is absent. The name has its quotes doubled.
        /// </summary>
        internal static string TableExist(string table) => 
            ("select count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='" + table?.Replace("'", "''") + "'");

        /// <summary>
        /// Adds to an existing register row; an absent date and type pair changes nothing, and
        /// InsertDailyTranReg creates such a row.
        /// </summary>
        public static string UpdateDailyTranReg(decimal amt, DateTime date, int type) => 
            $"update tbldTranReg set amt=amt+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and type={type}";

        /// <summary>
        /// Only updates an existing mapping row; GetDefAccountForItem reads the same isSale and
        /// item key.
        /// </summary>
        internal static string UpdateDefAccForItem(bool isSale, Guid idItem, Guid idAcc) => 
            $"update tbldefItemAcc set acc='{idAcc}' where isSale={(isSale ? 1 : 0)} and item='{idItem}'";

        /// <summary>
        /// Only the purchase rate and date change; the sale columns in the same row stay as they
        /// are.
        /// </summary>
        public static string UpdateLastPurchasePrice(Guid item, Guid unit, Guid party, decimal rate, DateTime date) => 
            $"update tbllastPrice set purc={rate.ToString(CultureInfo.InvariantCulture)}, purcdate='{date.ToString("yyyyMMdd")}' where party='{party}' and item='{item}' and unit='{unit}'";

        public static string UpdateLastSalePrice(Guid item, Guid unit, Guid party, decimal rate, DateTime date) => 
            $"update tbllastPrice set sale={rate.ToString(CultureInfo.InvariantCulture)}, saledate='{date.ToString("yyyyMMdd")}' where party='{party}' and item='{item}' and unit='{unit}'";

        public static string UpdateMonthlyTranReg(decimal amt, DateTime date, int type) => 
            $"update tblmTranReg set amt=amt+{amt.ToString(CultureInfo.InvariantCulture)} where Date='{date.ToString("yyyyMMdd")}' and type={type}";

        /// <summary>
        /// amt is added to osAmt with its sign, so a negative amount lowers the outstanding
        /// balance.
        /// </summary>
        public static string UpdateOsbRef(decimal amt, Guid refId) => 
            $"update tblosbRef set osAmt=osAmt+{amt.ToString(CultureInfo.InvariantCulture)} where id='{refId}'";

        /// <summary>
        /// Overwrites the purchase rate for one item and unit in one list; nothing happens if the
        /// row is missing.
        /// </summary>
        public static string UpdatePurchasePrice(Guid item, Guid unit, Guid prListId, decimal rate) => 
            $"update tblplData set purc={rate.ToString(CultureInfo.InvariantCulture)} where plid='{prListId}' and item='{item}' and unit='{unit}'";

        public static string UpdateSalePrice(Guid item, Guid unit, Guid prListId, decimal rate) => 
            $"update tblplData set sale={rate.ToString(CultureInfo.InvariantCulture)} where plid='{prListId}' and item='{item}' and unit='{unit}'";

        /// <summary>
        /// Sets the counter to nextNum outright, in contrast to IncrimentVnumCtr.
        /// </summary>
        public static string UpdateVnumCtr(DateTime ctrDate, Guid serId, int nextNum) => 
            $"update tblvnumCtr set ctr={nextNum} where date='{ctrDate.ToString("yyyyMMdd")}' and serId='{serId}'";

        /// <summary>
        /// Gives the latest date of a live, posted voucher touching the account within the
        /// inclusive range, or no row at all.
        /// </summary>
        public static string VouEnteredUpto(DateTime from, DateTime to, Guid accId)
        {
            string[] textArray1 = new string[] { "select top 1 date from tblVouHeader h, \r\n                    tblaSplit a where h.id = a.VouId and a.acc = '", accId.ToString(), "'\r\n                    and date>='", from.ToString("yyyyMMdd"), "' and date<='", to.ToString("yyyyMMdd"), "' and h.deleted=0 and h.IsUnposted=0 and h.IsCanceled=0 order by date desc" };
            return string.Concat(textArray1);
        }

        /// <summary>
        /// The left join keeps vouchers that have no custom-field rows, with nulls in the c
        /// columns. A voucher with several custom fields appears once per field. Ordering by v.id
        /// keeps those rows adjacent. Deleted vouchers are returned along with their flag.
        /// </summary>
        public static string VoucherCFLoop(DateTime from, DateTime to) => 
            ("select v.deleted, v.id, v.date, v.vounum, v.type, v.cusdata, v.remark, v.refer, v.note, c.delet" + 
                    "ed as cfdeleted, c.id as cid, c.cfId, c.docId, c.val from tblVouHeader v left join tblCFData c on" + " v.id=c.docId where v.date>='" + from.ToString("yyyyMMdd") + "' and v.date<='" + to.ToString("yyyyMMdd") + "' order by v.id, v.date");

        /// <summary>
        /// No WHERE clause, so deleted, unposted and canceled headers all come back.
        /// </summary>
        public static string VoucherLoopAll() => 
            "select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) order by date";

        /// <summary>
        /// createdon breaks ties between vouchers on the same date.
        /// </summary>
        public static string VoucherLoop(DateTime from, DateTime to) => 
            $"select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) where date>='{from.ToString("yyyyMMdd")}' and date<='{to.ToString("yyyyMMdd")}' order by date, createdon";

        public static string VoucherLoop(DateTime from, DateTime to, int voutype) => 
            $"select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) where date>='{from.ToString("yyyyMMdd")}' and date<='{to.ToString("yyyyMMdd")}' and type={voutype} order by date";

        /// <summary>
        /// Joins the type numbers with OR inside parentheses; for {4, 6} the condition reads
        /// (type=4 or type=6).
        /// </summary>
        public static string VoucherLoop(DateTime from, DateTime to, int[] voutypes)
        {
            string str = "";
            foreach (int num in voutypes)
            {
                if (str == "")
                {
                    str = str + "type=" + num;
                    continue;
                }
                str = str + " or type=" + num;
            }
            return ("select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, r" + 
                    "efer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, bi" + "llAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) where date>='" + from.ToString("yyyyMMdd") + "' and date<='" + to.ToString("yyyyMMdd") + "' and (" + str + ") order by date");
        }

        public static string VoucherLoop(DateTime from, DateTime to, int voutype, Guid cvId) => 
            $"select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) where date>='{from.ToString("yyyyMMdd")}' and date<='{to.ToString("yyyyMMdd")}' and type={voutype} and cvId='{cvId}' order by date";

        /// <summary>
        /// DISTINCT collapses a voucher that has several splits on the account into one row. note
        /// is converted to nvarchar(4000), so longer notes come back truncated. Deleted rows are
        /// not filtered out.
        /// </summary>
        public static string VoucherLoop(DateTime from, DateTime to, Guid accId)
        {
            string[] textArray1 = new string[] { "select distinct h.deleted, locked, h.id, date, h.createdon, h.createdby, editon, editdby, vounum, type, h.remark, refer, convert(nvarchar(4000), note) note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader h, \r\n                    tblaSplit a where h.id = a.VouId and a.acc = '", accId.ToString(), "'\r\n                    and date>='", from.ToString("yyyyMMdd"), "' and date<='", to.ToString("yyyyMMdd"), "' order by date, createdon" };
            return string.Concat(textArray1);
        }

        /// <summary>
        /// Each entry adds "(type=… and cvId='…')" joined by OR, and each range adds an inclusive
        /// date pair joined by OR; the two groups are then ANDed. With one type and two ranges:
        /// (type) and (range1 or range2).
        /// </summary>
        public static string VoucherLoopRenumer(List<VoucherType> vtype, List<dateRange> drange)
        {
            string str = "";
            foreach (VoucherType type in vtype)
            {
                if (str != "")
                {
                    str = str + " or ";
                }
                object[] objArray1 = new object[] { str, "(type=", type.vouType, " and cvId='", type.cvId, "')" };
                str = string.Concat(objArray1);
            }
            string str2 = "";
            foreach (dateRange range in drange)
            {
                if (str2 != "")
                {
                    str2 = str2 + " or ";
                }
                string[] textArray1 = new string[] { str2, "(date >= '", range.From.ToString("yyyyMMdd"), "' and date <= '", range.To.ToString("yyyyMMdd"), "')" };
                str2 = string.Concat(textArray1);
            }
            // With no date ranges the date group is left out entirely, so every voucher of the
            // listed types qualifies.
            if (str2 == "")
            {
                return ("select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, re" + 
                        "mark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shi" + "pAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) where (" + str + ") order by date");
            }
            return ("select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, re" + 
                    "mark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shi" + "pAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) where (" + str + ") and (" + str2 + ") order by date");
        }
    }
}
