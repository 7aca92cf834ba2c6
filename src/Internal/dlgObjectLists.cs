/*
 * Shows a dialog that lists each entry of OLManager.bufferedLists by its objName in a
 * single-column details view, filling the list when the form loads.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.ObjList;

namespace Gartevex.Internal
{
    public partial class dlgObjectLists : Form
    {
        private ColumnHeader columnHeader1;
        private ListView list;

        public dlgObjectLists()
        {
            InitializeComponent();
        }

        private void dlgObjectLists_Load(object sender, EventArgs e)
        {
            ListViewItem li;
            foreach (ObjListAttribs oa in OLManager.bufferedLists)
            {
                li = new ListViewItem(oa.objName);
                // The Tag keeps the ObjListAttribs itself, so a handler can recover the entry from
                // the selected row.
                li.Tag = oa;
                list.Items.Add(li);
            }
        }

        private void list_DoubleClick(object sender, EventArgs e)
        {

        }


    }
}
