/*
 * Edits the entry data.list[index] in place. The constructor takes a copy of the entry's flags and
 * manual values so that CanCancel can put them back. ReadData writes the check boxes, and the
 * manual values when manual is on, into the entry. CanAcceptData then checks the entry itself, not
 * the fields, so it sees what ReadData last wrote; when the check fails, the entry's error texts
 * are shown in the labels under each field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    /// <summary>
    /// Edits one line of an item import, as frmImpAccLine does for accounts: the line can be
    /// ignored, or its name, item group, opening balance and opening value entered by hand.
    /// Cancel restores the line.
    /// </summary>
    public class frmImpItemLine : af
    {
        private readonly ImportItemRawData data;
        private readonly int index;
        private readonly bool isIgnored, isManual;
        private readonly string manName;
        private readonly Guid manParent;
        private readonly decimal manOpBal, manOpVal;

        private AqCheckBox chkIgnore, chkManual;
        private AqString fldName;
        private AqObjSearch fldParent;
        private AqSAmt fldOpBal, fldOpVal;
        private Label lblNameErr, lblParentErr, lblOpBalErr, lblOpValErr;

        public frmImpItemLine(ImportItemRawData data, int index)
        {
            this.data = data;
            this.index = index;
            InitializeComponent();
            fldName.MaxLength = 60;
            // The copy is taken as the entry stands when the form opens.
            ImpItemEntry e = data.list[index];
            isIgnored = e.isIgnored;
            isManual = e.isManual;
            manName = e.manName;
            manParent = e.manParent;
            manOpBal = e.manOpBal;
            manOpVal = e.manOpVal;
        }

        /// <summary>
        /// Each field is 44 px high with its error label 45 px below its top: the name at 84 has
        /// its label at 129, and the next field starts at 177.
        /// </summary>
        private void InitializeComponent()
        {
            chkIgnore = new AqCheckBox();
            chkManual = new AqCheckBox();
            fldName = new AqString();
            fldParent = new AqObjSearch();
            fldOpBal = new AqSAmt();
            fldOpVal = new AqSAmt();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            SuspendLayout();
            panExHelp.Location = new Point(0, 25);
            panExHelp.Size = new Size(398, 500);
            panCtrls.Location = new Point(3, 3);
            panCtrls.Size = new Size(310, 494);
            panButtons.Location = new Point(316, 3);
            panButtons.Size = new Size(79, 494);

            PlaceCheck(chkIgnore, "t_ignore_line", 11, 0);
            PlaceCheck(chkManual, "t_impacc_manual", 45, 1);
            fldName.AqIsTrimed = true;
            PlaceField(fldName, "t_name", 84, 2, true);
            lblNameErr = ErrLabel(129);
            fldParent.DataSource = "igroup";
            PlaceField(fldParent, "t_parent", 177, 3, true);
            lblParentErr = ErrLabel(222);
            PlaceField(fldOpBal, "ct_opbal", 273, 4, false);
            lblOpBalErr = ErrLabel(318);
            PlaceField(fldOpVal, "ct_opval", 369, 5, false);
            lblOpValErr = ErrLabel(414);

            aqButtons = "b_ok|b_cancel";
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(398, 525);
            Name = "frmImpItemLine";
            Load += new EventHandler(frmImpItemLine_Load);
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Both check boxes rerun EnaDis whenever they change.
        /// </summary>
        private void PlaceCheck(AqCheckBox chk, string strId, int y, int tab)
        {
            chk.aqStrID = strId;
            chk.BackColor = Color.Transparent;
            chk.Location = new Point(10, y);
            chk.Size = new Size(207, 26);
            chk.TabIndex = tab;
            chk.aqValueChanged += new ValueChanged(EnaDis);
            panCtrls.Controls.Add(chk);
        }

        private void PlaceField(BaseField fld, string strId, int y, int tab, bool required)
        {
            fld.aqLabelPos = LabelPos.Top;
            fld.aqStrID = strId;
            fld.BackColor = Color.Transparent;
            fld.IsFieldRequired = required;
            fld.Location = new Point(10, y);
            fld.Margin = new Padding(1);
            fld.Size = new Size(292, 44);
            fld.TabIndex = tab;
            panCtrls.Controls.Add(fld);
        }

        private Label ErrLabel(int y)
        {
            Label l = new Label();
            l.BackColor = Color.Transparent;
            l.ForeColor = Color.DarkRed;
            l.Location = new Point(9, y);
            l.Size = new Size(293, 35);
            panCtrls.Controls.Add(l);
            return l;
        }

        /// <summary>
        /// The texts are those the entry holds; errAcc is the one shown under the name.
        /// </summary>
        private void ShowErrors()
        {
            ImpItemEntry e = data.list[index];
            lblNameErr.Text = e.errAcc;
            lblParentErr.Text = e.errGrp;
            lblOpBalErr.Text = e.errOpBal;
            lblOpValErr.Text = e.errOpVal;
        }

        /// <summary>
        /// Ignore forces manual off and locks it.
        /// </summary>
        private void EnaDis()
        {
            if (chkIgnore.Get())
            {
                chkManual.Set(false);
                chkManual.Enabled = false;
            }
            else
                chkManual.Enabled = true;

            bool manual = chkManual.Get();
            // Without manual entry, the field errors are cleared and the fields become optional
            // and disabled, so they cannot block OK.
            if (!manual)
            {
                fldName.Error = "";
                fldParent.Error = "";
                fldOpBal.Error = "";
                fldOpVal.Error = "";
            }
            fldName.IsFieldRequired = manual;
            fldParent.IsFieldRequired = manual;
            fldName.Enabled = manual;
            fldParent.Enabled = manual;
            fldOpBal.Enabled = manual;
            fldOpVal.Enabled = manual;
        }

        /// <summary>
        /// On load the controls are enabled to match the boxes, and the entry's existing errors
        /// show at once.
        /// </summary>
        private void frmImpItemLine_Load(object sender, EventArgs e)
        {
            EnaDis();
            ShowErrors();
        }

        protected override void SetValues()
        {
            ImpItemEntry e = data.list[index];
            chkIgnore.Set(e.isIgnored);
            chkManual.Set(e.isManual);
            fldName.Set(e.GetName());
            fldParent.Set(e.GetParent());
            fldOpBal.Set(e.GetOpbal());
            fldOpVal.Set(e.GetOpval());
            EnaDis();
        }

        public override void ReadData()
        {
            ImpItemEntry e = data.list[index];
            e.isIgnored = chkIgnore.Get();
            e.isManual = chkManual.Get();
            // The manual values are written only when manual is on; otherwise the entry keeps its
            // earlier man* values.
            if (e.isManual)
            {
                e.manName = fldName.Get();
                e.manParent = fldParent.Get();
                e.manOpBal = fldOpBal.Get();
                e.manOpVal = fldOpVal.Get();
            }
        }

        public override bool CanAcceptData()
        {
            ImpItemEntry e = data.list[index];
            // CanCreateItem is given the index and the whole list. On failure the labels are
            // refreshed from the entry and the dialog stays open.
            if (e.isManual && !e.CanCreateItem(index, data.list))
            {
                ShowErrors();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Restores the copy, undoing what ReadData wrote during an earlier OK that CanAcceptData
        /// rejected.
        /// </summary>
        protected override bool CanCancel()
        {
            ImpItemEntry e = data.list[index];
            e.isIgnored = isIgnored;
            e.isManual = isManual;
            e.manName = manName;
            e.manParent = manParent;
            e.manOpBal = manOpBal;
            e.manOpVal = manOpVal;
            return true;
        }
    }
}
