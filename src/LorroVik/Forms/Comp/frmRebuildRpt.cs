/*
 * Shows a rebuild-done notice; Send Report builds a WebQuery tagged "err" from the text
 * RebuildReport.GetReport returns, then closes the form.
 */
using System;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmRebuildRpt : af
    {
        private RebuildReport rbRpt;

        public frmRebuildRpt(RebuildReport rbRpt)
        {
            this.rbRpt = rbRpt;
            InitializeComponent();
        }

        private void cmdSendReport_Click(object sender, EventArgs e)
        {
            GARTEVEX.Core.Common.WebQuery wq = new GARTEVEX.Core.Common.WebQuery("err", rbRpt.GetReport(), "Sending Report");
            Close();
        }
    }
}
