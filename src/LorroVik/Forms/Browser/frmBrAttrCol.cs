/*
 * Column chooser for one attribute source type within a shared BrAttrList. On load, entries whose
 * column type matches this type are pre-checked, and entries of other types are set aside in
 * slectedCols. ReadData rebuilds the list from the set-aside ids plus the ids now checked, so
 * columns of other types are kept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Browser {
    public partial class frmBrAttrCol : Engine.Forms.af {
        AttrSrcType type;
        BrAttrList list;
        /// <summary>
        /// Ids already in the list that belong to other source types. The user never toggles these
        /// here.
        /// </summary>
        private HashSet<Guid> slectedCols;
        private HashSet<Guid> slectedColsCur;

        public frmBrAttrCol(AttrSrcType type, BrAttrList list) {
            this.type = type;
            this.list = list;

            InitializeComponent();
        }

        private void frmBrAttrCol_Load(object sender, EventArgs e) {
            this.fldAttrList.DataSource = Gartevex.Core.Browsers.brAttrCols.GetQList(type);
            this.fldAttrList.FillList();

            slectedCols = new HashSet<Guid>();
            slectedColsCur = new HashSet<Guid>();
            var _selCols = new List<object>();

            foreach (var i in list.list) {
                if (Gartevex.Core.Browsers.brAttrCols.GetColType(i.attrId) == this.type) {
                    slectedColsCur.Add(i.attrId);
                    _selCols.Add(i.attrId);
                } else {
                    slectedCols.Add(i.attrId);
                }
            }
            this.fldAttrList.Set(_selCols);
        }

        public override void ReadData() {
            var _selCols = fldAttrList.Get();

            var idSet = new HashSet<Guid>();

            foreach (var item in _selCols) {
                // Values returned by the field that are not Guids are skipped.
                if (item is Guid) {
                    idSet.Add((Guid)item);
                }
            }

            // The list is rebuilt in the order of brAttrCols.def, and any id not in def is
            // dropped. For example, if def is A,B,C, A is set aside and C is checked, the result
            // is A,C. New entries carry only attrId, so earlier entries' other settings do not
            // carry over.
            list.list.Clear();
            foreach( var i in  Gartevex.Core.Browsers.brAttrCols.def) {
                if (slectedCols.Contains(i.id) || idSet.Contains(i.id))
                {
                    var col = new BrAttrColDef();
                    col.attrId = i.id;
                    list.list.Add(col);
                }
            }
        }
    }
}
