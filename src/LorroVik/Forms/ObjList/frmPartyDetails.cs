/*
 * Shows every account in the sundry creditor and sundry debtor groups, with its parent group,
 * party type and default-address fields. The user can open an account for editing or import
 * parties from CSV. The grid is filled on Load and rebuilt after a confirmed edit or a successful
 * import. Rows are keyed by account id, which the double-click handler reads back to find the
 * account.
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
    public partial class frmPartyDetails : af
    {
        public frmPartyDetails()
        {
            InitializeComponent();

            // The CSV import button stays visible only for users who have the impAcc feature.
            if (!OLManager.Users.access.HasAccessToFeature("impAcc"))
            {
                HideButton("b_imp_csv");
            }
        }

        private void FillList()
        {
            GroupSet groups = new GroupSet();
            groups.Add(GroupList.PDG_SUNDRY_CRED);
            groups.Add(GroupList.PDG_SUNDRY_DEBT);

            SelectionCriteria sc = new SelectionCriteria(scType.grplist) { grplist = groups};

            EditGridData listdata = new EditGridData();
            listdata.Init(new List<GridColumn>(){ 
                new GridColumn() { Title="t_name",type=ColumnType.CT_ACCOUNT,Width=140 },
                new GridColumn() { Title="t_parent",Width=200,type=ColumnType.CT_STRING },
                new GridColumn() { Title="t_party_type",Width=200, type=ColumnType.CT_STRING },
                new GridColumn() { Title="t_state",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_gstn_num",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_cp",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_phone",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_email",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_loc",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_party_addr_name",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_addr1",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_addr2",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_city",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_country",Width=200 ,type=ColumnType.CT_STRING},
                new GridColumn() { Title="t_pin",Width=200 ,type=ColumnType.CT_STRING},
            });

            // Enable must run before the loop, because GetVisibleCount and GetId then cover only
            // the accounts that match the two groups.
            OLManager.Accounts.Enable(sc);

            for (int n = 0; n < OLManager.Accounts.GetVisibleCount(); n++)
            {
                Guid id = OLManager.Accounts.GetId(n);
                AccountInfo rec = (AccountInfo)OLManager.Accounts.gcGet(id);
                // Rows are keyed by the account's Guid. The first cell is that same id, displayed
                // through the CT_ACCOUNT column type.
                listdata.BegingRow(id);
                listdata.AddCell(id);
                listdata.AddCell(OLManager.Groups.GetName(rec.parent));
                listdata.AddCell(iePartyType.GetName(rec.partyType));
                
                AddressInfo defaultAddr = OLManager.Addresss.GetDefaultAddress(id);
                
                // An account without a default address gets only its first three cells, so its
                // address columns stay empty.
                if (defaultAddr != null)
                {
                    listdata.AddCell(defaultAddr.state);
                    listdata.AddCell(defaultAddr.gstnNum);
                    listdata.AddCell(defaultAddr.cp);
                    listdata.AddCell(defaultAddr.phone);
                    listdata.AddCell(defaultAddr.email);

                    // Cells fill the columns in order, so the address's name lands under t_loc and
                    // partyname lands under t_party_addr_name.
                    listdata.AddCell(defaultAddr.name);
                    listdata.AddCell(defaultAddr.partyname);
                    listdata.AddCell(defaultAddr.addr1);
                    listdata.AddCell(defaultAddr.addr2);
                    listdata.AddCell(defaultAddr.city);
                    listdata.AddCell(defaultAddr.country);
                    listdata.AddCell(defaultAddr.pincode);
                }
                listdata.EndRow();
            }

            list.Init(listdata, null);
        }

        private void frmPartyDetails_Load(object sender, EventArgs e)
        {
            FillList();
        }

        private void list_aqDoubleClick(object o)
        {
            Guid id = list.GetSelectedGuid();
            // Guid.Empty means no row is selected, so nothing opens.
            if (id != Guid.Empty)
            {
                AccountInfo account = (AccountInfo)OLManager.Accounts.gcGet(id);
                frmPartyInfo frm = new frmPartyInfo(account);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {                    
                    // On OK, the edited account is written back first. Then the dialog's cached
                    // addresses are updated for that account id, and the grid is rebuilt to show
                    // both.
                    OLManager.Accounts.gcSet(account);
                    frm.chchedAddr.Update(account.id);
                    FillList();

                }
            }

        }

        /// <summary>
        /// Only b_imp_csv is handled here.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_imp_csv":
                    ImportPartyHelper impHelper = new ImportPartyHelper();
                    Gartevex.LorroVik.Forms.ObjInfo.frmImpCSV frmCSV = new Gartevex.LorroVik.Forms.ObjInfo.frmImpCSV(impHelper);
                    if (frmCSV.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // A cancelled import leaves the grid as it was. On OK, the grid is rebuilt
                        // from the accounts.
                        FillList();
                    }
                    break;
            }
        }

    }
}
