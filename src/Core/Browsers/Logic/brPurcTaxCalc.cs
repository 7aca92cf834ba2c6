/*
 * Lists every item with one column per purchase special type. Each cell holds the tax calculation
 * that is active for the item's tax category and that type on the last day of the report's date
 * range. The default purchase type is always the first type column, followed by the other purchase
 * types in the order of the visible list. GetPreview turns a selected calculation cell into a
 * preview request.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.Browsers.Logic
{
    static class brPurcTaxCalc
    {
        public static int version = 0;

        static public void Generate(LoadedBrowser data)
        {
            List<ColDef> cols = new List<ColDef>()
            {
              new ColDef(new BrColId(new Guid("0d4cc339-0e26-4f99-8da1-4d4323c52f77")),"Item", ColumnType.CT_ITEM, columnFlags.HasId,
              new ColCFSrcDef(){name="Item",type=CFSrcType.items}, AttrSrcType.items) 
            };

            List<Guid> SpTypesInUse = new List<Guid>();
            // The default type is added first so it is always the first type column. The loop
            // below skips it, so it appears only once.
            SpTypesInUse.Add(spTypeList.GetDefaultId(true));
            
            // Enable filters OLManager.spTypes to purchase types. GetVisibleCount and GetId read
            // that filtered list, so this call must come before the loop.
            OLManager.spTypes.Enable(new SelectionCriteria(scType.spType) { isPurc = true });
            int i;
            for ( i = 0; i < OLManager.spTypes.GetVisibleCount(); i++)
            {
                if (OLManager.spTypes.GetId(i) != spTypeList.GetDefaultId(true))
                {
                    SpTypesInUse.Add(OLManager.spTypes.GetId(i));
                }
            }

            

            foreach (Guid spTypeid in SpTypesInUse)
            {
                // Each column id is built from the type's Guid, in the same order that Generate
                // later writes cells.
                cols.Add(new ColDef(new BrColId(spTypeid), OLManager.spTypes.GetName(spTypeid), ColumnType.CT_TAX_CALC));
            }

            data.Init(new LoadedBrInitParams() { colDef = new brColumnLayout("", cols) });
            data.title = "Tax Calculations";
            using (ItemsLoop il = new ItemsLoop())
            {
                while (il.Read())
                {
                    data.BeginRec();
                    data.BeginLine();
                    data.Write(il.Id);
                    foreach (Guid spTypeid in SpTypesInUse)
                    {
                        // The calculation is looked up as of data.prms.dr.To, the end of the date
                        // range.
                        data.Write(OLManager.TaxCats.GetActiveCalc(il.TaxCat, spTypeid, data.prms.dr.To));
                    }
                    data.EndLine();
                        
                }
                data.EndRec();
            }

        }

        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            brPreviewObject ret = new brPreviewObject();
            // Column 0 is the item column, so only type columns can produce a preview.
            if (data.curCol > 0)
            {
                Guid id = data.GetSelectedCellGuid();
                // A cell with no calculation returns the preview object unchanged, without an id
                // or type.
                if (id != Guid.Empty)
                {
                    ret.id = id;
                    ret.type = brPreviewObjectType.taxcalc;
                }
            }

            return ret;
        }
    }
}
