/*
 * Shows one tax calculation history item as a bordered row: the calculation group name, the start
 * date, the number of items covered and a delete or un-delete button. The owner supplies the row
 * index, an odd/even flag for the side stripe colour and the full list of selected items. A click
 * passes the index to the Deleted delegate, then restyles the row from whatever action the item
 * holds afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.SpTax {
    public partial class ucTaxCalcHist : UserControl {
        private TCEditHistItem hist;
        public int index;
        private bool isOdd;
        public dHistItemDeleted Deleted;
        private List<Guid> SelectedItems;
        /// <summary>
        /// An added item shows beige, a deleted item gray with an un-delete button, and any other
        /// item white.
        /// </summary>
        private void SetDeleteButton() {
            cmdDel.aqStrID = (hist.action == TCEditHistAction.delete ? "t_un-delete" : "b_del");
            BackColor = hist.action == TCEditHistAction.add ? Color.Beige : (hist.action == TCEditHistAction.delete ? Color.Gray : Color.White);
        }
        public ucTaxCalcHist(TCEditHistItem hist, int index, bool isOdd, List<Guid> SelectedItems) {
            this.hist = hist;
            this.index = index;
            this.isOdd = isOdd;
            this.SelectedItems = SelectedItems;
            InitializeComponent();
            SetDeleteButton();
        }
        private void ucTaxCalcHist_Load(object sender, EventArgs e) {
            lblTaCalc.Text = hist.tgrpInfo.name;
            lblDate.Text = GARTEVEX.Core.Common.Util.DateToStringDisp(hist.startdate);
            // Null items means the item applies to all. With 5 of 5 selected, the label reads "5
            // (All)".
            lnkItemCount.Text = (hist.items == null ? "All" : hist.items.Count + (hist.items.Count == SelectedItems.Count ? " (All)" : ""));
            panOddEven.BackColor = isOdd ? Color.DarkTurquoise : Color.Goldenrod;
        }
        private void cmdDel_Click(object sender, EventArgs e) {
            Deleted(index);
            SetDeleteButton();
        }
        private void lnkItemCount_Click(object sender, EventArgs e) {
            // Falls back to the full selection when the history item has no list of its own.
            Gartevex.LorroVik.Forms.ObjList.frmItemGrid selItemList = new Gartevex.LorroVik.Forms.ObjList.frmItemGrid(Gartevex.LorroVik.Engine.Forms.ObjListMode.show, Guid.Empty, new SelectionCriteria(scType.obj_list) { idList = hist.items ?? SelectedItems });
            selItemList.ShowDialog();
        }
    }
}
