/*
 * Edits custom-field access for one user in a grid whose rows come from CusFldDefs for that
 * UserAccess. Columns 1 and 2 hold booleans, and list_aqSetData keeps column 1 true only while
 * column 2 is true. ReadData rebuilds ProtectedCF and ReadOnlyCF from the grid.
 */
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Forms.User
{
    public partial class frmCFAccess : Engine.Forms.af
    {
        private GARTEVEX.Core.OLHelper.UserAccess ua;
        private GARTEVEX.Core.Common.EditGridData data;
                
        private bool settingCheckBoxes;

        public frmCFAccess(GARTEVEX.Core.OLHelper.UserAccess ua)
        {
            this.ua = ua;
            InitializeComponent();
        }

        private void frmCFAccess_Load(object sender, System.EventArgs e)
        {
            data = GARTEVEX.Core.ObjList.OLManager.CusFldDefs.GetDataForUserAccess(ua);
            list.Init(data, null);
        }

        public override void ReadData()
        {
            ua.ProtectedCF = new GuidSet();
            ua.ReadOnlyCF = new GuidSet();

            
            // Per row: column 2 false gives ProtectedCF only; column 2 true with column 1 false
            // gives ReadOnlyCF; both true adds the field to neither set.
            for (int i = 0; i < data.GetVisibleCount(); i++)
            {
                if (!(bool)data.GetCellData(i, 2))
                {
                    ua.ProtectedCF.Add((System.Guid)data.GetKey(i));
                }
                else if (!(bool)data.GetCellData(i, 1))
                {
                    ua.ReadOnlyCF.Add((System.Guid)data.GetKey(i));
                }
            }
        }

        private bool list_aqSetData(int row, int col, object val)
        {
            data.SetCellData(row, col, val);
            // Clearing column 2 also clears column 1, and setting column 1 also sets column 2, so
            // the pair never has column 1 true and column 2 false.
            if (col == 2 && !(bool)val)
            {
                data.SetCellData(row, 1, false);
            }
            if (col == 1 && (bool)val)
            {
                data.SetCellData(row, 2, true);
            }

            // Always accepts the value after applying it and its linked column.
            return true;
        }
    }
}
