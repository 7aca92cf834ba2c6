/*
 * Maps voucher header rows of tblVouHeader to VouHeaderInfo objects and back, using SQL text built
 * with String.Format and run through the DataBase helper. VouHeaderInfo holds one row, with fields
 * in the same order as the table's columns. VouHeaderList creates the table, inserts, updates and
 * soft-deletes rows, and reads them back by id, by voucher number or by a caller-supplied filter.
 * Every reader method reads columns by ordinal 0 to 30, so the select lists and the field order
 * must stay in step. VouHeaderList also keeps a static voucher count for the current year,
 * refreshed when a company is opened or the accounting year changes.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Data.Common;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// One in-memory voucher header. Each field matches the tblVouHeader column of the same name,
    /// and the column types are given in Create.
    /// </summary>
    public class VouHeaderInfo
    {

        public bool deleted;
        public bool locked;
        public Guid id;
        public DateTime date;
        public DateTime createdon;
        public Guid createdby;
        public DateTime editon;
        public Guid editdby;
        public string vounum;
        public Int32 type;
        public string remark;
        public string refer;
        public string note;
        public Guid cvId;
        public Guid osdoc;
        public bool forceClosed;
        public bool postItems;
        public bool IsUnposted;
        public bool IsCanceled;
        public Guid spType;
        public Guid shipAddr;
        public Guid billAddr;
        public string partyVounum;
        public int partyType;
        public bool isExpWithTaxes;
        public Guid sysType;
        public string ieBillNum;
        public string iePortCode;
        public DateTime ieDate;
        public bool isImpWithBOE;
        public bool forceIgst;
        public void SetDefaults()
        {
            deleted = false;
            locked = false;
            id = Guid.Empty;
            // date and ieDate start at DataBase.MinDate, the same value the GetAttr_ methods
            // return when no record is found.
            date = DataBase.MinDate;
            // The creation and edit stamps take the local clock time at the moment SetDefaults
            // runs, not at the moment the row is saved.
            createdon = DateTime.Now;
            createdby = Guid.Empty;
            editon = DateTime.Now;
            editdby = Guid.Empty;
            // Strings start as "" rather than null because every write path calls Replace on them
            // and the matching columns are NOT NULL.
            vounum = "";
            type = 0;
            remark = "";
            refer = "";
            note = "";
            cvId = Guid.Empty;
            osdoc = Guid.Empty;
            forceClosed = false;
            postItems = false;
            IsUnposted = false;
            IsCanceled = false;
            spType = Guid.Empty;
            shipAddr = Guid.Empty;
            billAddr = Guid.Empty;
            partyVounum = "";
            partyType = 0;
            isExpWithTaxes = false;
            sysType = Guid.Empty;
            ieBillNum = "";
            iePortCode = "";
            ieDate = DataBase.MinDate;
            isImpWithBOE = false;
            forceIgst = false;
        
        }
        /// <summary>
        /// Returns a field-by-field copy. Strings are immutable and Guid and DateTime are value
        /// types, so later changes to the copy's fields never reach the original.
        /// </summary>
        public VouHeaderInfo GetCopy()
        {
             VouHeaderInfo info  = new VouHeaderInfo();
                info.SetDefaults();
    info.deleted = deleted;
    info.locked = locked;
    info.id = id;
    info.date = date;
    info.createdon = createdon;
    info.createdby = createdby;
    info.editon = editon;
    info.editdby = editdby;
    info.vounum = vounum;
    info.type = type;
    info.remark = remark;
    info.refer = refer;
    info.note = note;
    info.cvId = cvId;
    info.osdoc = osdoc;
    info.forceClosed = forceClosed;
    info.postItems = postItems;
    info.IsUnposted = IsUnposted;
    info.IsCanceled = IsCanceled;
    info.spType = spType;
    info.shipAddr = shipAddr;
    info.billAddr = billAddr;
    info.partyVounum = partyVounum;
    info.partyType = partyType;
    info.isExpWithTaxes = isExpWithTaxes;
    info.sysType = sysType;
    info.ieBillNum = ieBillNum;
    info.iePortCode = iePortCode;
    info.ieDate = ieDate;
    info.isImpWithBOE = isImpWithBOE;
    info.forceIgst = forceIgst;
                       
        return info;
        }
        public void Truncate()
        {
            // The limits match the nvarchar(500) and nvarchar(30) widths of remark and refer in
            // Create. Other string columns are not trimmed here.
            remark = remark.Truncate( 500);
            refer = refer.Truncate( 30);
        }
    }


    public class VouHeaderList
    {

        /// <summary>
        /// {0} is filled with a Guid, which String.Format writes in its default hyphenated form
        /// inside the quotes.
        /// </summary>
        public const string getItemSQL = "select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader where id='{0}'";
        /// <summary>
        /// The placeholder numbers follow addSQL's column order, with the id {2} used only in the
        /// where clause. This lets UpdateDatabaseRecord pass its arguments in the same order as
        /// AddNew.
        /// </summary>
        private const string updateSQL = "update tblVouHeader set deleted={0}, locked={1}, date='{3}', createdon='{4}', createdby='{5}', editon='{6}', editdby='{7}', vounum='{8}', type={9}, remark='{10}', refer='{11}', note='{12}', cvId='{13}', osdoc='{14}', forceClosed={15}, postItems={16}, IsUnposted={17}, IsCanceled={18}, spType='{19}', shipAddr='{20}', billAddr='{21}', partyVounum='{22}', partyType={23}, isExpWithTaxes={24}, sysType='{25}', ieBillNum='{26}', iePortCode='{27}', ieDate='{28}', isImpWithBOE={29}, forceIgst={30} where id='{2}'";
        /// <summary>
        /// Guid, date and string values are quoted, while bit and int values ({0}, {1}, {9},
        /// {15}-{18}, {23}, {24}, {29}, {30}) go in bare as 1/0 or numbers.
        /// </summary>
        private const string addSQL = "insert into tblVouHeader (deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst) values ({0}, {1}, '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', {9}, '{10}', '{11}', '{12}', '{13}', '{14}', {15}, {16}, {17}, {18}, '{19}', '{20}', '{21}', '{22}', {23}, {24}, '{25}', '{26}', '{27}', '{28}', {29}, {30})";
        /// <summary>
        /// with(nolock) is a SQL Server table hint that reads without taking shared locks, so
        /// results can include rows from uncommitted transactions.
        /// </summary>
        public const string readListSQL = "select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock)";
        /// <summary>
        /// Same column list as readListSQL, without the table hint, so the server's default locking
        /// applies.
        /// </summary>
        public const string readListSQLDefLockOpt = "select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader";


        /// <summary>
        /// Shared by all instances and written only by RefreshVoucherCount. It stays 0 until the
        /// first company-open or year-change event.
        /// </summary>
        public static int VouCountForCurYear = 0;


        /// <summary>
        /// Advances the caller's reader until a row qualifies and returns it, or returns null once
        /// rows run out. The reader is left open, so repeated calls walk the result set. For
        /// example, with rows [deleted, live] and includeDeleted false, the first row is read and
        /// skipped, and the second is returned.
        /// </summary>
        public  VouHeaderInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                 VouHeaderInfo info = new VouHeaderInfo();
                    info.SetDefaults();
                // The casts assume the column order of readListSQL and non-null values. A DBNull
                // in any column throws InvalidCastException.
                info.deleted = (bool)(rs[0]);
                info.locked = (bool)(rs[1]);
                info.id = (Guid)(rs[2]);
                info.date = (DateTime)(rs[3]);
                info.createdon = (DateTime)(rs[4]);
                info.createdby = (Guid)(rs[5]);
                info.editon = (DateTime)(rs[6]);
                info.editdby = (Guid)(rs[7]);
                info.vounum = (String)(rs[8]);
                info.type = (Int32)(rs[9]);
                info.remark = (String)(rs[10]);
                info.refer = (String)(rs[11]);
                info.note = (String)(rs[12]);
                info.cvId = (Guid)(rs[13]);
                info.osdoc = (Guid)(rs[14]);
                info.forceClosed = (bool)(rs[15]);
                info.postItems = (bool)(rs[16]);
                info.IsUnposted = (bool)(rs[17]);
                info.IsCanceled = (bool)(rs[18]);
                info.spType = (Guid)(rs[19]);
                info.shipAddr = (Guid)(rs[20]);
                info.billAddr = (Guid)(rs[21]);
                info.partyVounum = (String)(rs[22]);
                info.partyType = (int)(rs[23]);
                info.isExpWithTaxes = (bool)(rs[24]);
                info.sysType = (Guid)(rs[25]);
                info.ieBillNum = (String)(rs[26]);
                info.iePortCode = (String)(rs[27]);
                info.ieDate = (DateTime)(rs[28]);
                info.isImpWithBOE = (bool)(rs[29]);
                info.forceIgst = (bool)(rs[30]);
                

                if (includeDeleted || (!info.deleted))
                    return info;
            }
            return null;
        }
        /// <summary>
        /// Like the overload above, but fills the caller's instance and returns true or false. When
        /// it returns false after skipping deleted rows, info still holds the values of the last
        /// skipped row.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, VouHeaderInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                // Reset on every row so that no value from an earlier row remains.
                info.SetDefaults();
                info.deleted = (bool)(rs[0]);
                info.locked = (bool)(rs[1]);
                info.id = (Guid)(rs[2]);
                info.date = (DateTime)(rs[3]);
                info.createdon = (DateTime)(rs[4]);
                info.createdby = (Guid)(rs[5]);
                info.editon = (DateTime)(rs[6]);
                info.editdby = (Guid)(rs[7]);
                info.vounum = (String)(rs[8]);
                info.type = (Int32)(rs[9]);
                info.remark = (String)(rs[10]);
                info.refer = (String)(rs[11]);
                info.note = (String)(rs[12]);
                info.cvId = (Guid)(rs[13]);
                info.osdoc = (Guid)(rs[14]);
                info.forceClosed = (bool)(rs[15]);
                info.postItems = (bool)(rs[16]);
                info.IsUnposted = (bool)(rs[17]);
                info.IsCanceled = (bool)(rs[18]);
                info.spType = (Guid)(rs[19]);
                info.shipAddr = (Guid)(rs[20]);
                info.billAddr = (Guid)(rs[21]);
                info.partyVounum = (String)(rs[22]);
                info.partyType = (int)(rs[23]);
                info.isExpWithTaxes = (bool)(rs[24]);
                info.sysType = (Guid)(rs[25]);
                info.ieBillNum = (String)(rs[26]);
                info.iePortCode = (String)(rs[27]);
                info.ieDate = (DateTime)(rs[28]);
                info.isImpWithBOE = (bool)(rs[29]);
                info.forceIgst = (bool)(rs[30]);


                if (includeDeleted || (!info.deleted))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the next row whatever its deleted flag, or null when the reader is exhausted. At
        /// most one row is consumed per call.
        /// </summary>
        public VouHeaderInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                VouHeaderInfo info = new VouHeaderInfo();
                    info.SetDefaults();
                info.deleted = (bool)(rs[0]);
                info.locked = (bool)(rs[1]);
                info.id = (Guid)(rs[2]);
                info.date = (DateTime)(rs[3]);
                info.createdon = (DateTime)(rs[4]);
                info.createdby = (Guid)(rs[5]);
                info.editon = (DateTime)(rs[6]);
                info.editdby = (Guid)(rs[7]);
                info.vounum = (String)(rs[8]);
                info.type = (Int32)(rs[9]);
                info.remark = (String)(rs[10]);
                info.refer = (String)(rs[11]);
                info.note = (String)(rs[12]);
                info.cvId = (Guid)(rs[13]);
                info.osdoc = (Guid)(rs[14]);
                info.forceClosed = (bool)(rs[15]);
                info.postItems = (bool)(rs[16]);
                info.IsUnposted = (bool)(rs[17]);
                info.IsCanceled = (bool)(rs[18]);
                info.spType = (Guid)(rs[19]);
                info.shipAddr = (Guid)(rs[20]);
                info.billAddr = (Guid)(rs[21]);
                info.partyVounum = (String)(rs[22]);
                info.partyType = (int)(rs[23]);
                info.isExpWithTaxes = (bool)(rs[24]);
                info.sysType = (Guid)(rs[25]);
                info.ieBillNum = (String)(rs[26]);
                info.iePortCode = (String)(rs[27]);
                info.ieDate = (DateTime)(rs[28]);
                info.isImpWithBOE = (bool)(rs[29]);
                info.forceIgst = (bool)(rs[30]);

                return info;
            }
            return null;
        }

        /// <summary>
        /// Loads the row with this id in a single query and closes the reader itself. Returns null
        /// if there is no match. Deleted rows are returned too, because getItemSQL does not filter
        /// on deleted.
        /// </summary>
        public VouHeaderInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            VouHeaderInfo info = null;
            rs = DataBase.Reader(String.Format(getItemSQL, id));
            // Only the first matching row is read. tblVouHeader's id index is not unique, so any
            // further rows with the same id are ignored.
            if (rs.Read())
            {
                info = new VouHeaderInfo();
                info.deleted = (bool)(rs[0]);
                info.locked = (bool)(rs[1]);
                info.id = (Guid)(rs[2]);
                info.date = (DateTime)(rs[3]);
                info.createdon = (DateTime)(rs[4]);
                info.createdby = (Guid)(rs[5]);
                info.editon = (DateTime)(rs[6]);
                info.editdby = (Guid)(rs[7]);
                info.vounum = (String)(rs[8]);
                info.type = (Int32)(rs[9]);
                info.remark = (String)(rs[10]);
                info.refer = (String)(rs[11]);
                info.note = (String)(rs[12]);
                info.cvId = (Guid)(rs[13]);
                info.osdoc = (Guid)(rs[14]);
                info.forceClosed = (bool)(rs[15]);
                info.postItems = (bool)(rs[16]);
                info.IsUnposted = (bool)(rs[17]);
                info.IsCanceled = (bool)(rs[18]);
                info.spType = (Guid)(rs[19]);
                info.shipAddr = (Guid)(rs[20]);
                info.billAddr = (Guid)(rs[21]);
                info.partyVounum = (String)(rs[22]);
                info.partyType = (int)(rs[23]);
                info.isExpWithTaxes = (bool)(rs[24]);
                info.sysType = (Guid)(rs[25]);
                info.ieBillNum = (String)(rs[26]);
                info.iePortCode = (String)(rs[27]);
                info.ieDate = (DateTime)(rs[28]);
                info.isImpWithBOE = (bool)(rs[29]);
                info.forceIgst = (bool)(rs[30]);

            }
            rs.Close();
            return info;
        }

        /// <summary>
        /// Looks up a live (deleted=0) header by voucher number. A single quote in name is doubled
        /// so the literal stays intact, so O'Neil becomes 'O''Neil'.
        /// </summary>
        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblVouHeader where vounum='" + name.Replace("'", "''") + "' and deleted=0");
        }


        /// <summary>
        /// Overwrites every column of the row whose id is info.id. If no row has that id, the
        /// update affects nothing and no row is added.
        /// </summary>
        public void UpdateDatabaseRecord(VouHeaderInfo info)
        {
            // date and ieDate are written as yyyyMMdd, so their time part is dropped. createdon
            // and editon keep the time to milliseconds. Booleans become 1 or 0, and strings have
            // their quotes doubled.
            DataBase.NonQuery(String.Format(updateSQL, info.deleted ? 1 : 0, info.locked ? 1 : 0, (Guid)(info.id), info.date.ToString("yyyyMMdd"), info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), (Guid)(info.createdby), info.editon.ToString("yyyyMMdd HH:mm:ss.fff"), (Guid)(info.editdby), info.vounum.Replace("'", "''"), info.type, info.remark.Replace("'", "''"), info.refer.Replace("'", "''"), info.note.Replace("'", "''"), (Guid)(info.cvId), (Guid)(info.osdoc), info.forceClosed ? 1 : 0, info.postItems ? 1 : 0, info.IsUnposted ? 1 : 0, info.IsCanceled ? 1 : 0, (Guid)(info.spType), (Guid)(info.shipAddr), (Guid)(info.billAddr), info.partyVounum.Replace("'", "''"), info.partyType, info.isExpWithTaxes ? 1 : 0, (Guid)(info.sysType), info.ieBillNum.Replace("'", "''"), info.iePortCode.Replace("'", "''"), info.ieDate.ToString("yyyyMMdd"), info.isImpWithBOE ? 1 : 0, info.forceIgst ? 1:0));
        }


        /// <summary>
        /// Creates the table and its two indexes. It must run before any other method here touches
        /// tblVouHeader.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblVouHeader (deleted bit NOT NULL, locked bit NOT NULL, id uniqueidentifier NOT NULL, date datetime NOT NULL, createdon datetime NOT NULL, createdby uniqueidentifier NOT NULL, editon datetime NOT NULL, editdby uniqueidentifier NOT NULL, vounum nvarchar(25) NOT NULL, type int NOT NULL, remark nvarchar(500) NOT NULL, refer nvarchar(30) NOT NULL, note ntext NOT NULL, cvId uniqueidentifier NOT NULL, osdoc uniqueidentifier NOT NULL, forceClosed bit NOT NULL, postItems bit NOT NULL, IsUnposted bit NOT NULL, IsCanceled bit NOT NULL, spType uniqueidentifier NOT NULL, shipAddr uniqueidentifier NOT NULL, billAddr uniqueidentifier NOT NULL, partyVounum nvarchar(25) NOT NULL, partyType int NOT NULL, isExpWithTaxes bit NOT NULL, sysType uniqueidentifier NOT NULL, ieBillNum nvarchar(25) NOT NULL, iePortCode nvarchar(25) NOT NULL, ieDate datetime NOT NULL, isImpWithBOE bit NOT NULL, forceIgst bit NOT NULL)");
            // The (date, createdon) index serves date-ordered listing. indVouId serves lookups by
            // id, and because it is not declared unique it does not stop duplicate ids.
            DataBase.NonQuery("create index indVou on tblVouHeader (date, createdon)");
            DataBase.NonQuery("create index indVouId on tblVouHeader (id)");
        }

        /// <summary>
        /// Soft delete. The flag is set on the caller's object and the whole record is rewritten,
        /// so the row stays in the table but drops out of GetList and GetIdFromDatabase. obj must
        /// be a VouHeaderInfo, because the as cast yields null for any other type.
        /// </summary>
        public void Delete(Object obj)
        {
            VouHeaderInfo info = obj as VouHeaderInfo;
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }


        /// <summary>
        /// Saves all fields of an already stored header through UpdateDatabaseRecord. It has the
        /// same precondition on obj's type as Delete.
        /// </summary>
        public void Set(Object obj)
        {
            VouHeaderInfo info = obj as VouHeaderInfo;
            UpdateDatabaseRecord(info);
        }
        /// <summary>
        /// Inserts using info.id exactly as it stands. Because indVouId is not unique, an id that
        /// already exists produces a second row instead of an error.
        /// </summary>
        public void AddWithExsisingId(Object obj)
        {
            VouHeaderInfo info = obj as VouHeaderInfo;
            DataBase.NonQuery(String.Format(addSQL, info.deleted ? 1 : 0, info.locked ? 1 : 0, (Guid)(info.id), info.date.ToString("yyyyMMdd"), info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), (Guid)(info.createdby), info.editon.ToString("yyyyMMdd HH:mm:ss.fff"), (Guid)(info.editdby), info.vounum.Replace("'", "''"), info.type, info.remark.Replace("'", "''"), info.refer.Replace("'", "''"), info.note.Replace("'", "''"), (Guid)(info.cvId), (Guid)(info.osdoc), info.forceClosed ? 1 : 0, info.postItems ? 1 : 0, info.IsUnposted ? 1 : 0, info.IsCanceled ? 1 : 0, info.spType, info.shipAddr, info.billAddr, info.partyVounum.Replace("'", "''"), info.partyType, info.isExpWithTaxes ? 1 : 0, (Guid)(info.sysType), info.ieBillNum.Replace("'", "''"), info.iePortCode.Replace("'", "''"), info.ieDate.ToString("yyyyMMdd"), info.isImpWithBOE ? 1 : 0, info.forceIgst ? 1: 0));
        }


        /// <summary>
        /// Assigns a fresh Guid before the insert. The caller's object therefore carries the new id
        /// afterwards and can be passed to Set or Delete.
        /// </summary>
        public void AddNew(Object obj)
        {
            VouHeaderInfo info = obj as VouHeaderInfo;
            info.id = Guid.NewGuid(); ;
            DataBase.NonQuery(string.Format(addSQL, info.deleted?1:0, info.locked?1:0, info.id, info.date.ToString("yyyyMMdd"), info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), info.createdby, info.editon.ToString("yyyyMMdd HH:mm:ss.fff"), info.editdby, info.vounum.Replace("'", "''"), info.type, info.remark.Replace("'", "''"), info.refer.Replace("'", "''"), info.note.Replace("'", "''"), info.cvId, info.osdoc, info.forceClosed?1:0, info.postItems?1:0, info.IsUnposted?1:0, info.IsCanceled ? 1 : 0, info.spType, info.shipAddr, info.billAddr, info.partyVounum.Replace("'", "''"), info.partyType, info.isExpWithTaxes ? 1 : 0, info.sysType, info.ieBillNum.Replace("'", "''"), info.iePortCode.Replace("'", "''"), info.ieDate.ToString("yyyyMMdd"), info.isImpWithBOE?1:0,info.forceIgst ? 1:0));
        }


        /// <summary>
        /// Thin wrapper over GetFromDatabase, with the same null and deleted-row behaviour.
        /// </summary>
        public VouHeaderInfo Get(Guid id)
        {
            VouHeaderInfo info = GetFromDatabase(id);
            return info;
        }
        /// <summary>
        /// Returns all live headers matching condition, which is raw SQL text appended after
        /// "deleted=0 and ". The rows come back in no guaranteed order, and an empty list is
        /// returned when nothing matches.
        /// </summary>
        public List<VouHeaderInfo> GetList(string condition)
        {
            DbDataReader rs;
            VouHeaderInfo info;

            List<VouHeaderInfo> list = new List<VouHeaderInfo>();
            string query;
            // For condition "type=3" the clause becomes "deleted=0 and type=3". AND binds tighter
            // than OR, so a condition such as "a=1 or b=2" needs its own parentheses to keep
            // deleted rows out.
            if (condition == null || condition == "") query = "deleted=0";
            else query = "deleted=0 and " + condition;
            rs = DataBase.Reader("select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) where " + query);
            while (rs.Read())
            {
                info = new VouHeaderInfo();
                info.deleted = (bool)(rs[0]);
                info.locked = (bool)(rs[1]);
                info.id = (Guid)(rs[2]);
                info.date = (DateTime)(rs[3]);
                info.createdon = (DateTime)(rs[4]);
                info.createdby = (Guid)(rs[5]);
                info.editon = (DateTime)(rs[6]);
                info.editdby = (Guid)(rs[7]);
                info.vounum = (String)(rs[8]);
                info.type = (Int32)(rs[9]);
                info.remark = (String)(rs[10]);
                info.refer = (String)(rs[11]);
                info.note = (String)(rs[12]);
                info.cvId = (Guid)(rs[13]);
                info.osdoc = (Guid)(rs[14]);
                info.forceClosed = (bool)(rs[15]);
                info.postItems = (bool)(rs[16]);
                info.IsUnposted = (bool)(rs[17]);
                info.IsCanceled = (bool)(rs[18]);
                info.spType = (Guid)(rs[19]);
                info.shipAddr = (Guid)(rs[20]);
                info.billAddr = (Guid)(rs[21]);
                info.partyVounum = (String)(rs[22]);
                info.partyType = (int)(rs[23]);
                info.isExpWithTaxes = (bool)(rs[24]);
                info.sysType = (Guid)(rs[25]);
                info.ieBillNum = (String)(rs[26]);
                info.iePortCode = (String)(rs[27]);
                info.ieDate = (DateTime)(rs[28]);
                info.isImpWithBOE = (bool)(rs[29]);
                info.forceIgst = (bool) (rs[30]);


                list.Add(info);
            }
            rs.Close();
            return list;
        }


        /// <summary>
        /// Same as GetList(condition), plus an optional raw ORDER BY expression such as "date,
        /// createdon", which the (date, createdon) index covers.
        /// </summary>
        public List<VouHeaderInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            VouHeaderInfo info;

            List<VouHeaderInfo> list = new List<VouHeaderInfo>();
            string query;
            if (String.IsNullOrEmpty(condition)) query = "deleted=0";
            else query = "deleted=0 and " + condition;
            // With an empty condition and a sortorder of "vounum", the clause becomes "deleted=0
            // order by vounum".
            if (!String.IsNullOrEmpty(sortorder)) query += " order by " + sortorder;
            rs = DataBase.Reader("select deleted, locked, id, date, createdon, createdby, editon, editdby, vounum, type, remark, refer, note, cvId, osdoc, forceClosed, postItems, IsUnposted, IsCanceled, spType, shipAddr, billAddr, partyVounum, partyType, isExpWithTaxes, sysType, ieBillNum, iePortCode, ieDate, isImpWithBOE, forceIgst from tblVouHeader with(nolock) where " + query);
            while (rs.Read())
            {
                info = new VouHeaderInfo();
                info.deleted = (bool)(rs[0]);
                info.locked = (bool)(rs[1]);
                info.id = (Guid)(rs[2]);
                info.date = (DateTime)(rs[3]);
                info.createdon = (DateTime)(rs[4]);
                info.createdby = (Guid)(rs[5]);
                info.editon = (DateTime)(rs[6]);
                info.editdby = (Guid)(rs[7]);
                info.vounum = (String)(rs[8]);
                info.type = (Int32)(rs[9]);
                info.remark = (String)(rs[10]);
                info.refer = (String)(rs[11]);
                info.note = (String)(rs[12]);
                info.cvId = (Guid)(rs[13]);
                info.osdoc = (Guid)(rs[14]);
                info.forceClosed = (bool)(rs[15]);
                info.postItems = (bool)(rs[16]);
                info.IsUnposted = (bool)(rs[17]);
                info.IsCanceled = (bool)(rs[18]);
                info.spType = (Guid)(rs[19]);
                info.shipAddr = (Guid)(rs[20]);
                info.billAddr = (Guid)(rs[21]);
                info.partyVounum = (String)(rs[22]);
                info.partyType = (int)(rs[23]);
                info.isExpWithTaxes = (bool)(rs[24]);
                info.sysType = (Guid)(rs[25]);
                info.ieBillNum = (String)(rs[26]);
                info.iePortCode = (String)(rs[27]);
                info.ieDate = (DateTime)(rs[28]);
                info.isImpWithBOE = (bool)(rs[29]);
                info.forceIgst = (bool)(rs[30]);

                list.Add(info);
            }
            rs.Close();
            return list;
        }

        /// <summary>
        /// Each instance adds another subscription of the static RefreshVoucherCount. With n
        /// instances alive, each event runs the count query n times.
        /// </summary>
        public VouHeaderList()
        {
            EngineEvents.OnCompanyOpen += new EngineStateChangeEvent(RefreshVoucherCount);
            EngineEvents.OnAccountingYearChanged += new EngineStateChangeEvent(RefreshVoucherCount);
        }

        /// <summary>
        /// Counts vouchers in the range given by dateRange.WholeYear and stores the result in the
        /// static field.
        /// </summary>
        private static void RefreshVoucherCount()
        {
            dateRange range =dateRange.WholeYear();
            VouCountForCurYear= DataBase.IntQuery(HCSQL.GetVocherCount(range.From, range.To));
            // Raised after the assignment, so listeners that read VouCountForCurYear see the new
            // value.
            EngineEvents.VouCountChanged();
        }


        /// <summary>
        /// Runs the statement produced by HCSQL.ResetOSDIds as a single non-query.
        /// </summary>
        public void ResetOSDForRebuild()
        {
            DataBase.NonQuery(HCSQL.ResetOSDIds());
        }

        /// <summary>
        /// Each GetAttr_ method performs a full Get, which is one query per call. It returns
        /// Guid.Empty or DataBase.MinDate when the id is unknown. Deleted headers still report
        /// their stored values.
        /// </summary>
        internal Guid GetAttr_Createdby(Guid docId)
        {
            VouHeaderInfo X = this.Get(docId);
            if (X == null) return Guid.Empty;
            return X.createdby;
        }

        internal DateTime GetAttr_Createdon(Guid docId)
        {
            VouHeaderInfo X = this.Get(docId);
            if (X == null) return DataBase.MinDate;
            return X.createdon;

        }

        /// <summary>
        /// Reads editdby, the field that UpdateDatabaseRecord writes as the editor.
        /// </summary>
        internal Guid GetAttr_Modifiedby(Guid docId)
        {
            VouHeaderInfo X = this.Get(docId);
            if (X == null) return Guid.Empty;
            return X.editdby;
        }

        /// <summary>
        /// Reads editon, the edit timestamp stored to millisecond precision.
        /// </summary>
        internal DateTime GetAttr_Modifiedon(Guid docId)
        {
            VouHeaderInfo X = this.Get(docId);
            if (X == null) return DataBase.MinDate;
            return X.editon;
        }
    }
}
