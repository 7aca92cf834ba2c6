/*
 * A dialog for checking a set of groups. On load it enables the groups that match the criteria and
 * lists every enabled group with its parent's name, pre-checking those already in checkedGrp.
 * ReadData replaces the contents of checkedGrp with the checked rows.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Accept 
{
    public partial class frmAcceptGrpList : af
    {
        SelectionCriteria sc;
        GroupSet checkedGrp;

        public frmAcceptGrpList(SelectionCriteria sc, GroupSet checkedGrp, string DlgTitleId)
        {
            this.sc = sc;
            this.checkedGrp = checkedGrp;
            InitializeComponent();
            _ConfigId = DlgTitleId;
        }

        bool isChecked(Guid id)
        {
            return checkedGrp.Contains(id);
        }

        private void frmAcceptGrpList_Load(object sender, EventArgs e)
        {
            OLManager.Groups.Enable(sc);
            GroupSet all = OLManager.Groups.GetEnabledIDList();

            foreach (Guid curID in all.grpList)
            {
                ListViewItem lvi = new ListViewItem(((GroupInfo)OLManager.Groups.gcGet(curID)).name);
                // ReadData reads back the Guid kept in Tag.
                lvi.Tag = curID;
                lvi.SubItems.Add(OLManager.Groups.GetName(((GroupInfo)OLManager.Groups.gcGet(curID)).parent));
                if (isChecked(curID)) lvi.Checked = true;

                lstGroups.Items.Add(lvi);
            }
        }

        public override void ReadData()
        {
            checkedGrp.Clear();
            foreach (ListViewItem lvi in lstGroups.Items)
            {
                if (lvi.Checked) checkedGrp.Add((Guid)lvi.Tag);
            }
        }

        /// <summary>
        /// Refuses acceptance when no group is checked. Because ReadData runs first, checkedGrp
        /// already holds the current checks even when this returns false.
        /// </summary>
        public override bool CanAcceptData()
        {
            ReadData();
            if (checkedGrp.Count == 0) return false;
            return base.CanAcceptData();
        }

        /// <summary>
        /// Handles only the check-all and uncheck-all buttons from aqButtons; any other button id
        /// passes through here without action.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_chk_all":
                    for (int i = 0; i < lstGroups.Items.Count; i++)
                    {
                        lstGroups.Items[i].Checked = true;
                    }
                    break;

                case "b_uchk_all":
                    for (int i = 0; i < lstGroups.Items.Count; i++)
                    {
                        lstGroups.Items[i].Checked = false;
                    }
                    break;
            }
        }
    }
}
