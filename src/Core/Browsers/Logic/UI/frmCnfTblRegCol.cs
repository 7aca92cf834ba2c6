/*
 * Edits a caller's list of CnfTblRegCol in place. Add, Edit and Delete each change that list
 * directly and then rebuild the grid through FillList. Grid rows are built in list order with the
 * list index as the row key, so the index from GetSelectedIndex addresses the same element in
 * cols. Because the list is the caller's own reference, changes take effect as soon as they are
 * made, whichever button later closes this form. vouType is only passed on to the column edit
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Controls;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.PanelFields;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.Browsers.Logic.UI
{
	public partial class frmCnfTblRegCol : af
	{

        /// <summary>
        /// This is the caller's list, held by reference, so the caller sees every add, edit and
        /// delete.
        /// </summary>
        List<CnfTblRegCol> cols;
        int vouType;

       
        public frmCnfTblRegCol(List<CnfTblRegCol> cols, int vouType)
			
		{
            this.cols = cols;
            this.vouType = vouType;
			InitializeComponent();
		}


        /// <summary>
        /// Rebuilds the whole grid from cols, with three columns: title, type label and a
        /// comma-style list of account or group names.
        /// </summary>
        private void FillList()
        {
            EditGridData gridData = new EditGridData();
            gridData.Init(new List<GridColumn>()
            {
                new GridColumn(){Title="t_title", Width=100, type=ColumnType.CT_STRING},
                new GridColumn(){Title="ct_type", Width=20, type=ColumnType.CT_STRING},
                new GridColumn(){Title="t_accgrp", Width=120, type=ColumnType.CT_STRING}

            });

            for (int i=0;i<cols.Count; i++)
            {
                // The row key is the list index, which keeps grid selection and list position
                // aligned.
                gridData.BegingRow(i);
                gridData.AddCell(cols[i].title);
                // colType 0, 1 and 2 are shown as labels.
                switch(cols[i].colType)
                {
                    case 0:
                        gridData.AddCell("Accounts");
                        break;
                    case 1:
                        gridData.AddCell("Groups");
                        break;
                    case 2:
                        gridData.AddCell("Assessable Amoun");
                        break;
                }

                 CSVList csv = new CSVList();
                 foreach(Guid id in cols[i].ids)
		         {
                     // Ids resolve to group names only when colType is 1. For types 0 and 2 they
                     // are looked up as accounts.
                     csv.Add(cols[i].colType == 1 ? 
                         OLManager.Groups.GetName(id): 
                         OLManager.Accounts.GetName(id));
		         }
                gridData.AddCell(csv.GetListString());
                gridData.EndRow();
            }

            this.list.Init(gridData,null);

        }

		private void frmCnfTblRegCol_Load(object sender, EventArgs e)
		{

            this.FillList();
	
		}

        /// <summary>
        /// The new column is added to the list only when the edit dialog returns OK.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            CnfTblRegCol col = new CnfTblRegCol();
            frmCnfTblRegEditCol f = new frmCnfTblRegEditCol(col, vouType);
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.cols.Add(col);
                FillList();
            }

        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // A value of -1 means no row is selected, so nothing happens.
            int i = this.list.GetSelectedIndex();
            if (i != -1)
            {
                // The selected element is handed to the dialog itself rather than a copy. The grid
                // is refreshed only when the dialog returns OK.
                frmCnfTblRegEditCol f = new frmCnfTblRegEditCol(cols[i], vouType);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    FillList();
                }
            }
        }


        private void cmdDel_Click(object sender, EventArgs e)
        {
            int i = this.list.GetSelectedIndex();
            if (i != -1)
            {
                // The element is removed at once, with no confirmation, and the grid is rebuilt so
                // later rows shift up.
                cols.RemoveAt(i);
                FillList();
            }
        }

	}
}
