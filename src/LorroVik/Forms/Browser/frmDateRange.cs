/*
 * Lets the user choose a date range by typing From and To dates or by clicking one of the month,
 * quarter, half or whole-year buttons. The constructor stores the incoming range and gives both
 * date fields the configured current date as their reference date. On Load, each button gets a
 * precomputed value in its Tag, and each month button gets its label. SetValues copies the stored
 * range into the fields, ValidateValues flags a reversed range, and ReadData replaces range with a
 * new dateRange built from the fields. A button click copies its Tag's bounds into the fields and
 * calls AcceptDialog.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;

using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Forms;

using GARTEVEX;
using Gartevex.LorroVik.Engine.Fields;

using Gartevex.LorroVik.Engine.Controls;

#endregion
namespace Gartevex.LorroVik.Forms.Browser {
    public partial class frmDateRange : af {

        #region Member Data

        /// <summary>
        /// Public so that code holding the form can read the chosen range. ReadData assigns a new
        /// object here rather than changing the one passed in.
        /// </summary>
        public dateRange range;

        DateRangeType     drt;

        #endregion
        #region Constructor

        public frmDateRange(dateRange range, DateRangeType drt) {

            InitializeComponent();

            // Both fields get the same reference date from the user config, read once at
            // construction.
            fldFrom.ReferanceDate      = UserConfigManager.config.CurDate;
            fldTo.ReferanceDate        = UserConfigManager.config.CurDate;
            this.range                 = range;
            this.drt                   = drt;  
            
        }

        #endregion
        #region Events

        private void frmDateRange_Load(object sender, EventArgs e) {

            // Monthes

            cmdM1.Tag  = Util.GetNthMonthInAccYear(0);
            // Indexes 0 through 11 give the first through twelfth month as Util counts them. Each
            // button uses the same index for Tag and Text, so its label matches its range.
            cmdM2.Tag  = Util.GetNthMonthInAccYear(1);
            cmdM3.Tag  = Util.GetNthMonthInAccYear(2);
            cmdM4.Tag  = Util.GetNthMonthInAccYear(3);
            cmdM5.Tag  = Util.GetNthMonthInAccYear(4);
            cmdM6.Tag  = Util.GetNthMonthInAccYear(5);
            cmdM7.Tag  = Util.GetNthMonthInAccYear(6);
            cmdM8.Tag  = Util.GetNthMonthInAccYear(7);
            cmdM9.Tag  = Util.GetNthMonthInAccYear(8);
            cmdM10.Tag = Util.GetNthMonthInAccYear(9);
            cmdM11.Tag = Util.GetNthMonthInAccYear(10);
            cmdM12.Tag = Util.GetNthMonthInAccYear(11);

            cmdM1.Text  = Util.GetMonthNameInAccYear(0);
            cmdM2.Text  = Util.GetMonthNameInAccYear(1);
            cmdM3.Text  = Util.GetMonthNameInAccYear(2);
            cmdM4.Text  = Util.GetMonthNameInAccYear(3);
            cmdM5.Text  = Util.GetMonthNameInAccYear(4);
            cmdM6.Text  = Util.GetMonthNameInAccYear(5);
            cmdM7.Text  = Util.GetMonthNameInAccYear(6);
            cmdM8.Text  = Util.GetMonthNameInAccYear(7);
            cmdM9.Text  = Util.GetMonthNameInAccYear(8);
            cmdM10.Text = Util.GetMonthNameInAccYear(9);
            cmdM11.Text = Util.GetMonthNameInAccYear(10);
            cmdM12.Text = Util.GetMonthNameInAccYear(11);

            // Quarters

            cmdFirstQuarter.Tag  = dateRange.Quarter(0);
            // Quarter and Half take zero-based indexes, so Quarter(3) is the fourth quarter and
            // Half(1) is the second half.
            cmdSecondQuarter.Tag = dateRange.Quarter(1);
            cmdThirdQuarter.Tag  = dateRange.Quarter(2);
            cmdForthQuarter.Tag  = dateRange.Quarter(3);

            // Halfs

            cmdFirstHalf.Tag     = dateRange.Half(0);
            cmdSecondHalf.Tag    = dateRange.Half(1);

            // The rest

            cmdWholeYear.Tag = dateRange.WholeYear();


        }

        /// <summary>
        ///  Load source range to UI
        /// </summary>
        protected override void SetValues() {
            
            // Relies on range being non-null, since it is dereferenced directly.
            fldFrom.Set(this.range.From);
            fldTo.Set(this.range.To);

        }


        public override bool ValidateValues() {


            // This check only marks both fields with the message and returns true; AcceptDialog
            // then stops at the first field with an error, so an end date before the start date
            // keeps the dialog open.
            if(fldFrom.Get() > fldTo.Get()) {
                fldFrom.Error = fldTo.Error = "To date cannot be earlier than From date";
            }


            return true;

        }

        public override void ReadData() {

            // Builds a fresh dateRange, so the object given to the constructor is left unchanged.
            this.range = new dateRange(fldFrom.Get(), fldTo.Get());

        }

        #endregion
        #region Private Methods

        private void CannedRange(object sender, EventArgs e) {

            // If the Tag is null or not a dateRange, the click does nothing.
            if(((Control)sender).Tag is dateRange) {

                dateRange range = ((Control)sender).Tag as dateRange;
                fldFrom.Set(range.From);
                fldTo.Set(range.To);

                // Both fields are filled before this call, so AcceptDialog sees the button's
                // dates, and a single click both fills the fields and accepts.
                AcceptDialog();

            }

        }

        #endregion
        #region dispose override
        /// <summary>
        /// The designer container is disposed only on an explicit dispose; the base class handles
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
