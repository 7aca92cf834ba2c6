/*
 * Lists the addresses held in a CachedAddresses object and lets the user add, edit or delete them.
 * Each button handler changes addrList.list directly, using frmAddressInfo for entry, and then
 * rebuilds the grid through FillList. FillList keys each row by its list position, so grid rows
 * and list entries stay aligned. Because the caller's object is changed directly, the caller sees
 * every edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public partial class frmAddressGrid : af
    {
        CachedAddresses addrList;
        /// <summary>
        /// partyType is passed to each frmAddressInfo dialog, and partyName is stamped on every new
        /// address.
        /// </summary>
        int partyType;
        string partyName;
        public frmAddressGrid(CachedAddresses addrList, int partyType, string partyName)
        {
            this.addrList = addrList;
            this.partyName = partyName;
            this.partyType = partyType;
            InitializeComponent();
            FillList();
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    // A new entry starts from SetDefaults and takes the party's name before the
                    // dialog opens.
                    CachedAddressesInfo newAddress = new CachedAddressesInfo();
                    newAddress.addr.SetDefaults();
                    newAddress.addr.partyname = partyName ;
                    // Adding passes -1 as the index, where editing passes the entry's position in
                    // the list.
                    frmAddressInfo frm = new frmAddressInfo(addrList, -1, newAddress, partyType );
                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    // The first address added to an empty list becomes the default. Later ones
                    // keep whatever flag they already carry.
                    if (addrList.list.Count == 0)
                    {
                        newAddress.addr.isDefault = true;
                    }

                    addrList.list.Add(newAddress);
                    FillList();
                    return;

                case "b_edit":
                    int idx = Grid.GetSelectedIndex();
                    // The selected index is used directly as a position in addrList.list, which
                    // works because FillList keys row n to entry n. No selection, or an index out
                    // of range, does nothing.
                    if (idx < 0 || idx >= addrList.list.Count)
                    {
                        return;
                    }
                    frmAddressInfo frmEdit = new  frmAddressInfo (addrList, idx,addrList.list[idx], partyType);
                    if (frmEdit.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    FillList();
                    return;

                case "b_del":
                    int delIdx = Grid.GetSelectedIndex();
                    if (delIdx < 0 || delIdx >= addrList.list.Count)
                    {
                        return;
                    }
                    // Removing an entry shifts later entries down by one. FillList then rebuilds
                    // the rows so their keys follow the new positions.
                    addrList.list.RemoveAt(delIdx);
                    FillList();
                    return;
            }

            // Only buttons not handled above reach the base class, since each handled case returns
            // first.
            base.ProcessButton(btn);

        }

        private void FillList()
        {
            EditGridData listdata = new EditGridData();
            listdata.Init(new List<GridColumn>() {
                new GridColumn() { Title="t_name",Width=150,type=ColumnType.CT_STRING },
                new GridColumn() { Title="t_def_addr",Width=150,type=ColumnType.CT_STRING },
                new GridColumn() { Title="t_state",Width=150 ,type=ColumnType.CT_STRING}
            });

            for (int n = 0; n < addrList.list.Count; n++)
            {
                listdata.BegingRow(n);
                listdata.AddCell(addrList.list[n].addr.name);
                listdata.AddCell(addrList.list[n].addr.isDefault ? "Yes" : "");
                // The second argument is 1 when the address's state differs from the company's own
                // state and 0 when they match.
                listdata.AddCell(addrList.list[n].addr.state, (Company.info.addrstate != addrList.list[n].addr.state?1:0));
                listdata.EndRow();
            }

            Grid.Init(listdata, null);
        }
    }
}
