/*
 * Shows a caller-supplied list of bond details in a grid and lets the user add, edit or delete
 * entries with the form's buttons. The list is held by reference, so each change lands in the
 * caller's own list. Every change goes through frmLutBondDet or a confirmation box and then calls
 * FillList, which re-sorts the list and rebuilds the grid so grid rows and list positions stay
 * aligned.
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
    public partial class frmLutBondList : af
    {
        /// <summary>
        /// The caller's list itself; it is sorted and changed in place.
        /// </summary>
        private List<LUTBondDetails> lutBondDet;

        public frmLutBondList(List<LUTBondDetails> lutBondDet)
        {
            this.lutBondDet = lutBondDet;
            InitializeComponent();

            FillList();
        }

        /// <summary>
        /// Sorts first, then writes one row per entry keyed by its list position, so a selected row
        /// index can be used directly as an index into lutBondDet.
        /// </summary>
        private void FillList()
        {
            lutBondDet.Sort();
            GARTEVEX.Core.Common.EditGridData lstData = new GARTEVEX.Core.Common.EditGridData();
            lstData.Init(new List<GARTEVEX.Core.Common.GridColumn>()
            {
                new GARTEVEX.Core.Common.GridColumn() { Title = "t_start_date", type = GARTEVEX.Core.Common.ColumnType.CT_DATE, Width = 100 },
                new GARTEVEX.Core.Common.GridColumn() { Title = "t_end_date", type = GARTEVEX.Core.Common.ColumnType.CT_DATE, Width = 100 },
                new GARTEVEX.Core.Common.GridColumn() { Title = "t_details", type = GARTEVEX.Core.Common.ColumnType.CT_STRING, Width = 180},
            });
            int i;
            for (i = 0; i < lutBondDet.Count; i++)
            {
                lstData.BegingRow(i);
                lstData.AddCell(lutBondDet[i].startDate);
                lstData.AddCell(lutBondDet[i].endDate);
                lstData.AddCell(lutBondDet[i].details);
                lstData.EndRow();
            }
            lstRates.Init(lstData);
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    LUTBondDetails lutBondAdd = new LUTBondDetails();
                    // Index -1 marks a new entry; the object joins the list only if the dialog
                    // returns OK.
                    frmLutBondDet datAdd = new frmLutBondDet(lutBondAdd, lutBondDet, -1);
                    if (datAdd.ShowDialog() == DialogResult.OK)
                    {
                        lutBondDet.Add(lutBondAdd);
                        FillList();
                    }
                    break;

                case "b_edit":
                    int selectedNdx = lstRates.GetSelectedInt();
                    if (selectedNdx == -1)
                        break;
                    // The list entry itself is passed along with the list and its index; OK
                    // triggers a refill so changed values and order show in the grid.
                    frmLutBondDet datEdit = new frmLutBondDet(lutBondDet[selectedNdx], lutBondDet, selectedNdx);
                    if (datEdit.ShowDialog() != DialogResult.OK)
                        break;
                    FillList();
                    break;

                case "b_del":
                    int selectedNdx1 = lstRates.GetSelectedInt();
                    if (selectedNdx1 == -1)
                        break;
                    if (MsgBox.Show("n_del_lut_bond") != Gartevex.Core.UIProvider.MessageResponce.yes) 
                        break;
                    // Removing by index matches the right entry only while the grid mirrors the
                    // sorted list, which FillList restores right after.
                    lutBondDet.RemoveAt(selectedNdx1);
                    FillList();
                    break;

                default:
                    base.ProcessButton(btn);
                    break;
            }
        }
    }
}
