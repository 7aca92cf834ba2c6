/*
 * Shows one filter option as a radio button plus a detail panel picked by the edit type: voucher
 * types, groups, one string, one amount, an amount range, one date, a date range, or no panel. The
 * constructor chooses and shows that panel, sets its prompt through StrTable and, when the
 * incoming ColumnCondition belongs to this option, checks the radio and loads the stored values.
 * Checking the radio raises ConditionChecked, grows the control to uncover the panel and focuses
 * its first input; unchecking shrinks it back to the radio row. User edits and confirmed list
 * dialogs raise ValueChanged, and GetCondition turns the inputs back into a ColumnCondition, or
 * null when they are incomplete or invalid.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik;
using Gartevex.LorroVik.Forms.Accept;
using Gartevex.Core.Common;
using Gartevex.Core.ObjList;
using ColumnCondition = GARTEVEX.Core.Browsers.ColumnCondition;

namespace Gartevex.LorroVik.PanelControls
{
    public partial class pFilterCondition : UserControl
    {
        /// <summary>
        /// The single detail panel for this option's edit type; it stays null for
        /// FilterEditType.none, and both the sizing in radio_CheckedChanged and the constructor's
        /// visibility step rely on it.
        /// </summary>
        private Panel detPan;
        /// <summary>
        /// Raised with a null EventArgs each time the radio becomes checked. It is a public
        /// delegate field, so nothing can be attached before the constructor returns, and the
        /// constructor's own check of the radio therefore raises nothing.
        /// </summary>
        public EventHandler ConditionChecked;
        /// <summary>
        /// Raised with a null EventArgs after any user edit to an input field and after the group
        /// or voucher-type dialog closes with OK.
        /// </summary>
        public EventHandler ValueChanged;
        FilterEditParam editParam;
        /// <summary>
        /// Taken from the incoming condition. The group dialog is given it, the label is rebuilt
        /// from it after OK, and GetCondition hands it out.
        /// </summary>
        GroupSet grpSet;
        /// <summary>
        /// Voucher-type counterpart of grpSet, used the same way by the voucher-type dialog, its
        /// label and GetCondition.
        /// </summary>
        IntSet intSet;

        /// <summary>
        /// cond is the condition currently in force. Its values are loaded only when its type
        /// matches this option; otherwise the inputs keep their defaults and the radio stays
        /// unchecked.
        /// </summary>
        public pFilterCondition(FilterEditParam editParam, ColumnCondition cond)
        {
            InitializeComponent();
            // Overrides the designer's 32767, so a string condition holds at most 60 characters.
            fldSingleString.MaxLength = 60;

            this.editParam = editParam;
            // The designer spreads the panels down the surface. At most one is ever visible, so
            // all of them are moved directly under the radio (Top = 20 with the designer's radio
            // at 2 plus 18).
            panSingleString.Top = radio.Bottom;
            panSingleAmt.Top = radio.Bottom;
            panAmtRange.Top = radio.Bottom;

            panSingleDate.Top = radio.Bottom;
            panDateRange.Top = radio.Bottom;

            panGrpList.Top = radio.Bottom;
            panVouType.Top = radio.Bottom;
            
            fldSingleString.SetDefaultValue();
            fldSingleString.InitComplete();

            fldSingleAmt.SetDefaultValue();
            fldSingleAmt.InitComplete();

            fldAmount1.SetDefaultValue();
            fldAmount1.InitComplete();
            fldAmount2.SetDefaultValue();
            fldAmount2.InitComplete();

            fldSingleDate.SetDefaultValue();
            fldSingleDate.InitComplete();

            fldDate1.SetDefaultValue();
            fldDate1.InitComplete();
            fldDate2.SetDefaultValue();
            fldDate2.InitComplete();

            // The radio's caption comes from the edit parameter's title id.
            radio.aqStrID = editParam.title;
            // The radio is not checked yet, so this runs the unchecked branch and collapses the
            // control to the radio row until a condition check expands it.
            radio_CheckedChanged(null, null);

            detPan = null;
            grpSet = cond.grpSet;
            intSet = cond.intSet;

            // Only voucher types and groups show a placeholder when their set is empty. The range
            // types fill their comparison combos here: index 0 is the inclusive choice and index 1
            // the strict one.
            switch (editParam.type)
            {
                case FilterEditType.voutype:
                    detPan = panVouType;
                    lblVouTypePrompt.Text = StrTable.GetString(editParam.prompt1);
                    if (intSet.Count == 0)
                        lblVouTypeList.Text = "Please select the voucher types";
                    else
                        lblVouTypeList.Text = intSet.ToVouTypeList();
                    break;
                case FilterEditType.grplist:
                    detPan = panGrpList;
                    lblGrpListPrompt.Text = StrTable.GetString(editParam.prompt1);
                    if (grpSet.Count == 0)
                        lblGrpList.Text = "Please select the groups";
                    else
                        lblGrpList.Text = grpSet.ToString();
                    break;
                case FilterEditType.singlestr:
                    detPan = panSingleString;
                    lblSingleString.Text = StrTable.GetString(editParam.prompt1);
                    break;
                case FilterEditType.singleamt:
                    detPan = panSingleAmt;
                    lblSingleAmt.Text = StrTable.GetString(editParam.prompt1);
                    break;
                case FilterEditType.amtrange:
                    detPan = panAmtRange;
                    fldFromAmtCondition.DataSource = new QList("Greater than or equal|Greater than");
                    fldToAmtCondition.DataSource = new QList("Less than or equal|Less than");
                    fldFromAmtCondition.Set(0);
                    fldToAmtCondition.Set(0);
                    break;
                case FilterEditType.singledate:
                    detPan = panSingleDate;
                    lblSingleDate.Text = StrTable.GetString(editParam.prompt1);
                    break;
                case FilterEditType.daterange:
                    detPan = panDateRange;
                    fldFromDateCondition.DataSource = new QList("Greater than or equal|Greater than");
                    fldToDateCondition.DataSource = new QList("Less than or equal|Less than");
                    fldFromDateCondition.Set(0);
                    fldToDateCondition.Set(0);
                    break;
                case FilterEditType.none:
                    break;
                default:
                    // Any edit type not listed here stops construction.
                    throw new ArgumentOutOfRangeException();
            }

            if (detPan != null)
                detPan.Visible = true;
            bool condCheck;
            // For range options, any of the four range condition types counts as a match. For
            // every other option, cond.type must equal this option's configured condition.
            if (editParam.type == FilterEditType.amtrange)
                condCheck = cond.type == FilterCondition.amt_gtlt
                            || cond.type == FilterCondition.amt_gtle
                            || cond.type == FilterCondition.amt_gelt
                            || cond.type == FilterCondition.amt_gele;
            else if (editParam.type == FilterEditType.daterange)
                condCheck = cond.type == FilterCondition.date_gtlt
                            || cond.type == FilterCondition.date_gtle
                            || cond.type == FilterCondition.date_gelt
                            || cond.type == FilterCondition.date_gele;
            else
                condCheck = cond.type == editParam.condition;

            // This runs after the range combos have received their data sources and starting
            // index.
            fldSingleString.InitComplete();
            fldSingleAmt.InitComplete();
            fldAmount1.InitComplete();
            fldAmount2.InitComplete();
            fldFromAmtCondition.InitComplete();
            fldToAmtCondition.InitComplete();
            fldSingleDate.InitComplete();
            fldDate1.InitComplete();
            fldDate2.InitComplete();
            fldFromDateCondition.InitComplete();
            fldToDateCondition.InitComplete();


            if (condCheck)
            {
                // Checking the radio runs radio_CheckedChanged through the CheckedChanged handler
                // wired to it, so the panel is sized and focused before the stored values below
                // are loaded.
                radio.Checked = true;
                switch (editParam.type)
                {
                    case FilterEditType.none:
                        break;
                    case FilterEditType.grplist:
                        break;
                    case FilterEditType.voutype:
                        break;
                    case FilterEditType.singlestr:
                        fldSingleString.Set(cond.valStrDisp);
                        break;
                    case FilterEditType.singleamt:
                        fldSingleAmt.Set(cond.valAmt1);
                        break;
                    case FilterEditType.amtrange:
                        fldAmount1.Set(cond.valAmt1);
                        fldAmount2.Set(cond.valAmt2);
                        if (cond.type == FilterCondition.amt_gtlt
                            || cond.type == FilterCondition.amt_gtle
                            || cond.type == FilterCondition.amt_gelt
                            || cond.type == FilterCondition.amt_gele)
                        {
                            // The mapping is the inverse of GetCondition's. For example, amt_gtle
                            // gives From = 1 ("Greater than") and To = 0 ("Less than or equal").
                            fldFromAmtCondition.Set((cond.type == FilterCondition.amt_gtlt
                                                     || cond.type == FilterCondition.amt_gtle)
                                                        ? 1
                                                        : 0);
                            fldToAmtCondition.Set((cond.type == FilterCondition.amt_gtlt
                                                   || cond.type == FilterCondition.amt_gelt)
                                                      ? 1
                                                      : 0);
                        }
                        else
                        {
                            fldFromAmtCondition.Set(0);
                            fldFromAmtCondition.Set(0);
                        }
                        break;
                    case FilterEditType.singledate:
                        fldSingleDate.Set(cond.valDate1);
                        break;
                    case FilterEditType.daterange:
                        fldDate1.Set(cond.valDate1);
                        fldDate2.Set(cond.valDate2);
                        if (cond.type == FilterCondition.date_gtlt
                            || cond.type == FilterCondition.date_gtle
                            || cond.type == FilterCondition.date_gelt
                            || cond.type == FilterCondition.date_gele)
                        {
                            fldFromDateCondition.Set((cond.type == FilterCondition.date_gtlt
                                                    || cond.type == FilterCondition.date_gtle)
                                                        ? 1
                                                        : 0);
                            fldToDateCondition.Set((cond.type == FilterCondition.date_gtlt
                                                  || cond.type == FilterCondition.date_gelt)
                                                      ? 1
                                                      : 0);
                        }
                        else
                        {
                            fldFromDateCondition.Set(0);
                            fldFromDateCondition.Set(0);
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            
        }

        /// <summary>
        /// Reports whether this option is the selected one.
        /// </summary>
        public bool Checked()
        {
            return (radio.Checked);
        }

        /// <summary>
        /// Clearing the radio runs the unchecked branch of radio_CheckedChanged, shrinking the
        /// control to the radio row.
        /// </summary>
        public void Uncheck()
        {
            radio.Checked = false;
        }

        /// <summary>
        /// Called by the constructor with null arguments and by the radio's CheckedChanged event.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (radio.Checked)
            {
                if (ConditionChecked != null)
                    ConditionChecked(this, null);
                // The height ends at the bottom of whatever should show. With the designer's
                // sizes, the radio alone gives 2 + 18 = 20, and the amount-range panel at Top 20
                // with height 70 gives 90.
                if (detPan == null)
                    Height = radio.Top + radio.Height;
                else
                {
                    Height = detPan.Top + detPan.Height;
                    if (detPan == panAmtRange)
                    {
                        // Writes each range combo's current index back through Set whenever this
                        // option becomes checked. The chosen index itself stays the same.
                        fldFromAmtCondition.Set(fldFromAmtCondition.GetInt());
                        fldToAmtCondition.Set(fldToAmtCondition.GetInt());
                    }
                    if (detPan == panDateRange)
                    {
                        fldFromDateCondition.Set(fldFromDateCondition.GetInt());
                        fldToDateCondition.Set(fldToDateCondition.GetInt());
                    }
                }

                // Moves focus to the first input of the shown panel. Voucher types get no focus,
                // and FilterEditType.none matches no case.
                switch (editParam.type)
                {
                    case FilterEditType.grplist:
                        cmdChangeGrpList.Focus();
                        break;
                    case FilterEditType.voutype:             break;
                    case FilterEditType.singlestr:
                        fldSingleString.Focus();
                        break;
                    case FilterEditType.singleamt:
                        fldSingleAmt.Focus();
                        break;
                    case FilterEditType.amtrange:
                        fldAmount1.Focus();
                        break;
                    case FilterEditType.singledate:
                        fldSingleDate.Focus();
                        break;
                    case FilterEditType.daterange:
                        fldDate1.Focus();
                        break;
                }
            }
            else
                Height = radio.Top + radio.Height;
        }

        /// <summary>
        /// Attached in the designer to aqValueChangedByUser on every input field and range combo,
        /// and forwarded as ValueChanged.
        /// </summary>
        private void ParamValueChanged()
        {
            if (ValueChanged != null) ValueChanged(this, null);
        }

        /// <summary>
        /// Builds a fresh condition from the current inputs and returns null whenever the option
        /// cannot form a valid filter. Its type starts as the configured condition, and the range
        /// cases replace it with the type derived from the combos.
        /// </summary>
        internal ColumnCondition GetCondition()
        {
            ColumnCondition cond = new ColumnCondition();
            cond.type = editParam.condition;

            switch (editParam.type)
            {
                case FilterEditType.grplist:
                    cond.grpSet = grpSet;
                    // An empty group selection yields no condition.
                    if (cond.grpSet.Count == 0)
                        return null;
                    break;
                case FilterEditType.voutype:
                    cond.intSet = intSet;
                    if (cond.intSet.Count == 0)
                        return null;
                   break;
                case FilterEditType.singlestr:
                    detPan = panSingleString;
                    // The trimmed text is kept for display and an upper-case copy for checking.
                    // For example, "  abc " gives "abc" and "ABC", while input that is only blanks
                    // gives "" and so null.
                    cond.valStrDisp = fldSingleString.Get().Trim();
                    cond.valStrCheck = cond.valStrDisp.ToUpper();
                    if (cond.valStrDisp == "")
                        return null;
                    break;
                case FilterEditType.singleamt:
                    detPan = panSingleAmt;
                    lblSingleAmt.Text = StrTable.GetString(editParam.prompt1);
                    // An amount that the field flags as an error yields no condition instead of a
                    // partial value.
                    if (fldSingleAmt.HasError)
                        return null;
                    cond.valAmt1 = fldSingleAmt.Get();
                    break;
                case FilterEditType.amtrange:
                    detPan = panAmtRange;
                    lblSingleAmt.Text = StrTable.GetString(editParam.prompt1);
                    if (fldAmount1.HasError || fldAmount2.HasError) return null;

                    cond.valAmt1 = fldAmount1.Get();
                    cond.valAmt2 = fldAmount2.Get();

                    // From index 0 and To index 0 give amt_gele, 0 and 1 give amt_gelt, 1 and 0
                    // give amt_gtle, and 1 and 1 give amt_gtlt.
                    cond.type = (fldFromAmtCondition.GetInt() == 0) ?
                        ((fldToAmtCondition.GetInt() == 0) ? FilterCondition.amt_gele : FilterCondition.amt_gelt) :
                        ((fldToAmtCondition.GetInt() == 0) ? FilterCondition.amt_gtle : FilterCondition.amt_gtlt);
                    
                    // The lower amount must be strictly less than the upper one. Equal bounds,
                    // such as 100 and 100, or reversed bounds return null whatever comparisons are
                    // chosen.
                    if (!(cond.valAmt1 < cond.valAmt2))
                        return null;
                    break;
                case FilterEditType.singledate:
                    detPan = panSingleDate;
                    lblSingleDate.Text = StrTable.GetString(editParam.prompt1);
                    if (fldSingleDate.HasError)
                        return null;
                    cond.valDate1 = fldSingleDate.Get();
                    break;
                case FilterEditType.daterange:
                    detPan = panDateRange;
                    lblSingleDate.Text = StrTable.GetString(editParam.prompt1);
                    if (fldDate1.HasError || fldDate2.HasError) return null;

                    cond.valDate1 = fldDate1.Get();
                    cond.valDate2 = fldDate2.Get();

                    // Same index-to-type mapping as the amount range, using the date condition
                    // types.
                    cond.type = (fldFromDateCondition.GetInt() == 0) ?
                        ((fldToDateCondition.GetInt() == 0) ? FilterCondition.date_gele : FilterCondition.date_gelt) :
                        ((fldToDateCondition.GetInt() == 0) ? FilterCondition.date_gtle : FilterCondition.date_gtlt);

                    // As with amounts, the first date must fall strictly before the second, so
                    // equal or reversed dates return null.
                    if (!(cond.valDate1 < cond.valDate2))
                        return null;
                    break;
            }
            return cond;
        }

        /// <summary>
        /// Opens the group dialog over grpSet for every group, using the same string id as the
        /// button. Only an OK result refreshes the label and raises ValueChanged.
        /// </summary>
        private void cmdChangeGrpList_Click(object sender, EventArgs e)
        {
            var frmAcceptGrpList = new frmAcceptGrpList(new SelectionCriteria(scType.all), grpSet, "b_sel_grp");
            if (frmAcceptGrpList.ShowDialog() == DialogResult.OK)
            {
                // The label is rebuilt from grpSet after the dialog closes, and the placeholder
                // text appears again when the set is empty.
                if (grpSet.Count == 0)
                    lblGrpList.Text = "Please select the groups";
                else
                    lblGrpList.Text = grpSet.ToString();
                if (ValueChanged != null) ValueChanged(this, null);
            }
        }

        /// <summary>
        /// Opens the multi-select dialog with the voucher-type list over intSet. As with groups,
        /// only an OK result refreshes the label and raises ValueChanged.
        /// </summary>
        private void cmdVouTypeList_Click(object sender, EventArgs e)
        {
            var frmAcceptQIListMult = new frmAcceptQIListMult(const_voutype.GetQList(), intSet, "t_sel_vou_type", "f_vou_type");
            if (frmAcceptQIListMult.ShowDialog() == DialogResult.OK)
            {
                if (intSet.Count == 0)
                    lblVouTypeList.Text = "Please select the voucher types";
                else
                    lblVouTypeList.Text = intSet.ToVouTypeList();
                if (ValueChanged != null) ValueChanged(this, null);
            }
        }
    }

}
