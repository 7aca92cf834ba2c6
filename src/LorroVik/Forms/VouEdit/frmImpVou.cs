/*
 * Form whose layout is only the inherited panels; the constructor just runs the designer setup.
 */
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmImpVou : Gartevex.LorroVik.Engine.Forms.af
    {
        public frmImpVou()
        {
            InitializeComponent();
        }
    }
}
