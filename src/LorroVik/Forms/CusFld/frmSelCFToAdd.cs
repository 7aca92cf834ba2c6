/*
 * Lets the user pick custom field definitions to attach to one context, with a search box that
 * filters the checkbox list by name. The caller's list of context entries is held by reference and
 * changed in place by ReadData: a checked field that has a deleted entry has that entry revived,
 * and any other checked field gets a new entry stamped with the context's type, voucher type and
 * group. FillList rebuilds the list from the global definition list each time the search text
 * changes or a new field is created. It reads the search condition sc, so sc must be set before
 * FillList runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Forms.ObjInfo;

namespace Gartevex.LorroVik.Forms.CusFld
{
    public partial class frmSelCFToAdd : Engine.Forms.af
    {
        List<CFContextInfo> curList;
        CFContextId curContext;

        public frmSelCFToAdd(List<CFContextInfo> curList, CFContextId curContext)
        {
            InitializeComponent();

            this.curList = curList;
            this.curContext = curContext;
            txtSearch.MaxLength = 30;
        }

        /// <summary>
        /// Only entries not marked deleted count, so a field whose entry was removed is offered
        /// again in the list.
        /// </summary>
        private bool IsAlreadyPresent(Guid id)
        {
            for (int i = 0; i < curList.Count; i++)
                if (curList[i].cfId == id && !curList[i].deleted)
                    return true;
            return false;
        }

        //to select newly created item, pass its id, for existing items pass Guid.Empty;
        private void FillList(Guid newItem)
        {
            int lstIdx;

            // Ids that must stay listed and checked are gathered before the list is cleared,
            // because clearing would lose the current check marks.
            HashSet<Guid> HS = new HashSet<Guid>();

            if (newItem != Guid.Empty)
                HS.Add(newItem);

            for (int i = 0; i < lstFields.CheckedItems.Count; i++)
                HS.Add((lstFields.CheckedItems[i] as CusFldDefInfo).id);

            OLManager.CusFldDefs.Enable(SelectionCriteria.all); //to ensure it in up to date;

            lstFields.Items.Clear();
            // A field is listed only if it has no live entry in the context, and then either it
            // was kept checked or its name matches the search. For example, if "Colour" is checked
            // and the search changes to "size", Colour stays listed and checked.
            for (int i = 0; i < OLManager.CusFldDefs.List.Count; i++)
                if (!IsAlreadyPresent(OLManager.CusFldDefs.List[i].id))
                    if (HS.Contains(OLManager.CusFldDefs.List[i].id) || sc.IsMatch(OLManager.CusFldDefs.List[i].name))
                    {
                        lstIdx = lstFields.Items.Add(OLManager.CusFldDefs.List[i]);

                        if (HS.Contains(OLManager.CusFldDefs.List[i].id))
                            lstFields.SetItemChecked(lstIdx, true);
                    }
        }

        /// <summary>
        /// The search handler creates sc before FillList reads it. The handler also fills the list
        /// once, so the list is filled twice on load.
        /// </summary>
        private void frmSelCFToAdd_Load(object sender, EventArgs e)
        {
            txtSearch_aqValueChanged();
            FillList(Guid.Empty);
        }

        /// <summary>
        /// Returns the index of the first deleted entry for the field, or -1 when there is none.
        /// </summary>
        private int GetDeletedItemIndex(Guid id)
        {
            for (int i = 0; i < curList.Count; i++)
                if (curList[i].cfId == id && curList[i].deleted)
                    return i;
            return -1;
        }

        /// <summary>
        /// FillList hides fields that already have a live entry, so a checked field either revives
        /// its deleted entry or is appended once with a fresh id.
        /// </summary>
        public override void ReadData()
        {
            for (int i = 0; i < lstFields.CheckedItems.Count; i++)
            {
                int idx = GetDeletedItemIndex((lstFields.CheckedItems[i] as CusFldDefInfo).id);

                if (idx != -1)
                {
                    curList[idx].deleted = false;
                    continue;
                }

                CFContextInfo e = new CFContextInfo();
                e.deleted = false;
                e.id = Guid.NewGuid();
                e.cfId = (lstFields.CheckedItems[i] as CusFldDefInfo).id;
                e.contextType = curContext.type;
                e.vouType = curContext.vouType;
                e.groupId = curContext.groupId;
                curList.Add(e);
            }
        }

        /// <summary>
        /// Only "t_createnew" is handled here. The new definition is saved only if its editor
        /// returns OK, and its id is passed to FillList so it shows checked even when it does not
        /// match the current search.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "t_createnew":
                    {
                        CusFldDefInfo inf = new CusFldDefInfo();
                        inf.SetDefaults();

                        frmCusFldDefInfo dlg = new frmCusFldDefInfo(inf, null);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            OLManager.CusFldDefs.gcAdd(inf);
                            FillList(inf.id);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Rebuilt from the search text on every change.
        /// </summary>
        public ComboSearchCondition sc;
        private void txtSearch_aqValueChanged()
        {
            sc = new ComboSearchCondition(txtSearch.Get());
            FillList(Guid.Empty);
        }
    }
}
