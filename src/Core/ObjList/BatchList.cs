/*
 * Maps rows of tblBatch to BatchInfo objects and back; each row is a named batch of one item with
 * manufacture and expiry dates and a quantity. It uses the same statement-building and soft-delete
 * pattern as the address list. Dates are written as yyyyMMdd text and quantities in invariant
 * culture, so the SQL literals do not depend on the thread's culture. OpenBatchLoop is a separate
 * forward-only cursor over a query from HCSQL that exposes the current row's columns as
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using GARTEVEX.Core.Database;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Column order is name, deleted, id, mfgDate, expDate, qty, item in every statement and rs[n]
    /// mapping, so id is index 2 here, not index 1 as in the address table.
    /// </summary>
    public class BatchList {

    
    	//SQL strings  	
    		public const string getItemSQL = "select name, deleted, id, mfgDate, expDate, qty, item from tblBatch where id='{0}'";
    	//private update strings
    		private const string updateSQL = "update tblBatch set name='{0}', deleted={1}, mfgDate='{3}', expDate='{4}', qty={5}, item='{6}' where id='{2}'";
    	//private add strings
    		private const string addSQL = "insert into tblBatch (name, deleted, id, mfgDate, expDate, qty, item) values ('{0}', {1}, '{2}', '{3}', '{4}', {5}, '{6}')";
    	//internal get all list strings
    		public const string readListSQL = "select name, deleted, id, mfgDate, expDate, qty, item from tblBatch with(nolock)";
    	//exernal getlist default lock option
    		public const string readListSQLDefLockOpt = "select name, deleted, id, mfgDate, expDate, qty, item from tblBatch";
    	
    	//reset batch table
    		public void ResetTransactionsForRebuild() {
    			DataBase.NonQuery(HCSQL.ResetBatchBalances());
    		}
    	//get object from reader
    		public BatchInfo GetFromReader(DbDataReader rs, bool includeDeleted) {
    			// Consumes rows until it reaches a non-deleted one, or any row when includeDeleted
    			// is true. Returns null at the end of the reader, which stays open for the caller.
    			while(rs.Read()) {
    				BatchInfo bi = new BatchInfo();
    				bi.SetDefaults();
    				bi.name = (string)rs[0];
    				bi.deleted = (bool)rs[1];
    				bi.id = (Guid)rs[2];
    				bi.mfgDate = (DateTime)rs[3];
    				bi.expDate = (DateTime)rs[4];
    				bi.qty = (decimal)rs[5];
    				bi.item = (Guid)rs[6];
    				if(includeDeleted || (!bi.deleted)) return bi;
    			}
    			return null;
    		}
    		public bool GetFromReader(DbDataReader rs, BatchInfo info, bool includeDeleted) {
    			// Fills the caller's object and returns false at the end of the reader. After a
    			// false result, info may still hold the last deleted row that was skipped.
    			while(rs.Read()) {
    				info.SetDefaults();
    				info.name = (string)rs[0];
    				info.deleted = (bool)rs[1];
    				info.id = (Guid)rs[2];
    				info.mfgDate = (DateTime)rs[3];
    				info.expDate = (DateTime)rs[4];
    				info.qty = (decimal)rs[5];
    				info.item = (Guid)rs[6];
    				if(includeDeleted || (!info.deleted)) return true;
    			}
    			return false;
    		}
    	//get object from reader
    		public BatchInfo GetFromReader(DbDataReader rs) {
    			// Returns the next row regardless of its deleted flag, or null when no row is
    			// left.
    			while(rs.Read()) {
    				BatchInfo bi = new BatchInfo();
    				bi.SetDefaults();
    				bi.name = (string)rs[0];
    				bi.deleted = (bool)rs[1];
    				bi.id = (Guid)rs[2];
    				bi.mfgDate = (DateTime)rs[3];
    				bi.expDate = (DateTime)rs[4];
    				bi.qty = (decimal)rs[5];
    				bi.item = (Guid)rs[6];
    				return bi;
    			}
    			return null;
    		}
    	//get object from database
    		public BatchInfo GetFromDatabase(Guid id) {
    			DbDataReader rs;
    			BatchInfo bi = null;
    			// Reads a single row by id with no deleted filter; the result is null when the id
    			// is absent.
    			rs = DataBase.Reader(String.Format(getItemSQL, id));
    			if(rs.Read()) {
    				bi = new BatchInfo();
    				bi.name = (string)rs[0];
    				bi.deleted = (bool)rs[1];
    				bi.id = (Guid)rs[2];
    				bi.mfgDate = (DateTime)rs[3];
    				bi.expDate = (DateTime)rs[4];
    				bi.qty = (decimal)rs[5];
    				bi.item = (Guid)rs[6];
    			}
    			rs.Close();
    			return bi;
    		}
    	//get id from database
    		public Guid GetIdFromDatabase(string name) {
    			// Single quotes are doubled so the name fits inside the quoted literal; only
    			// non-deleted batches can match.
    			return DataBase.IdQuery("select id from tblBatch where name='" + name.Replace("'", "''") + "' and deleted=0");
    		}
    	//update the database with the new values of the record
    		public void UpdateDatabaseRecord(BatchInfo info) {
    			// yyyyMMdd keeps only the date, so any time of day on mfgDate or expDate is
    			// dropped on save. Invariant culture writes qty with a dot separator whatever the
    			// thread culture, e.g. 12.5 is written as 12.5, not 12,5. id fills {2}, which is
    			// used only in the where clause.
    			DataBase.NonQuery(String.Format(updateSQL, info.name.Replace("'", "''"), info.deleted?1:0, info.id, info.mfgDate.ToString("yyyyMMdd"), info.expDate.ToString("yyyyMMdd"), info.qty.ToString(CultureInfo.InvariantCulture), info.item));
    		}
    		
    	//create table and index
    		public void Create() {
    			DataBase.NonQuery("create table tblBatch (name nvarchar(60) NOT NULL, deleted bit NOT NULL, id uniqueidentifier NOT NULL, mfgDate datetime NOT NULL, expDate datetime NOT NULL, qty numeric(28,4) NOT NULL, item uniqueidentifier NOT NULL)");
    			DataBase.NonQuery("create index indBatch on tblBatch (id, item, qty)");
    		}
    		
    //basic interface
    	//delete this object from database
    		public void Delete(Object obj) {
    			BatchInfo info = obj as BatchInfo;
    			// Soft delete: the row stays with deleted=1, so GetList and GetIdFromDatabase stop
    			// finding it, while Get still returns it.
    			info.deleted = true;
    			UpdateDatabaseRecord(info);
    		}
    	//update database with values of updated object
    		public void Set(Object obj) {
    			BatchInfo info = obj as BatchInfo;
    			UpdateDatabaseRecord(info);
    		}
    	//add new record to a table keeping its existing id
    		public void AddWithExsisingId(Object obj) {
    			BatchInfo info = obj as BatchInfo;
    			DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.deleted?1:0, info.id, info.mfgDate.ToString("yyyyMMdd"), info.expDate.ToString("yyyyMMdd"), info.qty.ToString(CultureInfo.InvariantCulture), info.item));
    		}
    	//add new record to a table and set info.id to id for the newly created record
    		public void AddNew(Object obj) {
    			BatchInfo info = obj as BatchInfo;
    			// The fresh id is written onto the caller's object before the insert, so the
    			// caller can read the new row's id from it afterwards.
    			info.id = Guid.NewGuid();
    			DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.deleted?1:0, info.id, info.mfgDate.ToString("yyyyMMdd"), info.expDate.ToString("yyyyMMdd"), info.qty.ToString(CultureInfo.InvariantCulture), info.item));
    		}
    	//get requested object from data base given the key values in it
    		public BatchInfo Get(Guid id) {
    			BatchInfo info = GetFromDatabase(id);
    			return info;
    		}
    	//get a list of requested objects given the conditions on which values to pick from database
    		public List<BatchInfo> GetList(string condition) {
    			DbDataReader rs;
    			BatchInfo info;
    			List<BatchInfo> list = new List<BatchInfo>();
    			string fullcondition;
    			// condition is raw SQL joined after "deleted=0 and". For example, item='<guid>'
    			// gives "where deleted=0 and item='<guid>'"; null or empty returns all non-deleted
    			// batches.
    			if(condition==null || condition=="") fullcondition="deleted=0";
    			else fullcondition="deleted=0 and " + condition;
    			rs = DataBase.Reader("select name, deleted, id, mfgDate, expDate, qty, item from tblBatch with(nolock) where " + fullcondition);
    			while(rs.Read()) {
    				info = new BatchInfo();
    				info.name = (string)rs[0];
    				info.deleted = (bool)rs[1];
    				info.id = (Guid)rs[2];
    				info.mfgDate = (DateTime)rs[3];
    				info.expDate = (DateTime)rs[4];
    				info.qty = (decimal)rs[5];
    				info.item = (Guid)rs[6];
    				list.Add(info);
    			}
    			rs.Close();
    			return list;
    		}
    		public List<BatchInfo> GetList(string condition, string sortorder) {
    			DbDataReader rs;
    			BatchInfo info;
    			List<BatchInfo> list = new List<BatchInfo>();
    			string fullcondition;
    			if(string.IsNullOrEmpty(condition)) fullcondition="deleted=0";
    			else fullcondition="deleted=0 and " + condition;
    			// When sortorder is non-empty, it is appended as raw text after order by; e.g.
    			// expDate gives "... order by expDate".
    			if(!string.IsNullOrEmpty(sortorder))
    				fullcondition = string.Format("{0} order by {1}", fullcondition, sortorder);
    			rs = DataBase.Reader("select name, deleted, id, mfgDate, expDate, qty, item from tblBatch with(nolock) where " + fullcondition);
    			while(rs.Read()) {
    				info = new BatchInfo();
    				info.name = (string)rs[0];
    				info.deleted = (bool)rs[1];
    				info.id = (Guid)rs[2];
    				info.mfgDate = (DateTime)rs[3];
    				info.expDate = (DateTime)rs[4];
    				info.qty = (decimal)rs[5];
    				info.item = (Guid)rs[6];
    				list.Add(info);
    			}
    			rs.Close();
    			return list;
    		}


    }
    /// <summary>
    /// Forward-only wrapper over the reader opened in the constructor. Call Read and check that it
    /// returned true before using any property, because each property reads the current row. The
    /// column positions (item first, then name, id, the two dates and qty) come from the HCSQL
    /// query, not from tblBatch's column order.
    /// </summary>
    public class OpenBatchLoop : IDisposable {
        private DbDataReader rs;
        private bool disposed;
        public Guid Item { get { return (Guid)rs[0]; } }
        public string Name { get { return (string)rs[1]; } }
        public Guid Id { get { return (Guid)rs[2]; } }
        public DateTime MfgDate { get { return (DateTime)rs[3]; } }
        public DateTime ExpDate { get { return (DateTime)rs[4]; } }
        public decimal Qty { get { return (decimal)rs[5]; } }
        public OpenBatchLoop()
        {
            // The query runs at construction, so each pass over the rows needs a new instance.
            rs = DataBase.Reader(HCSQL.OpenBatchLoop());
        }
        public bool Read() { return rs.Read(); }
        public void Close() {
            // After the first call, repeated Close calls do nothing; once rs is null, any property
            // access throws.
            if(rs != null) {
                rs.Close();
                rs = null;
            }
        }
        /// <summary>
        /// The finalizer closes the reader if the object is dropped without Close or Dispose.
        /// </summary>
        ~OpenBatchLoop() {
            Close();
        }
        public void Dispose() {
            // A second Dispose does nothing, and suppressing finalization keeps the finalizer from
            // running Close again.
            if(!disposed) {
                this.Close();
            }
            disposed = true;
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
    }

}
