/*
 * Lets the user edit per-item purchase and sale prices for one price list in an editable grid, or
 * MRP prices when the list id is Guid.Empty. The form and the CSV import helper share one
 * PlEditGridData object: grid edits, the units dialog and imported rows all write into it.
 * ReadData then calls Save on that object. Before that, PrepareToReadDate must let the grid
 * validate its pending edit and run the base checks. After an import is confirmed, the grid is
 * rebuilt from the data so the imported prices show.
 */
namespace Gartevex.LorroVik.Forms.Other
{
    using Gartevex.LorroVik.Engine.Common;
    using Gartevex.LorroVik.Engine.Forms;
    using Gartevex.LorroVik.Engine.Fields;
    using Gartevex.LorroVik.Engine.Controls.acEditGrid;
    using Gartevex.LorroVik.Forms.ObjInfo;
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using Gartevex.Core.Common;
    using Gartevex.Core.OLHelper;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmEditPrices : af
    {
        /// <summary>
        /// Price rows behind the grid; the code uses the grid's row index directly as an index into
        /// data.itemlist.
        /// </summary>
        private PlEditGridData data;
        private Guid prListId;

        public frmEditPrices(Guid prListId)
        {
            this.prListId = prListId;
            OLManager.Items.Sort(new int[] { 0, -1, -1 }, new bool[] { false, false, false });
            data = new PlEditGridData(prListId);

            InitializeComponent();

            // Guid.Empty selects the MRP label; any other id shows the list's name from
            // OLManager.plHeaders.
            if (prListId == Guid.Empty)
            {
                lblPlName.Text = "Edit MRP prices";
            }
            else
            {
                lblPlName.Text = "Edit prices for '" +
                    OLManager.plHeaders.GetName(prListId) + "'";
            }
        }

        private void dlgEditPrices_Load(object sender, EventArgs e)
        {
            // Binds the grid to the shared data and sorts it by the first column; the same Init
            // call is repeated after a CSV import to refresh the rows.
            grid.Init(data, null);
            grid.SetSortColumn(0);
        }

        public override void ProcessButton(string btn)
        {
            int i;
            List<PrEditUnitInfo> olist;
            frmPrEditUnits frm;
            ImportPriceHelper helper;
            frmImpCSV dlg;
            

            switch (btn)
            {
                case "t_ed_units":
                    i = grid.GetSelectedIndex();
                    // -1 means no row is selected, so the button does nothing.
                    if (i == -1)
                    {
                        return;
                    }

                    // The dialog gets the unit-price list for the selected item, and on OK that
                    // same list instance goes back to SetEditUnitInfo, so whatever the dialog left
                    // in it is what gets set; on any other result SetEditUnitInfo is not called.
                    olist = data.GetEditUnitInfo(data.itemlist[i].info.id);
                    frm = new frmPrEditUnits(olist);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        data.SetEditUnitInfo(data.itemlist[i].info.id, olist);
                    }
                    return;

                case "b_imp_csv":
                    // The helper writes imported prices into data; button strings other than the
                    // two cases here fall through and do nothing in this method.
                    helper = new ImportPriceHelper(data);
                    dlg = new frmImpCSV(helper);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        grid.Init(data, null);
                    }

                    return;
            }
        }

        protected override bool CanCancel()
        {
            // Cancelling goes ahead only when the user answers yes to the confirmation.
            return MsgBox.Show("y_cancel") == Gartevex.Core.UIProvider.MessageResponce.yes;
        }

        public override void ReadData()
        {
            data.Save();
        }

        public override bool PrepareToReadDate()
        {
            // The grid check runs first, so a pending cell value the grid refuses stops the accept
            // before PreAcceptData runs.
            if (!grid.CanAccept())
            {
                return false;
            }

            return PreAcceptData();
        }

        private bool grid_aqSetData(int row, int col, object val)
        {
            // Only column 2 (purchase price) and column 4 (sale price) are written back; val must
            // be a boxed decimal or the unboxing cast throws. True is returned for every column,
            // including those not handled.
            switch (col)
            {
                case 2:
                    data.itemlist[row].SetDefaultPurcUnitPrice((decimal)val);
                    break;
                case 4:
                    data.itemlist[row].SetDefaultSaleUnitPrice((decimal)val);
                    break;
            }

            return true;
        }

        private void grid_aqValueChanged()
        {
            int r = grid.GetSelectedIndex();
            bool show = false;
            // The bounds check covers no selection (-1) and an index past the end of itemlist; the
            // units button shows only when the selected item has at least one entry in its
            // OtherUnits list.
            if (r >= 0 && r < data.itemlist.Count)
            {
                if (new OtherUnits(data.itemlist[r].info).list.Count > 0)
                {
                    show = true;
                }
            }

            if (show)
            {
                ShowButton("t_ed_units");
            }
            else
            {
                HideButton("t_ed_units");
            }
        }
    }

    /// <summary>
    /// Adapts the generic CSV import to price updates: rows are matched to existing items by name,
    /// and purchase and/or sale prices are written into the shared PlEditGridData.
    /// </summary>
    public class ImportPriceHelper : ImportHelper
    {
        private PlEditGridData plData;

        public override bool IsOnlyUpdate
        {
            get
            {
                // Reports update-only mode to the base import.
                return true;
            }
        }

        public ImportPriceHelper(PlEditGridData plData)
            : base(null)
        {
            this.plData = plData;
            // String-table ids for the import dialog; the create and title texts use the same id.
            stridCreate = "frmImpPList";
            stridUpdate = "t_upd_plist";
            stridUpdateBtn = "b_upd_plist";
            stridTitle = "frmImpPList";
            cusFldType = CFSrcType.items;
        }

        public override void FillAvailableTypes(object FillParam)
        {
            // Only these three column types can be mapped: item, purchase price and sale price.
            availableTypes.Add(impColType.item);
            availableTypes.Add(impColType.item_purc_price);
            availableTypes.Add(impColType.item_sale_price);
        }

        public override bool CanStart()
        {
            int i;
            int mrpCol = -1, prCol = -1;
            // The loop breaks at the first item column, so reaching i == map.Count means no column
            // was mapped to item and the import does not start.
            for (i = 0; i < map.Count; i++)
            {
                if (map[i].type == impColType.item)
                {
                    break;
                }
            }
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_item");
                return false;
            }

            // prCol tracks the purchase price column and mrpCol the sale price column; only
            // whether both stay -1 is used, so one price column of either kind is enough.
            for (i = 0; i < map.Count; i++)
            {
                if (map[i].type == impColType.item_purc_price)
                {
                    prCol = i;
                }
                if (map[i].type == impColType.item_sale_price)
                {
                    mrpCol = i;
                }
            }
            if (prCol == -1 && mrpCol == -1)
            {
                MsgBox.Show("e_imp_no_price");
                return false;
            }


            // The error count is reset for each run; ProcessLine adds one per rejected line.
            data.ErrorCount = 0;
            return true;
        }

        /// <summary>
        /// Resolves one CSV row to an item and up to two prices, then, when create is true, applies
        /// them to that item's row in plData. A rejected row gets entry.error, a flag in
        /// entry.hasError for the bad column, and one more in data.ErrorCount.
        /// </summary>
        public override bool ProcessLine(ImpEntry entry, bool create)
        {
            int i;
            ItemInfo itinfo = null;
            bool error = false;
            Guid iId = Guid.Empty;
            string field;
            decimal amt;
            decimal? mrp = null;
            decimal? pr = null;

            if (!IsUpdate)
            {
                itinfo = new ItemInfo();
                itinfo.SetDefaults();
            }

            // get item
            for (i = 0;
                 !error && i < map.Count;
                 i++)
            {
                switch (map[i].type)
                {
                    case impColType.item:
                        // A row with fewer cells than mapped columns reads the missing cells as
                        // empty, so a missing item name is reported as e_ai_no_name.
                        if (entry.cols.Count > i)
                        {
                            field = entry.cols[i].Trim();
                        }
                        else
                        {
                            field = "";
                        }

                        // Each break here only leaves the switch; setting error ends the loop
                        // through its !error condition.
                        if (field == "")
                        {
                            entry.error = StrTable.GetString("e_ai_no_name");
                            entry.hasError[i] = true;
                            error = true;
                            break;
                        }

                        // Names longer than 60 characters are rejected before any lookup, and 60
                        // is also passed into the message.
                        if (field.Length > 60)
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_long_name"), 60);
                            entry.hasError[i] = true;
                            error = true;
                            break;
                        }

                        // Guid.Empty from the lookup means no item has that name; if two columns
                        // are mapped to item, the later one's id is kept.
                        iId = OLManager.Items.GetIdFromDatabase(field);

                        if (iId == Guid.Empty)
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_item_notfound"), field);
                            entry.hasError[i] = true;
                            error = true;
                            break;
                        }
                        break;
                }
            }

            for (i = 0;
                 !error && i < map.Count;
                 i++)
            {
                if (entry.cols.Count > i)
                {
                    field = entry.cols[i].Trim();
                }
                else
                {
                    field = "";
                }
                // Empty price cells are skipped, so that price stays null and is not written
                // later.
                if (field != "")
                {
                    switch (map[i].type)
                    {
                        case impColType.item_purc_price:
                            amt = 0;
                            // GetAmtField returns true on failure and otherwise passes the parsed
                            // value back through amt; with two columns of the same price type, the
                            // later non-empty one wins.
                            error = GetAmtField(field, entry, i, map[i].type, ref amt);
                            if (error)
                            {
                                break;
                            }
                            pr = amt;
                            break;

                        case impColType.item_sale_price:
                            amt = 0;
                            error = GetAmtField(field, entry, i, map[i].type, ref amt);
                            if (error)
                            {
                                break;
                            }
                            mrp = amt;
                            break;
                    }
                }
            }

            // An error row still returns true; the failure is recorded only in entry and
            // ErrorCount.
            if (error)
            {
                data.ErrorCount++;
                return true;
            }
            else if (create)
            {
                // GetPricesForItem returning null means plData has no row for the item, and the
                // line changes nothing. Only prices read from non-empty cells are set: a row with
                // only a sale price leaves the purchase price as it was.
                if (iId != Guid.Empty)
                {
                    PrEditItemInfo pr_e_itinfo;
                    pr_e_itinfo = plData.GetPricesForItem(iId);

                    if (pr_e_itinfo != null)
                    {
                        if (mrp != null)
                        {
                            pr_e_itinfo.SetDefaultSaleUnitPrice((decimal)mrp);
                        }
                        if (pr != null)
                        {
                            pr_e_itinfo.SetDefaultPurcUnitPrice((decimal)pr);
                        }
                    }
                }
            }


            return true;
        }
    }
}
