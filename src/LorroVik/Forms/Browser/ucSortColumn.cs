/*
 * Edits one sort key: a column picker, an ascending or descending choice, and a grouping picker
 * whose options depend on the chosen column's type. SetColumnList supplies the column list and the
 * browser whose cols are indexed by the chosen position. Each column change re-runs EnaDis and
 * raises valuechanged. Set and Get copy a sortColumn in and out.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.Browsers;

using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.Browser
{
    public partial class ucSortColumn : UserControl
    {
        public event EventHandler valuechanged;

        LoadedBrowser br;
        
        public ucSortColumn()
        {
            InitializeComponent();
        }

        public void SetColumnList(QList list, LoadedBrowser br)
        {
            fldCol.DataSource = list;
            this.br = br;
        }

        private void EnaDis()
        {
            int col = fldCol.GetInt();

            // -1 means no column is chosen, so order and grouping are both switched off.
            if (col == -1)
            {
                fldSortOrder.Enabled = false;
                fldGrouping.Enabled = false;
            }
            else
            {
                fldSortOrder.Enabled = true;
                QList gupList = SortOptions.GetFoldOptionList(br.cols[col].type);
                // If the column's type has no grouping options, grouping stays disabled. Otherwise
                // the list is rebuilt and reset to its first entry.
                if (gupList.data.Count == 0)
                {
                    fldGrouping.Enabled = false;
                }
                else
                {
                    fldGrouping.Enabled = true;
                    fldGrouping.DataSource = gupList;
                    fldGrouping.FillList();
                    fldGrouping.Set(0);
                }
            }
        }
        
        private void fldCol_aqValueChanged()
        {
            EnaDis();
            if (valuechanged != null)
                valuechanged(this, new EventArgs());
        }
        
        public int GetCol()
        {
            return fldCol.GetInt();            
        }
        
        public void SetCol(int c)
        {
            fldCol.Set(c);
        }

        internal void Disable()
        {
            fldCol.Enabled = false;
            // Clears the choice as well as locking the picker.
            fldCol.Set(-1);
        }

        internal void Enable()
        {
            fldCol.Enabled = true;
        }

        public void Set(sortColumn opt)
        {
            fldCol.Set(opt.col);
            fldSortOrder.Set(opt.isDesending ? 1 : 0);
            // Grouping is applied last. If the column change reaches EnaDis, EnaDis refills the
            // grouping list and selects entry 0, which would overwrite an earlier foldtype.
            fldGrouping.Set(opt.foldtype);
        }

        internal void Get(sortColumn col)
        {
            col.col = fldCol.GetInt();
            // Index 1 is the second radio button, t_descending in the designer's button list.
            col.isDesending = fldSortOrder.Get() == 1;
            col.foldtype = fldGrouping.GetInt();
        }
    }
}
