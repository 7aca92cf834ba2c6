/*
 * Keeps an in-memory cache of item records read from tblItem and serves it to grids, combo
 * searches and stock calculations. CacheList fills list and idlookup with every non-deleted row.
 * The Enable methods then rebuild visibleList, the filtered subset that row-indexed grid calls,
 * Find, sorting and searches read. The gc methods keep list, idlookup and the table in step on
 * add, edit, delete and lookup. Item quantities are posted to daily and monthly tables and
 * corrected by forced-balance records, and the tax methods hold a pending tax edit between
 * ApplyTaxInit and ApplyTaxClosed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data.Common;
using System.Globalization;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// list, visibleList and idlookup stay null until CacheList runs, so every member that reads
    /// the cache needs that call first. visibleList is also empty until an Enable method fills it.
    /// </summary>
    public class ItemList: IObjList, IGridData
    {
        /// <summary>
        /// Every non-deleted item known to this instance. It starts in the order CacheList reads
        /// them (active first, then by name), followed by any items appended later by gcAdd, gcGet
        /// or gcGetDeep.
        /// </summary>
        private List<ItemInfo> list;
        /// <summary>
        /// Rows the grid currently shows. Entries are the same ItemInfo objects held in list, so a
        /// change made through either collection is seen by both.
        /// </summary>
        private List<ItemInfo> visibleList;
        /// <summary>
        /// Id index over the cached items, used by gcGet. It is updated alongside list in each gc
        /// method.
        /// </summary>
        private Dictionary<Guid, ItemInfo> idlookup;
        /// <summary>
        /// Custom column definitions: grid column col maps to lcc[col - cols.Count].
        /// </summary>
        private List<LccDef> lcc;

        /// <summary>
        /// Returns the internal list object itself, so a caller that changes it changes the cache.
        /// </summary>
        public List<ItemInfo> gcGetList()
        {
            return list;
        }

        public int GetListCount()
        {
            return list.Count;
        }

        /// <summary>
        /// Indexes list, not visibleList, unlike the indexer and the row-based grid methods.
        /// </summary>
        public object GetFromListAt(int index)
        {
            return list[index];
        }

        /// <summary>
        /// Row access for grids: index is a position in visibleList.
        /// </summary>
        public ItemInfo this[int index]
        {
            get
            {
                return visibleList[index];
            }
        }

        /// <summary>
        /// {0} takes the item id. The 29 columns are in the order that GetFromReader and
        /// GetFromDatabase read by index.
        /// </summary>
        public const string getItemSQL = "select name, id, deleted, inactive, createdon, createdby, editon, editdby, descr, voucount, parent, note, prUnit, defSaleUnit, defPurcUnit, puDigits, code, minQty, maxQty, itemType, taxCat, hsnSac, prName, isServiceItem, gstApplicable, uqc, uqcratio, useBatches, noAffectInv from tblItem where id='{0}'";
        /// <summary>
        /// Placeholders follow addSQL's numbering with {1} moved into the where clause. Both
        /// statements therefore take the same argument list in the same order.
        /// </summary>
        private const string updateSQL = "update tblItem set name='{0}', deleted={2}, inactive={3}, createdon='{4}', createdby='{5}', editon='{6}', editdby='{7}', descr='{8}', voucount={9}, parent='{10}', note='{11}', prUnit='{12}', defSaleUnit='{13}', defPurcUnit='{14}', puDigits={15}, code='{16}', minQty={17}, maxQty={18}, itemType={19}, taxCat='{20}', hsnSac='{21}', prName='{22}', isServiceItem={23}, gstApplicable={24}, uqc='{25}', uqcratio={26}, useBatches={27}, noAffectInv={28} where id='{1}'";
        private const string addSQL = "insert into tblItem (name, id, deleted, inactive, createdon, createdby, editon, editdby, descr, voucount, parent, note, prUnit, defSaleUnit, defPurcUnit, puDigits, code, minQty, maxQty, itemType, taxCat, hsnSac, prName, isServiceItem, gstApplicable, uqc, uqcratio, useBatches, noAffectInv) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', '{6}', '{7}', '{8}', {9}, '{10}', '{11}', '{12}', '{13}', '{14}', {15}, '{16}', {17}, {18}, {19}, '{20}', '{21}', '{22}', {23}, {24}, '{25}', {26}, {27}, {28})";
        /// <summary>
        /// Same column list as getItemSQL, unfiltered, with the SQL Server nolock table hint.
        /// readListSQLDefLockOpt below is the same query without the hint.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, createdon, createdby, editon, editdby, descr, voucount, parent, note, prUnit, defSaleUnit, defPurcUnit, puDigits, code, minQty, maxQty, itemType, taxCat, hsnSac, prName, isServiceItem, gstApplicable, uqc, uqcratio, useBatches, noAffectInv from tblItem with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, createdon, createdby, editon, editdby, descr, voucount, parent, note, prUnit, defSaleUnit, defPurcUnit, puDigits, code, minQty, maxQty, itemType, taxCat, hsnSac, prName, isServiceItem, gstApplicable, uqc, uqcratio, useBatches, noAffectInv from tblItem";
        /// <summary>
        /// Fixed grid columns. Their positions 0 to 10 are the case labels in GetDefCellData, and
        /// any column at or beyond cols.Count is a custom column from lcc. The StringLength values
        /// match the nvarchar sizes in Create.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn
            {
                Title = "ct_name",
                type = ColumnType.CT_STRING,
                Width = 140,
                StringLength = 60
            },
            new GridColumn
            {
                Title = "ct_descr",
                type = ColumnType.CT_STRING,
                Width = 140,
                StringLength = 120
            },
            new GridColumn
            {
                Title = "ct_pgrp",
                type = ColumnType.CT_STRING,
                Width = 140
            },
            new GridColumn
            {
                Title = "ct_prunit",
                type = ColumnType.CT_STRING,
                Width = 140,
                StringLength = 30
            },
            new GridColumn
            {
                Title = "ct_itemcode",
                type = ColumnType.CT_STRING,
                Width = 140,
                StringLength = 60
            },
            new GridColumn
            {
                Title = "ct_item_type",
                type = ColumnType.CT_STRING,
                Width = 140
            },
            new GridColumn
            {
                Title = "ct_hsn",
                type = ColumnType.CT_STRING,
                Width = 140,
                StringLength = 25,
                gstOnlyColumn = true
            },
            new GridColumn
            {
                Title = "ct_pr_name",
                type = ColumnType.CT_STRING,
                Width = 140,
                StringLength = 60
            },
            new GridColumn
            {
                Title = "ct_supp",
                type = ColumnType.CT_CHECKBOX,
                Width = 140,
                truetext = "t_service",
                falsetext = "t_goods"
            },
            new GridColumn
            {
                Title = "ct_uqc",
                type = ColumnType.CT_STRING,
                Width = 140,
                StringLength = 60,
                gstOnlyColumn = true
            },
            new GridColumn
            {
                Title = "ct_uqc_ratio",
                type = ColumnType.CT_UAMT,
                Width = 140,
                gstOnlyColumn = true
            }
        };

        /// <summary>
        /// Fixed plus custom columns, built by SetLlc. The field is static, so one SetLlc call
        /// changes the columns that every ItemList instance returns.
        /// </summary>
        private static List<GridColumn> AllCols;

        /// <summary>
        /// Stores this instance's custom column definitions and rebuilds the shared AllCols from
        /// them. GetCusCellData, GetCusCellAttrib and CompareCustomColumns index lcc, so they need
        /// this call first.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        /// <summary>
        /// Falls back to the fixed columns when SetLlc has never been called.
        /// </summary>
        public List<GridColumn> GetColumns()
        {
            if (AllCols == null)
            {
                return cols;
            }
            else
                return AllCols;
        }

        /// <summary>
        /// Items carry no row errors, warnings or footer values; these grid callbacks return null
        /// for every row.
        /// </summary>
        public string GetRowError(int row)
        {
            return null;
        }

        public string GetRowWarning(int row)
        {
            return null;
        }

        public object[] GetRowErrorArgs(int row)
        {
            return null;
        }

        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }

        public object GetFooterData(int row, int col)
        {
            return null;
        }

        /// <summary>
        /// Maps a fixed column index to the item's value. Case 2 resolves the parent group id to
        /// its name through the igroup list, and case 5 turns the itemType number into text. Any
        /// other index yields an empty string.
        /// </summary>
        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;
                case 2:
                    return OLManager.GetObjList("igroup").GetName(visibleList[row].parent);
                case 3:
                    return visibleList[row].prUnit;
                case 4:
                    return visibleList[row].code;
                case 5:
                    return ieItemType.GetName(visibleList[row].itemType);
                case 6:
                    return visibleList[row].hsnSac;
                case 7:
                    return visibleList[row].prName;
                case 8:
                    return visibleList[row].isServiceItem;
                case 9:
                    return visibleList[row].uqc;
                case 10:
                    return visibleList[row].uqcratio;

            }
            return "";
        }

        /// <summary>
        /// Custom columns come only from GetCusCellData. For a fixed column GetCusCellData returns
        /// null, because it handles only col &gt;= cols.Count, so the value always comes from
        /// GetDefCellData. For example, col 4 gets null from the first call and then the item code.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
            {
                return GetCusCellData(row, col);
            }
            object data = GetCusCellData(row, col);
            if (data == null)
                data = GetDefCellData(row, col);
            return data;
        }

        /// <summary>
        /// Field metadata in table-column and reader order, indices 0 to 28. Each entry gives field
        /// name, title key, string length, field type, the list an objid refers to, and a flag. The
        /// lengths match the nvarchar sizes in Create.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>()
        {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
            new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("createdon", "", 0, ObjFldType.datetime, "", false),
            new ObjFldInfo("createdby", "", 0, ObjFldType.objid, "user", false),
            new ObjFldInfo("editon", "", 0, ObjFldType.datetime, "", false),
            new ObjFldInfo("editdby", "", 0, ObjFldType.objid, "user", false),
            new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
            new ObjFldInfo("voucount", "", 0, ObjFldType.num, "", false),
            new ObjFldInfo("parent", "ct_pgrp", 0, ObjFldType.objid, "igroup", false),
            new ObjFldInfo("note", "", 0, ObjFldType.para, "", false),
            new ObjFldInfo("prUnit", "ct_prunit", 30, ObjFldType.str, "", false),
            new ObjFldInfo("defSaleUnit", "", 0, ObjFldType.objid, "units", false),
            new ObjFldInfo("defPurcUnit", "", 0, ObjFldType.objid, "units", false),
            new ObjFldInfo("puDigits", "", 0, ObjFldType.num, "", false),
            new ObjFldInfo("code", "ct_itemcode", 60, ObjFldType.str, "", false),
            new ObjFldInfo("minQty", "", 0, ObjFldType.udec, "", false),
            new ObjFldInfo("maxQty", "", 0, ObjFldType.udec, "", false),
            new ObjFldInfo("itemType", "ct_item_type", 0, ObjFldType.eint, "", false),
            new ObjFldInfo("taxCat", "", 0, ObjFldType.objid, "TaxCat", false),
            new ObjFldInfo("hsnSac", "ct_hsn", 25, ObjFldType.str, "", false),
            new ObjFldInfo("prName", "ct_pr_name", 60, ObjFldType.str, "", false),
            new ObjFldInfo("isServiceItem", "ct_supp", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("gstApplicable", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("uqc", "ct_uqc", 60, ObjFldType.str, "", false),
            new ObjFldInfo("uqcratio", "ct_uqc_ratio", 0, ObjFldType.udec, "", false),
            new ObjFldInfo("useBatches", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("noAffectInv", "", 0, ObjFldType.flag, "", false)
        };
        /// <summary>
        /// Custom field values looked up by item id and custom column id. It is read for lcc types
        /// 0 and 1 and compared through Compare.
        /// </summary>
        public CusFldDataBuffer cfBuffer;
        /// <summary>
        /// Offset subtracted from a custom column index before it is passed to cfBuffer.Compare.
        /// ApplyTaxInit sets it to 3; ApplyTaxAccept and ApplyTaxClosed reset it to 0.
        /// </summary>
        private int nonCufFldCols;

        //tax cal related
        private Dictionary<Guid, Guid> prevTaxGrp;
        /// <summary>
        /// Pending tax-group edit, keyed by item id. prev holds the group before asOnDate, cur the
        /// one in force on it, and new the one chosen in this session. These are used only when
        /// IsIndiaGST is false; ApplyTaxInit fills prev and cur.
        /// </summary>
        private Dictionary<Guid, Guid> curTaxGrp;
        private Dictionary<Guid, Guid> newTaxGrp;

        /// <summary>
        /// The same three stages for GST rates, used when IsIndiaGST is true.
        /// </summary>
        private Dictionary<Guid, gstRatesInfo> prevGSTRates;
        private Dictionary<Guid, gstRatesInfo> curGSTRates;
        private Dictionary<Guid, gstRatesInfo> newGSTRates;

        /// <summary>
        /// Date of each item's previous tax setting, filled in either mode. clearTaxGrp holds the
        /// items whose setting on asOnDate is removed when the edit is accepted.
        /// </summary>
        private Dictionary<Guid, DateTime> prevTaxDate;
        private HashSet<Guid> clearTaxGrp;

        //gst rate related
        DateTime asOnDate;
        /// <summary>
        /// Per-item entries for a GST rate session opened by ApplyGSTRateInit, whose date is kept
        /// in gstApplyDate.
        /// </summary>
        private Dictionary<Guid, string> gstRates;
        DateTime gstApplyDate;

        /// <summary>
        /// Advances rs until it reaches a row to keep; with includeDeleted false, deleted rows are
        /// read and passed over. Returns null once the reader is exhausted. The reader stays open
        /// for the caller, so repeated calls walk the result set item by item.
        /// </summary>
        public ItemInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                ItemInfo inf = new ItemInfo();
                // Defaults are set first so that members not read from the row start from
                // ItemInfo's default values.
                inf.SetDefaults();
                inf.name = (string)rs[0];
                inf.id = (Guid)rs[1];
                inf.deleted = (bool)rs[2];
                inf.inactive = (bool)rs[3];
                inf.createdon = (DateTime)rs[4];
                inf.createdby = (Guid)rs[5];
                inf.editon = (DateTime)rs[6];
                inf.editdby = (Guid)rs[7];
                inf.descr = (string)rs[8];
                inf.voucount = (int)rs[9];
                inf.parent = (Guid)rs[10];
                inf.note = (string)rs[11];
                inf.prUnit = (string)rs[12];
                inf.defSaleUnit = (Guid)rs[13];
                inf.defPurcUnit = (Guid)rs[14];
                inf.puDigits = (int)rs[15];
                inf.code = (string)rs[16];
                inf.minQty = (decimal)rs[17];
                inf.maxQty = (decimal)rs[18];
                inf.itemType = (int)rs[19];
                inf.taxCat = (Guid)rs[20];
                inf.hsnSac = (string)rs[21];
                inf.prName = (string)rs[22];
                inf.isServiceItem = (bool)rs[23];
                inf.gstApplicable = (bool)rs[24];
                inf.uqc = (string)rs[25];
                inf.uqcratio = (decimal)rs[26];
                inf.useBatches = (bool)rs[27];
                inf.noAffectInv = (bool)rs[28];
                // A deleted row, when includeDeleted is false, falls through to the next Read.
                if (includeDeleted || !inf.deleted)
                    return inf;
            }
            return null;
        }

        /// <summary>
        /// Same skipping rule, but fills the caller's info object and reports success. On false,
        /// info holds the last row read (possibly a deleted one), or is unchanged if the reader had
        /// no rows.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, ItemInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.createdon = (DateTime)rs[4];
                info.createdby = (Guid)rs[5];
                info.editon = (DateTime)rs[6];
                info.editdby = (Guid)rs[7];
                info.descr = (string)rs[8];
                info.voucount = (int)rs[9];
                info.parent = (Guid)rs[10];
                info.note = (string)rs[11];
                info.prUnit = (string)rs[12];
                info.defSaleUnit = (Guid)rs[13];
                info.defPurcUnit = (Guid)rs[14];
                info.puDigits = (int)rs[15];
                info.code = (string)rs[16];
                info.minQty = (decimal)rs[17];
                info.maxQty = (decimal)rs[18];
                info.itemType = (int)rs[19];
                info.taxCat = (Guid)rs[20];
                info.hsnSac = (string)rs[21];
                info.prName = (string)rs[22];
                info.isServiceItem = (bool)rs[23];
                info.gstApplicable = (bool)rs[24];
                info.uqc = (string)rs[25];
                info.uqcratio = (decimal)rs[26];
                info.useBatches = (bool)rs[27];
                info.noAffectInv = (bool)rs[28];
                if (includeDeleted || !info.deleted)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the next row whatever its deleted flag, or null at the end of the reader.
        /// </summary>
        public ItemInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                ItemInfo inf = new ItemInfo();
                inf.SetDefaults();
                inf.name = (string)rs[0];
                inf.id = (Guid)rs[1];
                inf.deleted = (bool)rs[2];
                inf.inactive = (bool)rs[3];
                inf.createdon = (DateTime)rs[4];
                inf.createdby = (Guid)rs[5];
                inf.editon = (DateTime)rs[6];
                inf.editdby = (Guid)rs[7];
                inf.descr = (string)rs[8];
                inf.voucount = (int)rs[9];
                inf.parent = (Guid)rs[10];
                inf.note = (string)rs[11];
                inf.prUnit = (string)rs[12];
                inf.defSaleUnit = (Guid)rs[13];
                inf.defPurcUnit = (Guid)rs[14];
                inf.puDigits = (int)rs[15];
                inf.code = (string)rs[16];
                inf.minQty = (decimal)rs[17];
                inf.maxQty = (decimal)rs[18];
                inf.itemType = (int)rs[19];
                inf.taxCat = (Guid)rs[20];
                inf.hsnSac = (string)rs[21];
                inf.prName = (string)rs[22];

                inf.isServiceItem = (bool)rs[23];
                inf.gstApplicable = (bool)rs[24];
                inf.uqc = (string)rs[25];
                inf.uqcratio = (decimal)rs[26];
                inf.useBatches = (bool)rs[27];
                inf.noAffectInv = (bool)rs[28];
                return inf;
            }
            return null;
        }

        /// <summary>
        /// Reads one item straight from the table, bypassing the cache and including deleted rows.
        /// Returns null when no row has that id, and closes the reader before returning.
        /// </summary>
        public ItemInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            ItemInfo inf = null;
            // string.Format writes the Guid in its standard hyphenated form inside the quoted
            // literal.
            rs = DataBase.Reader(string.Format(getItemSQL, id));
            if (rs.Read())
            {
                inf = new ItemInfo();
                inf.name = (string)rs[0];
                inf.id = (Guid)rs[1];
                inf.deleted = (bool)rs[2];
                inf.inactive = (bool)rs[3];
                inf.createdon = (DateTime)rs[4];
                inf.createdby = (Guid)rs[5];
                inf.editon = (DateTime)rs[6];
                inf.editdby = (Guid)rs[7];
                inf.descr = (string)rs[8];
                inf.voucount = (int)rs[9];
                inf.parent = (Guid)rs[10];
                inf.note = (string)rs[11];
                inf.prUnit = (string)rs[12];
                inf.defSaleUnit = (Guid)rs[13];
                inf.defPurcUnit = (Guid)rs[14];
                inf.puDigits = (int)rs[15];
                inf.code = (string)rs[16];
                inf.minQty = (decimal)rs[17];
                inf.maxQty = (decimal)rs[18];
                inf.itemType = (int)rs[19];
                inf.taxCat = (Guid)rs[20];
                inf.hsnSac = (string)rs[21];
                inf.prName = (string)rs[22];
                inf.isServiceItem = (bool)rs[23];
                inf.gstApplicable = (bool)rs[24];
                inf.uqc = (string)rs[25];
                inf.uqcratio = (decimal)rs[26];
                inf.useBatches = (bool)rs[27];
                inf.noAffectInv = (bool)rs[28];
            }
            rs.Close();
            return inf;
        }

        /// <summary>
        /// Looks up a non-deleted item by exact name in the table, with single quotes doubled so
        /// the name stays inside its SQL string literal. The comparison follows the database
        /// collation, whereas GetId(string) compares through ToUpper against the cache.
        /// </summary>
        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblItem where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        /// <summary>
        /// Writes every column of info over the row with the same id. InvariantCulture formats
        /// decimals such as minQty and uqcratio with a dot. Booleans become 1 or 0 for the bit
        /// columns, and text fields have single quotes doubled.
        /// </summary>
        public void UpdateDatabaseRecord(ItemInfo info)
        {
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL,
                    info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), info.createdby, info.editon.ToString("yyyyMMdd HH:mm:ss.fff"), info.editdby, info.descr.Replace("'", "''"), info.voucount, info.parent, info.note.Replace("'", "''"), info.prUnit.Replace("'", "''"), info.defSaleUnit, info.defPurcUnit, info.puDigits, info.code.Replace("'", "''"), info.minQty, info.maxQty, info.itemType, info.taxCat, info.hsnSac.Replace("'", "''"), info.prName.Replace("'", "''"), info.isServiceItem ? 1 : 0, info.gstApplicable ? 1 : 0, info.uqc.Replace("'", "''"), info.uqcratio, info.useBatches ? 1 : 0, info.noAffectInv ? 1 : 0));
        }

        /// <summary>
        /// All 29 columns are NOT NULL. The text fields of an ItemInfo must be non-null anyway,
        /// since the writers call Replace on each of them.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblItem (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, createdon datetime NOT NULL, createdby uniqueidentifier NOT NULL, editon datetime NOT NULL, editdby uniqueidentifier NOT NULL, descr nvarchar(120) NOT NULL, voucount int NOT NULL, parent uniqueidentifier NOT NULL, note ntext NOT NULL, prUnit nvarchar(30) NOT NULL, defSaleUnit uniqueidentifier NOT NULL, defPurcUnit uniqueidentifier NOT NULL, puDigits int NOT NULL, code nvarchar(60) NOT NULL, minQty numeric(28,4) NOT NULL, maxQty numeric(28,4) NOT NULL, itemType int NOT NULL, taxCat uniqueidentifier NOT NULL, hsnSac nvarchar(25) NOT NULL, prName nvarchar(60) NOT NULL, isServiceItem bit NOT NULL, gstApplicable bit NOT NULL, uqc nvarchar(60) NOT NULL, uqcratio numeric(28,4) NOT NULL, useBatches bit NOT NULL, noAffectInv bit NOT NULL)");
        }

        /// <summary>
        /// Linear search of visibleList. Returns the row index, or -1 when the item is not
        /// currently shown even if it is in list. id must be a boxed Guid, or the cast throws.
        /// </summary>
        public int Find(object id)
        {
            Guid gid = (Guid)id;
            for (int i = 0; i < visibleList.Count; i++)
            {
                if (visibleList[i].id == gid)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Key for a grid row: the id of visibleList[index], boxed as object.
        /// </summary>
        public object GetKey(int index)
        {
            return visibleList[index].id;
        }

        /// <summary>
        /// Rebuilds all three collections from the table, ordered with active items first and then
        /// by name. Deleted rows are read but not kept. visibleList is left empty, so an Enable
        /// method must follow before grid calls.
        /// </summary>
        public void CacheList()
        {
            list = new List<ItemInfo>();
            visibleList = new List<ItemInfo>();
            idlookup = new Dictionary<Guid, ItemInfo>();
            DbDataReader rs;
            ItemInfo inf;
            rs = DataBase.Reader("select name, id, deleted, inactive, createdon, createdby, editon, editdby, descr, voucount, parent, note, prUnit, defSaleUnit, defPurcUnit, puDigits, code, minQty, maxQty, itemType, taxCat, hsnSac, prName, isServiceItem, gstApplicable, uqc, uqcratio, useBatches, noAffectInv from tblItem with(nolock) order by inactive, name");
            while (rs.Read())
            {
                inf = new ItemInfo();
                inf.name = (string)rs[0];
                inf.id = (Guid)rs[1];
                inf.deleted = (bool)rs[2];
                inf.inactive = (bool)rs[3];
                inf.createdon = (DateTime)rs[4];
                inf.createdby = (Guid)rs[5];
                inf.editon = (DateTime)rs[6];
                inf.editdby = (Guid)rs[7];
                inf.descr = (string)rs[8];
                inf.voucount = (int)rs[9];
                inf.parent = (Guid)rs[10];
                inf.note = (string)rs[11];
                inf.prUnit = (string)rs[12];
                inf.defSaleUnit = (Guid)rs[13];
                inf.defPurcUnit = (Guid)rs[14];
                inf.puDigits = (int)rs[15];
                inf.code = (string)rs[16];
                inf.minQty = (decimal)rs[17];
                inf.maxQty = (decimal)rs[18];
                inf.itemType = (int)rs[19];
                inf.taxCat = (Guid)rs[20];
                inf.hsnSac = (string)rs[21];
                inf.prName = (string)rs[22];
                inf.isServiceItem = (bool)rs[23];
                inf.gstApplicable = (bool)rs[24];
                inf.uqc = (string)rs[25];
                inf.uqcratio = (decimal)rs[26];
                inf.useBatches = (bool)rs[27];
                inf.noAffectInv = (bool)rs[28];
                if (!inf.deleted)
                {
                    list.Add(inf);
                    // The indexer assignment replaces any earlier entry with the same id instead
                    // of throwing.
                    idlookup[inf.id] = inf;
                }
            }
            rs.Close();
        }

        /// <summary>
        /// Adds to both caches together. Callers must make sure the id is not already in list,
        /// because list.Add does not check.
        /// </summary>
        private void AddToBuffers(ItemInfo info)
        {
            this.list.Add(info);
            this.idlookup[info.id] = info;
        }

        /// <summary>
        /// Checks the cache first, then the table. A row found in the table is cached only if it is
        /// not deleted, but it is returned either way, so IsDeleted and others can see deleted
        /// items. An unknown id returns null, and every miss costs a query.
        /// </summary>
        public object gcGet(Guid id)
        {
            if (idlookup.ContainsKey(id))
                return idlookup[id];

            ItemInfo ret = this.GetFromDatabase(id);
            if (ret != null && !ret.deleted)
                AddToBuffers(ret);

            return ret;
        }

        /// <summary>
        /// Always rereads the row, replacing the cached object at its list position or appending
        /// it, and updates idlookup; unlike gcGet, it does this whatever the deleted flag. Objects
        /// already handed out, including those in visibleList, keep their old values.
        /// </summary>
        public object gcGetDeep(Guid id)
        {
            ItemInfo ret = this.GetFromDatabase(id);
            if (ret != null)
            {
                int listind = FindIndex(ret.id);
                if (listind == -1)
                    list.Add(ret);
                else
                    list[listind] = ret;
                idlookup[ret.id] = ret;
            }
            return ret;
        }

        /// <summary>
        /// Position in list (not visibleList), or -1.
        /// </summary>
        private int FindIndex(Guid id)
        {
            for (int i = 0; i < list.Count; i++)
                if (list[i].id == id)
                    return i;
            return -1;
        }

        /// <summary>
        /// Only items already in list are saved; for any other item the call returns without
        /// touching the table. The passed object replaces the cached one in list and idlookup
        /// before the row is rewritten.
        /// </summary>
        public void gcSet(object obj)
        {
            ItemInfo info = obj as ItemInfo;
            int listind = this.FindIndex(info.id);
            if (listind == -1)
                return;
            this.idlookup[info.id] = info;
            this.list[listind] = info;
            this.UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Soft delete: the item leaves list and idlookup, and its row is rewritten with deleted
        /// set. Items not in list are ignored. visibleList is rebuilt only by the Enable methods.
        /// </summary>
        public void gcDel(object obj)
        {
            ItemInfo info = obj as ItemInfo;
            int listind = this.FindIndex(info.id);
            if (listind == -1)
                return;
            if (this.idlookup.ContainsKey(info.id))
                this.idlookup.Remove(info.id);
            this.list.RemoveAt(listind);
            info.deleted = true;
            this.UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Only the flag and the row change. The item keeps its place in list and visibleList until
        /// the next CacheList or Enable call.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj)
        {
            ItemInfo info = obj as ItemInfo;
            info.inactive = inactive;
            this.UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Gives the item a fresh id, overwriting any id already on obj, then caches it and inserts
        /// the row.
        /// </summary>
        public void gcAdd(object obj)
        {
            ItemInfo info = obj as ItemInfo;
            info.id = Guid.NewGuid();

            this.AddToBuffers(info);

            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
                    info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), info.createdby, info.editon.ToString("yyyyMMdd HH:mm:ss.fff"), info.editdby, info.descr.Replace("'", "''"), info.voucount, info.parent, info.note.Replace("'", "''"), info.prUnit.Replace("'", "''"), info.defSaleUnit, info.defPurcUnit, info.puDigits, info.code.Replace("'", "''"), info.minQty, info.maxQty, info.itemType, info.taxCat, info.hsnSac.Replace("'", "''"), info.prName.Replace("'", "''"), info.isServiceItem ? 1 : 0, info.gstApplicable ? 1 : 0, info.uqc.Replace("'", "''"), info.uqcratio, info.useBatches ? 1 : 0, info.noAffectInv ? 1 : 0));
        }

        /// <summary>
        /// Same as gcAdd but with a caller-chosen id. That id must not already be in list, because
        /// AddToBuffers does not check.
        /// </summary>
        public void gcAdd(object obj, Guid id)
        {
            ItemInfo info = obj as ItemInfo;
            info.id = id;

            this.AddToBuffers(info);

            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
                    info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), info.createdby, info.editon.ToString("yyyyMMdd HH:mm:ss.fff"), info.editdby, info.descr.Replace("'", "''"), info.voucount, info.parent, info.note.Replace("'", "''"), info.prUnit.Replace("'", "''"), info.defSaleUnit, info.defPurcUnit, info.puDigits, info.code.Replace("'", "''"), info.minQty, info.maxQty, info.itemType, info.taxCat, info.hsnSac.Replace("'", "''"), info.prName.Replace("'", "''"), info.isServiceItem ? 1 : 0, info.gstApplicable ? 1 : 0, info.uqc.Replace("'", "''"), info.uqcratio, info.useBatches ? 1 : 0, info.noAffectInv ? 1 : 0));
        }

        /// <summary>
        /// Inserts the row under info's own id without touching list or idlookup. A later gcGet on
        /// that id reads it from the table and caches it then.
        /// </summary>
        public void gcAddToDB(object obj)
        {
            ItemInfo info = obj as ItemInfo;
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
                    info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"), info.createdby, info.editon.ToString("yyyyMMdd HH:mm:ss.fff"), info.editdby, info.descr.Replace("'", "''"), info.voucount, info.parent, info.note.Replace("'", "''"), info.prUnit.Replace("'", "''"), info.defSaleUnit, info.defPurcUnit, info.puDigits, info.code.Replace("'", "''"), info.minQty, info.maxQty, info.itemType, info.taxCat, info.hsnSac.Replace("'", "''"), info.prName.Replace("'", "''"), info.isServiceItem ? 1 : 0, info.gstApplicable ? 1 : 0, info.uqc.Replace("'", "''"), info.uqcratio, info.useBatches ? 1 : 0, info.noAffectInv ? 1 : 0));
        }

        /// <summary>
        /// Narrows visibleList to the given positions of the current visibleList, in the order
        /// given. For example, indices [2, 0] leave two rows, with the old row 2 first. A duplicate
        /// index repeats a row, and an index out of range throws.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices)
        {
            int i;
            List<ItemInfo> nvlist = new List<ItemInfo>();
            for (i = 0; i < indices.Count; i++)
                nvlist.Add(visibleList[indices[i]]);
            visibleList = nvlist;
        }

        /// <summary>
        /// Shows all of list, or only the items whose inactive flag is false. Item-type exclusions
        /// are not applied here.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            visibleList = new List<ItemInfo>();
            if (showInactive)
            {
                visibleList.AddRange(list);
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].inactive)
                {
                    visibleList.Add(list[i]);
                }
            }
        }

        public Type objType
        {
            get { return typeof(ItemInfo); }
        }

        public string ObjName
        {
            get { return "Item"; }
        }

        /// <summary>
        /// An exact, case-insensitive name match against list sets id and returns the whole
        /// visibleList so the caller can select that row. A match on an item not currently shown
        /// resets id to Guid.Empty and falls through to filtering. A null sc is built from strFind;
        /// an empty one returns visibleList, otherwise only visible items whose name matches are
        /// returned.
        /// </summary>
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<ItemInfo> list = new List<ItemInfo>();
            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                id = Guid.Empty;
            }

            if (sc == null) sc = new ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return visibleList;

            foreach (var item in visibleList)
            {
                if (sc.IsMatch(item.name))
                    list.Add(item);
            }
            return list;
        }

        public List<ObjFldInfo> FieldsInfo
        {
            get { return fldInfo; }
        }

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        public string GetTag(int row)
        {
            return "";
        }

        /// <summary>
        /// count includes inactive rows; inactive counts the inactive ones among the visible rows.
        /// </summary>
        public void GetCounts(out int count, out int inactive)
        {
            count = visibleList.Count;
            inactive = 0;
            foreach (var item in visibleList)
            {
                if (item.inactive) inactive++;
            }
        }

        public Guid GetId(int row)
        {
            return visibleList[row].id;
        }

        public int GetIntId(int row)
        {
            return -1;
        }

        /// <summary>
        /// First item in list order whose name equals the given one after ToUpper on both, or
        /// Guid.Empty when none does.
        /// </summary>
        public Guid GetId(string name)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].name.ToUpper() == name.ToUpper())
                    return list[i].id;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Returns "" for Guid.Empty and "&lt;&lt;ERROR&gt;&gt;" when neither the cache nor the
        /// table has the id. It may query the table through gcGet.
        /// </summary>
        public string GetName(Guid id)
        {
            if (id == Guid.Empty) return "";
            ItemInfo inf = (ItemInfo)gcGet(id);
            if (inf == null)
                return "<<ERROR>>";
            return inf.name;
        }

        /// <summary>
        /// True only for an id whose row exists with deleted set. Such rows reach this check
        /// because gcGet returns the deleted items it reads from the table.
        /// </summary>
        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty) return false;
            ItemInfo inf = (ItemInfo)gcGet(id);
            if (inf == null)
                return false;
            if (inf.deleted)
                return true;
            return false;
        }

        /// <summary>
        /// The sort settings reach ItemInfo's default comparison through static fields, so they
        /// stay set for later sorts of any item list. This overload leaves ItemInfo.sc as the last
        /// call set it.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            ItemInfo.sortCol = sortCol;
            ItemInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            ItemInfo.sc = sc;
            ItemInfo.sortCol = sortCol;
            ItemInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        /// <summary>
        /// A custom column's attribute is ORed with a row flag: 8 for a deleted item, otherwise 2
        /// for an inactive one. For example, an inactive item in a custom column of lcc type 6
        /// gives 4 | 2 = 6, and an active item in a fixed column gives 0.
        /// </summary>
        public int GetCellAttrib(int row, int col)
        {
            int attr = 0;
            if (col >= cols.Count)
                attr = GetCusCellAttrib(row, col);

            return attr | (visibleList[row].deleted ? 8 : visibleList[row].inactive ? 2 : 0);
        }

        /// <summary>
        /// Like FindMatchingList, but an item is kept when either its name or its code matches. The
        /// exact-match shortcut still tests the name only.
        /// </summary>
        public IList FindMatchingNameCodeList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<ItemInfo> list = new List<ItemInfo>();
            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                id = Guid.Empty;
            }

            if (sc == null) sc = new ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return visibleList;

            foreach (var item in visibleList)
            {
                if (sc.IsMatch(item.name) || sc.IsMatch(item.code))
                    list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Applies the selection criteria first, then filters the resulting visibleList by name or
        /// code. find_all keeps every row when strFind exactly names a shown item (id then reports
        /// it) or when the search is empty.
        /// </summary>
        public void EnableMatchingNameCodeList(ComboSearchCondition strSearch, SelectionCriteria sc, string strFind, out Guid id)
        {
            this.Enable(sc);
            bool find_all = false;
            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    find_all = true;
                else
                    id = Guid.Empty;
            }

            if (strSearch == null) strSearch = new ComboSearchCondition(strFind);
            if (strSearch.IsEmpty)
                find_all = true;

            List<ItemInfo> tlist = visibleList;
            visibleList = new List<ItemInfo>();
            for (int i = 0; i < tlist.Count; i++)
            {
                if (find_all || strSearch.IsMatch(tlist[i].name) || strSearch.IsMatch(tlist[i].code))
                    visibleList.Add(tlist[i]);
            }
        }

        /// <summary>
        /// Only custom columns reach here: lcc type 6 gets attribute 4 and every other type gets 0.
        /// </summary>
        private int GetCusCellAttrib(int row, int col)
        {
            switch (lcc[col - cols.Count].type)
            {
                case 6:
                    return 4;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Value for a custom column. Types 0 and 1 come from cfBuffer, type 5 is the previous tax
        /// group or GST rate, and type 7 is its date. Type 6 is the value chosen in this session,
        /// or else the current one, unless the item is marked for clearing. Types 5 to 7 read the
        /// tax dictionaries and so need ApplyTaxInit. A null result means no value.
        /// </summary>
        private object GetCusCellData(int row, int col)
        {
            if (col >= cols.Count)
            {
                switch (lcc[col - cols.Count].type)
                {
                    case 0:
                    case 1:
                        return cfBuffer.Get(visibleList[row].id, lcc[col - cols.Count].id);
                    case 5:
                        if (CompSettingManager.settings.IsIndiaGST)
                        {
                            // ApplyTaxInit creates only the dictionaries of the active mode, so
                            // this IsIndiaGST check must agree with the mode in force at that
                            // call.
                            if (prevGSTRates.ContainsKey(visibleList[row].id))
                                return prevGSTRates[visibleList[row].id].ToString();
                        }
                        else
                        {
                            if (prevTaxGrp.ContainsKey(visibleList[row].id))
                                return OLManager.TaxGroups.GetName(prevTaxGrp[visibleList[row].id]);
                        }
                        break;
                    case 7:
                        if (prevTaxDate.ContainsKey(visibleList[row].id))
                            return prevTaxDate[visibleList[row].id];
                        break;
                    case 6:
                        if (CompSettingManager.settings.IsIndiaGST)
                        {
                            // A cleared item shows blank even when it has a current rate, matching
                            // what ApplyTaxAccept will do.
                            if (!clearTaxGrp.Contains(visibleList[row].id))
                            {
                                if (newGSTRates.ContainsKey(visibleList[row].id))
                                    return newGSTRates[visibleList[row].id].ToString();
                                else if (curGSTRates.ContainsKey(visibleList[row].id))
                                    return curGSTRates[visibleList[row].id].ToString();
                            }
                        }
                        else
                        {
                            if (!clearTaxGrp.Contains(visibleList[row].id))
                            {
                                if (newTaxGrp.ContainsKey(visibleList[row].id))
                                    return OLManager.TaxGroups.GetName(newTaxGrp[visibleList[row].id]);
                                else if (curTaxGrp.ContainsKey(visibleList[row].id))
                                    return OLManager.TaxGroups.GetName(curTaxGrp[visibleList[row].id]);
                            }
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// nCusCol indexes lcc directly, not the grid. Missing dates count as DataBase.MinDate and
        /// missing tax values as empty strings, and isDescending chooses which operand order is
        /// compared. Types 0 and 1 pass nCusCol minus nonCufFldCols to cfBuffer.Compare, so that
        /// offset depends on whether a tax session is open.
        /// </summary>
        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
        {
            switch (lcc[nCusCol].type)
            {
                case 0: case 1:
                    return cfBuffer.Compare(nCusCol - nonCufFldCols, id1, id2, isDescending);
                case 7:
                    DateTime d1, d2;
                    if (prevTaxDate.ContainsKey(id1))
                        d1 = prevTaxDate[id1];
                    else
                        d1 = DataBase.MinDate;
                    if (prevTaxDate.ContainsKey(id2))
                        d2 = prevTaxDate[id2];
                    else
                        d2 = DataBase.MinDate;
                    if (isDescending)
                        return d1.CompareTo(d2);
                    else
                        return d2.CompareTo(d1);
                case 5:
                case 6:
                    string s1, s2;
                    if (lcc[nCusCol].type == 5)
                    {
                        if (CompSettingManager.settings.IsIndiaGST)
                        {
                            if (prevGSTRates.ContainsKey(id1))
                                s1 = prevGSTRates[id1].ToString();
                            else
                                s1 = "";
                            if (prevGSTRates.ContainsKey(id2))
                                s2 = prevGSTRates[id2].ToString();
                            else
                                s2 = "";
                        }
                        else
                        {
                            if (prevTaxGrp.ContainsKey(id1))
                                s1 = OLManager.TaxGroups.GetName(prevTaxGrp[id1]);
                            else
                                s1 = "";
                            if (prevTaxGrp.ContainsKey(id2))
                                s2 = OLManager.TaxGroups.GetName(prevTaxGrp[id2]);
                            else
                                s2 = "";
                        }
                    }
                    else
                    {
                        if (CompSettingManager.settings.IsIndiaGST)
                        {
                            if (newGSTRates.ContainsKey(id1))
                                s1 = newGSTRates[id1].ToString();
                            else if (curGSTRates.ContainsKey(id1))
                                s1 = curGSTRates[id1].ToString();
                            else
                                s1 = "";
                            if (newGSTRates.ContainsKey(id2))
                                s2 = newGSTRates[id2].ToString();
                            else if (curGSTRates.ContainsKey(id2))
                                s2 = curGSTRates[id2].ToString();
                            else
                                s2 = "";
                        }
                        else
                        {
                            if (newTaxGrp.ContainsKey(id1))
                                s1 = OLManager.TaxGroups.GetName(newTaxGrp[id1]);
                            else if (curTaxGrp.ContainsKey(id1))
                                s1 = OLManager.TaxGroups.GetName(curTaxGrp[id1]);
                            else
                                s1 = "";
                            if (newTaxGrp.ContainsKey(id2))
                                s2 = OLManager.TaxGroups.GetName(newTaxGrp[id2]);
                            else if (curTaxGrp.ContainsKey(id2))
                                s2 = OLManager.TaxGroups.GetName(curTaxGrp[id2]);
                            else
                                s2 = "";
                        }
                    }
                    if (isDescending)
                        return s1.CompareTo(s2);
                    else
                        return s2.CompareTo(s1);
                default:
                    return 0;
            }
        }

        public int GetCount()
        {
            return list.Count;
        }

        /// <summary>
        /// Background work for CanDelete: stores the number of vouchers that use the item in the
        /// IdCount passed as argument.
        /// </summary>
        private void CheckUsage(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            IdCount tInfo = (IdCount)e.Argument;
            tInfo.count = DataBase.IntQuery(HCSQL.GetVouCountForItem(tInfo.id));
        }

        /// <summary>
        /// Runs three checks in order and stops at the first failure: any voucher use, a non-zero
        /// opening quantity with Guid.Empty as godown, and any forced-balance record. With
        /// ShowError, the matching message gets the item name. For forced balances it also gets a
        /// list of each record's date and godown name.
        /// </summary>
        public bool CanDelete(Guid id, bool ShowError)
        {
            ItemInfo inf = (ItemInfo)gcGet(id);
            IdCount tIndCount = new IdCount(id);
            // tIndCount.count is read as soon as BGProc returns, so the check depends on the
            // background work having finished by then.
            eng.BGProc("Inspecting Data", new string[] { "Inspecting Data" }, tIndCount, new System.ComponentModel.DoWorkEventHandler(CheckUsage), false);
            if (tIndCount.count != 0)
            {
                if (ShowError)
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage.Invoke("e_no_del_voucount", new object[] { "item", inf.name });
                return false;
            }
            if (OLManager.ItemOpQtys.GetOpeningBalance(id, Guid.Empty).ne(0))
            {
                if (ShowError)
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage.Invoke("e_no_del_opbal", new object[] { "item", inf.name });
                return false;
            }
            List<frcBalInfo> list = OLManager.frcBals.GetList(HCSQL.GetForcedBalForItem(id));
            if (list.Count > 0)
            {
                CSVList csvl = new CSVList();
                foreach (frcBalInfo item in list)
                {
                    csvl.Add(Util.DateToStringDisp(item.date) + " (" + OLManager.Godowns.GetName(item.godown) + ")");
                }
                if (ShowError)
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage.Invoke("e_no_del_fbal", new object[] { "item", inf.name, csvl.GetListString() });
                return false;
            }
            return true;
        }

        public bool CanEdit(Guid id)
        {
            return true;
        }

        /// <summary>
        /// Uses the print name only when the user setting asks for it and prName is not blank after
        /// trimming; otherwise it uses the name. "" and "&lt;&lt;ERROR&gt;&gt;" are returned as in
        /// GetName.
        /// </summary>
        public string GetNameForBrowser(Guid id)
        {
            if (id == Guid.Empty) return "";
            ItemInfo inf = (ItemInfo)gcGet(id);
            if (inf == null)
                return "<<ERROR>>";
            if (!UserConfigManager.config.usePrintName)
                return inf.name;
            else if (inf.prName.Trim() == "")
                return inf.name;
            return inf.prName;
        }

        /// <summary>
        /// Item types 0, 2 and 3 are each hidden by their own exclusion flag, and any other type is
        /// never included. Enable takes the EnableAll path only for scType.all with no exclusion
        /// flags, so an item of type 1 appears only then.
        /// </summary>
        private bool IncludeItemType(int type, SelectionCriteria sc)
        {
            switch (type)
            {
                case 0:
                    return !sc.exItems;
                case 2:
                    return !sc.exExpItems;
                case 3:
                    return !sc.exAssetItems;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Rebuilds visibleList by selection type. scType.all filters list by item type, and
        /// igrplist also requires the item's direct parent to be in the set from GetParentList.
        /// obj_list takes the given ids through gcGet, which may read them from the table.
        /// ShowInactive is honoured only on the EnableAll path, and an unhandled type leaves
        /// visibleList unchanged.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            if (sc.type == scType.all && !sc.exExpItems && !sc.exItems && !sc.exAssetItems)
            {
                EnableAll(sc.ShowInactive);
                return;
            }
            int i;
            switch (sc.type)
            {
                case scType.all:
                    visibleList = new List<ItemInfo>();
                    for (i = 0; i < list.Count; i++)
                    {
                        if (IncludeItemType(list[i].itemType, sc))
                        {
                            visibleList.Add(list[i]);
                        }
                    }
                    break;
                case scType.igrplist:
                    HashSet<Guid> parents = OLManager.IGroups.GetParentList(sc.igrplist);
                    visibleList = new List<ItemInfo>();
                    for (i = 0; i < list.Count; i++)
                    {
                        if (parents.Contains(list[i].parent) && IncludeItemType(list[i].itemType, sc))
                            visibleList.Add(list[i]);
                    }
                    break;
                case scType.obj_list:
                    visibleList = new List<ItemInfo>();
                    for (i = 0; i < sc.idList.Count; i++)
                    {
                        // gcGet may return a deleted item read from the table. It is kept if its
                        // type passes, and GetCellAttrib then marks its row with 8.
                        ItemInfo inf = (ItemInfo)gcGet(sc.idList[i]);
                        if (inf != null && IncludeItemType(inf.itemType, sc))
                        {
                            visibleList.Add(inf);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Table lookup by exact code among non-deleted rows, with quotes doubled. GetIdByCode does
        /// the same lookup against the cache.
        /// </summary>
        public Guid GetIdWithCodeFromDatabase(string code)
        {
            return DataBase.IdQuery("select id from tblItem where code='" + code.Replace("'", "''") + "' and deleted=0");
        }

        /// <summary>
        /// Same behaviour as FindMatchingList: matching on names only.
        /// </summary>
        public IList FindMatchingNameList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<ItemInfo> list = new List<ItemInfo>();
            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                id = Guid.Empty;
            }

            if (sc == null) sc = new ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return visibleList;

            foreach (var item in visibleList)
            {
                if (sc.IsMatch(item.name))
                    list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// First item in list whose code equals the given one after ToUpper, or Guid.Empty. An
        /// empty argument matches the first item whose code is empty.
        /// </summary>
        public Guid GetIdByCode(string code)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].code.ToUpper() == code.ToUpper())
                    return list[i].id;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Visible items with a non-empty code, in visibleList order.
        /// </summary>
        private List<ItemInfo> GetItemsWithCode()
        {
            List<ItemInfo> list = new List<ItemInfo>();

            for (int i = 0; i < visibleList.Count; i++)
            {
                if (!string.IsNullOrEmpty(visibleList[i].code))
                    list.Add(visibleList[i]);
            }
            return list;
        }

        /// <summary>
        /// Code counterpart of FindMatchingNameList. The exact match uses GetIdByCode, filtering
        /// tests codes, and both the shortcut and the empty-search result list only the visible
        /// items that have a code.
        /// </summary>
        public IList FindMatchingCodeList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<ItemInfo> list = new List<ItemInfo>();
            id = GetIdByCode(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return GetItemsWithCode();
                id = Guid.Empty;
            }

            if (sc == null) sc = new ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return GetItemsWithCode();

            foreach (var item in visibleList)
            {
                if (sc.IsMatch(item.code))
                    list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Adds a quantity movement for one item and godown to the daily row for date and to the
        /// monthly row keyed by FirstDay. A negative amount goes to the credit column as its
        /// absolute value, a positive one to debit. When an update touches no row, an insert
        /// follows. For example, amount -5 adds 5 to credit in both rows, then gives the next
        /// forced balance ftran += 5.
        /// </summary>
        public void Post(DateTime FirstDay, DateTime date, Guid item, Guid godown, decimal amount)
        {
            if (amount < 0)
            {
                if (DataBase.NonQuery(HCSQL.DailyTranAddCrItem(0 - amount, date, item, godown)) == 0)
                    DataBase.NonQuery(HCSQL.InsertDailyTranItem(date, item, godown, 0, 0 - amount));
                if (DataBase.NonQuery(HCSQL.MonthlyTranAddCrItem(0 - amount, FirstDay, item, godown)) == 0)
                    DataBase.NonQuery(HCSQL.InsertMonthlyTranItem(FirstDay, item, godown, 0, 0 - amount));
            }
            else
            {
                if (DataBase.NonQuery(HCSQL.DailyTranAddDrItem(amount, date, item, godown)) == 0)
                    DataBase.NonQuery(HCSQL.InsertDailyTranItem(date, item, godown, amount, 0));
                if (DataBase.NonQuery(HCSQL.MonthlyTranAddDrItem(amount, FirstDay, item, godown)) == 0)
                    DataBase.NonQuery(HCSQL.InsertMonthlyTranItem(FirstDay, item, godown, amount, 0));
            }
            UpdateNextForceTransactions(item, godown, date, 0 - amount);
        }

        /// <summary>
        /// Reverses Post by adding the negated quantity to the same column: amount -5 takes 5 off
        /// credit, and 12 takes 12 off debit. If no row exists, the insert starts it at that
        /// negative value. The next forced balance gets ftran += amount, undoing Post's correction.
        /// </summary>
        public void UnPost(DateTime FirstDay, DateTime date, Guid item, Guid godown, decimal amount)
        {
            if (amount < 0)
            {
                if (DataBase.NonQuery(HCSQL.DailyTranAddCrItem(amount, date, item, godown)) == 0)
                    DataBase.NonQuery(HCSQL.InsertDailyTranItem(date, item, godown, 0, amount));
                if (DataBase.NonQuery(HCSQL.MonthlyTranAddCrItem(amount, FirstDay, item, godown)) == 0)
                    DataBase.NonQuery(HCSQL.InsertMonthlyTranItem(FirstDay, item, godown, 0, amount));
            }
            else
            {
                if (DataBase.NonQuery(HCSQL.DailyTranAddDrItem(0 - amount, date, item, godown)) == 0)
                    DataBase.NonQuery(HCSQL.InsertDailyTranItem(date, item, godown, 0 - amount, 0));
                if (DataBase.NonQuery(HCSQL.MonthlyTranAddDrItem(0 - amount, FirstDay, item, godown)) == 0)
                    DataBase.NonQuery(HCSQL.InsertMonthlyTranItem(FirstDay, item, godown, 0 - amount, 0));
            }
            UpdateNextForceTransactions(item, godown, date, amount);
        }

        /// <summary>
        /// A forced balance fixes the quantity on its date through its ftran, which GetTransactions
        /// counts as a movement. Post and UnPost pass the negated movement as diff, and adding it
        /// to the earliest record on or after date keeps that record's quantity unchanged. Later
        /// records therefore need no change.
        /// </summary>
        private void UpdateNextForceTransactions(Guid item, Guid godown, DateTime date, decimal diff)
        {
            List<frcBalInfo> infos = OLManager.frcBals.GetList("item='" + item + "' and godown='" + godown + "' and date>='" + date.ToString("yyyyMMdd") + "' order by date");
            if (infos.Count > 0)
            {
                infos[0].ftran += diff;
                OLManager.frcBals.Set(infos[0]);
            }
        }

        /// <summary>
        /// Sets, updates or removes the forced balance of item and godown on date. With no new
        /// value and no old record, nothing happens. With no new value but an old record, the
        /// record is deleted and the next record after date takes back its ftran. Otherwise ftran
        /// is chosen so the closing quantity on date equals forcedBal.
        /// </summary>
        public void SetForceBalance(Guid item, Guid godown, DateTime date, decimal? forcedBal, frcBalInfo oldBalInfo)
        {
            decimal oldtran = oldBalInfo == null ? 0 : oldBalInfo.ftran;

            if (oldBalInfo == null && !forcedBal.HasValue)//no force balance and no posted force balance
                return;

            if (oldBalInfo != null && !forcedBal.HasValue)//posted force balance and no new force balance - delete
            {
                DataBase.NonQuery(HCSQL.DeleteForcedBalance(oldBalInfo.id));
                UpdateNextForceTransactions(item, godown, date.AddDays(1), oldBalInfo.ftran);
                return;
            }
            //either no posted force balance or posted force balance exists - add or update
            frcBalInfo info;
            if (oldBalInfo == null)
            {
                info = new frcBalInfo();
                info.SetDefaults();
                info.date = date;
                info.item = item;
                info.fbal = forcedBal.Value;
                info.godown = godown;
            }
            else
            {
                info = oldBalInfo;
                info.fbal = forcedBal.Value;
            }

            // The closing quantity already includes the old record's ftran, so that ftran is
            // subtracted to get the unforced quantity. For example, closing 40 with old ftran 5
            // gives 35, and a forced value of 50 makes the new ftran 15.
            decimal tran = GetClosingBalanceAbs(item, godown, date);//result includes old transaction if posted, since we are reading closing
            decimal newtran = forcedBal.Value - (tran - oldtran);

            info.ftran = newtran;
            if (oldBalInfo == null)
                OLManager.frcBals.AddNew(info);
            else
                OLManager.frcBals.Set(info);
            // The quantity on date moves from tran to forcedBal, so the next record after date
            // absorbs the difference: 40 - 50 = -10 in the example above.
            UpdateNextForceTransactions(item, godown, date.AddDays(1), tran - forcedBal.Value);
        }

        /// <summary>
        /// Recomputes every ftran in two passes over the records, requested in date order. The
        /// first pass zeroes all ftran. The second sets each ftran to fbal minus the closing
        /// quantity on its date, which by then includes the already recomputed earlier records and
        /// this record's zeroed one. Progress counts two steps per record.
        /// </summary>
        public void ReForceAllBalances(AqProgress prog)
        {
            List<frcBalInfo> list = OLManager.frcBals.GetList(null, "date");
            prog.BeginStep(list.Count * 2);
            foreach (frcBalInfo item in list)
            {
                item.ftran = 0;
                OLManager.frcBals.Set(item);
                prog.DoneOneMore();
            }
            decimal tran;
            foreach (frcBalInfo item in list)
            {
                tran = GetClosingBalanceAbs(item.item, item.godown, item.date);
                item.ftran = item.fbal - tran;
                OLManager.frcBals.Set(item);
                prog.DoneOneMore();
            }
        }

        /// <summary>
        /// Sums debit and credit quantities over range. The range's chunks split it into leading
        /// and trailing day spans, read from the daily table, and whole months, read from the
        /// monthly table; each part is read only when flagged as required. Forced adjustments dated
        /// in the range are added, negatives as credit and positives as debit, so an ftran of -3
        /// adds 3 to cr.
        /// </summary>
        public void GetTransactions(Guid item, Guid godown, dateRange range, out decimal dr, out decimal cr)
        {
            dr = 0;
            cr = 0;
            if (range.chunks.d1Required)
            {
                using (DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranItem(item, godown, range.chunks.d1From, range.chunks.d1To)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }
            if (range.chunks.mRequired)
            {
                using (DbDataReader rs = DataBase.Reader(HCSQL.SelectMonthlyTranItem(item, godown, range.chunks.mFrom, range.chunks.mTo)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }
            if (range.chunks.d2Required)
            {
                using (DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranItem(item, godown, range.chunks.d2From, range.chunks.d2To)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }
            decimal number;
            using (DbDataReader rs = DataBase.Reader(HCSQL.SelectForcedTrans(item, godown, range.From, range.To)))
            {
                while (rs.Read())
                {
                    number = (decimal)rs[0];
                    if (number.lt(0))
                        cr -= number;
                    else
                        dr += number;
                }
            }
        }

        /// <summary>
        /// Opening quantity plus all movements up to and including ason. Returns 0 for an item
        /// found neither in the cache nor in the table.
        /// </summary>
        public decimal GetClosingBalanceAbs(Guid item, Guid godown, DateTime ason)
        {
            ItemInfo inf = (ItemInfo)this.gcGet(item);
            if (inf != null)
            {
                dateRange range = new dateRange(DataBase.MinDate, ason);
                decimal dr, cr;
                OLManager.Items.GetTransactions(item, godown, range, out dr, out cr);
                return OLManager.ItemOpQtys.GetOpeningBalance(item, godown) + dr - cr;
            }
            return 0;
        }

        /// <summary>
        /// Quantity at the end of the day before ason.
        /// </summary>
        public decimal GetOpeningBalance(Guid item, Guid godown, DateTime ason)
        {
            return this.GetClosingBalanceAbs(item, godown, ason.AddDays(-1));
        }

        public void ResetTransactionsForRebuild()
        {
            DataBase.NonQuery(HCSQL.DeleteDItemTransactions());
            DataBase.NonQuery(HCSQL.DeleteMItemTransactions());
        }

        /// <summary>
        /// Names of the cached items whose direct parent is igrp, joined by CSVList. Items in
        /// subgroups are not included.
        /// </summary>
        public string GetIGroupUsedList(Guid igrp)
        {
            int i;
            CSVList list = new CSVList();
            for (i = 0; i < this.list.Count; i++)
            {
                if (this.list[i].parent == igrp)
                {
                    list.Add(this.list[i].name);
                }
            }
            return list.GetListString();
        }

        /// <summary>
        /// Zeroes the computed quantity and value fields of each item from ItemsLoop. gcGet loads
        /// any item not yet cached.
        /// </summary>
        public void ResetComputedFields()
        {
            ItemInfo inf;
            using (ItemsLoop loop = new ItemsLoop())
            {
                while (loop.Read())
                {
                    inf = (ItemInfo)this.gcGet(loop.Id);
                    inf.cmpt_amt = 0;
                    inf.cmpt_dr = 0;
                    inf.cmpt_cr = 0;
                    inf.cmpt_op = 0;
                    inf.cmpt_cl = 0;
                    inf.cmpt_clVal = 0;
                }
            }
        }

        /// <summary>
        /// Computes quantities and a running weighted-average closing value per item over all
        /// vouchers up to drange.To. Only the "avg" method is handled; any other value leaves the
        /// fields reset to zero. cmpt_op tracks the quantity before drange.From, and cmpt_dr and
        /// cmpt_cr the in and out quantities inside drange. cmpt_cl and cmpt_clVal hold the running
        /// quantity and value.
        /// </summary>
        public void ComputeStockEval(dateRange drange, AqProgress prog, string method)
        {
            ResetComputedFields();
            dateRange range = new dateRange(DataBase.MinDate, drange.To);
            VoucherInfo vinfo = new VoucherInfo();
            bool post;
            int i;
            decimal avgr;
            ItemInfo iinfo;

            switch (method)
            {
                case "avg":
                    using (ItemsLoop loop = new ItemsLoop())
                    {
                        while (loop.Read())
                        {
                            iinfo = (ItemInfo)OLManager.Items.gcGet(loop.Id);
                            iinfo.cmpt_op = OLManager.ItemOpQtys.GetOpeningBalance(loop.Id, Guid.Empty);
                            iinfo.cmpt_cl = OLManager.ItemOpQtys.GetOpeningBalance(loop.Id, Guid.Empty);
                            // Seeded from the opening quantity and value with Guid.Empty as
                            // godown. The += works because ResetComputedFields has just zeroed
                            // clVal.
                            iinfo.cmpt_clVal += OLManager.ItemOpQtys.GetOpeningValue(loop.Id, Guid.Empty);
                        }
                    }
                    using (VoucherLoop loop = new VoucherLoop(range))
                    {
                        while (loop.Read())
                        {
                            vinfo.hdr = loop.info;
                            if (vinfo.hdr.IsCanceled || vinfo.hdr.IsUnposted || vinfo.hdr.date < Company.info.bksStartDate)
                                continue;
                            // The voucher type decides: with postItemsOnFlag set, the voucher's
                            // own postItems flag applies; otherwise the type's postItems does.
                            post = VouDef.def[vinfo.hdr.type].postItemsOnFlag && vinfo.hdr.postItems || !VouDef.def[vinfo.hdr.type].postItemsOnFlag && VouDef.def[vinfo.hdr.type].postItems;
                            if (post)
                            {
                                vinfo.ReadASplits();
                                for (i = 0; i < vinfo.aSplit.Count; i++)
                                {
                                    // Splits without an item or with zero quantity are skipped.
                                    if (vinfo.aSplit[i].aSplit.item != Guid.Empty && vinfo.aSplit[i].aSplit.qty != 0)
                                    {
                                        iinfo = (ItemInfo)OLManager.Items.gcGet(vinfo.aSplit[i].aSplit.item);
                                        if (vinfo.aSplit[i].aSplit.qty < 0)
                                        {
                                            // Outgoing quantity smaller than stock: the value
                                            // leaves at the current average rate. cl is positive
                                            // here, so the division never divides by zero. For
                                            // example, cl 10 and value 100 with 4 out give rate
                                            // 10, cl 6 and value 60.
                                            if (iinfo.cmpt_cl > 0 - vinfo.aSplit[i].aSplit.qty)
                                            {
                                                avgr = iinfo.cmpt_clVal / iinfo.cmpt_cl;
                                                iinfo.cmpt_cl += vinfo.aSplit[i].aSplit.qty;
                                                // Movements before drange.From also move cmpt_op, so
                                                // it ends as the quantity at the start of the
                                                // period.
                                                if (vinfo.hdr.date < drange.From)
                                                    iinfo.cmpt_op += vinfo.aSplit[i].aSplit.qty;
                                                iinfo.cmpt_clVal += (vinfo.aSplit[i].aSplit.qty * avgr);
                                            }
                                            else if (iinfo.cmpt_cl < 0 - vinfo.aSplit[i].aSplit.qty)
                                            {
                                                iinfo.cmpt_cl += vinfo.aSplit[i].aSplit.qty;
                                                if (vinfo.hdr.date < drange.From)
                                                    iinfo.cmpt_op += vinfo.aSplit[i].aSplit.qty;
                                                iinfo.cmpt_clVal = 0;
                                            }
                                            else
                                            {
                                                // Outgoing quantity equal to stock: quantity and
                                                // value both end at 0.
                                                iinfo.cmpt_cl = 0;
                                                if (vinfo.hdr.date < drange.From)
                                                    iinfo.cmpt_op = 0;
                                                iinfo.cmpt_clVal = 0;
                                            }
                                            // Only outgoing quantities inside the period count as
                                            // credit.
                                            if (vinfo.hdr.date >= drange.From)
                                                iinfo.cmpt_cr -= vinfo.aSplit[i].aSplit.qty;
                                        }
                                        else
                                        {
                                            // Incoming quantity onto negative stock: if the
                                            // receipt makes stock positive, the value restarts at
                                            // this receipt's rate for the resulting quantity. For
                                            // example, cl -2 plus 5 costing 50 gives rate 10 and
                                            // value 30 for 3 units. A receipt that leaves stock at
                                            // or below 0 keeps the old value. Onto zero or
                                            // positive stock, the amount simply adds to the value.
                                            if (iinfo.cmpt_cl < 0)
                                            {
                                                if (iinfo.cmpt_cl + vinfo.aSplit[i].aSplit.qty > 0)
                                                {
                                                    avgr = vinfo.aSplit[i].aSplit.Amount / vinfo.aSplit[i].aSplit.qty;
                                                    iinfo.cmpt_clVal = (iinfo.cmpt_cl + vinfo.aSplit[i].aSplit.qty) * avgr;
                                                }
                                            }
                                            else
                                                iinfo.cmpt_clVal += vinfo.aSplit[i].aSplit.Amount;
                                            iinfo.cmpt_cl += vinfo.aSplit[i].aSplit.qty;
                                            if (vinfo.hdr.date < drange.From)
                                                iinfo.cmpt_op += vinfo.aSplit[i].aSplit.qty;
                                            if (vinfo.hdr.date >= drange.From)
                                                iinfo.cmpt_dr += vinfo.aSplit[i].aSplit.qty;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// For each item, with Guid.Empty as godown, cmpt_op becomes the opening quantity plus net
        /// movements before drange.From. cmpt_dr and cmpt_cr become the movements inside drange.
        /// </summary>
        public void ComputeLevels(dateRange drange, AqProgress prog)
        {
            prog.BeginStep(OLManager.Items.list.Count);
            dateRange range = new dateRange(DataBase.MinDate, drange.From.AddDays(-1));
            decimal dr;
            decimal cr;
            ItemInfo inf;
            decimal op;
            using (ItemsLoop loop = new ItemsLoop())
            {
                while (loop.Read())
                {
                    inf = (ItemInfo)gcGet(loop.Id);
                    op = OLManager.ItemOpQtys.GetOpeningBalance(loop.Id, Guid.Empty);
                    OLManager.Items.GetTransactions(loop.Id, Guid.Empty, range, out dr, out cr);
                    inf.cmpt_op = op + dr - cr;
                    OLManager.Items.GetTransactions(loop.Id, Guid.Empty, drange, out dr, out cr);
                    inf.cmpt_dr = dr;
                    inf.cmpt_cr = cr;
                    prog.DoneOneMore();
                }
            }
        }

        /// <summary>
        /// Same as ComputeLevels for one godown; prog may be null.
        /// </summary>
        public void ComputeLevelsForGodown(dateRange drange, Guid godown, AqProgress prog)
        {
            if (prog != null)
                prog.BeginStep(OLManager.Items.list.Count);
            dateRange range = new dateRange(DataBase.MinDate, drange.From.AddDays(-1));
            decimal dr;
            decimal cr;
            ItemInfo inf;
            decimal op;
            using (ItemsLoop loop = new ItemsLoop())
            {
                while (loop.Read())
                {
                    inf = (ItemInfo)gcGet(loop.Id);
                    op = OLManager.ItemOpQtys.GetOpeningBalance(loop.Id, godown);
                    OLManager.Items.GetTransactions(loop.Id, godown, range, out dr, out cr);
                    inf.cmpt_op = op + dr - cr;
                    OLManager.Items.GetTransactions(loop.Id, godown, drange, out dr, out cr);
                    inf.cmpt_dr = dr;
                    inf.cmpt_cr = cr;
                    if (prog != null)
                        prog.DoneOneMore();
                }
            }
        }

        /// <summary>
        /// Runs ComputeLevelsForGodown for each godown and copies each item's closing quantity (op
        /// + dr - cr) into levels[godown][item] straight away. The copy is needed because the next
        /// godown overwrites the same cmpt fields.
        /// </summary>
        public Dictionary<Guid, Dictionary<Guid, decimal>> ComputeLevelsForGodowns(dateRange drange, List<GodownInfo> list, AqProgress prog)
        {
            Dictionary<Guid, Dictionary<Guid, decimal>> levels = new Dictionary<Guid, Dictionary<Guid, decimal>>();
            prog.BeginStep(list.Count);
            foreach (GodownInfo gdInfo in list)
            {
                ComputeLevelsForGodown(drange, gdInfo.id, null);
                levels[gdInfo.id] = new Dictionary<Guid, decimal>();
                using (ItemsLoop iloop = new ItemsLoop())
                {
                    while (iloop.Read())
                    {
                        ItemInfo info = (ItemInfo)gcGet(iloop.Id);
                        levels[gdInfo.id][info.id] = info.cmpt_op + info.cmpt_dr - info.cmpt_cr;
                    }
                }
                prog.DoneOneMore();
            }
            return levels;
        }

        /// <summary>
        /// Opens a tax edit as of asOnDate. For every cached item it records the previous setting
        /// with its date and the current setting, in the GST dictionaries or the tax-group ones
        /// depending on IsIndiaGST. Items with no previous or current value get no entry, which
        /// GetCusCellData shows as blank. Pending choices start empty.
        /// </summary>
        public void ApplyTaxInit(DateTime asOnDate)
        {
            this.asOnDate = asOnDate;
            prevTaxDate = new Dictionary<Guid, DateTime>();
            clearTaxGrp = new HashSet<Guid>();

            if (CompSettingManager.settings.IsIndiaGST)
            {
                prevGSTRates = new Dictionary<Guid, gstRatesInfo>();
                curGSTRates = new Dictionary<Guid, gstRatesInfo>();
                newGSTRates = new Dictionary<Guid, gstRatesInfo>();
                for (int i = 0; i < list.Count; i++)
                {
                    gstRatesInfo prevRate, curRate;
                    DateTime date;
                    OLManager.gstRatess.GetRates(list[i].id, asOnDate, out prevRate, out date, out curRate);
                    if (prevRate != null)
                    {
                        prevGSTRates[list[i].id] = prevRate;
                        prevTaxDate[list[i].id] = date;
                    }
                    if (curRate != null)
                        curGSTRates[list[i].id] = curRate;
                }
            }
            else
            {
                prevTaxGrp = new Dictionary<Guid, Guid>();
                curTaxGrp = new Dictionary<Guid, Guid>();
                newTaxGrp = new Dictionary<Guid, Guid>();
                for (int i = 0; i < list.Count; i++)
                {
                    Guid prevc, curr;
                    DateTime prevd;
                    OLManager.TaxCats.GetCalcInfo(list[i].taxCat, asOnDate, out prevc, out prevd, out curr);
                    if (prevc != Guid.Empty)
                    {
                        prevTaxGrp[list[i].id] = prevc;
                        prevTaxDate[list[i].id] = prevd;
                    }
                    if (curr != Guid.Empty)
                        curTaxGrp[list[i].id] = curr;
                }
            }

            nonCufFldCols = 3;
        }

        /// <summary>
        /// Writes the pending choices. Each item in new that is not marked for clearing gets its
        /// tax group or GST rate applied from asOnDate. In GST mode the item is also flagged
        /// gstApplicable and saved through gcSet, which saves only items present in list. Then each
        /// cleared item's setting on asOnDate is removed.
        /// </summary>
        public void ApplyTaxAccept()
        {
            nonCufFldCols = 0;

            if (CompSettingManager.settings.IsIndiaGST)
            {
                foreach (KeyValuePair<Guid, gstRatesInfo> item in newGSTRates)
                {
                    if (!clearTaxGrp.Contains(item.Key))
                    {
                        OLManager.gstRatess.Apply(item.Key, item.Value, asOnDate);
                        ItemInfo info = gcGet(item.Key) as ItemInfo;
                        if (info != null)
                        {
                            info.gstApplicable = true;
                            gcSet(info);
                        }
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<Guid, Guid> item in newTaxGrp)
                {
                    if (!clearTaxGrp.Contains(item.Key))
                        OLManager.TaxCats.Apply(item.Key, item.Value, asOnDate);
                }
            }
            foreach (var item in clearTaxGrp)
            {
                if (CompSettingManager.settings.IsIndiaGST)
                    OLManager.gstRatess.ClearRatesOnDate(item, asOnDate);
                else
                    OLManager.TaxCats.ClearCalcOnDate(item, asOnDate);
            }
        }

        /// <summary>
        /// Records a pending tax group for each item. Removing the item from clearTaxGrp means a
        /// later choice overrides an earlier clear: ClearTaxCalcs then SetTaxCalcs on one item
        /// leaves only the new group.
        /// </summary>
        public void SetTaxCalcs(List<Guid> items, Guid calc)
        {
            foreach (Guid item in items)
            {
                newTaxGrp[item] = calc;
                clearTaxGrp.Remove(item);
            }
        }

        /// <summary>
        /// GST counterpart of SetTaxCalcs; every listed item shares the same taxes object.
        /// </summary>
        public void SetGSTRates(List<Guid> items, gstRatesInfo taxes)
        {
            foreach (Guid item in items)
            {
                newGSTRates[item] = taxes;
                clearTaxGrp.Remove(item);
            }
        }

        /// <summary>
        /// Drops any pending choice for the item and marks it for clearing, so ApplyTaxAccept
        /// removes its setting on asOnDate.
        /// </summary>
        public void ClearTaxCalcs(List<Guid> items)
        {
            foreach (Guid item in items)
            {
                if (CompSettingManager.settings.IsIndiaGST)
                {
                    if (newGSTRates.ContainsKey(item))
                        newGSTRates.Remove(item);
                }
                else
                {
                    if (newTaxGrp.ContainsKey(item))
                        newTaxGrp.Remove(item);
                }
                clearTaxGrp.Add(item);
            }
        }

        /// <summary>
        /// Ends the session by emptying the active mode's dictionaries. It needs ApplyTaxInit to
        /// have run in the same mode, because the other mode's dictionaries may never have been
        /// created.
        /// </summary>
        public void ApplyTaxClosed()
        {
            nonCufFldCols = 0;
            if (CompSettingManager.settings.IsIndiaGST)
            {
                prevGSTRates.Clear();
                curGSTRates.Clear();
                newGSTRates.Clear();
            }
            else
            {
                prevTaxGrp.Clear();
                curTaxGrp.Clear();
                newTaxGrp.Clear();
            }
            prevTaxDate.Clear();
            clearTaxGrp.Clear();
        }

        /// <summary>
        /// True when the item exists and its itemType is 0, the type that IncludeItemType hides
        /// through exItems.
        /// </summary>
        internal bool IsTreadItem(Guid id)
        {
            ItemInfo inf = (ItemInfo)this.gcGet(id);
            if (inf != null && inf.itemType == 0)
                return true;
            return false;
        }

        /// <summary>
        /// True only for an existing item with isServiceItem set; an unknown id gives false.
        /// </summary>
        internal bool IsService(Guid id)
        {
            ItemInfo inf = (ItemInfo)this.gcGet(id);
            if (inf != null && inf.isServiceItem)
                return true;
            return false;
        }

        /// <summary>
        /// Opens a GST rate session at asOnDate with an empty gstRates. ClearGSTRate needs this
        /// call first.
        /// </summary>
        public void ApplyGSTRateInit(DateTime asOnDate)
        {
            this.gstApplyDate = asOnDate;
            gstRates = new Dictionary<Guid, string>();
        }

        public void ClearGSTRate(List<Guid> items)
        {
            foreach (Guid item in items)
            {
                if (gstRates.ContainsKey(item))
                    gstRates.Remove(item);
            }
        }

        /// <summary>
        /// These attribute getters return "" or Guid.Empty for an unknown id, and may query the
        /// table through gcGet.
        /// </summary>
        internal string GetAttr_Description(Guid itemId)
        {
            ItemInfo itemInfo = gcGet(itemId) as ItemInfo;
            if (itemInfo != null)
                return itemInfo.descr;
            return "";
        }

        internal Guid GetAttr_GetParent(Guid itemId)
        {
            ItemInfo itemInfo = gcGet(itemId) as ItemInfo;
            if (itemInfo != null)
                return itemInfo.parent;
            return Guid.Empty;
        }

        internal string GetAttr_GetCode(Guid itemId)
        {
            ItemInfo itemInfo = gcGet(itemId) as ItemInfo;
            if (itemInfo != null)
                return itemInfo.code;
            return "";
        }

        internal string GetAttr_GetPrimaryUnit(Guid itemId)
        {
            ItemInfo itemInfo = gcGet(itemId) as ItemInfo;
            if (itemInfo != null)
                return itemInfo.prUnit;
            return "";
        }

        public Guid GetParent(Guid id)
        {
            ItemInfo itemInfo = gcGet(id) as ItemInfo;
            if (itemInfo != null)
                return itemInfo.parent;
            return Guid.Empty;
        }

        /// <summary>
        /// Tests the item's parent group against grpId through the group list. For an unknown item,
        /// Guid.Empty is passed as its group.
        /// </summary>
        internal bool IsUnder(Guid itemId, Guid grpId)
        {
            return OLManager.IGroups.IsUnder(GetParent(itemId), grpId);
        }
    }
}
