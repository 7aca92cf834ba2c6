/*
 * Keeps a fixed set of optional attribute columns that a browser can add, each keyed by a Guid and
 * tied to a source kind (accounts, items or vouchers), a title, a column type and optional text
 * length and width. The static constructor copies the def table into a Guid-keyed dictionary,
 * which GetColumn, SetCell and GetColType then use. GetQList offers the columns of one source kind
 * for picking, and GetColumn turns a chosen id into a brCol. SetCell fills one cell by reading the
 * attribute from the row's source document, which it picks from an array indexed by the column's
 * source kind.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;

namespace Gartevex.Core.Browsers
{
    using ObjList = GARTEVEX.Core.ObjList;

    public static class brAttrCols
    {
        /// <summary>
        /// These ids are the keys of lookup and the values that SetCell compares against, so a new
        /// column needs an entry here, a row in def and a branch in SetCell.
        /// </summary>
        public static Guid
            attr_col_acc_descr = new Guid("df8280ca-a16f-4cb7-ad7d-980df4d83066"),
            attr_col_acc_lockDate = new Guid("61519027-b7da-4401-9172-1388e157e487"),
            attr_col_item_descr = new Guid("007e5d79-0d1b-458d-9a42-a789508c14c7"),
            attr_col_item_grp = new Guid("b85cdb73-5def-4689-b1a7-30ba91d1ade6"),
            attr_col_item_code = new Guid("a8ef3b6a-bcb0-43bf-ab33-b2b09d09380d"),
            attr_col_item_pr_unit = new Guid("f2a1ec83-60f1-4298-a038-a1cb839d1598"),
            attr_col_vou_createdby =new Guid("3e0e674c-9b8a-4505-869a-cf8acdd26c44"),
            attr_col_vou_createdon =new Guid("cb3d5a93-4d8e-4fd6-926b-e01715b3bdb8"),
            attr_col_vou_modifiedby =new Guid("40e15036-4bd2-498b-9df6-20beef2d4281"),
            attr_col_vou_modifiedon =new Guid("f5bfaf11-112f-4399-a641-05b1b3120348");



        /// <summary>
        /// The six-argument rows pass strLen before colWidth, so "Account Description" gets a text
        /// length of 120 and a width of 40. The four-argument rows leave both at 0.
        /// </summary>
        public static BrAttrColInfo[] def = new BrAttrColInfo[]{
            new BrAttrColInfo(AttrSrcType.accounts, attr_col_acc_descr, "Account Description", ColumnType.CT_STRING,120,40),
            new BrAttrColInfo(AttrSrcType.accounts,attr_col_acc_lockDate, "Account Lock Date", ColumnType.CT_DATE),
            new BrAttrColInfo(AttrSrcType.items, attr_col_item_descr, "Item Description", ColumnType.CT_STRING, 120, 40),
            new BrAttrColInfo(AttrSrcType.items, attr_col_item_grp, "Item Parent", ColumnType.CT_ITEM_GRP),
            new BrAttrColInfo(AttrSrcType.items,attr_col_item_code ,"Item Code", ColumnType.CT_STRING,60,35),
            new BrAttrColInfo(AttrSrcType.items,attr_col_item_pr_unit,"Item Primary Unit", ColumnType.CT_STRING,30,25),
            new BrAttrColInfo(AttrSrcType.vouchers, attr_col_vou_createdby ,"Voucher Created By", ColumnType.CT_USER),
            new BrAttrColInfo(AttrSrcType.vouchers, attr_col_vou_createdon,"Voucher Created On", ColumnType.CT_DATETIME),
            new BrAttrColInfo(AttrSrcType.vouchers, attr_col_vou_modifiedby, "Voucher Modified By", ColumnType.CT_USER),
            new BrAttrColInfo(AttrSrcType.vouchers, attr_col_vou_modifiedon, "Voucher Modified On", ColumnType.CT_DATETIME),
        };

        /// <summary>
        /// Filled once by the static constructor and only read afterwards.
        /// </summary>
        static Dictionary<Guid, BrAttrColInfo> lookup = new Dictionary<Guid,BrAttrColInfo>();
        static brAttrCols()
        {
            // The indexer assignment means a repeated id in def overwrites the earlier entry
            // instead of throwing.
            foreach (var info in def)
                lookup[info.id] = info;
        }

        /// <summary>
        /// Keeps def order and returns an empty list when no row matches. For AttrSrcType.items it
        /// lists Item Description, Item Parent, Item Code and Item Primary Unit, each paired with
        /// its id.
        /// </summary>
        public static QList GetQList(AttrSrcType type)
        {
            QList list = new QList();
            foreach (var info in def)
            {
                if (info.type == type)
                    list.Add(info.title, info.id);
            }
            return list;
        }

        internal static brCol GetColumn(Guid id)
        {
            BrAttrColInfo info;
            // An id missing from lookup throws KeyNotFoundException here, unlike GetColType, which
            // falls back to a default.
            info = lookup[id];
            // For a four-argument definition such as Account Lock Date, both the string length and
            // the width passed here are 0.
            brCol col = new brCol(new BrColId(id), info.title, info.colType, info.strLen, columnFlags.None, -1, info.colWidth);
            return col;
        }

        internal static void SetCell(LoadedBrowser data, BrAttrColDef attrCol, Guid[] srcdocs)
        {
            // srcdocs must be ordered by AttrSrcType values. An item column reads
            // srcdocs[(int)AttrSrcType.items], and an attrId missing from lookup throws before any
            // branch runs.
            Guid srcdoc = srcdocs[(int)lookup[attrCol.attrId].type];
            // An empty Guid means the row has no document of this kind, so the cell is left unset.
            if (srcdoc == Guid.Empty)
                return;
            // Each branch writes one attribute and returns. An id that matches no branch leaves
            // the cell unset.
            if (attrCol.attrId == attr_col_acc_descr)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.Accounts.GetAttr_Description(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_acc_lockDate)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.Accounts.GetAttr_LockDate(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_item_descr)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.Items.GetAttr_Description(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_item_grp)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.Items.GetAttr_GetParent(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_item_code)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.Items.GetAttr_GetCode(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_item_pr_unit)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.Items.GetAttr_GetPrimaryUnit(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_vou_createdby)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.VouHeaders.GetAttr_Createdby(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_vou_createdon)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.VouHeaders.GetAttr_Createdon(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_vou_modifiedby)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.VouHeaders.GetAttr_Modifiedby(srcdoc));
                return;
            }
            if (attrCol.attrId == attr_col_vou_modifiedon)
            {
                data.SetCell(attrCol.col, ObjList.OLManager.VouHeaders.GetAttr_Modifiedon(srcdoc));
                return;
            }
        }

        /// <summary>
        /// Unknown ids return accounts instead of throwing.
        /// </summary>
        internal static AttrSrcType GetColType(Guid id)
        {
            if (lookup.ContainsKey(id))
                return lookup[id].type;
            else
                return AttrSrcType.accounts;
        }
    }

    /// <summary>
    /// Plain holder for one row of the def table. The fields are public and can be changed by
    /// callers.
    /// </summary>
    public class BrAttrColInfo
    {
        public AttrSrcType type;
        public Guid id;
        public string title;
        public ColumnType colType;
        public int colWidth;
        public int strLen;

        /// <summary>
        /// Uses 0 for both string length and column width.
        /// </summary>
        public BrAttrColInfo(AttrSrcType type, Guid id, string title, ColumnType colType)
            : this(type, id, title, colType, 0, 0)
        {
        }

        public BrAttrColInfo(AttrSrcType type, Guid id, string title, ColumnType colType, int strLen, int colWidth)
        {
            this.type = type;
            this.id = id;
            this.title = title;
            this.colType = colType;
            this.strLen = strLen;
            this.colWidth = colWidth;
        }
    }
}
