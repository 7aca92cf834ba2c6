using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Other
{
    /// <summary>
    /// Shows the program's version and the state of its licence.
    /// </summary>
    public partial class frmAbout : af
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        protected override void SetValues()
        {
            lblVersion.Text = "Version " + Util.VersionToDisplayString(aqVersion.FullVersion);
            if (GartevexLicence.GetLicenceType() == AqLicType.lite)
                lblLicence.Text = "Lite";
            else
                lblLicence.Text = "User ID " + GartevexLicence.info.UserId + ", "
                    + GartevexLicence.info.NumUsers + " User" + (GartevexLicence.info.NumUsers == 1 ? "" : "s");
        }
    }
}
