/*
 * Dialog that asks for a sale type and a start date; ReadData copies both into the public result
 * fields for the caller to read.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.SpTax
{
    public partial class frmSelSPTypeDate : Engine.Forms.af
    {
        public Guid result_saleType = Guid.Empty;
        public DateTime result_startDate = new DateTime();

        private GARTEVEX.Core.ObjList.SelectionCriteria sc;
        
        public frmSelSPTypeDate(GARTEVEX.Core.ObjList.SelectionCriteria sc)
        {
            this.sc = sc;
            InitializeComponent();
            // Must come after InitializeComponent, which creates the field, so that the search is
            // limited by the caller's criteria.
            fldSaleTpe.sc = sc;
            fldStartDate.ReferanceDate = GARTEVEX.Core.OLHelper.UserConfigManager.config.CurDate;
        }

        public override void ReadData()
        {
            result_saleType = fldSaleTpe.Get();
            result_startDate = fldStartDate.Get();
        }
    }
}
