/*
 * Dialog that edits one unit: its name, its conversion ratio to the primary unit, and its number
 * of decimal digits. SetValues loads the fields from info, and ReadData writes them back.
 * ValidateValues marks digits outside 0–4 and a zero ratio, and rejects a name the helper reports
 * as a duplicate for this id. For an existing unit the ratio field is disabled, and PreAcceptData
 * refuses to lower digits below the stored value. The label before the ratio is rebuilt from the
 * name on load and on each name change, so a name of "Box" gives "1 Box = ".
 */
using System;
using System.Data;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmUnitInfo : Gartevex.LorroVik.Engine.Forms.af
    {
        public frmUnitInfo(unitsInfo info, bool isNew, string szPrimaryUnit, OtherUnitsEditHelper unitHelper, Guid id)
        {
            this.info = info;
            this.isNew = isNew;
            this.szPrimaryUnit = szPrimaryUnit;
            this.unitHelper = unitHelper;
            this.id = id;
            InitializeComponent();

            fldName.MaxLength = 30;
        }

        private Guid id;
        #region Dialog controls

        protected override void SetValues()
        {
            fldName.Set(this.info.name);
            fldRatio.Set(this.info.ratio);
            fldDigits.Set(this.info.digits);
        }
        public override void ReadData()
        {
            info.name = fldName.Get();
            info.ratio = fldRatio.Get();
            info.digits = fldDigits.Get();
        }

        public override bool ValidateValues()
        {
            // These two checks set field errors without returning. Only the duplicate name check
            // makes this method return false.
            if (fldDigits.Get() < 0 || fldDigits.Get() > 4)
                fldDigits.Error = StrTable.GetString("err_bad_dp");
            if (fldRatio.Get() == 0.0M)
                fldRatio.Error = "Ratio cannot be zero";

            if (unitHelper.IsDuplicateName(id, fldName.Get()))
            {
                MsgBox.Show("e_dup_unit", new object[] { fldName.Get() });
                return false;
            }

            return true;
        }
        #endregion

        private void UpdateRatio()
        {
            lblSecUnit.Text = "1 " + fldName.Get() + " = ";
        }

        private void frmUnitInfo_Load(object sender, EventArgs e)
        {
            if (!isNew)
                fldRatio.Disable("dm_no_edit_unit_ratio");
            
            lblPrUnit.Text = szPrimaryUnit;

            UpdateRatio();
        }

        private unitsInfo info;
        private bool isNew;
        private string szPrimaryUnit;
        private OtherUnitsEditHelper unitHelper;

        public override bool PreAcceptData()
        {
            if (!isNew)
            {
                int digits = fldDigits.Get();

                // Example: with 2 stored digits, entering 1 shows the message and keeps focus on
                // the digits field, while entering 3 passes.
                if (digits < info.digits)
                {
                    MsgBox.Show("e_dp_no_decr", info.digits);
                    fldDigits.Focus();
                    return false;
                }
            }
            return base.PreAcceptData();
        }

        private void fldName_aqValueChanged()
        {
            UpdateRatio();
        }
    }
}
