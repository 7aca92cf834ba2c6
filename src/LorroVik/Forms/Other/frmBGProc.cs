using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Other
{
    /// <summary>
    /// Shows the progress of a background job (AqProgress) and closes when it ends. The job is
    /// started with its param when the window is shown, unless it is already running. Its steps
    /// are listed, the current one marked; a step begun with a count shows a bar.
    /// </summary>
    public partial class frmBGProc : Form
    {
        private AqProgress bt;
        private int curStep;
        private bool expectTotal;
        private bool done;

        public frmBGProc(AqProgress bt)
        {
            this.bt = bt;
            curStep = -1;
            InitializeComponent();

            Text = bt.title;
            lblTitle.Text = bt.title;
            cmdCancel.Visible = bt.CanCancel;
            ShowSteps();

            bt.ProgressChanged += new ProgressChangedEventHandler(bt_ProgressChanged);
            bt.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bt_RunWorkerCompleted);
        }

        private void ShowSteps()
        {
            lstSteps.Items.Clear();
            if (bt.steps == null)
                return;
            for (int i = 0; i < bt.steps.Length; i++)
                lstSteps.Items.Add((i < curStep ? "\u2713 " : i == curStep ? "\u25BA " : "   ") + bt.steps[i]);
        }

        private void frmBGProc_Shown(object sender, EventArgs e)
        {
            if (!bt.IsBusy)
                bt.RunWorkerAsync(bt.param);
        }

        /// <summary>
        /// NextStepNoCount begins a step without a count; NextStepWithCount begins one whose next
        /// report is its total, and the reports after it are the count done so far.
        /// </summary>
        private void bt_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int n = e.ProgressPercentage;
            if (n == AqProgress.NextStepNoCount || n == AqProgress.NextStepWithCount)
            {
                curStep++;
                ShowSteps();
                expectTotal = n == AqProgress.NextStepWithCount;
                bar.Visible = expectTotal;
                bar.Value = 0;
                return;
            }
            if (expectTotal)
            {
                expectTotal = false;
                bar.Maximum = Math.Max(n, 1);
                bar.Value = 0;
                return;
            }
            bar.Value = Math.Max(0, Math.Min(n, bar.Maximum));
        }

        private void bt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            done = true;
            DialogResult = e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
            Close();
            // A failure of the job goes on to the program's error handling, as it would have
            // without a background thread. It is raised as a thread exception, not thrown: under
            // Mono a throw from this posted handler is kept by the posted call and lost.
            if (e.Error != null)
                Application.OnThreadException(new TargetInvocationException(e.Error.Message, e.Error));
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            cmdCancel.Enabled = false;
            bt.CancelAsync();
        }

        private void frmBGProc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays until the job has ended.
            if (!done)
                e.Cancel = true;
        }
    }
}
