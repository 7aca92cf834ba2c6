/*
 * Shows a list of tax group entries, each with a start date and a group name, in a grid, and lets
 * the user add or remove entries. The constructor keeps a reference to the caller's list, so Add
 * and RemoveAt change that same list object. FillList sorts the list and rebuilds the whole grid,
 * and it runs again after every change. ProcessButton handles b_add and b_del itself and hands any
 * other button to the base form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Forms.SpTax;

namespace Gartevex.LorroVik.Forms.ObjList
{
	public partial class frmTaxGrpList : Engine.Forms.af
    {
        private List<TaxCalcListEntry> taxGroupList;

        #region Constructor

        public frmTaxGrpList(List<TaxCalcListEntry> taxGroupList)
        {

            // When null is passed, the form works on a new list of its own, so the caller sees
            // none of the edits.
            if (taxGroupList == null)
            {
                taxGroupList = new List<TaxCalcListEntry>();
            }
            this.taxGroupList = taxGroupList;

            InitializeComponent();
            // FillList must run after InitializeComponent, because it fills lstRates, which
            // InitializeComponent creates.
            FillList();
        }

        #endregion 

        #region Form helper methods

        private void FillList()
        {
            // The sort comes before the rows are built, so each row's position matches its index
            // in the list.
            taxGroupList.Sort();

            var gridData = new EditGridData();
            gridData.Init(new List<GridColumn>
                {
                    new GridColumn{Title = "t_start_date", type = ColumnType.CT_DATE, Width= 130},
                    new GridColumn{Title = "onp_taxgroup", type= ColumnType.CT_STRING, Width= 180}
                });

            for (int i = 0; i < taxGroupList.Count; i++)
            {
                // Each row starts with its list index, and b_del uses the value from
                // GetSelectedInt as an index into taxGroupList.
                gridData.BegingRow(i);
                gridData.AddCell(taxGroupList[i].startdate);
                gridData.AddCell(taxGroupList[i].taxgrp.name);
                gridData.EndRow();
            }
            lstRates.Init(gridData);
        }
        #endregion Form helper methods

        #region Form-specific methods

        #region Events overrides

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    {
                        frmTaxGroup addform = new frmTaxGroup();
                        // i stays -1 unless an existing entry has the same start date as the new
                        // group.
                        int i = -1;

                        if (addform.ShowDialog() == DialogResult.OK)
                        {
                            for (int j = 0; j < taxGroupList.Count; j++)
                            {
                                if (taxGroupList[j].startdate == addform.taxGrp.startdate)
                                {
                                    i = j;
                                    break;
                                }
                            }

                            // A clash on start date replaces the old entry only if the user
                            // answers yes; any other answer leaves the list as it was.
                            if (i != -1)
                            {
                                if (MsgBox.Show("n_change_tax_group", Util.DateToStringDisp(taxGroupList[i].startdate)) != Gartevex.Core.UIProvider.MessageResponce.yes)
                                    return;
                                taxGroupList.RemoveAt(i);
                            }

                            taxGroupList.Add(addform.taxGrp);
                            FillList();
                        }
                    }
                    break;

                case "b_del":
                    {
                        int i1 = lstRates.GetSelectedInt();
                        // -1 is taken to mean that no row is selected.
                        if (i1 != -1)
                        {
                            if (MsgBox.Show("n_del_gst_rate",
                                            Util.DateToStringDisp(taxGroupList[i1].startdate)) != Gartevex.Core.UIProvider.MessageResponce.yes)
                                return;
                            taxGroupList.RemoveAt(i1);
                            FillList();
                        }
                    }
                    break;

                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        #endregion Events overrides

        #endregion Form-specific methods
    }
}
