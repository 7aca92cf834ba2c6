/*
 * Edits a list of dated GST rate entries in place. The grid shows each entry's start date and rate
 * text. The add button replaces or appends an entry taken from frmGSTRates, and the delete button
 * removes the selected entry after confirmation. FillList sorts the list before drawing it, so row
 * n always matches entry n.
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
using Gartevex.LorroVik.Forms.SpTax;
using GARTEVEX.Core.Database;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public partial class frmGstRateList : af
    {
        private List<gstRatesInfo> GstRateList;
        public frmGstRateList(List<gstRatesInfo> GstRateList)
        {
            // A null argument is replaced with an empty list, so the later Count and Sort calls
            // always have a list to work on.
            if (GstRateList == null)
                GstRateList = new List<gstRatesInfo>();

            this.GstRateList = GstRateList;
            InitializeComponent();
            FillList();
        }

        private void FillList()
        {
            // Sorting in place uses gstRatesInfo's own ordering. It keeps list positions equal to
            // the grid's row keys, which b_del relies on.
            GstRateList.Sort();
            EditGridData listdata = new EditGridData();
            listdata.Init(new List<GridColumn>(){ 
               new GridColumn() {Title="t_start_date",type=ColumnType.CT_DATE,Width=130},
               new GridColumn() {Title="t_gst_rates",type=ColumnType.CT_STRING,Width=180}});

            for (int n = 0; n < GstRateList.Count; n++)
            {
                listdata.BegingRow(n);
                listdata.AddCell((object)GstRateList[n].fromDate);
                listdata.AddCell(GstRateList[n].ToString());
                listdata.EndRow();
            }

            lstRates.Init(listdata, null);
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    frmGSTRates frm = new frmGSTRates(DataBase.MinDate);
                    int chgIdx = -1;
                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        break;

                    // Start dates stay unique: if an entry with the same fromDate already exists,
                    // the user is asked before it is replaced.
                    for (int n = 0; n < GstRateList.Count; n++)
                    {
                        if (GstRateList[n].fromDate == frm.GstRates.fromDate)
                        {
                            chgIdx = n;
                            break;
                        }
                    }
                    if (chgIdx != -1)
                    {
                        // Any nonzero reply leaves the list unchanged.
                        if (MsgBox.Show("n_change_gst_rate", Util.DateToStringDisp(GstRateList[chgIdx].fromDate)) != 0)
                            return;
                        GstRateList.RemoveAt(chgIdx);

                    }

                    // The new entry is appended at the end, and the sort in FillList moves it into
                    // place.
                    GstRateList.Add(frm.GstRates);
                    FillList();
                    break;

                case "b_del":
                    // A value of -1 means no row is selected. Otherwise the value is the row key n
                    // set in FillList.
                    int idx = lstRates.GetSelectedInt();
                    if (idx == -1)
                        break;

                    if (MsgBox.Show("n_del_gst_rate", Util.DateToStringDisp(GstRateList[idx].fromDate)) != 0)
                        return;
                    GstRateList.RemoveAt(idx);
                    FillList();
                    break;

                default:
                    // Buttons not handled above, including b_close, go to the base class.
                    base.ProcessButton(btn);
                    break;

            }
        }
    }
}
