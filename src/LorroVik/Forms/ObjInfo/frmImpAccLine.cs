/*
 * A dialog that edits one ImpAccEntry, held as an index into a shared ImportAccRawData list, where
 * the user can ignore the line or enter its name, parent group and opening balance manually. The
 * constructor copies the entry's editable fields, SetValues loads the controls from the entry, and
 * ReadData writes them back. CanAcceptData then validates a manual entry against the whole list
 * with CanCreateAcc. CanCancel puts the copied fields back, so changes the dialog made to the
 * entry are undone.
 */
using System;
using System.Windows.Forms;

using Gartevex.Core.Common;

using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;


namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmImpAccLine : af
    {
        private ImportAccRawData data;
        /// <summary>
        /// Position in data.list; CanCreateAcc uses it to skip this row when it checks for
        /// duplicate names.
        /// </summary>
        private int index;
        //restore
        public bool isIgnored;
        public bool isManual;
        public string manName;
        public Guid manParent;
        public decimal manAmt;

        private void ShowErrors()
        {
            lblNameErr.Text = data.list[index].errAcc;
            lblParentErr.Text = data.list[index].errGrp;
            lblOpBalErr.Text = data.list[index].errOpBal;
        }

        public frmImpAccLine(ImportAccRawData data, int index)
        {
            this.data = data;
            this.index = index;

            InitializeComponent();
            // Overrides the length set in the designer.
            fldName.MaxLength = 60;
            //prepare for cancel
            isIgnored = data.list[index].isIgnored;
            isManual = data.list[index].isManual;
            manName = data.list[index].manName;
            manParent = data.list[index].manParent;
            manAmt = data.list[index].manAmt;
        }
        /// <summary>
        /// Ignoring a row forces manual entry off and locks it. The three value fields can only be
        /// edited in manual mode, and outside it their errors and required flags are cleared so
        /// hidden fields do not block the form.
        /// </summary>
        private void EnaDis()
        {
            if (chkIgnore.Get())
            {
                chkManual.Set(false);
                chkManual.Enabled = false;
            }
            else
            {
                chkManual.Enabled = true;
            }
            if (!chkManual.Get())
            {
                fldName.Error = "";
                fldParent.Error = "";
                fldOpBal.Error = "";
                fldName.IsFieldRequired = false;
                fldParent.IsFieldRequired = false;
            }
            else
            {
                fldName.IsFieldRequired = true;
                fldParent.IsFieldRequired = true;
            }
            fldName.Enabled = chkManual.Get();
            fldParent.Enabled = chkManual.Get();
            fldOpBal.Enabled = chkManual.Get();
        }

        private void frmImpAccLine_Load(object sender, EventArgs e)
        {
            EnaDis();
            ShowErrors();
        }

        /// <summary>
        /// The designer wires both the ignore and the manual check boxes to this handler.
        /// </summary>
        private void chkIgnore_aqValueChanged()
        {
            EnaDis();
        }

        protected override void SetValues()
        {
            chkIgnore.Set(data.list[index].isIgnored);
            chkManual.Set(data.list[index].isManual);
            fldName.Set(data.list[index].GetName());
            fldParent.Set(data.list[index].GetParent());
            fldOpBal.Set(data.list[index].GetOpbal());
            EnaDis();
        }

        public override void ReadData()
        {
            // For a row that is not manual, the earlier man* values stay on the entry.
            data.list[index].isIgnored  = chkIgnore.Get();
            data.list[index].isManual   = chkManual.Get();
            if (data.list[index].isManual)
            {
                data.list[index].manName   = fldName.Get();
                data.list[index].manParent = fldParent.Get();
                data.list[index].manAmt    = fldOpBal.Get();
            }
        }

        public override bool CanAcceptData()
        {
            // Reads isManual from the entry, not from the check box, so ReadData must already have
            // stored the dialog values; only manual rows are checked here.
            if (data.list[index].isManual && 
                !data.list[index].CanCreateAcc(index, data.list))
            {
                ShowErrors();
                return false;
            }
            return true;
        }

        protected override bool CanCancel()
        {
            //restore original values
            data.list[index].isIgnored = isIgnored;
            data.list[index].isManual = isManual;
            data.list[index].manName = manName;
            data.list[index].manParent = manParent;
            data.list[index].manAmt = manAmt;

            return true;
        }
    }
}
