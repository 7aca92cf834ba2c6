/*
 * Fills a browser with one line per price list item, showing the item, its purchase price and
 * unit, and its sale price and unit. Generate first fixes the five-column layout held in cols. It
 * then loads the grid data for the price list id in the browser parameters and writes each item's
 * cells in column order. A price cell is skipped when no usable price exists.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using System.Collections.Generic;
    using GARTEVEX.Core.ObjList;
    using Gartevex.Core.OLHelper;

    internal static class PlDefSP
    {
        public static int version = 0;

        /// <summary>
        /// Cells are filled by position, so the column order here must match the order of the Write
        /// and Skip calls in Generate.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("",
         new List<ColDef>
            {     
                        new ColDef(new BrColId ("c73640eb-2643-439f-8f66-5752979463c4"),"Item",ColumnType.CT_ITEM,GARTEVEX.Core.Browsers.columnFlags.HasId,new ColCFSrcDef{name="Item",type=CFSrcType.items},AttrSrcType.items),      
                        new ColDef(new BrColId ("6bc20ba0-5fb1-441f-8215-23e7e3d06bf4"),"Purchase Price",ColumnType.CT_UAMT), 
                        new ColDef(new BrColId ("81651af9-3e62-4b4b-a7e9-831390d02a10"),"Unit",ColumnType.CT_STRING,30), 
                        new ColDef(new BrColId ("36840ba1-d212-43cf-b0c0-eaadaf42f8c4"),"Sale Price",ColumnType.CT_UAMT),
                          new ColDef(new BrColId ("25d5f597-0ee5-4206-838d-83383aa17b47"),"Unit",ColumnType.CT_STRING,30)    });

        public static SelectionCriteria prListIdSC = SelectionCriteria.all;
        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams { colDef = cols });
            PlEditGridData grid = new PlEditGridData(data.prms.prListId);

            foreach (PrEditItemInfo i in grid.itemlist)
            {
                data.BeginRec();
                data.BeginLine();
                data.Write(i.info.id);

                // Prices are keyed by unit, and the purchase price is looked up under the item's
                // default purchase unit. A missing entry and a zero price both leave Purchase
                // Price empty, so a zero is never shown; the sale price below follows the same
                // rule.
                if (i.prices.ContainsKey(i.info.defPurcUnit))
                {
                    if (i.prices[i.info.defPurcUnit].purc != 0)
                        data.Write(i.prices[i.info.defPurcUnit].purc);
                    else
                        data.Skip();
                }
                else
                    data.Skip();
                data.Write(i.defPurcUnit);
                if (i.prices.ContainsKey(i.info.defSaleUnit))
                {
                    if (i.prices[i.info.defSaleUnit].sale != 0)
                        data.Write(i.prices[i.info.defSaleUnit].sale);
                    else
                        data.Skip();
                }
                else
                    data.Skip();
                data.Write(i.defSaleUnit);
                data.EndLine();
            }
            data.EndRec();
        }
    }
}
