/*
 * Lists the browser's hidden columns by title. ReadData clears the hide flag on each checked
 * column, editing data.config in place, and unchecked columns stay hidden.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Browser {
    public partial class frmBrShowCols : Engine.Forms.af {
        LoadedBrowser data;

        public frmBrShowCols(LoadedBrowser data) {
            this.data = data;

            InitializeComponent();
        }

        private void frmBrCols_Load(object sender, EventArgs e) {
            var HiddenCols = data.GetHiddenCols();
            var list = new QList();

            for (int i = 0; i < HiddenCols.Count; i++) {
                // Each item's value is the column index, which ReadData uses to index
                // config.colCnf.
                list.Add(data.cols[ HiddenCols[i]].title, HiddenCols[i]);
            }

            this.fldHiddenCols.DataSource = list;
            this.fldHiddenCols.FillList();
        }

        public override void ReadData() {
            var _selectedCols = this.fldHiddenCols.Get();

            foreach (object item in _selectedCols) {
                if (item is int) {
                    int val = (int)item;

                    // ANDing with the byte complement of hide clears only that bit, so hide|x
                    // becomes x.
                    data.config.colCnf[val].flags &= (columnConfigFlags)(~((byte)columnConfigFlags.hide));
                }
            }
        }
    }
}
