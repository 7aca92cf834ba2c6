/*
 * Reads and writes dated balance records per account in tblStockBal with no cache; each call goes
 * straight to the database. Single-row reads, filtered lists and inserts share one column order,
 * and dates are written as yyyyMMdd text. GetClosingBalance falls back to the account's opening
 * balance when no stored value is found. GetEGListForEditing turns a year of stored balances into
 * a month-end grid, and SaveListAfterEditing writes that grid back, keeping flagged months and
 * removing the rest.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
	/// <summary>
	/// One stored balance of an account as of a date. id identifies the row, and deleted marks a
	/// soft delete.
	/// </summary>
	public class StockBalInfo
	{
		public bool deleted;
		public Guid id;
		public DateTime date;
		public decimal bal;
		public Guid acc;

		/// <summary>
		/// date starts at DataBase.MinDate rather than the DateTime type default.
		/// </summary>
		public void SetDefaults()
		{
			deleted = false;
			id = Guid.Empty;
			date = DataBase.MinDate;
			bal = 0;
			acc = Guid.Empty;
		}

		public StockBalInfo GetCopy()
		{
			StockBalInfo ret = new StockBalInfo();

			ret.SetDefaults();
			ret.deleted = deleted;
			ret.id = id;
			ret.date = date;
			ret.bal = bal;
			ret.acc = acc;

			return ret;
		}
	}

	public class StockBalList
	{
		/* flds without ID contains all the inputs required to create a new object	*/
		public const string getItemSQL = "select deleted, id, date, bal, acc from tblStockBal where id='{0}'";
		/// <summary>
		/// Placeholders follow addSQL's argument order, with {1} (id) moved into the where clause,
		/// so both statements share one argument list.
		/// </summary>
		private const string updateSQL = "update tblStockBal set deleted={0}, date='{2}', bal={3}, acc='{4}' where id='{1}'";
		private const string addSQL = "insert into tblStockBal (deleted, id, date, bal, acc) values ({0}, '{1}', '{2}', {3}, '{4}')";

		/* do not change unless you know what you are doing	*/
		public const string readListSQL = "select deleted, id, date, bal, acc from tblStockBal with(nolock)";
		public const string readListSQLDefLockOpt = "select deleted, id, date, bal, acc from tblStockBal";

		/* works with DataBase.Reader to get an object from the reader	*/
		public StockBalInfo GetFromReader(DbDataReader rs, bool includeDeleted)
		{
			// Skips deleted rows unless includeDeleted is set, consuming them, and returns null
			// once the reader is exhausted.
			while(rs.Read()) {
				StockBalInfo info = new StockBalInfo();
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.date = (DateTime) rs[2];
				info.bal = (decimal) rs[3];
				info.acc = (Guid) rs[4];
				if(includeDeleted || (!info.deleted)) {
					return info;
				}
			}
			return null;
		}

		/* works with DataBase.Reader to get an object from the reader	*/
		public bool GetFromReader(DbDataReader rs, StockBalInfo info, bool includeDeleted)
		{
			// Fills the caller's instance with the same filter. On false, info holds the last row
			// read, if any was read.
			while(rs.Read()) {
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.date = (DateTime) rs[2];
				info.bal = (decimal) rs[3];
				info.acc = (Guid) rs[4];
				if(includeDeleted || (!info.deleted)) {
					return true;
				}
			}
			return false;
		}

		public StockBalInfo GetFromReader(DbDataReader rs)
		{
			// No deleted filter: returns the next row, or null at the end.
			while(rs.Read()) {
				StockBalInfo info = new StockBalInfo();
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.date = (DateTime) rs[2];
				info.bal = (decimal) rs[3];
				info.acc = (Guid) rs[4];
				return info;
			}
			return null;
		}

		/* Returns the object whose id matches with the specified id else null	*/
		public StockBalInfo GetFromDatabase(Guid id)
		{
			DbDataReader rs;
			StockBalInfo info = null;

			rs = DataBase.Reader(string.Format(getItemSQL, id));

			// Only the first row is read, and the reader is closed before returning.
			if(rs.Read()) {
				info = new StockBalInfo();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.date = (DateTime) rs[2];
				info.bal = (decimal) rs[3];
				info.acc = (Guid) rs[4];
			}
			rs.Close();

			return info;
		}

		/* Returns the object id whose name matches with the specified name else Guid.Empty	*/
		public Guid GetIdFromDatabase(string name)
		{
			return DataBase.IdQuery("select id from tblStockBal where name='" + name.Replace("'", "''") + "' and deleted=0");
		}

		/* Write this record back to database	*/
		public void UpdateDatabaseRecord(StockBalInfo info)
		{
			// InvariantCulture keeps a period as the decimal separator in bal whatever the user's
			// locale is.
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.deleted ? 1 : 0, info.id, info.date.ToString("yyyyMMdd"), info.bal, info.acc));
		}

		public void Create()
		{
			DataBase.NonQuery("create table tblStockBal (deleted bit NOT NULL, id uniqueidentifier NOT NULL, date datetime NOT NULL, bal numeric(28,4) NOT NULL, acc uniqueidentifier NOT NULL)");
		}

		/*this is equivalent to deleting the record, deleted records are retained in database	*/
		public void Delete(object obj)
		{
			// Soft delete: the row stays in the table with deleted=1, and GetList leaves it out.
			StockBalInfo info = obj as StockBalInfo;
			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		/* Updates this record in database	*/
		public void Set(object obj)
		{
			StockBalInfo info = obj as StockBalInfo;
			UpdateDatabaseRecord(info);
		}

		/* the object is added directly into database, make sure you are not adding duplicate objects by accident	*/
		public void AddWithExsisingId(object obj)
		{
			// Inserts using the id already on the object.
			StockBalInfo info = obj as StockBalInfo;
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.deleted ? 1 : 0, info.id, info.date.ToString("yyyyMMdd"), info.bal, info.acc));
		}

		/* Adds a new object into the database with a new GUID	*/
		public void AddNew(object obj)
		{
			StockBalInfo info = obj as StockBalInfo;
			// Replaces any id with a fresh GUID before inserting, so the caller's object carries
			// the new id afterwards.
			info.id = Guid.NewGuid();
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.deleted ? 1 : 0, info.id, info.date.ToString("yyyyMMdd"), info.bal, info.acc));
		}

		/* Returns the object whose id matches with the specified id else null	*/
		public StockBalInfo Get(Guid id)
		{
			StockBalInfo info = GetFromDatabase(id);
			return info;
		}
		/// <summary>
		/// condition is raw SQL joined to deleted=0 with and; null or empty returns every undeleted
		/// row. Text such as an order by clause can be added at its end, as GetEGListForEditing
		/// does.
		/// </summary>
		public List<StockBalInfo> GetList(string condition)
		{
			DbDataReader rs;
			StockBalInfo info;
			List<StockBalInfo> ret = new List<StockBalInfo>();

			string cond;
			if ((condition == null) || (condition == "")) {
				cond = "deleted=0";
			}
			else {
				cond = "deleted=0 and " + condition;
			}

			rs = DataBase.Reader("select deleted, id, date, bal, acc from tblStockBal with(nolock) where " + cond);
			while (rs.Read()) {
				info = new StockBalInfo();
				info.deleted = (bool)rs[0];
				info.id = (Guid)rs[1];
				info.date = (DateTime)rs[2];
				info.bal = (decimal)rs[3];
				info.acc = (Guid)rs[4];
				ret.Add(info);
			}
			rs.Close();

			return ret;
		}

		public List<StockBalInfo> GetList(string condition, string sortorder)
		{
			DbDataReader rs;
			StockBalInfo info;
			List<StockBalInfo> ret = new List<StockBalInfo>();

			string cond;
			if (string.IsNullOrEmpty(condition)) {
				cond = "deleted=0";
			}
			else {
				cond = "deleted=0 and " + condition;
			}
			// sortorder is added as an order by clause only when it is given.
			if(!string.IsNullOrEmpty(sortorder)) {
				cond += " order by " + sortorder;
			}

			rs = DataBase.Reader("select deleted, id, date, bal, acc from tblStockBal with(nolock) where " + cond);
			while (rs.Read()) {
				info = new StockBalInfo();
				info.deleted = (bool)rs[0];
				info.id = (Guid)rs[1];
				info.date = (DateTime)rs[2];
				info.bal = (decimal)rs[3];
				info.acc = (Guid)rs[4];
				ret.Add(info);
			}
			rs.Close();

			return ret;
		}

		/// <summary>
		/// Returns the first column of the first row of the HCSQL.StockBal query. The finally block
		/// closes the reader even on that early return. With no row, the account's opening balance
		/// from OLManager.Accounts is used.
		/// </summary>
		public decimal GetClosingBalance(Guid acc, DateTime ason)
		{
			DbDataReader rs;
			rs = DataBase.Reader(HCSQL.StockBal(acc, ason));
			try {
				if (rs.Read()) {
					return (decimal)rs[0];
				}
			}
			finally {
				rs.Close();
			}
			return OLManager.Accounts.GetOpeningBalance(acc);
		}

		public decimal GetClosingBalance(List<Guid> StockAccounts, DateTime ason)
		{
			// Sums the per-account results; an empty list gives 0.
			decimal ret = 0;
			foreach (Guid acc in StockAccounts) {
				ret += GetClosingBalance(acc, ason);
			}
			return ret;
		}

		/* make sure to call EndEdit after completing all edits	*/
		public EditGridData GetEGListForEditing(Guid acc, out decimal opBal)
		{
			EditGridData data = new EditGridData();
			data.Init(new List<GridColumn>() {
				new GridColumn() {Title = "t_as_on", type = ColumnType.CT_MONTH_END, Width = 130},
				new GridColumn() {Title = "t_clbal", type = ColumnType.CT_SAMT, Width = 170, ShowZeroValues = true},
			});

			DateLoop loop;
			dateRange r = dateRange.WholeYear();
			// Stored balances for the account within the whole-year range, oldest first. The order
			// matters because the month loop below walks them only once, with listptr.
			List<StockBalInfo> list = GetList("date<='" + r.To.ToString("yyyyMMdd") + "' and " + "date>='" + r.From.ToString("yyyyMMdd") + "' and " + "acc='" + acc + "' order by date");
			int listptr = 0;
			// Starting balance, carried into each month until a record replaces it.
			decimal bal = OLManager.Accounts.GetOpeningBalance(acc, r.From);
			opBal = bal;
			loop = new DateLoop(r, DateLoopMode.month);
			int num = 0;
			bool isSet;
			// For each month, every record dated up to the month end is consumed, and the last
			// one's bal carries forward. isSet marks a record dated exactly on the month end.
			// Example: an opening balance of 100 and one record of 250 on the second month's end
			// give rows of 100 (0), 250 (1), then 250 (0) for later months. A record dated
			// mid-month changes the balance shown but does not set the flag.
			while(loop.Read()) {
				isSet = false;
				if(listptr < list.Count) {
					for(; listptr < list.Count && list[listptr].date <= loop.curRange.To; listptr++) {
						if(list[listptr].date == loop.curRange.To) {
							isSet = true;
						}
						bal = list[listptr].bal;
					}
				}
				data.BegingRow(num++);
				data.AddCell(loop.curRange.To);
				// Attribute bit 1 holds isSet, and SaveListAfterEditing reads it to decide which
				// months to keep.
				data.AddCell(bal, (isSet ? 1 : 0));
				data.EndRow();
			}
			return data;
		}

		/// <summary>
		/// Walks every visible grid row. A flagged row (attribute bit 1) updates the stored row for
		/// that date and account, clearing any deleted flag. When that update reports 0 rows,
		/// AddNew inserts a new row instead. An unflagged row has any stored row for its date
		/// physically deleted, unlike Delete, which only sets the flag.
		/// </summary>
		public void SaveListAfterEditing(Guid acc, EditGridData data)
		{
			for(int ii = 0; ii < data.GetVisibleCount(); ii++) {
				if((data.GetCellAttrib(ii, 1) & 1) != 0) {
					if(DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, "update tblStockBal set deleted=0, bal={0} where date='{1}' and acc='{2}'", (decimal) data.GetCellData(ii, 1), ((DateTime) data.GetCellData(ii, 0)).ToString("yyyyMMdd"), acc)) == 0) {
						StockBalInfo info = new StockBalInfo();
						info.SetDefaults();
						info.date = (DateTime) data.GetCellData(ii, 0);
						info.bal = (decimal) data.GetCellData(ii, 1);
						info.acc = acc;
						AddNew(info);
					}
				}
				else {
					DataBase.NonQuery(string.Format("delete from tblStockBal where date='{0}' and acc='{1}'", ((DateTime) data.GetCellData(ii, 0)).ToString("yyyyMMdd"), acc));
				}
			}
		}
	}
}
