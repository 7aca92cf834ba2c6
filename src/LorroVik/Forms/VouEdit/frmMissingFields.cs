/*
 * Builds one ucMissingFld entry for each split of the voucher whose fields Options.splitFields
 * reports as missing, and stacks them in panEntries. The form then passes its own lifecycle on to
 * those entries: Load calls Init on each one, CanAcceptData fails at the first entry whose
 * CanAccept fails, and ReadData calls each entry's ReadData.
 */
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmMissingFields : af
    {
        public frmMissingFields(VoucherInfo vou)
        {
            InitializeComponent();
            panEntries.SuspendLayout();

            // The loop starts at 1, so split 0 is never checked; a voucher with fewer than two
            // splits gets no entries.
            for (int splitNo = 1; splitNo < vou.aSplit.Count; splitNo++)
            {
                if (Options.splitFields.AreFieldsMissing(vou, splitNo))
                    panEntries.Controls.Add(new ucMissingFld(vou, splitNo));
            }
            panEntries.ResumeLayout();
        }

        private void frmMissingFields_Load(object sender, System.EventArgs e)
        {
            foreach (Control ctrl in panEntries.Controls)
            {
                if (ctrl is ucMissingFld)
                    ((ucMissingFld)ctrl).Init();
            }
        }

        public override bool CanAcceptData()
        {
            foreach (Control ctrl in panEntries.Controls)
            {
                if (ctrl is ucMissingFld && !((ucMissingFld)ctrl).CanAccept())
                    return false;
            }
            return true;
        }

        public override void ReadData()
        {
            foreach (Control ctrl in panEntries.Controls)
            {
                if (ctrl is ucMissingFld)
                    ((ucMissingFld)ctrl).ReadData();
            }
        }
    }
}
