/*
 * Manages which custom fields apply to each context in a tree of locations, batches, account
 * groups, item groups and voucher types. Load builds the tree and preselects the context given to
 * the constructor. Each change of tree selection first saves the list of the context being left,
 * then loads a working list for the new context into the grid. Add, Remove, Edit, Up, Down and the
 * mandatory checkbox all change only curList and rebuild the grid from it. The list is written
 * back through OLManager.CFContexts.Save on the next selection change or when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.CusFld
{
    public partial class frmCfContext : af
    {
        /// <summary>
        /// Context whose list is being edited; null when nothing is selected or its list could not
        /// be loaded, which hides the field panel and makes SaveData do nothing.
        /// </summary>
        private CFContextId curContext;
        /// <summary>
        /// Working list for curContext in display order; entries the user removes stay here flagged
        /// deleted and are skipped when the grid is built.
        /// </summary>
        private List<CFContextInfo> curList;
        /// <summary>
        /// Context to preselect on load; may be null.
        /// </summary>
        private CFContextId defSelection;

        public frmCfContext(CFContextId defSelection)
        {
            InitializeComponent();
            this.defSelection = defSelection;
        }

        /// <summary>
        /// Grouping nodes (the group headings, Vouchers and each voucher type) get a null Tag so
        /// they select no context; only the leaves carry a CFContextId.
        /// </summary>
        private void FillTree()
        {
            TreeNodeCollection nds;
            TreeNode nd, tmp, tmp1;
            nds = fldContext.GetControl().Nodes;
            nd = nds.Add("Locations"); 
            nd.Tag = new CFContextId(7, Guid.Empty, 0);
            nd = nds.Add("Batches");
            nd.Tag = new CFContextId(8, Guid.Empty, 0);

            tmp = nds.Add("Accounts under a group");
            tmp.Tag = null;
            OLManager.Groups.Enable(SelectionCriteria.all);
            for (int i = 0; i < OLManager.Groups.List.Count; i++)
            {
                nd = tmp.Nodes.Add(OLManager.Groups.List[i].name);
                nd.Tag = new CFContextId(1, OLManager.Groups.List[i].id, -1);
            }

            tmp = nds.Add("Itemss under a group");
            tmp.Tag = null;
            OLManager.IGroups.Enable(SelectionCriteria.all);
            for (int i = 0; i < OLManager.IGroups.List.Count; i++)
            {
                nd = tmp.Nodes.Add(OLManager.IGroups.List[i].name);
                nd.Tag = new CFContextId(5, OLManager.IGroups.List[i].id, -1);
            }
            
            tmp = nds.Add("Vouchers");
            tmp.Tag = null;
            // One child per voucher type index from 1 through 26; the index feeds the node label,
            // the VouDef lookup and the third CFContextId argument.
            for (int i = 1; i < 27; i++)
            {
                tmp1 = tmp.Nodes.Add(const_voutype.GetName(i));

                nd = tmp1.Nodes.Add("Voucher");
                nd.Tag = new CFContextId(2, Guid.Empty, i);


                // The entry nodes depend on the voucher kind: acc and prod get two entry nodes,
                // gtr gets one, and every other kind gets an item node plus two sundry nodes.
                if (GARTEVEX.Core.OLHelper.VouDef.def[i].kind == GARTEVEX.Core.OLHelper.VouKind.acc)
                {
                    nd = tmp1.Nodes.Add("Debit Entries");
                    nd.Tag = new CFContextId(3, Guid.Empty, i);
                    nd = tmp1.Nodes.Add("Credit Entries");
                    nd.Tag = new CFContextId(4, Guid.Empty, i);
                }
                else if (GARTEVEX.Core.OLHelper.VouDef.def[i].kind == GARTEVEX.Core.OLHelper.VouKind.prod)
                {
                    nd = tmp1.Nodes.Add("Produced Item Entries");
                    nd.Tag = new CFContextId(3, Guid.Empty, i);
                    nd = tmp1.Nodes.Add("Consumed Item Entries");
                    nd.Tag = new CFContextId(4, Guid.Empty, i);
                }
                else if (GARTEVEX.Core.OLHelper.VouDef.def[i].kind == GARTEVEX.Core.OLHelper.VouKind.gtr)
                {
                    nd = tmp1.Nodes.Add("Item Entries");                    
                    nd.Tag = new CFContextId(6, Guid.Empty, i);                
                }
                else
                {
                    nd = tmp1.Nodes.Add("Item Entries");
                    nd.Tag = new CFContextId(6, Guid.Empty, i);                

                    nd = tmp1.Nodes.Add("Add Type Sundry Entries");
                    nd.Tag = new CFContextId(3, Guid.Empty, i);
                    nd = tmp1.Nodes.Add("Less Type Sundry Entries");
                    nd.Tag = new CFContextId(4, Guid.Empty, i);
                }
            }            

            // The tree starts collapsed with no selection, and the change handler is run
            // afterwards so the field panel matches that selection.
            fldContext.GetControl().SelectedNode = null;
            fldContext.GetControl().CollapseAll();
            fldContext.BuildSearchIndex();
            fldContext_aqValueChangedByUser();            
        }

        /// <summary>
        /// Depth-first search returning the Tag of the first node, in tree order, whose CFContextId
        /// IsSame defSelection; null when nothing matches or nodes is null. Nodes with a null Tag
        /// are skipped, but their children are still searched.
        /// </summary>
        private CFContextId FindDefalueNode(TreeNodeCollection nodes)
        {
            if (nodes == null)
                return null;

            CFContextId val;
            foreach (TreeNode nd in nodes)
            {
                if (nd.Tag != null && nd.Tag is CFContextId &&
                    ((CFContextId)nd.Tag).IsSame(defSelection))
                    return (CFContextId)nd.Tag;

                val = FindDefalueNode(nd.Nodes);
                if (val != null)
                    return val;
            }
            return null;
        }

        private void frmCfContext_Load(object sender, EventArgs e)
        {
            FillTree();
            curContext = null;
            if (defSelection != null)
            {
                CFContextId nd=FindDefalueNode(fldContext.GetControl().Nodes);
                if (nd != null)
                {
                    // The handler is called directly after Set so the grid is loaded for the
                    // default context.
                    fldContext.Set(nd);
                    fldContext_aqValueChangedByUser();
                }
            }
        }

        /// <summary>
        /// Builds one row per curList entry not flagged deleted, in list order and keyed by the
        /// entry id, so the button handlers can map the selected row back to curList. Column 2 is
        /// the editable mandatory checkbox that FieldGrid_aqSetData writes back. Example: [A,
        /// B(deleted), C] gives rows A and C at indexes 0 and 1.
        /// </summary>
        private EditGridData GetGridData()
        {
            EditGridData grid = new EditGridData();
            grid.Init(new List<GridColumn>() 
            { 
                new GridColumn(){Title="t_name", type=ColumnType.CT_STRING, Width = 130},
                new GridColumn(){Title="ct_type", type=ColumnType.CT_STRING, Width = 80},
                new GridColumn(){Title="t_mandatory", IsEditable = true, type=ColumnType.CT_CHECKBOX, Width = 30}
            });

            for (int i = 0; i < curList.Count; i++ )
            {
                if (curList[i].deleted)
                    continue;
                // Name and type come from the field definition found by cfId; the mandatory flag
                // comes from the context entry.
                CusFldDefInfo fld = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(curList[i].cfId);

                grid.BegingRow(curList[i].id);
                grid.AddCell(fld.name);
                grid.AddCell(ieCusFldType.GetName(fld.type));
                grid.AddCell(curList[i].isRequired);
                grid.EndRow();
            }

            return grid;
        }

        /// <summary>
        /// Saves the whole working list for the current context, deleted-flagged entries included;
        /// skipped when no context is selected.
        /// </summary>
        private void SaveData()
        {

            if (curContext != null)
            {
                OLManager.CFContexts.Save(curContext, curList);
            }
        }

        private void fldContext_aqValueChangedByUser()
        {
            // SaveData must run before curContext is replaced, so pending edits are stored under
            // the context being left, not the new one.
            SaveData();
            curContext = (CFContextId)fldContext.Get();
            if (curContext != null)
            {
                List<CFContextInfo> lst;

                lst = OLManager.CFContexts.GetRefreshedCFList(curContext);
                if (lst != null)
                {
                    curList = new List<CFContextInfo>();
                    // curList is filled with GetCopy() results rather than the returned entries
                    // themselves.
                    for (int i = 0; i < lst.Count; i++) { curList.Add(lst[i].GetCopy()); }
                }
                else
                {
                    // A null list clears both fields, so the panel is hidden and no later SaveData
                    // runs for this context.
                    curList = null;
                    curContext = null;
                }        
            }
            
            if (curContext == null)
            {
                panFieldList.Visible = false;
                return;
            }

            panFieldList.Visible = true;
            FieldGrid.Init(GetGridData());
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // The dialog gets the working list and context; the grid is rebuilt after it closes
            // whatever its result.
            frmSelCFToAdd frm = new frmSelCFToAdd(curList, curContext);
            frm.ShowDialog();
            FieldGrid.Init(GetGridData());
        }

        private void frmCfContext_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the list of the context still selected when the form closes, since no
            // selection change follows.
            SaveData();
        }

        /// <summary>
        /// Removal only flags the entry deleted; it stays in curList so the flag reaches Save,
        /// while GetGridData drops it from the grid. With no row selected (Guid.Empty) nothing
        /// happens.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            int j;
            Guid id=FieldGrid.GetSelectedGuid();
            if (id != Guid.Empty)
            {
                for (j = 0; j < curList.Count; j++)
                {
                    if (curList[j].id==id)
                        break;
                }
                if (j < curList.Count) 
                    curList[j].deleted = true;

                FieldGrid.Init(GetGridData());
            }
        }

        /// <summary>
        /// Swaps the selected entry with the nearest earlier entry not flagged deleted, then
        /// reselects one row up. Example: curList [A, B(deleted), C] with C at grid row 1 gives i1
        /// = 2; the scan skips B and stops at A, so i2 = 0. After the swap curList is [C, B, A],
        /// the grid shows C, A, and row 0 keeps C selected. With no such earlier entry nothing
        /// changes.
        /// </summary>
        private void cmdUp_Click(object sender, EventArgs e)
        {
            int j, i1 = -1, i2 = -1;
            Guid id = FieldGrid.GetSelectedGuid();
            for (j = 0; j < curList.Count; j++)
            {
                if (curList[j].id == id)
                    break;
            }

            if (j < curList.Count)
                i1 = j;

            if (i1 != -1)
            {
                for (j = i1 - 1; j >= 0; j--)
                {
                    if (!curList[j].deleted)
                        break;
                }
                if (j >= 0)
                    i2 = j;

                if (i2 != -1)
                {
                    int selIndex = FieldGrid.GetSelectedIndex();
                    CFContextInfo info = curList[i2];
                    curList[i2] = curList[i1];
                    curList[i1] = info;
                    FieldGrid.Init(GetGridData());
                    FieldGrid.SetSelectedIndex(selIndex - 1);
                }
            }
        }

        /// <summary>
        /// Mirror of cmdUp_Click: swaps with the nearest later entry not flagged deleted and
        /// reselects one row down; nothing happens when the selection is the last visible entry.
        /// </summary>
        private void cmdDown_Click(object sender, EventArgs e)
        {
            int j, i1 = -1, i2 = -1;
            Guid id = FieldGrid.GetSelectedGuid();
            for (j = 0; j < curList.Count; j++)
            {
                if (curList[j].id == id)
                    break;
            }

            if (j < curList.Count)
                i1 = j;

            if (i1 != -1)
            {
                for (j = i1 + 1; j < curList.Count; j++)
                {
                    if (!curList[j].deleted)
                        break;
                }
                if (j < curList.Count)
                    i2 = j;
                if (i2 != -1)
                {
                    int selIndex = FieldGrid.GetSelectedIndex();
                    CFContextInfo info = curList[i2];
                    curList[i2] = curList[i1];
                    curList[i1] = info;
                    FieldGrid.Init(GetGridData());
                    FieldGrid.SetSelectedIndex(selIndex + 1);
                }
            }
        }

        /// <summary>
        /// Opens the definition dialog for the field behind the selected row, passing both its
        /// definition and its context entry; only on OK is the definition stored with gcSet and the
        /// grid rebuilt.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            int j;
            Guid id = FieldGrid.GetSelectedGuid();
            if (id != Guid.Empty)
            {
                for (j = 0; j < curList.Count; j++)
                {
                    if (curList[j].id==id)
                        break;
                }
                if (j < curList.Count)
                {
                    CusFldDefInfo fld = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(curList[j].cfId);
                    Forms.ObjInfo.frmCusFldDefInfo frm = new Forms.ObjInfo.frmCusFldDefInfo(fld, curList[j]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        OLManager.CusFldDefs.gcSet(fld);
                        FieldGrid.Init(GetGridData());
                    }
                }
            }
        }

        /// <summary>
        /// The id argument is ignored; editing acts on the grid's selected row.
        /// </summary>
        private void FieldGrid_aqDoubleClick(object id)
        {
            cmdEdit_Click(null, null);
        }

        /// <summary>
        /// The target entry is found from the selected row's Guid, not from row. Only col 2
        /// (mandatory) is stored, cast to bool, and other columns are ignored. Returns true in
        /// every case and rebuilds the grid when a row is selected.
        /// </summary>
        private bool FieldGrid_aqSetData(int row, int col, object val)
        {
            Guid id = FieldGrid.GetSelectedGuid();
            if (id != Guid.Empty)
            {
                int j;
                for (j = 0; j < curList.Count; j++)
                {
                    if (curList[j].id == id)
                        break;
                }
                if (j < curList.Count)
                {
                    switch (col)
                    {
                        case 2: curList[j].isRequired = (bool)val; break;
                    }
                }
                FieldGrid.Init(GetGridData());              
            }
            return true;
        }
    }
}
