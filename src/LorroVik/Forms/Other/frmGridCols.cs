/*
 * Lets the user build a list of LccDef entries: the left grid lists fields available for the
 * current context, the right grid lists the chosen entries, and Add and Remove change that list.
 * The form edits the caller's lcc list in place, and each change is followed by UpdateScreen,
 * which rebuilds both grids. With several context codes, a vertical tab strip sets curContext, an
 * index into contextlist.
 */
namespace Gartevex.LorroVik.Forms.Other
{
    using Gartevex.LorroVik.Engine.Common;
    using Gartevex.LorroVik.Engine.Fields;
    using Gartevex.LorroVik.Engine.Forms;
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class frmGridCols : af
    {
        private List<int> contextlist;
        /// <summary>
        /// Index into contextlist, not a context code.
        /// </summary>
        private int curContext;
        private List<LccDef> lcc;
        private int vouType;

        public frmGridCols(List<int> contextlist, List<LccDef> lcc, int vouType)
        {
            this.contextlist = contextlist;
            this.lcc = lcc;
            this.vouType = vouType;

            InitializeComponent();
        }

        /// <summary>
        /// Picks the left grid's source by context code: codes 1 and 2 both list item fields, code
        /// 3 also passes vouType, and a code not listed leaves the left grid hidden. The right grid
        /// is rebuilt from lcc every time.
        /// </summary>
        private void UpdateScreen()
        {
            lstCusFld.Visible = false;

            switch (contextlist[curContext])
            {
                case 9:
                    lstCusFld.Visible = true;
                    lstCusFld.Init(OLManager.CusFldDefs.GetLccGridData(
                        contextlist[curContext], lcc, CFSrcType.batches, 0), null);
                    break;

                case 0:
                    lstCusFld.Visible = true;
                    lstCusFld.Init(OLManager.CusFldDefs.GetLccGridData(
                        contextlist[curContext], lcc, CFSrcType.accounts, 0), null);
                    break;

                case 1:
                    lstCusFld.Visible = true;
                    lstCusFld.Init(OLManager.CusFldDefs.GetLccGridData(
                        contextlist[curContext], lcc, CFSrcType.items, 0), null);
                    break;

                case 2:
                    lstCusFld.Visible = true;
                    lstCusFld.Init(OLManager.CusFldDefs.GetLccGridData(
                        contextlist[curContext], lcc, CFSrcType.items, 0), null);
                    break;

                case 3:
                    lstCusFld.Visible = true;
                    lstCusFld.Init(OLManager.CusFldDefs.GetLccGridData(
                        contextlist[curContext], lcc, CFSrcType.splits, vouType), null);
                    break;

                case 4:
                    lstCusFld.Visible = true;
                    
                    lstCusFld.Init(OLManager.Accounts.GetLccGridData(
                        contextlist[curContext], lcc), null);
                    break;

                case 8:
                    lstCusFld.Visible = true;

                    lstCusFld.Init(OLManager.Groups.GetLccGridData(
                        contextlist[curContext], lcc), null);
                    break;
            }

            lstLcc.Init(Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid.GetLccGridData(
                lcc), null);
        }

        private void frmGridCols_Load(object sender, EventArgs e)
        {
            // contextlist needs at least one code, because an empty list reaches contextlist[0]
            // below. With one code the tabs are hidden and panFields takes their space: with the
            // designer's Left values 167 and 0, its width grows by 167 and it moves to 0.
            if (contextlist.Count == 1)
            {
                // no need to show context, so expand the field width
                panFields.Width += panFields.Left - lccContext.Left;
                panFields.Left = lccContext.Left;
                lccContext.Visible = false;
            }
            else
            {
                int i;
                // Tab names are joined with '|' in contextlist order, so a tab's index matches its
                // position in contextlist.
                string ctxt = LccType.GetName(contextlist[0]);

                for (i = 1; i < contextlist.Count; i++)
                {
                    ctxt += "|";
                    ctxt += LccType.GetName(contextlist[i]);
                }

                lccContext.aqTabs = ctxt;
                lccContext.Set(0);
            }

            curContext = 0;
            UpdateScreen();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // Guid.Empty means nothing is selected. The new entry carries the current context
            // code, and lcc is not checked for an existing equal entry.
            if (lstCusFld.GetSelectedGuid() != Guid.Empty)
            {
                lcc.Add(new LccDef{
                    type = contextlist[curContext],
                    id = lstCusFld.GetSelectedGuid()
                });

                UpdateScreen();
            }
        }

        private void cmdDel_Click(object sender, EventArgs e)
        {
            var items = lstLcc.GetSelectedIntList();

            if (items != null && items.Count > 0){
                // Indices are sorted and removed from the highest down so that each removal leaves
                // the lower indices valid: for selected [3, 1], index 3 goes first, then 1;
                // removing 1 first would move the old 3 to 2.
                items.Sort();
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    lcc.RemoveAt(items[i]);
                }

                UpdateScreen();
            }
        }

        private void lccContext_aqValueChangedByUser()
        {
            // The selected tab index becomes curContext.
            curContext = lccContext.Get();
            UpdateScreen();
        }
    }
}
