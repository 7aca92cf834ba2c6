/*
 * Fills a browser with the units of one price list, taken from the browser's prListId parameter.
 * Each item that has at least one unit gets one record, with one line per unit. The item appears
 * only on the first line. Purchase and sale prices appear only when they are nonzero, and the unit
 * name is always written. The static column layout is passed to Init before anything is written,
 * and the Write and Skip calls on each line follow its four columns in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    static class PlAllUnits
    {
        /// <summary>
        /// The layout is shared by every call. Each line of Generate must write or skip cells in
        /// this column order: item, purchase price, sale price, unit.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>()
        {
              new ColDef(new BrColId(new Guid("d2ac1ebb-b0ac-4229-979a-5a47b9fc22f1")),"Item", ColumnType.CT_ITEM, columnFlags.HasId,
              new ColCFSrcDef(){name="Item",type=CFSrcType.items}, AttrSrcType.items) ,
            new ColDef(new BrColId(new Guid("114cc476-82e4-4ac5-8dd4-b0b5eac14bce")),"Purchase Price", ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("c2be94f0-b2a3-4471-ab04-24cf9db762f4")),"Sale Price", ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("0a699f48-96b5-4196-8da2-880f865aaae5")),"Unit", ColumnType.CT_STRING,30)
        });

        public static int version = 0;
        public static SelectionCriteria prListIdSC = GARTEVEX.Core.ObjList.SelectionCriteria.all;

        static public void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams() { colDef = cols });
            PlEditGridData pl = new PlEditGridData(data.prms.prListId);


            List<PrEditUnitInfo> outResult;
            int i;
            foreach (PrEditItemInfo item in pl.itemlist)
            {

                // An item with an empty unit list produces no record at all, so no empty groups
                // appear.
                outResult = pl.GetEditUnitInfo(item.info.id);
                if (outResult.Count > 0)
                {
                    data.BeginRec();
                    for (i = 0; i < outResult.Count; i++)
                    {
                        data.BeginLine();
                        // For example, an item with three units gives three lines. Only the first
                        // line carries the item id, and the other two skip the item cell, so the
                        // lines read as one group.
                        if (i == 0)
                        {
                            data.Write(item.info.id);
                        }
                        else
                        {
                            data.Skip();
                        }
                        // A price of zero is shown as an empty cell rather than as 0. The sale
                        // price below is handled the same way.
                        if (outResult[i].purc != 0)
                        {
                            data.Write(outResult[i].purc);
                        }
                        else
                        {
                            data.Skip();
                        }
                        if (outResult[i].sale != 0)
                        {
                            data.Write(outResult[i].sale);
                        }
                        else
                        {
                            data.Skip();
                        }

                        // There is no zero or empty check here, so the unit cell is written on
                        // every line.
                        data.Write(outResult[i].unitname);
                        
                        data.EndLine();
                       
                    }
                    data.EndRec();
                }
            }

        } 
           
        
    }
}
