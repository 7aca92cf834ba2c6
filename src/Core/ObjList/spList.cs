/*
 * Reads and writes split rows of tblaSplit as aSplitInfo objects. All SQL here lists the same 24
 * columns in the same order, and every reader maps rs[0] to rs[23] by position. Because of this,
 * adding or reordering a column means changing the select strings, updateSQL, addSQL, Create, and
 * every mapping block together. Writes build literal SQL with String.Format and InvariantCulture,
 * and doubled quotes in remark. Deletion is a soft flag, and the list readers return only rows
 * with deleted=0.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;


namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Has no state of its own; each call opens and closes its own reader or statement, except
    /// GetFromReader, which works on a reader the caller owns.
    /// </summary>
    public class aSplitList
    {
        //tblaSplit table definitions
        public const string getItemSQL = "select id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty, srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal from tblaSplit where id='{0}'";
        /// <summary>
        /// {0} is the id in the where clause, and {1} to {23} follow the column order; text and
        /// Guid values sit inside quotes, numbers and 1/0 flags do not.
        /// </summary>
        const string updateSQL = "update tblaSplit set deleted={1}, entryType={2}, spOrder={3}, VouId='{4}', Amount={5}, acc='{6}', item='{7}', qty={8}, rate={9}, adjQty={10}, srcVou='{11}', srcSplit='{12}', remark='{13}', pullClosed={14}, taxcalc='{15}', godown='{16}', enteredQtyAses={17}, unit='{18}', mrp={19}, parent='{20}', batchId='{21}', hasAsesVal={22}, AsesVal={23} where id='{0}'";
        /// <summary>
        /// Same placeholder numbering as updateSQL, so one argument list fits both templates.
        /// </summary>
        const string addSQL = "insert into tblaSplit (id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty, srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal) values ('{0}', {1}, {2}, {3}, '{4}', {5}, '{6}', '{7}', {8}, {9}, {10}, '{11}', '{12}', '{13}', {14}, '{15}', '{16}', {17}, '{18}', {19}, '{20}', '{21}', {22}, {23})";
        //***** database table related
        public const string readListSQL = "select id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty, srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal from tblaSplit with(nolock)";
        /// <summary>
        /// The same column list as readListSQL but without the nolock hint, so reads use the
        /// database's default locking instead of reading past locks.
        /// </summary>
        public const string readListSQLDefLockOpt = "select id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty, srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal from tblaSplit";

        public void Dump(string prefix, aSplitInfo split)
        {
        }


        public void ResetAdjQtyForRebuild()
        {
            DataBase.NonQuery(HCSQL.ResetOSDAdjQty());
        }

        /// <summary>
        /// Advances the caller's reader until it finds a row to return. Deleted rows are passed
        /// over unless includeDeleted is set, and skipped rows are consumed. It returns null once
        /// the reader is exhausted. Calling it repeatedly walks the result set one match at a time.
        /// </summary>
        public aSplitInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                aSplitInfo info = new aSplitInfo();
                info.SetDefaults();
                
                info.id = (Guid)rs[0];
                info.deleted = (Boolean)rs[1];
                info.entryType = (int)rs[2];
                info.spOrder = (int)rs[3];
                info.VouId = (Guid)rs[4];
                info.Amount = (decimal)rs[5];
                info.acc = (Guid)rs[6];
                info.item = (Guid)rs[7];
                info.qty = (decimal)rs[8];
                info.rate = (decimal)rs[9];
                info.adjQty = (decimal)rs[10];
                info.srcVou = (Guid)rs[11];
                info.srcSplit = (Guid)rs[12];
                info.remark = (String)rs[13];
                info.pullClosed = (Boolean)rs[14];
                info.taxcalc = (Guid)rs[15];
                info.godown = (Guid)rs[16];
                info.enteredQtyAses = (decimal)rs[17];
                info.unit = (Guid)rs[18];
                info.mrp = (decimal)rs[19];
                info.parent = (Guid)rs[20];
                info.batchId = (Guid)rs[21];
                info.hasAsesVal = (Boolean)rs[22];
                info.AsesVal = (decimal)rs[23];
                
                // Returning here leaves the reader on this row, so the next call resumes with the
                // following row.
                if (includeDeleted || info.deleted == false)
                    return info;
            }
            return null;
        }
        /// <summary>
        /// Same row-walking rule, but it fills the caller's object and reports success as a bool,
        /// so one object can be reused across rows. On false, info keeps the values of the last row
        /// read, or is unchanged if there was none.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, aSplitInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                // Resets before mapping so nothing from the previous row can leak through.
                info.SetDefaults();

                info.id = (Guid)rs[0];
                info.deleted = (Boolean)rs[1];
                info.entryType = (int)rs[2];
                info.spOrder = (int)rs[3];
                info.VouId = (Guid)rs[4];
                info.Amount = (decimal)rs[5];
                info.acc = (Guid)rs[6];
                info.item = (Guid)rs[7];
                info.qty = (decimal)rs[8];
                info.rate = (decimal)rs[9];
                info.adjQty = (decimal)rs[10];
                info.srcVou = (Guid)rs[11];
                info.srcSplit = (Guid)rs[12];
                info.remark = (String)rs[13];
                info.pullClosed = (Boolean)rs[14];
                info.taxcalc = (Guid)rs[15];
                info.godown = (Guid)rs[16];
                info.enteredQtyAses = (decimal)rs[17];
                info.unit = (Guid)rs[18];
                info.mrp = (decimal)rs[19];
                info.parent = (Guid)rs[20];
                info.batchId = (Guid)rs[21];
                info.hasAsesVal = (Boolean)rs[22];
                info.AsesVal = (decimal)rs[23];

                if (includeDeleted || info.deleted == false)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the next row whether or not it is deleted, or null at the end; it is the
        /// includeDeleted=true case of the first overload.
        /// </summary>
        public aSplitInfo GetFromReader(DbDataReader rs) 
        {
            while (rs.Read())
            {
                aSplitInfo info = new aSplitInfo();
                info.SetDefaults();
                
                info.id = (Guid)rs[0];
                info.deleted = (Boolean)rs[1];
                info.entryType = (int)rs[2];
                info.spOrder = (int)rs[3];
                info.VouId = (Guid)rs[4];
                info.Amount = (decimal)rs[5];
                info.acc = (Guid)rs[6];
                info.item = (Guid)rs[7];
                info.qty = (decimal)rs[8];
                info.rate = (decimal)rs[9];
                info.adjQty = (decimal)rs[10];
                info.srcVou = (Guid)rs[11];
                info.srcSplit = (Guid)rs[12];
                info.remark = (String)rs[13];
                info.pullClosed = (Boolean)rs[14];
                info.taxcalc = (Guid)rs[15];
                info.godown = (Guid)rs[16];
                info.enteredQtyAses = (decimal)rs[17];
                info.unit = (Guid)rs[18];
                info.mrp = (decimal)rs[19];
                info.parent = (Guid)rs[20];
                info.batchId = (Guid)rs[21];
                info.hasAsesVal = (Boolean)rs[22];
                info.AsesVal = (decimal)rs[23];

                return info;
            }
            return null;
        }

        /// <summary>
        /// Fetches one row by id, including soft-deleted rows, because getItemSQL has no deleted
        /// filter. It returns null when no row matches. Every field is assigned from the row, so
        /// SetDefaults is not needed.
        /// </summary>
        public aSplitInfo GetFromDatabase(Guid id)
        {
            aSplitInfo info = null;
            DbDataReader rs;
            // The Guid formats into the quoted literal of getItemSQL.
            rs = DataBase.Reader(String.Format(getItemSQL, id));
            // Only the first row is read; ids are meant to be unique.
            if (rs.Read())
            {
                info = new aSplitInfo();
                
                info.id = (Guid)rs[0];
                info.deleted = (Boolean)rs[1];
                info.entryType = (int)rs[2];
                info.spOrder = (int)rs[3];
                info.VouId = (Guid)rs[4];
                info.Amount = (decimal)rs[5];
                info.acc = (Guid)rs[6];
                info.item = (Guid)rs[7];
                info.qty = (decimal)rs[8];
                info.rate = (decimal)rs[9];
                info.adjQty = (decimal)rs[10];
                info.srcVou = (Guid)rs[11];
                info.srcSplit = (Guid)rs[12];
                info.remark = (String)rs[13];
                info.pullClosed = (Boolean)rs[14];
                info.taxcalc = (Guid)rs[15];
                info.godown = (Guid)rs[16];
                info.enteredQtyAses = (decimal)rs[17];
                info.unit = (Guid)rs[18];
                info.mrp = (decimal)rs[19];
                info.parent = (Guid)rs[20];
                info.batchId = (Guid)rs[21];
                info.hasAsesVal = (Boolean)rs[22];
                info.AsesVal = (decimal)rs[23];

            }
            // The reader is closed on both paths before returning.
            rs.Close();
            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblaSplit where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        /// <summary>
        /// Rewrites every column of the row matching info.id from the object, so a field left stale
        /// on the object overwrites the stored value. InvariantCulture keeps a decimal point as "."
        /// (12.5, not 12,5), which the SQL literal needs.
        /// </summary>
        public void UpdateDatabaseRecord(aSplitInfo info)
        {
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, updateSQL,
                                            info.id, //0
                                            info.deleted ? 1 : 0, //1
                                            info.entryType, //2
                                            info.spOrder, //3
                                            info.VouId, //4
                                            info.Amount, //5
                                            info.acc, //6
                                            info.item, //7
                                            info.qty, //8
                                            info.rate, //9
                                            info.adjQty, //10
                                            info.srcVou, //11
                                            info.srcSplit, //12
                                            info.remark.Replace("'", "''"), //13
                                            info.pullClosed ? 1 : 0, //14
                                            info.taxcalc, //15
                                            info.godown, //16
                                            info.enteredQtyAses, //17
                                            info.unit, //18
                                            info.mrp, //19
                                            info.parent, //20
                                            info.batchId, //21
                                            info.hasAsesVal ? 1 : 0, //22
                                            info.AsesVal)); //23
        }
        /// <summary>
        /// Creates the table with every column NOT NULL and numeric(28,4) amounts, so values keep
        /// four decimal places.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblaSplit (id uniqueidentifier NOT NULL, deleted bit NOT NULL, entryType int NOT NULL, spOrder int NOT NULL, VouId uniqueidentifier NOT NULL, Amount numeric(28,4) NOT NULL, acc uniqueidentifier NOT NULL, item uniqueidentifier NOT NULL, qty numeric(28,4) NOT NULL, rate numeric(28,4) NOT NULL, adjQty numeric(28,4) NOT NULL, srcVou uniqueidentifier NOT NULL, srcSplit uniqueidentifier NOT NULL, remark nvarchar(500) NOT NULL, pullClosed bit NOT NULL, taxcalc uniqueidentifier NOT NULL, godown uniqueidentifier NOT NULL, enteredQtyAses numeric(28,4) NOT NULL, unit uniqueidentifier NOT NULL, mrp numeric(28,4) NOT NULL, parent uniqueidentifier NOT NULL, batchId uniqueidentifier NOT NULL, hasAsesVal bit NOT NULL, AsesVal numeric(28,4) NOT NULL)");
            // Indexes VouId and item, the columns most lookups by voucher or item would filter on.
            DataBase.NonQuery("create index indaSplit on tblaSplit (VouId)");
            DataBase.NonQuery("create index indaSplitItem on tblaSplit (item)");
        }
        
        /// <summary>
        /// Soft delete: it sets the flag on the caller's object and rewrites the full row, so the
        /// row stays in the table but drops out of GetList results.
        /// </summary>
        public void Delete(Object obj)
        {
            aSplitInfo info = obj as aSplitInfo;
            info.deleted = true;
            UpdateDatabaseRecord(info);   
        }
        
        /// <summary>
        /// Saves an existing row; the same as UpdateDatabaseRecord, but takes an object.
        /// </summary>
        public void Set(Object obj)
        {
            aSplitInfo info = obj as aSplitInfo;
            UpdateDatabaseRecord(info);                
        }

        /// <summary>
        /// Inserts using the id already set on the object, which keeps an id chosen elsewhere.
        /// Inserting the same id twice is not checked here.
        /// </summary>
        public void AddWithExsisingId(Object obj)
        {
            aSplitInfo info = obj as aSplitInfo;
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL,
                                    info.id, //0
                                    info.deleted ? 1 : 0, //1
                                    info.entryType, //2
                                    info.spOrder, //3
                                    info.VouId, //4
                                    info.Amount, //5
                                    info.acc, //6
                                    info.item, //7
                                    info.qty, //8
                                    info.rate, //9
                                    info.adjQty, //10
                                    info.srcVou, //11
                                    info.srcSplit, //12
                                    info.remark.Replace("'", "''"), //13
                                    info.pullClosed ? 1 : 0, //14
                                    info.taxcalc, //15
                                    info.godown, //16
                                    info.enteredQtyAses, //17
                                    info.unit, //18
                                    info.mrp, //19
                                    info.parent, //20
                                    info.batchId, //21
                                    info.hasAsesVal ? 1 : 0, //22
                                    info.AsesVal)); //23
        }
        /// <summary>
        /// Inserts as a new row with a fresh id.
        /// </summary>
        public void AddNew(Object obj)
        {
            aSplitInfo info = obj as aSplitInfo;
            // The new id is written back onto the caller's object, so after the call it can be
            // used to refer to the saved row.
            info.id = Guid.NewGuid();
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL,
                                    info.id, //0
                                    info.deleted ? 1 : 0, //1
                                    info.entryType, //2
                                    info.spOrder, //3
                                    info.VouId, //4
                                    info.Amount, //5
                                    info.acc, //6
                                    info.item, //7
                                    info.qty, //8
                                    info.rate, //9
                                    info.adjQty, //10
                                    info.srcVou, //11
                                    info.srcSplit, //12
                                    info.remark.Replace("'", "''"), //13
                                    info.pullClosed ? 1 : 0, //14
                                    info.taxcalc, //15
                                    info.godown, //16
                                    info.enteredQtyAses, //17
                                    info.unit, //18
                                    info.mrp, //19
                                    info.parent, //20
                                    info.batchId, //21
                                    info.hasAsesVal ? 1 : 0, //22
                                    info.AsesVal)); //23
        }                
        /// <summary>
        /// Same as GetFromDatabase: the row by id, deleted or not, or null.
        /// </summary>
        public aSplitInfo Get(Guid id)
        {
            aSplitInfo info = GetFromDatabase(id);
            return info;
        }
        
        /// <summary>
        /// Returns every non-deleted row matching condition, a raw SQL fragment that is appended
        /// with "and". Example: condition "VouId='…'" gives "where deleted=0 and VouId='…'". A null
        /// or empty condition returns all live rows. Row order is whatever the database gives,
        /// since there is no order by.
        /// </summary>
        public List<aSplitInfo> GetList(string condition) 
        {
            DbDataReader rs;
            aSplitInfo info;
            List<aSplitInfo> list;
            string sql;
            
            list = new List<aSplitInfo>();
            
            if ((condition == null) || (condition == ""))
                sql = "deleted=0";
            else
                sql = "deleted=0 and " + condition;
            
            // The nolock hint lets the read go past locks held by other writers.
            rs = DataBase.Reader("select id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty, srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal from tblaSplit with(nolock) where " + sql);
            while (rs.Read())
            {
                info = new aSplitInfo();
                
                info.id = (Guid)rs[0];
                info.deleted = (Boolean)rs[1];
                info.entryType = (int)rs[2];
                info.spOrder = (int)rs[3];
                info.VouId = (Guid)rs[4];
                info.Amount = (decimal)rs[5];
                info.acc = (Guid)rs[6];
                info.item = (Guid)rs[7];
                info.qty = (decimal)rs[8];
                info.rate = (decimal)rs[9];
                info.adjQty = (decimal)rs[10];
                info.srcVou = (Guid)rs[11];
                info.srcSplit = (Guid)rs[12];
                info.remark = (String)rs[13];
                info.pullClosed = (Boolean)rs[14];
                info.taxcalc = (Guid)rs[15];
                info.godown = (Guid)rs[16];
                info.enteredQtyAses = (decimal)rs[17];
                info.unit = (Guid)rs[18];
                info.mrp = (decimal)rs[19];
                info.parent = (Guid)rs[20];
                info.batchId = (Guid)rs[21];
                info.hasAsesVal = (Boolean)rs[22];
                info.AsesVal = (decimal)rs[23];

                list.Add(info);
            }
            // Closed only after all rows are read, so the whole list is materialised before
            // returning.
            rs.Close();
            
            return list;
        }

        /// <summary>
        /// Like GetList(condition), but appends "order by" plus sortorder when given, e.g.
        /// "spOrder" gives rows in split order.
        /// </summary>
        public List<aSplitInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            aSplitInfo info;
            List<aSplitInfo> list;
            string sql;

            list = new List<aSplitInfo>();

            if (string.IsNullOrEmpty(condition))
                sql = "deleted=0";
            else
                sql = "deleted=0 and " + condition;
            // Without sortorder the query has no order by, so row order is not guaranteed.
            if (!string.IsNullOrEmpty(sortorder))
            {
                sql = sql + " order by " + sortorder;
            }

            rs = DataBase.Reader("select id, deleted, entryType, spOrder, VouId, Amount, acc, item, qty, rate, adjQty, srcVou, srcSplit, remark, pullClosed, taxcalc, godown, enteredQtyAses, unit, mrp, parent, batchId, hasAsesVal, AsesVal from tblaSplit with(nolock) where " + sql);
            while (rs.Read())
            {
                info = new aSplitInfo();

                info.id = (Guid)rs[0];
                info.deleted = (Boolean)rs[1];
                info.entryType = (int)rs[2];
                info.spOrder = (int)rs[3];
                info.VouId = (Guid)rs[4];
                info.Amount = (decimal)rs[5];
                info.acc = (Guid)rs[6];
                info.item = (Guid)rs[7];
                info.qty = (decimal)rs[8];
                info.rate = (decimal)rs[9];
                info.adjQty = (decimal)rs[10];
                info.srcVou = (Guid)rs[11];
                info.srcSplit = (Guid)rs[12];
                info.remark = (String)rs[13];
                info.pullClosed = (Boolean)rs[14];
                info.taxcalc = (Guid)rs[15];
                info.godown = (Guid)rs[16];
                info.enteredQtyAses = (decimal)rs[17];
                info.unit = (Guid)rs[18];
                info.mrp = (decimal)rs[19];
                info.parent = (Guid)rs[20];
                info.batchId = (Guid)rs[21];
                info.hasAsesVal = (Boolean)rs[22];
                info.AsesVal = (decimal)rs[23];

                list.Add(info);
            }
            rs.Close();

            return list;
        }
    }


    //* vouSplit object
    public class aSplitInfo
    {
        /// <summary>
        /// Row key; AddNew replaces it, AddWithExsisingId keeps it.
        /// </summary>
        public Guid id;
        /// <summary>
        /// Soft-delete flag; stored as 1/0 and filtered out by both GetList overloads.
        /// </summary>
        public bool deleted;
        public int entryType;
        /// <summary>
        /// Position of the split within its voucher; GetList can sort on it through sortorder.
        /// </summary>
        public int spOrder;
        /// <summary>
        /// Voucher this split belongs to; Create indexes this column.
        /// </summary>
        public Guid VouId;
        /// <summary>
        /// Signed amount; drangTansactions.ComputeQuery counts positive values as debit and negated
        /// negative values as credit.
        /// </summary>
        public decimal Amount;
        public Guid acc;
        public Guid item;
        public decimal qty;
        public decimal rate;
        public decimal adjQty;
        public Guid srcVou;
        public Guid srcSplit;
        /// <summary>
        /// Written into a quoted literal with quotes doubled, so it must not be null when saving;
        /// SetDefaults makes it "".
        /// </summary>
        public String remark;
        public bool pullClosed;
        public Guid taxcalc;
        public Guid godown;
        public decimal enteredQtyAses;
        public Guid unit;
        public decimal mrp;
        /// <summary>
        /// Id of another split this one sits under; Guid.Empty means none, and ToString shows it
        /// only when set.
        /// </summary>
        public Guid parent;
        public Guid batchId;
        public bool hasAsesVal;
        public decimal AsesVal;

        /// <summary>
        /// Builds a short debug label: the last four characters of the id, the last four of the
        /// parent if it has one, then the account name and the formatted amount. Example: id ending
        /// a1b2 under parent ending 9f0c gives "a1b2 under (9f0c)  &lt;account&gt;
        /// &lt;amount&gt;".
        /// </summary>
        public override String ToString()
        {
            String s = id.ToString().Substring(id.ToString().Length - 4);
            if (parent != Guid.Empty)
            {
                s += " under (" + parent.ToString().Substring(parent.ToString().Length - 4) + ")";
            }
            // The account name is looked up in OLManager.Accounts each time ToString runs.
            s += "  " + OLManager.Accounts.GetName(acc);
            s += "  " + Amount.sAmt();
            return s;
        }

        /// <summary>
        /// Puts every field in a known state: Guids Empty, numbers 0, flags false and remark "", so
        /// an object can be saved without setting each field.
        /// </summary>
        public void SetDefaults()
        {
	        //***** defaults definition
	        id			= Guid.Empty;
	        deleted		= false;
	        entryType		= 0;
	        spOrder		= 0;
	        VouId		= Guid.Empty;
	        Amount		= 0;
	        acc			= Guid.Empty;
	        item		= Guid.Empty;
	        qty			= 0;
	        rate		= 0;
	        adjQty		= 0;
	        srcVou		= Guid.Empty;
	        srcSplit		= Guid.Empty;
	        remark		= "";
	        pullClosed	= false;
	        taxcalc		= Guid.Empty;
	        godown		= Guid.Empty;
	        enteredQtyAses	= 0;
	        unit		= Guid.Empty;
	        mrp			= 0;
	        parent		= Guid.Empty;
	        batchId		= Guid.Empty;
	        hasAsesVal	= false;
	        AsesVal		= 0;
	        //***** defaults definition ends
        }

        /// <summary>
        /// Member-wise copy after SetDefaults; every listed field is copied, so a field left out of
        /// this block would come back at its default.
        /// </summary>
        public aSplitInfo GetCopy()
        {
            aSplitInfo info = new aSplitInfo();
            info.SetDefaults();
	        //***** object copy
	        info.id 		= this.id;
	        info.deleted 		= this.deleted;
	        info.entryType 	= this.entryType;
	        info.spOrder 	= this.spOrder;
	        info.VouId 		= this.VouId;
	        info.Amount 		= this.Amount;
	        info.acc 		= this.acc;
	        info.item 		= this.item;
	        info.qty 		= this.qty;
	        info.rate 		= this.rate;
	        info.adjQty 		= this.adjQty;
	        info.srcVou 		= this.srcVou;
	        info.srcSplit 	= this.srcSplit;
	        info.remark 		= this.remark;
	        info.pullClosed 	= this.pullClosed;
	        info.taxcalc 	= this.taxcalc;
	        info.godown 		= this.godown;
	        info.enteredQtyAses 	= this.enteredQtyAses;
	        info.unit 		= this.unit;
	        info.mrp 		= this.mrp;
	        info.parent 		= this.parent;
	        info.batchId 	= this.batchId;
	        info.hasAsesVal 	= this.hasAsesVal;
	        info.AsesVal 	= this.AsesVal;
	        //***** object copy ends
	        return info;
        }	
    }
}
