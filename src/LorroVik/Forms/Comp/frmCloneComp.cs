/*
 * Dialog that starts from the open company's name, checks the entered name and, in ReadData,
 * stores it in result_params.
 */
using System.Linq;
using Gartevex.LorroVik.Engine.Forms;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Comp
{
    /// <summary>
    /// Asks for the name under which the open company is cloned; result_params holds it on OK.
    /// </summary>
    public partial class frmCloneComp : af
    {
        public string result_params;

        public frmCloneComp()
        {
            InitializeComponent();
        }

        protected override void SetValues()
        {
            fldName.Set(Company.info.name);
        }

        public override bool ValidateValues()
        {
            // An error message is set on the field under the same non-local-folder condition that
            // CloneComp.Clone throws on, and when the name has no letter or digit.
            if (!DataPath.IsSQLCE)
                fldName.Error = "A company can be cloned only in a local data folder.";
            else if (!fldName.Get().Any(char.IsLetterOrDigit))
                fldName.Error = "The name needs at least one letter or digit.";
            return true;
        }

        public override void ReadData()
        {
            result_params = fldName.Get();
        }
    }
}
