/*
 * Lists GST registration entries from a caller-owned list, sorted and shown with their start date
 * and ToString text. Adding opens frmRegDet; a new entry whose start date matches an existing one
 * replaces that entry after the user confirms, so adding does not create a second entry for a date
 * already present. Deleting removes the selected entry after confirmation, and every change ends
 * with FillList, which re-sorts the list and rebuilds the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.OLHelper;

using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmRegTypeList : af
    {
        private List<GstRegDetails> gstRegDet;

        public frmRegTypeList(List<GstRegDetails> gstRegDet)
        {
            this.gstRegDet = gstRegDet;
            InitializeComponent();

            FillList();
        }

        /// <summary>
        /// Row keys are list positions after the sort, which b_del relies on when it indexes
        /// gstRegDet.
        /// </summary>
        private void FillList()
        {
            gstRegDet.Sort();
            GARTEVEX.Core.Common.EditGridData lstData = new GARTEVEX.Core.Common.EditGridData();
            lstData.Init(new List<GARTEVEX.Core.Common.GridColumn>()
            {
                new GARTEVEX.Core.Common.GridColumn() { Title = "t_start_date", type = GARTEVEX.Core.Common.ColumnType.CT_DATE, Width = 130 },
                new GARTEVEX.Core.Common.GridColumn() { Title = "t_gst_rates", type = GARTEVEX.Core.Common.ColumnType.CT_STRING, Width = 180}
            });
            int i;
            for (i = 0; i < gstRegDet.Count; i++)
            {
                lstData.BegingRow(i);
                lstData.AddCell(gstRegDet[i].startDate);
                lstData.AddCell(gstRegDet[i].ToString());
                lstData.EndRow();
            }
            lstRates.Init(lstData);
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    frmRegDet gstReg = new frmRegDet();

                    // sel stays -1 unless an existing entry has the same start date as the new
                    // one.
                    int sel = -1;
                    if (gstReg.ShowDialog() != DialogResult.OK)
                        break;

                    int i;
                    for (i = 0; i < gstRegDet.Count; i++)
                    {
                        if (gstRegDet[i].startDate == gstReg.result.startDate)
                        {
                            sel = i;
                            break;
                        }
                    }

                    if (sel != -1)
                    {
                        // The loop broke with i equal to sel, so this shows the date of the
                        // clashing entry; any answer but yes drops the new entry.
                        if (MsgBox.Show("n_change_gst_rate", Util.DateToStringDisp(gstRegDet[i].startDate)) != Gartevex.Core.UIProvider.MessageResponce.yes)
                            break;

                        gstRegDet.RemoveAt(sel);
                    }

                    // Example: with entries for dates A and B, adding B and confirming removes the
                    // old B and appends the new one, leaving two entries before FillList re-sorts.
                    gstRegDet.Add(gstReg.result);
                    FillList();
                    break;

                case "b_del":
                    int selectedNdx = lstRates.GetSelectedInt();
                    if (selectedNdx == -1)
                        break;
                    if (MsgBox.Show("n_del_gst_rate", Util.DateToStringDisp(gstRegDet[selectedNdx].startDate)) != Gartevex.Core.UIProvider.MessageResponce.yes) 
                        break;
                    gstRegDet.RemoveAt(selectedNdx);
                    FillList();
                    break;

                default:
                    base.ProcessButton(btn);
                    break;
            }
        }
    }
}
