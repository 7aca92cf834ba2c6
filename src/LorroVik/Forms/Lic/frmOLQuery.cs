using System;
using System.Windows.Forms;

using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Lic
{
    /// <summary>
    /// Shown while a WebQuery runs on its thread; it closes by itself once the thread has ended, so
    /// the caller reads the query's results after ShowDialog returns.
    /// </summary>
    public partial class frmOLQuery : Form
    {
        private WebQuery query;

        public frmOLQuery(string text, WebQuery query)
        {
            this.query = query;
            InitializeComponent();
            lblText.Text = text;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // A null thread counts as finished, so the dialog also closes when no thread was
            // started; isSuccess alone picks OK or Abort.
            if (query.t == null || !query.t.IsAlive)
            {
                timer.Stop();
                DialogResult = query.isSuccess ? DialogResult.OK : DialogResult.Abort;
                Close();
            }
        }
    }
}
