/*
 * Shows a dialog offering to report an error. The report text given to the constructor is kept
 * until the send button is clicked, then passed to a new WebQuery with the "err" key, and the form
 * closes.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using System.Data.SqlServerCe;
using Gartevex.LorroVik.Forms.Comp;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmErrorReport : af
    {
        private string errRpt = null;

        public frmErrorReport(string errRpt)
        {
            // Stored here because the click handler reads it later; it may be null.
            this.errRpt = errRpt;
            InitializeComponent();
        }

        private void frmErrorReport_Load(object sender, EventArgs e)
        {
            // Replaces the empty designer text with the string-table message each time the form
            // loads.
            smlMessage.SMLText = StrTable.GetString( "sml_err_rpt" );
            CenterToScreen();
        }

        private void cmdSendReport_Click(object sender, EventArgs e)
        {
            new WebQuery("err", errRpt, "Sending Error Report");
            // Runs only after the WebQuery constructor returns.
            Close();
        }
    }
}
