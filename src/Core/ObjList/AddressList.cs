/*
 * Maps rows of the tblAddress table to AddressInfo objects and back, building each SQL statement
 * as text with the field values filled into quoted placeholders. A single row can be read by id, a
 * list can be read with soft-deleted rows always excluded, or rows can be read one by one from a
 * caller's open reader through the GetFromReader overloads, which CachedAddresses.Read calls in a
 * loop. Writes insert or update every column at once, and Delete only sets the deleted flag and
 * rewrites the row. The dropdown and default-address helpers go through CachedAddresses, so they
 * see only the non-deleted rows whose parent is the given account id.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Database;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Column order is the same in every statement and every rs[n] mapping here: index 0 is
    /// deleted, 1 is id, and so on through 16 for inactive. A column added to one query must be
    /// added to all of them and to each mapping.
    /// </summary>
    public class AddressList {

    
    	//SQL strings  	
    		public const string getItemSQL = "select deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gstnNum, partyname, cp, phone, email, inactive from tblAddress where id='{0}'";
    	//private update strings
    		private const string updateSQL = "update tblAddress set deleted={0}, parent='{2}', name='{3}', addr1='{4}', addr2='{5}', city='{6}', state='{7}', country='{8}', pincode='{9}', isDefault={10}, gstnNum='{11}', partyname='{12}', cp='{13}', phone='{14}', email='{15}', inactive={16} where id='{1}'";
    	//private add strings
    		private const string addSQL = "insert into tblAddress (deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gstnNum, partyname, cp, phone, email, inactive) values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', {10}, '{11}', '{12}', '{13}', '{14}', '{15}', {16})";
    	//internal get all list strings
    		public const string readListSQL = "select deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gstnNum, partyname, cp, phone, email, inactive from tblAddress with(nolock)";
    	//exernal getlist default lock option
    		public const string readListSQLDefLockOpt = "select deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gstnNum, partyname, cp, phone, email, inactive from tblAddress";
    	
    	//special queries
    	//get dropdown list
    		public QList GetList(Guid accid, out Guid defaultAddr) {
    			// Builds the dropdown from the account's non-deleted addresses, with name as the
    			// text and the address id as the value; defValue stays Guid.Empty whatever is
    			// found.
    			QList ql = new QList();
    			ql.defValue = Guid.Empty;
                defaultAddr = Guid.Empty;
    			CachedAddresses addrs = new CachedAddresses();
    			addrs.Read(accid);
                foreach(CachedAddressesInfo ai in addrs.list) {
                    // defaultAddr stays Guid.Empty when no address has isDefault set; if several
                    // do, the last one the reader returned wins.
                    if(ai.addr.isDefault) defaultAddr = ai.addr.id;
                    ql.Add(ai.addr.name, ai.addr.id);
                }
                return ql;
    		}

            /// <summary>
            /// Returns the first address with isDefault set, otherwise the first row read, and null
            /// when the account has no non-deleted addresses.
            /// </summary>
            public AddressInfo GetDefaultAddress(Guid accid) {
                CachedAddresses addrs = new CachedAddresses();
                addrs.Read(accid);
                foreach (CachedAddressesInfo ai in addrs.list) {
                    if(ai.addr.isDefault) return ai.addr;
                }
                // This fallback depends on the order the reader returns rows, because Read issues
                // no order by.
                if (addrs.list.Count > 0) return addrs.list[0].addr;
                return null;
            }
            /// <summary>
            /// Gives an empty string, not null, when no row has that id; a soft-deleted row is
            /// still found because Get does not check the deleted flag.
            /// </summary>
            public string GetGstin(Guid addr) {
                AddressInfo ai = Get(addr);
                if (ai == null) return "";
                return ai.gstnNum;
            }
    	//set record to be inactive
    		internal void SetInactive(Guid id) {
    			DataBase.NonQuery(HCSQL.SetAddrInactive(id));
    		}
            internal void SetActive(Guid id) {
                DataBase.NonQuery(HCSQL.SetAddrActive(id));
            }
    	//get object from reader
    		public AddressInfo GetFromReader(DbDataReader rs, bool includeDeleted) {
    			// Advances the caller's reader until it reaches an acceptable row, so one call can
    			// consume several rows: with includeDeleted false, deleted rows are read and
    			// skipped. Returns null once the reader is exhausted, which is how
    			// CachedAddresses.Read ends its loop; the reader stays open for the caller to
    			// dispose.
    			while(rs.Read()) {
    				AddressInfo ai = new AddressInfo();
    				ai.SetDefaults();
    				ai.deleted = (bool)rs[0];
    				ai.id = (Guid)rs[1];
    				ai.parent = (Guid)rs[2];
    				ai.name = (string)rs[3];
    				ai.addr1 = (string)rs[4];
    				ai.addr2 = (string)rs[5];
    				ai.city = (string)rs[6];
    				ai.state = (string)rs[7];
    				ai.country = (string)rs[8];
    				ai.pincode = (string)rs[9];
    				ai.isDefault = (bool)rs[10];
    				ai.gstnNum = (string)rs[11];
    				ai.partyname = (string)rs[12];
    				ai.cp = (string)rs[13];
    				ai.phone = (string)rs[14];
    				ai.email = (string)rs[15];
    				ai.inactive = (bool)rs[16];
    				if(includeDeleted || (!ai.deleted)) return ai;
    			}
    			return null;
    		}
    		public bool GetFromReader(DbDataReader rs, AddressInfo info, bool includeDeleted) {
    			// Same scan as the overload above, but it fills the caller's object and returns
    			// false at the end of the reader. If the last rows were all deleted and skipped,
    			// info still holds the last skipped row's values when false comes back.
    			while(rs.Read()) {
    				info.SetDefaults();
    				info.deleted = (bool)rs[0];
    				info.id = (Guid)rs[1];
    				info.parent = (Guid)rs[2];
    				info.name = (string)rs[3];
    				info.addr1 = (string)rs[4];
    				info.addr2 = (string)rs[5];
    				info.city = (string)rs[6];
    				info.state = (string)rs[7];
    				info.country = (string)rs[8];
    				info.pincode = (string)rs[9];
    				info.isDefault = (bool)rs[10];
    				info.gstnNum = (string)rs[11];
    				info.partyname = (string)rs[12];
    				info.cp = (string)rs[13];
    				info.phone = (string)rs[14];
    				info.email = (string)rs[15];
    				info.inactive = (bool)rs[16];
    				if(includeDeleted || (!info.deleted)) return true;
    			}
    			return false;
    		}
    	//get object from reader
    		public AddressInfo GetFromReader(DbDataReader rs) {
    			// Takes the next row whatever its deleted flag and returns null only when no row
    			// is left; the loop body runs at most once.
    			while(rs.Read()) {
    				AddressInfo ai = new AddressInfo();
    				ai.SetDefaults();
    				ai.deleted = (bool)rs[0];
    				ai.id = (Guid)rs[1];
    				ai.parent = (Guid)rs[2];
    				ai.name = (string)rs[3];
    				ai.addr1 = (string)rs[4];
    				ai.addr2 = (string)rs[5];
    				ai.city = (string)rs[6];
    				ai.state = (string)rs[7];
    				ai.country = (string)rs[8];
    				ai.pincode = (string)rs[9];
    				ai.isDefault = (bool)rs[10];
    				ai.gstnNum = (string)rs[11];
    				ai.partyname = (string)rs[12];
    				ai.cp = (string)rs[13];
    				ai.phone = (string)rs[14];
    				ai.email = (string)rs[15];
    				ai.inactive = (bool)rs[16];
    				return ai;
    			}
    			return null;
    		}
    	//get object from database
    		public AddressInfo GetFromDatabase(Guid id) {
    			DbDataReader rs;
    			AddressInfo ai = null;
    			// Fetches one row by id with no deleted filter, so soft-deleted addresses come
    			// back too; the result is null when the id is absent. SetDefaults is not needed
    			// because all seventeen fields are assigned below.
    			rs = DataBase.Reader(String.Format(getItemSQL, id));
    			if(rs.Read()) {
    				ai = new AddressInfo();
    				ai.deleted = (bool)rs[0];
    				ai.id = (Guid)rs[1];
    				ai.parent = (Guid)rs[2];
    				ai.name = (string)rs[3];
    				ai.addr1 = (string)rs[4];
    				ai.addr2 = (string)rs[5];
    				ai.city = (string)rs[6];
    				ai.state = (string)rs[7];
    				ai.country = (string)rs[8];
    				ai.pincode = (string)rs[9];
    				ai.isDefault = (bool)rs[10];
    				ai.gstnNum = (string)rs[11];
    				ai.partyname = (string)rs[12];
    				ai.cp = (string)rs[13];
    				ai.phone = (string)rs[14];
    				ai.email = (string)rs[15];
    				ai.inactive = (bool)rs[16];
    			}
    			rs.Close();
    			return ai;
    		}
    	//get id from database
    		public Guid GetIdFromDatabase(string name) {
    			// Doubling each single quote lets the name sit inside a quoted SQL literal, e.g.
    			// Shop's becomes Shop''s; only non-deleted rows can match.
    			return DataBase.IdQuery("select id from tblAddress where name='" + name.Replace("'", "''") + "' and deleted=0");
    		}
    	//update the database with the new values of the record
    		public void UpdateDatabaseRecord(AddressInfo info) {
    			// Arguments follow column order, so id fills placeholder {1}, which updateSQL uses
    			// only in its where clause; booleans become 1 or 0 for the bit columns. Every
    			// string field must be non-null because Replace is called on each one; the empty
    			// strings from SetDefaults meet this.
    			DataBase.NonQuery(String.Format(updateSQL, info.deleted?1:0, info.id, info.parent, info.name.Replace("'", "''"), info.addr1.Replace("'", "''"), info.addr2.Replace("'", "''"), info.city.Replace("'", "''"), info.state.Replace("'", "''"), info.country.Replace("'", "''"), info.pincode.Replace("'", "''"), info.isDefault?1:0, info.gstnNum.Replace("'", "''"), info.partyname.Replace("'", "''"), info.cp.Replace("'", "''"), info.phone.Replace("'", "''"), info.email.Replace("'", "''"), info.inactive?1:0));
    		}
    		
    	//create table
    		public void Create() {
    			// The column widths here are the limits AddressInfo.Truncate applies. Every column
    			// is NOT NULL, which matches the direct casts in the readers.
    			DataBase.NonQuery("create table tblAddress (deleted bit NOT NULL, id uniqueidentifier NOT NULL, parent uniqueidentifier NOT NULL, name nvarchar(60) NOT NULL, addr1 nvarchar(120) NOT NULL, addr2 nvarchar(120) NOT NULL, city nvarchar(30) NOT NULL, state nvarchar(30) NOT NULL, country nvarchar(30) NOT NULL, pincode nvarchar(30) NOT NULL, isDefault bit NOT NULL, gstnNum nvarchar(25) NOT NULL, partyname nvarchar(60) NOT NULL, cp nvarchar(60) NOT NULL, phone nvarchar(20) NOT NULL, email nvarchar(255) NOT NULL, inactive bit NOT NULL)");
    		}
    		
    //basic interface
    	//delete this object from database
    		public void Delete(Object obj) {
    			AddressInfo info = obj as AddressInfo;
    			// Soft delete: the row stays and is rewritten with deleted=1, so GetList,
    			// GetIdFromDatabase and CachedAddresses.Read stop returning it while Get still
    			// does. obj must be an AddressInfo; for any other type the as-cast gives null and
    			// this line throws.
    			info.deleted = true;
    			UpdateDatabaseRecord(info);
    		}
    	//update database with values of updated object
    		public void Set(Object obj) {
    			AddressInfo info = obj as AddressInfo;
    			// An update that matches no row inserts nothing.
    			UpdateDatabaseRecord(info);
    		}
    	//add new record to a table keeping its existing id
    		public void AddWithExsisingId(Object obj) {
    			// Uses the id already on the object unchanged; AddNew below differs only in
    			// assigning a fresh id first.
    			AddressInfo info = obj as AddressInfo;
    			DataBase.NonQuery(String.Format(addSQL, info.deleted?1:0, info.id, info.parent, info.name.Replace("'", "''"), info.addr1.Replace("'", "''"), info.addr2.Replace("'", "''"), info.city.Replace("'", "''"), info.state.Replace("'", "''"), info.country.Replace("'", "''"), info.pincode.Replace("'", "''"), info.isDefault?1:0, info.gstnNum.Replace("'", "''"), info.partyname.Replace("'", "''"), info.cp.Replace("'", "''"), info.phone.Replace("'", "''"), info.email.Replace("'", "''"), info.inactive?1:0));
    		}
    	//add new record to a table and set info.id to id for the newly created record
    		public void AddNew(Object obj) {
    			AddressInfo info = obj as AddressInfo;
    			// The new id is written onto the caller's object before the insert, so afterwards
    			// info.id identifies the inserted row. CachedAddresses.Update relies on this to
    			// save custom fields under the new id.
    			info.id = Guid.NewGuid();
    			DataBase.NonQuery(String.Format(addSQL, info.deleted?1:0, info.id, info.parent, info.name.Replace("'", "''"), info.addr1.Replace("'", "''"), info.addr2.Replace("'", "''"), info.city.Replace("'", "''"), info.state.Replace("'", "''"), info.country.Replace("'", "''"), info.pincode.Replace("'", "''"), info.isDefault?1:0, info.gstnNum.Replace("'", "''"), info.partyname.Replace("'", "''"), info.cp.Replace("'", "''"), info.phone.Replace("'", "''"), info.email.Replace("'", "''"), info.inactive?1:0));
    		}
    	//get requested object from data base given the key values in it
    		public AddressInfo Get(Guid id) {
    			AddressInfo info = GetFromDatabase(id);
    			return info;
    		}
    	//get a list of requested objects given the conditions on which values to pick from database
    		public List<AddressInfo> GetList(string condition) {
    			DbDataReader rs;
    			AddressInfo info;
    			List<AddressInfo> list = new List<AddressInfo>();
    			string fullcondition;
    			// condition is raw SQL appended after "deleted=0 and", so it must be a complete
    			// predicate over tblAddress columns. For example, isDefault=1 gives "where
    			// deleted=0 and isDefault=1"; null or empty returns every non-deleted row.
    			if(condition==null || condition=="") fullcondition="deleted=0";
    			else fullcondition="deleted=0 and " + condition;
    			// with(nolock) is the SQL Server hint that reads without taking shared locks, so
    			// rows from uncommitted transactions can appear.
    			rs = DataBase.Reader("select deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gstnNum, partyname, cp, phone, email, inactive from tblAddress with(nolock) where " + fullcondition);
    			while(rs.Read()) {
    				info = new AddressInfo();
    				info.deleted = (bool)rs[0];
    				info.id = (Guid)rs[1];
    				info.parent = (Guid)rs[2];
    				info.name = (string)rs[3];
    				info.addr1 = (string)rs[4];
    				info.addr2 = (string)rs[5];
    				info.city = (string)rs[6];
    				info.state = (string)rs[7];
    				info.country = (string)rs[8];
    				info.pincode = (string)rs[9];
    				info.isDefault = (bool)rs[10];
    				info.gstnNum = (string)rs[11];
    				info.partyname = (string)rs[12];
    				info.cp = (string)rs[13];
    				info.phone = (string)rs[14];
    				info.email = (string)rs[15];
    				info.inactive = (bool)rs[16];
    				list.Add(info);
    			}
    			rs.Close();
    			return list;
    		}
    		/// <summary>
    		/// Same as GetList(condition), with an optional raw order by clause. For example,
    		/// condition isDefault=1 and sortorder name give "where deleted=0 and isDefault=1 order
    		/// by name"; the clause is added only when sortorder is non-empty.
    		/// </summary>
    		public List<AddressInfo> GetList(string condition, string sortorder) {
    			DbDataReader rs;
    			AddressInfo info;
    			List<AddressInfo> list = new List<AddressInfo>();
    			string fullcondition;
    			if(string.IsNullOrEmpty(condition)) fullcondition="deleted=0";
    			else fullcondition="deleted=0 and " + condition;
    			if(!string.IsNullOrEmpty(sortorder))
    				fullcondition = string.Format("{0} order by {1}", fullcondition, sortorder);
    			rs = DataBase.Reader("select deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gstnNum, partyname, cp, phone, email, inactive from tblAddress with(nolock) where " + fullcondition);
    			while(rs.Read()) {
    				info = new AddressInfo();
    				info.deleted = (bool)rs[0];
    				info.id = (Guid)rs[1];
    				info.parent = (Guid)rs[2];
    				info.name = (string)rs[3];
    				info.addr1 = (string)rs[4];
    				info.addr2 = (string)rs[5];
    				info.city = (string)rs[6];
    				info.state = (string)rs[7];
    				info.country = (string)rs[8];
    				info.pincode = (string)rs[9];
    				info.isDefault = (bool)rs[10];
    				info.gstnNum = (string)rs[11];
    				info.partyname = (string)rs[12];
    				info.cp = (string)rs[13];
    				info.phone = (string)rs[14];
    				info.email = (string)rs[15];
    				info.inactive = (bool)rs[16];
    				list.Add(info);
    			}
    			rs.Close();
    			return list;
    		}


    }


}
