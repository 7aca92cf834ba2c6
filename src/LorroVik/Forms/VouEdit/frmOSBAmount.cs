/*
 * Asks how much of a split to adjust against an outstanding reference and returns that amount in
 * rv. The constructor flips signs so the split is worked on as a positive amount. It also sets
 * result_ErrorShown when other adjustments already cover or exceed the split. Load fills the
 * labels and up to two preset buttons from those figures. A preset click, the Adjust button or
 * ReadData stores the chosen amount, restores the split's original sign and, for the buttons,
 * closes with OK.
 */
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmOSBAmount : af
    {
        decimal splitAmt;
        decimal totalAdjAmt;
        decimal osAmt;
        decimal curAdj;
        VouEditOSBAction action;
        bool isCreditSplit;
        bool isOtherSide;
        
        /// <summary>
        /// Holds the chosen amount in the split's original sign.
        /// </summary>
        public decimal rv;
        string vouName;

        /// <summary>
        /// Set when the constructor has shown an error message; construction still completes, so
        /// this flag is the only report of that case.
        /// </summary>
        public bool result_ErrorShown;

        public frmOSBAmount(decimal _splitAmt, decimal _totalAdjAmt, decimal _osAmt, decimal _curAdj, VouEditOSBAction _action)
        {
            this.splitAmt = _splitAmt;
            this.totalAdjAmt = _totalAdjAmt;
            this.osAmt = _osAmt;
            this.curAdj = _curAdj;
            this.action = _action;

            InitializeComponent();

            // isOtherSide is decided from the values as passed in, before any sign flips, so it
            // has to stay ahead of the flipping below.
            isOtherSide = (splitAmt - totalAdjAmt).OppSigns(osAmt);
            isCreditSplit = splitAmt.lt(0);
            // When the split is negative, the split, total and current adjustment are negated;
            // otherwise osAmt is negated instead. E.g. split -500, total -200, curAdj -50 become
            // 500, 200, 50, and osAmt keeps its sign.
            if (isCreditSplit)
            {
                splitAmt = 0 - splitAmt;
                totalAdjAmt = 0 - totalAdjAmt;
                curAdj = 0 - curAdj;
            }
            else
            {
                osAmt = 0 - osAmt;
            }

            // totalAdjAmt - curAdj is what other adjustments already use: 200 - 50 = 150 against a
            // split of 500, which leaves a balance of 350. If that sum equals the split, nothing
            // is left; if it is greater, the next check handles it.
            if ((totalAdjAmt - curAdj).eq(splitAmt))
            {
                MsgBox.Show("e_osb_noedit_close", splitAmt.aAmt());
                result_ErrorShown = true;
            }

            if ((totalAdjAmt - curAdj).gt(splitAmt))
            {
                MsgBox.Show("e_osb_noedit_extra", (totalAdjAmt - curAdj).aAmt());
                result_ErrorShown = true;
            }
        }

        /// <summary>
        /// Reads the typed field rather than a button's Tag, and restores the sign the same way the
        /// click handlers do.
        /// </summary>
        public override void ReadData()
        {
            rv = fldAmt.Get();

            if (isCreditSplit) //flip the sign if this is a debit split
                rv = 0 - rv;
        }

        private void frmOSBAmount_Load(object sender, System.EventArgs e)
        {   
            if (action == VouEditOSBAction.edit_sp_change || action == VouEditOSBAction.add_sp_adjust)
            {
                lblSplitName.Text = "Invoice Amount";
            }
            else
            {
                lblSplitName.Text = (isCreditSplit ? "Received" : "Payed") + " Amount";
            }

            lblSplit.Text = this.splitAmt.uAmt();
            lblAdj.Text = (totalAdjAmt - curAdj).uAmt();
            lblBal.Text = (splitAmt - (totalAdjAmt - curAdj)).uAmt();
            lblOS.Text = osAmt.uAmt();

            if (action == VouEditOSBAction.edit_sp_change || action == VouEditOSBAction.add_sp_adjust)
            {
                lblVouName.Text = "Total Invoice Amount";
                vouName = "invoice";
            }
            else
            {
                lblVouName.Text = "Total " + (isCreditSplit ? "Received" : "Payed") + " Amount";
                vouName = isCreditSplit ? "receipt" : "payment";
            }

            amtVou.Text = this.splitAmt.uAmt();
            amtUnAdjAmt.Text = (this.splitAmt - (totalAdjAmt - curAdj)).uAmt();

            // If the reference covers the whole balance, a single full-adjust button is enough.
            // Otherwise cmdAmt1 offers the reference amount and cmdAmt2 the full balance. Each Tag
            // holds the decimal that AmtButton_Clicked will return.
            if (isOtherSide)
            {
                if (osAmt.ge(splitAmt - (totalAdjAmt - curAdj)))
                {
                    cmdAmt1.Text = string.Format(
                        StrTable.GetString("str_adj_full"),
                        (splitAmt - (totalAdjAmt - curAdj)).uAmt(),
                        vouName);
                    cmdAmt1.Tag = splitAmt - (totalAdjAmt - curAdj);
                    cmdAmt2.Visible = false;
                }
                else
                {
                    cmdAmt1.Text = string.Format(
                       StrTable.GetString("str_adj_ref"),
                       osAmt.uAmt());
                    cmdAmt1.Tag = osAmt;

                    cmdAmt2.Visible = true;
                   cmdAmt2.Text = string.Format(
                       StrTable.GetString("str_adj_full_flip"),
                       (splitAmt - (totalAdjAmt - curAdj)).uAmt(),
                       vouName);
                    cmdAmt2.Tag = splitAmt - (totalAdjAmt - curAdj);
                }
            }
            else
            {
                cmdAmt1.Text = string.Format(
                    StrTable.GetString("str_adj_same"),
                    (splitAmt - (totalAdjAmt - curAdj)).uAmt(),
                    vouName);
                cmdAmt1.Tag = splitAmt - (totalAdjAmt - curAdj);
                cmdAmt2.Visible = false;
            }
        }


        private void AmtButton_Clicked(object sender, System.EventArgs e)
        {
            // The cast relies on Load having stored a decimal in the clicked button's Tag.
            this.rv = (decimal)((Control)sender).Tag;

            if (isCreditSplit) //flip the sign if this is a debit split
                rv = 0 - rv;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmdAdjust_Click(object sender, System.EventArgs e)
        {
            rv = fldAmt.Get();

            decimal adjAmt = fldAmt.Get();

            if (fldAmt.FldIsBlank())
            {
                fldAmt.Error = string.Format(StrTable.GetString("err_blank_fld"), fldAmt.GetLabelText());
                fldAmt.Focus();
            }

            // The amount is checked against the balance first, then against zero. On the other
            // side, an amount above osAmt needs confirmation, and answering no returns with the
            // form still open.
            if (adjAmt.gt(splitAmt - (totalAdjAmt - curAdj)))
            {
                MsgBox.Show("e_max_val", "Adjusted amount", (splitAmt - (totalAdjAmt - curAdj)).uAmt());
                fldAmt.Focus();
            }
            else if (adjAmt.eq(0))
            {
                MsgBox.Show("e_amt_no_zero");
                fldAmt.Focus();
            }
            else if (isOtherSide && adjAmt.gt(osAmt))
            {
                if (MsgBox.Show("y_osb_sideflip", osAmt.aAmt(), adjAmt.aAmt()) == Gartevex.Core.UIProvider.MessageResponce.no)
                {
                    fldAmt.Focus();
                    return;
                }

                rv = adjAmt;

                if (isCreditSplit) //flip the sign if this is a debit split
                    rv = 0 - rv;

                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                rv = adjAmt;

                if (isCreditSplit) //flip the sign if this is a debit split
                    rv = 0 - rv;

                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

    }
}
