/*
 * Dialog that collects one GST registration entry: SetValues fills the type list, and ReadData
 * builds a new GstRegDetails from the three fields into result, which stays null until ReadData
 * runs.
 */
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.OLHelper;

using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmRegDet : af
    {
        public GstRegDetails result;
        public frmRegDet()
        {
            InitializeComponent();
            result = null;
        }

        protected override void SetValues()
        {
            fldPartType.DataSource = iePartyType.GetQListForCompType();
            fldPartType.FillList();
        }

        public override void ReadData()
        {
            result = new GstRegDetails();
            result.startDate = fldStartDate.Get();
            result.regType = fldPartType.GetInt();
            result.compGstRate = fldGstRate.Get();
        }

        private void fldPartType_aqValueChanged()
        {
            // The rate field shows only for the registered type; ReadData still reads it whatever
            // its visibility.
            fldGstRate.Visible = fldPartType.GetInt() == iePartyType.registered;
        }
    }
}
