/*
 * A BackgroundWorker that carries a title, step names, an input param and a result slot, and
 * reports its progress through ReportProgress codes. -1 starts a step with no count, -2 starts a
 * counted step and is followed by the total, and other values are the count done so far.
 */
using System.ComponentModel;

namespace GARTEVEX.Core.Common
{
    public class AqProgress : BackgroundWorker
    {
        public bool CanCancel;
        private int curCount;
        public const int NextStepNoCount = -1;
        public const int NextStepWithCount = -2;
        public object param;
        public object rv;
        public string[] steps;
        public string title;

        public AqProgress ( string title, string[] steps, object param, bool CanCancel )
        {
            this.title = title;
            this.steps = steps;
            this.param = param;
            this.CanCancel = CanCancel;
            base.WorkerReportsProgress = true;
            base.WorkerSupportsCancellation = true;
        }

        public void BeginStep ()
        {
            base.ReportProgress ( -1 );
            this.curCount = 0;
        }

        public void BeginStep ( int total )
        {
            // The -2 marker must come before the total so a listener knows the next value is a
            // total, not a count; for example, BeginStep(50) reports -2, then 50.
            base.ReportProgress ( -2 );
            base.ReportProgress ( total );
            this.curCount = 0;
        }

        /// <summary>
        /// Counts up from the zero set by BeginStep, so three calls after BeginStep report 1, 2 and
        /// 3.
        /// </summary>
        public void DoneOneMore ()
        {
            this.curCount++;
            base.ReportProgress ( this.curCount );
        }

        public void DoneSoFar ( int count )
        {
            base.ReportProgress ( count );
            this.curCount = count;
        }
    }
}
