/*
 * Offers two choices and closes. The new-reference button closes with DialogResult.Yes, while the
 * on-account button closes without setting a result, so the caller tells the two apart only by
 * that result.
 */
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmNoBills : af
    {
        public frmNoBills()
        {
            InitializeComponent();
        }

        private void cmdNewRef_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void cmdOnAccount_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
