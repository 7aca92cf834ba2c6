/*
 * Grid of csDef entries on top of the generic object list form, with an added CSV import button
 * that runs ImportCSDefHelper and reloads the list after a successful import.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.ObjInfo;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public partial class frmcsDefGrid : ObjListForm
    {
        /// <summary>
        /// The import button is hidden for users without the "impItem" feature.
        /// </summary>
        public frmcsDefGrid(ObjListMode mode, 
                                Guid defValue, 
                                SelectionCriteria sc) : 
                                            base(mode, OLManager.csDefs, 
                                                    defValue, sc, 
                                                    true, true, true, "b_imp_csv")
        {
            InitializeComponent();

            if (!OLManager.Users.access.HasAccessToFeature("impItem"))
                HideButton("b_imp_csv");
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                // The list is reloaded only when the import dialog closes with OK.
                case "b_imp_csv":
                    {
                        ImportCSDefHelper helper = new ImportCSDefHelper();
                        frmImpCSV win = new frmImpCSV(helper);
                        if (win.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            ListDataChanged(null);
                    }
                    break;

                default:
                    base.ProcessButton(btn);
                    break;
            }
        }
    }
}
