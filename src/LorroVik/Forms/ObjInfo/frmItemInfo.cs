/*
 * Edits one item record: the constructor loads its related data, SetValues copies the record into
 * the controls, and ReadData copies the controls back into the same ItemInfo object. The related
 * data includes custom fields, opening quantities and values per godown, default sale and purchase
 * prices, and either a GST rate list or a tax group list, chosen by the IsIndiaGST setting.
 * Opening balance has two modes set by godownCount. With one godown it is typed directly into two
 * fields. With more, totals are shown as labels and edited through a split dialog that works on
 * opBalInfoList. Child dialogs for other units, UQC and tax rates edit shared fields or the item
 * itself, and PreAcceptData and CanAcceptData can block acceptance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Fields;
using System.Collections.Generic;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.PanelControls;
using Gartevex.LorroVik.Forms.ObjList;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public class frmItemInfo : ObjEditForm
    {
        /// <summary>
        /// The object being edited. ReadData, EditUQC and cmdOtherUnits_Click all write straight
        /// into this instance.
        /// </summary>
        private ItemInfo item;
        public CachedCustomFields CusData;
        /// <summary>
        /// One entry per godown holding the opening quantity and value. A new item starts with a
        /// single zero entry for the godown found by the name "Main Godown".
        /// </summary>
        public List<ItemOpAmtQtyInfo> opBalInfoList;
        /// <summary>
        /// Filled by ReadData from the reminder panel, together with remindComment.
        /// </summary>
        public ReminderInfo remind;
        public string remindComment;
        /// <summary>
        /// Loaded from the default price list for an existing item and 0 for a new one. ReadData
        /// overwrites both prices from the price fields.
        /// </summary>
        public decimal salePrice;
        public decimal purcPrice;
        /// <summary>
        /// Replaced by the dialog's result_units only when the other-units dialog returns OK.
        /// </summary>
        public OtherUnitsEditHelper units;
        /// <summary>
        /// Only one of GstRateList and taxGroupList is created, depending on IsIndiaGST, and the
        /// other stays null. ShowGSTRates and cmdChangeGSTRates_Click test the same flag to pick
        /// the list.
        /// </summary>
        public List<gstRatesInfo> GstRateList;
        public List<TaxCalcListEntry> taxGroupList;
        /// <summary>
        /// Pending active state toggled by the two state buttons. It reaches item.inactive only in
        /// ReadData.
        /// </summary>
        private bool isInavtive;

        /// <summary>
        /// Godown count from Godowns.GetCounts. A value of exactly 1 selects the single-godown path
        /// in ShowOpeningBalVal, ReadData and PreAcceptData.
        /// </summary>
        private int godownCount;
        private System.ComponentModel.IContainer components;
        private AqUAmt fldPurcPrice;
        private AqUAmt fldSalePrice;
        private AqSQty fldOpBal;
        private AqString fldName;
        private pcRemdNote fldRmdNote;
        private AqString fldDescr;
        private AqObjSearch fldParent;
        private Engine.PanelFields.pfCusFields fldCusFld;
        private Engine.Controls.acLabel acLabel3;
        private AqSAmt fldOpVal;
        private AqString fldPrUnit;
        private Engine.Controls.acLabel acLabel1;
        private Engine.Controls.acGroupBox acGroupBox1;
        private Engine.Controls.acButton cmdOtherUnits;
        private Label lblUnits;
        private AqInteger fldDigits;
        private Engine.Controls.acLabel acLabel4;
        private Engine.Controls.acLabel acLabel2;
        private Panel panOpBalSingleGodown;
        private Panel panOpBalMultiGodown;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdOpBalVal;
        private Label lblOpVal;
        private Label lblOpBal;
        private AcBarcode fldCode;
        private AqUAmt fldMaxQty;
        private AqUAmt fldMinQty;
        private Panel panItemOnly;
        private AqQComboBox fldType;
        private AqString fldHSN;
        private AqString fldPrName;
        private Engine.Fields.AqRadioList fldIsServiceItem;
        private Engine.Fields.AqRadioList fldGstApplicable;
        private Panel panGST;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChangeGSTRates;
        private Label lblTaxRates;
        private Panel panOtherUnits;
        private Panel panUQC;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdUQC;
        private Label lblUQC;
        private Engine.Controls.acLabel acLabel5;
        private ucTaxDetails fldTaxDetails;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldUseBatches;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldAffInv;

        public frmItemInfo(object obj)
            : base(OLManager.Items, obj)
        {
            InitializeComponent();
            fldType.DataSource = ieItemType.GetIQList();

            CusData = new CachedCustomFields();
            item = (ItemInfo)obj;
            isInavtive = item.inactive;
            // An empty id marks a new item, so nothing is read back and defaults are built in the
            // else branch.
            if (item.id != Guid.Empty)
            {
                CusData.Read(item.id);
                opBalInfoList = OLManager.ItemOpQtys.GetOpBalValInfo(item.id);
                OLManager.plHeaders.GetDefaultPrices(item.id, out salePrice, out purcPrice);
                if (CompSettingManager.settings.IsIndiaGST == true)
                {
                    GstRateList = OLManager.gstRatess.GetRateList(item.id);
                }
                else
                {
                    taxGroupList = OLManager.TaxCats.GetGroupList(item.taxCat);
                }
            }
            else
            {
                salePrice = 0;
                purcPrice = 0;
                opBalInfoList = new List<ItemOpAmtQtyInfo>() {
                        new ItemOpAmtQtyInfo() {godown=OLManager.Godowns.GetId("Main Godown"), opbal=0, opval=0}
                    };
                if (CompSettingManager.settings.IsIndiaGST == true)
                {
                    GstRateList = new List<gstRatesInfo>();
                }
                else
                {
                    taxGroupList = new List<TaxCalcListEntry>();
                }
            }

            units = new OtherUnitsEditHelper(item);

            // These limits replace the 32767 set for the same fields in InitializeComponent.
            fldName.MaxLength = 60;
            fldPrName.MaxLength = 60;
            fldCode.MaxLength = 60;
            fldDescr.MaxLength = 120;
            fldPrUnit.MaxLength = 30;
            fldHSN.MaxLength = 25;
            OLManager.Godowns.EnableAll(true);
            {
                int otherCount;
                OLManager.Godowns.GetCounts(out godownCount, out otherCount);
                // Without India GST, the HSN field and the UQC panel are hidden and the tax
                // section is relabelled for tax groups.
                if (CompSettingManager.settings.IsIndiaGST == false)
                {
                    fldHSN.Visible = false;
                    panUQC.Visible = false;
                    lblTaxRates.Text = "Tax Groups";
                }
            }
        }

        /// <summary>
        /// Enables only the button that would change the current state. While active, only
        /// b_set_inactive is enabled, and the reverse.
        /// </summary>
        private void EnaDisInactive()
        {
            EnaDisButton("b_set_active", isInavtive);
            EnaDisButton("b_set_inactive", !isInavtive);
        }
        private void EnaDis()
        {
        }
        private void UpdateOtherUnits()
        {
            lblUnits.Text = units.GetCSV();
        }


        /// <summary>
        /// A blank or whitespace-only uqc shows "Not Set". Otherwise, for example, uqc "BOX" with
        /// ratio 12 shows "BOX (x12)".
        /// </summary>
        private void UpdateUQC()
        {
            lblUQC.Text = (item.uqc.Trim() == "") ? "Not Set" : item.uqc + " (x" + item.uqcratio + ")";
        }

        private void ShowGSTRates()
        {

            // Passes whichever list is active as a plain object, so ucTaxDetails receives one type
            // or the other.
            fldTaxDetails.ShowDetails(CompSettingManager.settings.IsIndiaGST == true ? (object)GstRateList : (object)taxGroupList);
        }

        protected override void SetValues()
        {
            fldName.Set(item.name);
            fldPrName.Set(item.prName);
            fldHSN.Set(item.hsnSac);
            fldCode.Set(item.code);
            fldDescr.Set(item.descr);
            // Radio lists hold 0 or 1, and 1 means yes for GST and service for the item kind.
            fldGstApplicable.Set(item.gstApplicable ? 1 : 0);
            fldMinQty.Set(item.minQty);
            fldMaxQty.Set(item.maxQty);
            fldParent.Set(item.parent);
            fldPrUnit.Set(item.prUnit);
            fldDigits.Set(item.puDigits);
            fldIsServiceItem.Set(item.isServiceItem ? 1 : 0);
            fldUseBatches.Set(item.useBatches);
            // The checkbox shows the inverse of noAffectInv, and ReadData inverts it back.
            fldAffInv.Set(!item.noAffectInv);
            ShowGSTRates();
            EnaDisInactive();
            // Type can be chosen only for a new item, where it starts at 0. For an existing item
            // it is shown but locked.
            if (item.id == Guid.Empty)
            {
                fldType.Set((object)0);
            }
            else
            {
                fldType.Set((object)item.itemType);
                fldType.Enabled = false;
            }
            // Runs after fldDigits is set, because the multi-godown label formats the total
            // quantity with the digits in that field.
            ShowOpeningBalVal();
            fldCusFld.SetContext(new CFContextId(5, item.parent, -1), CusData.data, null);
            fldRmdNote.Initialize(3, item.id, item.note);
            fldSalePrice.Set(salePrice);
            fldPurcPrice.Set(purcPrice);
            // Rebuilds the custom-field panel for the current parent group, exactly as a user
            // change of parent would.
            fldParent_aqValueChangedByUser();
            EnaDis();
            UpdateOtherUnits();
            UpdateUQC();
            UpdateGSTDerails();
        }

        /// <summary>
        /// Sums every godown entry. For example, entries of 5 and 3 with values 50 and 30 show 8
        /// and 80. One godown gets editable fields, and several get read-only labels.
        /// </summary>
        private void ShowOpeningBalVal()
        {
            decimal tQty = 0;
            decimal tVal = 0;
            foreach (ItemOpAmtQtyInfo o in opBalInfoList)
            {
                tQty += o.opbal;
                tVal += o.opval;
            }
            if (godownCount == 1)
            {
                panOpBalMultiGodown.Visible = false;
                panOpBalSingleGodown.Visible = true;
                fldOpBal.Set(tQty);
                fldOpVal.Set(tVal);
            }
            else
            {
                panOpBalMultiGodown.Visible = true;
                panOpBalSingleGodown.Visible = false;
                lblOpBal.Text = tQty.sQty(fldDigits.Get());
                lblOpVal.Text = tVal.sAmt();
            }

        }

        public override void ReadData()
        {
            item.name = fldName.Get();
            item.prName = fldPrName.Get();
            item.hsnSac = fldHSN.Get();
            item.code = fldCode.Get();
            item.descr = fldDescr.Get();
            item.minQty = fldMinQty.Get();
            item.maxQty = fldMaxQty.Get();
            item.itemType = fldType.GetInt();
            item.isServiceItem = fldIsServiceItem.Get() == 1;
            item.useBatches = fldUseBatches.Get();
            item.noAffectInv = !fldAffInv.Get();
            item.parent = fldParent.Get();
            item.gstApplicable = fldGstApplicable.Get() == 1 ? true : false;
            // Only in single-godown mode is the list rebuilt, as one "Main Godown" entry from the
            // two fields. With several godowns the list as left by the split dialog is kept.
            if (godownCount == 1)
            {
                opBalInfoList = new List<ItemOpAmtQtyInfo>();
                opBalInfoList.Add(new ItemOpAmtQtyInfo()
                {
                    godown = OLManager.Godowns.GetId("Main Godown"),
                    opbal = fldOpBal.Get(),
                    opval = fldOpVal.Get()
                }
                );
            }

            item.prUnit = fldPrUnit.Get();
            item.puDigits = fldDigits.Get();
            // Collects the values entered in the custom-field panel before the reminder and note
            // are read.
            fldCusFld.ReadValues();
            remind = fldRmdNote.GetReminderToAdd(out remindComment);
            item.note = fldRmdNote.note;
            salePrice = fldSalePrice.Get();
            purcPrice = fldPurcPrice.Get();
            item.inactive = isInavtive;
        }

        /// <summary>
        /// The two state buttons are handled here and only update the pending flag and button
        /// states. All other buttons go to the base form.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_set_active":
                    isInavtive = false;
                    EnaDisInactive();
                    break;
                case "b_set_inactive":
                    isInavtive=true;
                    EnaDisInactive();
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        /// <summary>
        /// Reads the values already entered before switching the panel to the newly chosen group,
        /// passing the same CusData.data.
        /// </summary>
        private void fldParent_aqValueChangedByUser()
        {
            fldCusFld.ReadValues();
            fldCusFld.SetContext(new CFContextId(5, fldParent.Get(), -1), CusData.data, null);
        }

        /// <summary>
        /// Marks fields with errors when digits fall outside 0–4 or when the minimum quantity
        /// exceeds the maximum.
        /// </summary>
        public override bool ValidateValues()
        {
            if (fldDigits.Get() < 0 || fldDigits.Get() > 4)
            {
                fldDigits.Error = Gartevex.Core.Common.StrTable.GetString("err_bad_dp");
            }
            if (fldMinQty.Get() > fldMaxQty.Get())
            {
                fldMinQty.Error = Gartevex.Core.Common.StrTable.GetString("err_minmaxqty");
                fldMaxQty.Error = Gartevex.Core.Common.StrTable.GetString("err_minmaxqty");
            }
            return true;
        }

        public override bool CanAcceptData()
        {
            // Under GST an empty UQC prompts the user. Answering yes opens the UQC editor, and
            // cancelling it blocks acceptance. Answering no lets the item be accepted without a
            // UQC.
            if (CompSettingManager.settings.IsIndiaGST == true && item.uqc == "")
            {
                if (MsgBox.Show("y_no_uqc") == Gartevex.Core.UIProvider.MessageResponce.yes)
                {
                    if(EditUQC()==false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void cmdViewSaleTax_Click(object sender, EventArgs e)
        {
        }

        private void cmdViewPurcTax_Click(object sender, EventArgs e)
        {
        }

        private void cmdOtherUnits_Click(object sender, EventArgs e)
        {
            // Copies the primary unit typed so far into the item, so the dialog sees the current
            // text and not the saved one.
            item.prUnit = fldPrUnit.Get();
            frmOtherUnits dlg = new frmOtherUnits(item, units);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                units = dlg.result_units;
            }
            UpdateOtherUnits();
        }

        private void cmdOpBalVal_Click(object sender, EventArgs e)
        {
            // The split dialog receives the list and the current digits. After OK the totals are
            // recomputed from this same field, which is not reassigned here.
            frmItemOpGodownSplit dlg = new frmItemOpGodownSplit(opBalInfoList, fldDigits.Get());
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ShowOpeningBalVal();
            }
        }

        public override bool PreAcceptData()
        {
            // Single godown: if the typed quantity has more decimals than the field allows,
            // acceptance is refused. For example, 1.234 with 2 digits shows a truncation message
            // and refocuses the field.
            if (godownCount == 1)
            {
                if (fldOpBal.EnteredDp > fldOpBal.dp)
                {
                    MsgBox.Show("e_qty_truncate", fldPrUnit.Get(), fldOpBal.dp, fldOpBal.EnteredValue(), fldOpBal.EnteredDp);
                    fldOpBal.Focus();
                    return false;
                }
            }
            else
            {
                int dp = fldDigits.Get();
                CSVList errList = new CSVList();
                // Several godowns: every entry whose quantity has more decimals than the digits
                // setting is listed as "quantity (godown name)". For example, 2.25 with 1 digit
                // gives "2.25 (name)".
                foreach (ItemOpAmtQtyInfo o in opBalInfoList)
                {
                    if (o.opbal.ValueDP() > dp)
                    {
                        // Inside this branch the value's own decimal count is the larger, so the
                        // quantity is printed at full precision.
                        errList.Add(o.opbal.sQty((o.opbal.ValueDP() > dp) ? o.opbal.ValueDP() : dp) + " (" + OLManager.Godowns.GetName(o.godown) + ")");
                    }
                }
                if (errList.Count > 0)
                {
                    MsgBox.Show("e_qty_truncate_godown", fldDigits.Get(), errList.GetListString());
                    return false;
                }
            }
            // A non-empty code is checked against the database. It is rejected when it belongs to
            // a different item, and reuse by the same item is allowed.
            string s = fldCode.Get();
            if (!string.IsNullOrEmpty(s))
            {
                Guid idInDatabase = OLManager.Items.GetIdWithCodeFromDatabase(s);
                if (idInDatabase != Guid.Empty && idInDatabase != item.id)
                {
                    MsgBox.Show("e_dup_code", OLManager.Items.GetName(idInDatabase), s);
                    fldCode.Focus();
                    return false;
                }
            }
            int newDigits;
            // For an existing item the decimal digits may not go below the stored value, which is
            // checked again here because typing can bypass the change handler's reset.
            if (item.id != Guid.Empty)
            {
                newDigits = fldDigits.Get();
                if (newDigits < item.puDigits)
                {
                    MsgBox.Show("e_dp_no_decr", item.puDigits);
                    fldDigits.Focus();
                    return false;
                }

            }
            s = s.ToUpper();
            return base.PreAcceptData();
        }

        /// <summary>
        /// Clamps user input to 0–4. For an existing item stored with 2 digits, entering 1 shows a
        /// message and resets the field to 2, and entering 7 becomes 4.
        /// </summary>
        private void fldDigits_aqValueChangedByUser()
        {
            int newDigits = fldDigits.Get();
            if (newDigits < 0) newDigits = 0;
            if (newDigits > 4) newDigits = 4;
            if (item.id != Guid.Empty && newDigits < item.puDigits)
            {
                MsgBox.Show("e_dp_no_decr", item.puDigits);
                fldDigits.Focus();
                newDigits = item.puDigits;
            }
            fldDigits.Set(newDigits);
            fldDigits.SelectAll();
        }

        /// <summary>
        /// Runs on any change, including Set. It applies the same clamping silently and sets the
        /// single-godown quantity field to accept that many decimals.
        /// </summary>
        private void fldDigits_aqValueChanged()
        {
            int newDigits = fldDigits.Get();
            if (newDigits < 0) newDigits = 0;
            if (newDigits > 4) newDigits = 4;
            if (item.id != Guid.Empty && newDigits < item.puDigits)
            {
                newDigits = item.puDigits;
            }
            fldOpBal.SetDp(newDigits);
        }

        private void fldType_aqValueChanged()
        {
            // Type 0 shows the opening balance, min/max panel and the inventory checkbox. Any
            // other type hides them and clears the checkbox, so ReadData then stores noAffectInv
            // as true.
            panItemOnly.Visible = fldType.GetInt() == 0;
            fldAffInv.Visible = fldType.GetInt() == 0;
            if (fldType.GetInt() != 0)
            {
                fldAffInv.Set(false);
            }
        }

        private void UpdateGSTDerails()
        {
            // The tax panel is shown only when GST applicable is 1 (yes).
            if (fldGstApplicable.Get() == 1)
            {
                panGST.Visible = true;
            }
            else
            {
                panGST.Visible = false;
            }
        }
        private void fldGstApplicable_aqValueChanged()
        {
            UpdateGSTDerails();
        }

        private void cmdChangeGSTRates_Click(object sender, EventArgs e)
        {
            // Both dialogs receive the list itself. The display is refreshed after the dialog
            // closes whatever it returns.
            if (CompSettingManager.settings.IsIndiaGST == true)
            {
                frmGstRateList dlg = new frmGstRateList(GstRateList);
                dlg.ShowDialog();
                ShowGSTRates();
            }
            else
            {
                frmTaxGrpList dlg = new frmTaxGrpList(taxGroupList);
                dlg.ShowDialog();
                ShowGSTRates();
            }
        }

        private bool EditUQC()
        {
            // Seeds the dialog with the typed primary unit and the current UQC and ratio. On OK
            // both are written into the item and true is returned. Cancel leaves the item
            // unchanged and returns false.
            frmUQC dlg = new frmUQC(fldPrUnit.Get(), item.uqc, item.uqcratio);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                item.uqc = dlg.result_uqc;
                item.uqcratio = dlg.result_uqcratio;
                return true;
            }
            return false;
        }

        private void cmdUQC_Click(object sender, EventArgs e)
        {
            // The label is refreshed only when the UQC dialog was accepted.
            if (EditUQC() == true)
            {
                UpdateUQC();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and the base form is
            // always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldPurcPrice = new AqUAmt();
            this.fldSalePrice = new AqUAmt();
            this.fldOpBal = new AqSQty();
            this.fldName = new AqString();
            this.fldRmdNote = new pcRemdNote();
            this.fldDescr = new AqString();
            this.fldParent = new AqObjSearch();
            this.fldCusFld = new Engine.PanelFields.pfCusFields();
            this.acLabel3 = new acLabel();
            this.fldOpVal = new AqSAmt();
            this.fldPrUnit = new AqString();
            this.acLabel1 = new acLabel();
            this.acGroupBox1 = new acGroupBox();
            this.panUQC = new Panel();
            this.acLabel5 = new acLabel();
            this.cmdUQC = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblUQC = new Label();
            this.panOtherUnits = new Panel();
            this.lblUnits = new Label();
            this.cmdOtherUnits = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldDigits = new AqInteger();
            this.acLabel2 = new acLabel();
            this.acLabel4 = new acLabel();
            this.cmdOpBalVal = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panOpBalMultiGodown = new Panel();
            this.lblOpVal = new Label();
            this.lblOpBal = new Label();
            this.panOpBalSingleGodown = new Panel();
            this.fldCode = new AcBarcode();
            this.fldMinQty = new AqUAmt();
            this.fldMaxQty = new AqUAmt();
            this.panItemOnly = new Panel();
            this.fldType = new AqQComboBox();
            this.fldIsServiceItem = new Engine.Fields.AqRadioList();
            this.fldPrName = new AqString();
            this.fldHSN = new AqString();
            this.fldGstApplicable = new Engine.Fields.AqRadioList();
            this.panGST = new Panel();
            this.fldTaxDetails=new ucTaxDetails();
            this.cmdChangeGSTRates = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblTaxRates = new Label();
            this.fldUseBatches = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldAffInv = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.panUQC.SuspendLayout();
            this.panOtherUnits.SuspendLayout();
            this.panOpBalMultiGodown.SuspendLayout();
            this.panOpBalSingleGodown.SuspendLayout();
            this.panItemOnly.SuspendLayout();
            this.panGST.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(1039, 610);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAffInv);
            this.panCtrls.Controls.Add(this.fldUseBatches);
            this.panCtrls.Controls.Add(this.panGST);
            this.panCtrls.Controls.Add(this.fldGstApplicable);
            this.panCtrls.Controls.Add(this.fldIsServiceItem);
            this.panCtrls.Controls.Add(this.fldPrName);
            this.panCtrls.Controls.Add(this.fldType);
            this.panCtrls.Controls.Add(this.panItemOnly);
            this.panCtrls.Controls.Add(this.fldCode);
            this.panCtrls.Controls.Add(this.fldHSN);
            this.panCtrls.Controls.Add(this.fldRmdNote);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldSalePrice);
            this.panCtrls.Controls.Add(this.acGroupBox1);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldCusFld);
            this.panCtrls.Controls.Add(this.fldPurcPrice);
            this.panCtrls.Controls.Add(this.acLabel3);
            this.panCtrls.Controls.Add(this.fldParent);
            this.panCtrls.Size = new System.Drawing.Size(940, 602);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(948, 4);
            this.panButtons.Size = new System.Drawing.Size(87, 539);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(948, 547);
            this.panAnch.Size = new System.Drawing.Size(87, 59);
            // 
            // fldPurcPrice
            // 
            this.fldPurcPrice.aqStrID = "t_purc_price";
            this.fldPurcPrice.BackColor = System.Drawing.Color.Transparent;
            this.fldPurcPrice.Error = "";
            this.fldPurcPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPurcPrice.LableAlignID = null;
            this.fldPurcPrice.Location = new System.Drawing.Point(11, 190);
            this.fldPurcPrice.Margin = new System.Windows.Forms.Padding(1);
            this.fldPurcPrice.Name = "fldPurcPrice";
            this.fldPurcPrice.Size = new System.Drawing.Size(200, 31);
            this.fldPurcPrice.TabIndex = 6;
            // 
            // fldSalePrice
            // 
            this.fldSalePrice.aqStrID = "t_sale_price";
            this.fldSalePrice.BackColor = System.Drawing.Color.Transparent;
            this.fldSalePrice.Error = "";
            this.fldSalePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSalePrice.LableAlignID = null;
            this.fldSalePrice.Location = new System.Drawing.Point(213, 190);
            this.fldSalePrice.Margin = new System.Windows.Forms.Padding(1);
            this.fldSalePrice.Name = "fldSalePrice";
            this.fldSalePrice.Size = new System.Drawing.Size(165, 31);
            this.fldSalePrice.TabIndex = 5;
            // 
            // fldOpBal
            // 
            this.fldOpBal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.fldOpBal.aqLabelPos = Engine.Fields.LabelPos.None;
            this.fldOpBal.aqStrID = "t_opbal";
            this.fldOpBal.BackColor = System.Drawing.Color.Transparent;
            this.fldOpBal.Error = "";
            this.fldOpBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOpBal.LableAlignID = null;
            this.fldOpBal.Location = new System.Drawing.Point(4, 4);
            this.fldOpBal.Margin = new System.Windows.Forms.Padding(1);
            this.fldOpBal.Name = "fldOpBal";
            this.fldOpBal.Size = new System.Drawing.Size(192, 31);
            this.fldOpBal.TabIndex = 4;
            // 
            // fldName
            // 
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(11, 58);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(347, 31);
            this.fldName.TabIndex = 0;
            // 
            // fldRmdNote
            // 
            this.fldRmdNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldRmdNote.Location = new System.Drawing.Point(8, 548);
            this.fldRmdNote.Name = "fldRmdNote";
            this.fldRmdNote.Size = new System.Drawing.Size(718, 52);
            this.fldRmdNote.TabIndex = 122;
            this.fldRmdNote.TabStop = false;
            // 
            // fldDescr
            // 
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(11, 157);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(715, 31);
            this.fldDescr.TabIndex = 3;
            // 
            // fldParent
            // 
            this.fldParent.aqStrID = "t_parent";
            this.fldParent.BackColor = System.Drawing.Color.Transparent;
            this.fldParent.DataSource = "igroup";
            this.fldParent.Error = "";
            this.fldParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldParent.IsFieldRequired = true;
            this.fldParent.LableAlignID = "1";
            this.fldParent.Location = new System.Drawing.Point(11, 124);
            this.fldParent.Margin = new System.Windows.Forms.Padding(1);
            this.fldParent.Name = "fldParent";
            this.fldParent.Size = new System.Drawing.Size(347, 31);
            this.fldParent.TabIndex = 1;
            this.fldParent.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldParent_aqValueChangedByUser);
            // 
            // fldCusFld
            // 
            this.fldCusFld.Location = new System.Drawing.Point(732, 11);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(200, 586);
            this.fldCusFld.TabIndex = 8;
            // 
            // acLabel3
            // 
            this.acLabel3.aqStrID = "t_def_prlist";
            this.acLabel3.AutoSize = true;
            this.acLabel3.BackColor = System.Drawing.Color.Transparent;
            this.acLabel3.Location = new System.Drawing.Point(382, 198);
            this.acLabel3.Name = "acLabel3";
            this.acLabel3.Size = new System.Drawing.Size(107, 15);
            this.acLabel3.TabIndex = 7;
            this.acLabel3.Text = "(Default Price List)";
            // 
            // fldOpVal
            // 
            this.fldOpVal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.fldOpVal.aqLabelPos = Engine.Fields.LabelPos.None;
            this.fldOpVal.aqStrID = "ct_opval";
            this.fldOpVal.BackColor = System.Drawing.Color.Transparent;
            this.fldOpVal.Error = "";
            this.fldOpVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOpVal.LableAlignID = null;
            this.fldOpVal.Location = new System.Drawing.Point(6, 32);
            this.fldOpVal.Margin = new System.Windows.Forms.Padding(1);
            this.fldOpVal.Name = "fldOpVal";
            this.fldOpVal.Size = new System.Drawing.Size(190, 31);
            this.fldOpVal.TabIndex = 4;
            // 
            // fldPrUnit
            // 
            this.fldPrUnit.AqIsTrimed = true;
            this.fldPrUnit.aqStrID = "ct_prunit";
            this.fldPrUnit.BackColor = System.Drawing.Color.Transparent;
            this.fldPrUnit.Error = "";
            this.fldPrUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPrUnit.LableAlignID = null;
            this.fldPrUnit.Location = new System.Drawing.Point(9, 26);
            this.fldPrUnit.Margin = new System.Windows.Forms.Padding(1);
            this.fldPrUnit.MaxLength = 32767;
            this.fldPrUnit.Name = "fldPrUnit";
            this.fldPrUnit.Size = new System.Drawing.Size(277, 31);
            this.fldPrUnit.TabIndex = 0;
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "t_other_units";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(3, 2);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(68, 15);
            this.acLabel1.TabIndex = 123;
            this.acLabel1.Text = "Other Units";
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.aqStrID = "t_units";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.panUQC);
            this.acGroupBox1.Controls.Add(this.panOtherUnits);
            this.acGroupBox1.Controls.Add(this.fldDigits);
            this.acGroupBox1.Controls.Add(this.fldPrUnit);
            this.acGroupBox1.Location = new System.Drawing.Point(11, 229);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(396, 176);
            this.acGroupBox1.TabIndex = 124;
            this.acGroupBox1.Text = "Units";
            // 
            // panUQC
            // 
            this.panUQC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panUQC.Controls.Add(this.acLabel5);
            this.panUQC.Controls.Add(this.cmdUQC);
            this.panUQC.Controls.Add(this.lblUQC);
            this.panUQC.Location = new System.Drawing.Point(4, 138);
            this.panUQC.Name = "panUQC";
            this.panUQC.Size = new System.Drawing.Size(385, 33);
            this.panUQC.TabIndex = 128;
            // 
            // acLabel5
            // 
            this.acLabel5.aqStrID = "frmUQC";
            this.acLabel5.AutoSize = true;
            this.acLabel5.Location = new System.Drawing.Point(6, 8);
            this.acLabel5.Name = "acLabel5";
            this.acLabel5.Size = new System.Drawing.Size(126, 15);
            this.acLabel5.TabIndex = 126;
            this.acLabel5.Text = "Unique Quantity Code";
            // 
            // cmdUQC
            // 
            this.cmdUQC.aqStrID = "b_edit";
            this.cmdUQC.BackColor = System.Drawing.Color.Transparent;
            this.cmdUQC.FlatAppearance.BorderSize = 0;
            this.cmdUQC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUQC.Location = new System.Drawing.Point(319, 3);
            this.cmdUQC.Name = "cmdUQC";
            this.cmdUQC.Size = new System.Drawing.Size(61, 23);
            this.cmdUQC.TabIndex = 125;
            this.cmdUQC.TabStop = false;
            this.cmdUQC.Text = "Edit";
            this.cmdUQC.UseVisualStyleBackColor = true;
            this.cmdUQC.Click += new System.EventHandler(this.cmdUQC_Click);
            // 
            // lblUQC
            // 
            this.lblUQC.ForeColor = System.Drawing.Color.Blue;
            this.lblUQC.Location = new System.Drawing.Point(140, 6);
            this.lblUQC.Name = "lblUQC";
            this.lblUQC.Size = new System.Drawing.Size(170, 21);
            this.lblUQC.TabIndex = 124;
            this.lblUQC.Text = "label1";
            // 
            // panOtherUnits
            // 
            this.panOtherUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panOtherUnits.Controls.Add(this.acLabel1);
            this.panOtherUnits.Controls.Add(this.lblUnits);
            this.panOtherUnits.Controls.Add(this.cmdOtherUnits);
            this.panOtherUnits.Location = new System.Drawing.Point(4, 91);
            this.panOtherUnits.Name = "panOtherUnits";
            this.panOtherUnits.Size = new System.Drawing.Size(385, 44);
            this.panOtherUnits.TabIndex = 127;
            // 
            // lblUnits
            // 
            this.lblUnits.ForeColor = System.Drawing.Color.Blue;
            this.lblUnits.Location = new System.Drawing.Point(4, 18);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(309, 21);
            this.lblUnits.TabIndex = 124;
            this.lblUnits.Text = "label1";
            // 
            // cmdOtherUnits
            // 
            this.cmdOtherUnits.aqStrID = "b_edit";
            this.cmdOtherUnits.BackColor = System.Drawing.Color.Transparent;
            this.cmdOtherUnits.FlatAppearance.BorderSize = 0;
            this.cmdOtherUnits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOtherUnits.Location = new System.Drawing.Point(319, 14);
            this.cmdOtherUnits.Name = "cmdOtherUnits";
            this.cmdOtherUnits.Size = new System.Drawing.Size(61, 23);
            this.cmdOtherUnits.TabIndex = 125;
            this.cmdOtherUnits.TabStop = false;
            this.cmdOtherUnits.Text = "Edit";
            this.cmdOtherUnits.UseVisualStyleBackColor = true;
            this.cmdOtherUnits.Click += new System.EventHandler(this.cmdOtherUnits_Click);
            // 
            // fldDigits
            // 
            this.fldDigits.aqStrID = "t_numdigit";
            this.fldDigits.BackColor = System.Drawing.Color.Transparent;
            this.fldDigits.Error = "";
            this.fldDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDigits.LableAlignID = null;
            this.fldDigits.Location = new System.Drawing.Point(10, 54);
            this.fldDigits.Margin = new System.Windows.Forms.Padding(1);
            this.fldDigits.Name = "fldDigits";
            this.fldDigits.Size = new System.Drawing.Size(276, 31);
            this.fldDigits.TabIndex = 126;
            this.fldDigits.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDigits_aqValueChangedByUser);
            this.fldDigits.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDigits_aqValueChanged);
            // 
            // acLabel2
            // 
            this.acLabel2.aqStrID = "t_opbal";
            this.acLabel2.AutoSize = true;
            this.acLabel2.BackColor = System.Drawing.Color.Transparent;
            this.acLabel2.Location = new System.Drawing.Point(2, 11);
            this.acLabel2.Name = "acLabel2";
            this.acLabel2.Size = new System.Drawing.Size(102, 15);
            this.acLabel2.TabIndex = 125;
            this.acLabel2.Text = "Opening Balance";
            // 
            // acLabel4
            // 
            this.acLabel4.aqStrID = "ct_opval";
            this.acLabel4.AutoSize = true;
            this.acLabel4.BackColor = System.Drawing.Color.Transparent;
            this.acLabel4.Location = new System.Drawing.Point(2, 39);
            this.acLabel4.Name = "acLabel4";
            this.acLabel4.Size = new System.Drawing.Size(88, 15);
            this.acLabel4.TabIndex = 125;
            this.acLabel4.Text = "Opening Value";
            // 
            // cmdOpBalVal
            // 
            this.cmdOpBalVal.aqStrID = "t_change";
            this.cmdOpBalVal.BackColor = System.Drawing.Color.Transparent;
            this.cmdOpBalVal.FlatAppearance.BorderSize = 0;
            this.cmdOpBalVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOpBalVal.Location = new System.Drawing.Point(121, 8);
            this.cmdOpBalVal.Name = "cmdOpBalVal";
            this.cmdOpBalVal.Size = new System.Drawing.Size(72, 41);
            this.cmdOpBalVal.TabIndex = 125;
            this.cmdOpBalVal.Text = "Change";
            this.cmdOpBalVal.UseVisualStyleBackColor = true;
            this.cmdOpBalVal.Click += new System.EventHandler(this.cmdOpBalVal_Click);
            // 
            // panOpBalMultiGodown
            // 
            this.panOpBalMultiGodown.BackColor = System.Drawing.Color.Transparent;
            this.panOpBalMultiGodown.Controls.Add(this.lblOpVal);
            this.panOpBalMultiGodown.Controls.Add(this.cmdOpBalVal);
            this.panOpBalMultiGodown.Controls.Add(this.lblOpBal);
            this.panOpBalMultiGodown.Location = new System.Drawing.Point(111, 3);
            this.panOpBalMultiGodown.Name = "panOpBalMultiGodown";
            this.panOpBalMultiGodown.Size = new System.Drawing.Size(196, 57);
            this.panOpBalMultiGodown.TabIndex = 126;
            // 
            // lblOpVal
            // 
            this.lblOpVal.BackColor = System.Drawing.Color.Transparent;
            this.lblOpVal.Location = new System.Drawing.Point(7, 35);
            this.lblOpVal.Name = "lblOpVal";
            this.lblOpVal.Size = new System.Drawing.Size(108, 13);
            this.lblOpVal.TabIndex = 127;
            this.lblOpVal.Text = "label1";
            this.lblOpVal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOpBal
            // 
            this.lblOpBal.BackColor = System.Drawing.Color.Transparent;
            this.lblOpBal.Location = new System.Drawing.Point(3, 8);
            this.lblOpBal.Name = "lblOpBal";
            this.lblOpBal.Size = new System.Drawing.Size(112, 13);
            this.lblOpBal.TabIndex = 127;
            this.lblOpBal.Text = "label1";
            this.lblOpBal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panOpBalSingleGodown
            // 
            this.panOpBalSingleGodown.BackColor = System.Drawing.Color.Transparent;
            this.panOpBalSingleGodown.Controls.Add(this.fldOpBal);
            this.panOpBalSingleGodown.Controls.Add(this.fldOpVal);
            this.panOpBalSingleGodown.Location = new System.Drawing.Point(110, 3);
            this.panOpBalSingleGodown.Name = "panOpBalSingleGodown";
            this.panOpBalSingleGodown.Size = new System.Drawing.Size(197, 65);
            this.panOpBalSingleGodown.TabIndex = 126;
            // 
            // fldCode
            // 
            this.fldCode.aqStrID = "t_code";
            this.fldCode.BackColor = System.Drawing.Color.Transparent;
            this.fldCode.Error = "";
            this.fldCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCode.LableAlignID = "1";
            this.fldCode.Location = new System.Drawing.Point(11, 91);
            this.fldCode.Margin = new System.Windows.Forms.Padding(1);
            this.fldCode.MaxLength = 32767;
            this.fldCode.Name = "fldCode";
            this.fldCode.Size = new System.Drawing.Size(255, 31);
            this.fldCode.TabIndex = 0;
            // 
            // fldMinQty
            // 
            this.fldMinQty.aqStrID = "t_min_qty";
            this.fldMinQty.BackColor = System.Drawing.Color.Transparent;
            this.fldMinQty.Error = "";
            this.fldMinQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMinQty.LableAlignID = null;
            this.fldMinQty.Location = new System.Drawing.Point(1, 72);
            this.fldMinQty.Margin = new System.Windows.Forms.Padding(1);
            this.fldMinQty.Name = "fldMinQty";
            this.fldMinQty.Size = new System.Drawing.Size(194, 31);
            this.fldMinQty.TabIndex = 6;
            // 
            // fldMaxQty
            // 
            this.fldMaxQty.aqStrID = "t_max_qty";
            this.fldMaxQty.BackColor = System.Drawing.Color.Transparent;
            this.fldMaxQty.Error = "";
            this.fldMaxQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMaxQty.LableAlignID = null;
            this.fldMaxQty.Location = new System.Drawing.Point(197, 72);
            this.fldMaxQty.Margin = new System.Windows.Forms.Padding(1);
            this.fldMaxQty.Name = "fldMaxQty";
            this.fldMaxQty.Size = new System.Drawing.Size(187, 31);
            this.fldMaxQty.TabIndex = 6;
            // 
            // panItemOnly
            // 
            this.panItemOnly.BackColor = System.Drawing.Color.Transparent;
            this.panItemOnly.Controls.Add(this.panOpBalMultiGodown);
            this.panItemOnly.Controls.Add(this.acLabel2);
            this.panItemOnly.Controls.Add(this.fldMinQty);
            this.panItemOnly.Controls.Add(this.panOpBalSingleGodown);
            this.panItemOnly.Controls.Add(this.fldMaxQty);
            this.panItemOnly.Controls.Add(this.acLabel4);
            this.panItemOnly.Location = new System.Drawing.Point(11, 413);
            this.panItemOnly.Name = "panItemOnly";
            this.panItemOnly.Size = new System.Drawing.Size(396, 107);
            this.panItemOnly.TabIndex = 128;
            // 
            // fldType
            // 
            this.fldType.aqStrID = "t_item_type";
            this.fldType.BackColor = System.Drawing.Color.Transparent;
            this.fldType.DataSource = null;
            this.fldType.Error = "";
            this.fldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldType.IsFieldRequired = true;
            this.fldType.LableAlignID = "1";
            this.fldType.Location = new System.Drawing.Point(11, 11);
            this.fldType.Margin = new System.Windows.Forms.Padding(1);
            this.fldType.Name = "fldType";
            this.fldType.Size = new System.Drawing.Size(247, 33);
            this.fldType.TabIndex = 129;
            this.fldType.TabStop = false;
            this.fldType.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldType_aqValueChanged);
            // 
            // fldIsServiceItem
            // 
            this.fldIsServiceItem.aqButtons = "t_goods|t_service";
            this.fldIsServiceItem.aqStrID = "ct_supp";
            this.fldIsServiceItem.BackColor = System.Drawing.Color.Transparent;
            this.fldIsServiceItem.Error = "";
            this.fldIsServiceItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldIsServiceItem.LableAlignID = "2";
            this.fldIsServiceItem.Location = new System.Drawing.Point(378, 92);
            this.fldIsServiceItem.Margin = new System.Windows.Forms.Padding(0);
            this.fldIsServiceItem.Name = "fldIsServiceItem";
            this.fldIsServiceItem.Size = new System.Drawing.Size(348, 31);
            this.fldIsServiceItem.TabIndex = 131;
            // 
            // fldPrName
            // 
            this.fldPrName.aqStrID = "ct_pr_name";
            this.fldPrName.BackColor = System.Drawing.Color.Transparent;
            this.fldPrName.Error = "";
            this.fldPrName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPrName.LableAlignID = "2";
            this.fldPrName.Location = new System.Drawing.Point(378, 58);
            this.fldPrName.Margin = new System.Windows.Forms.Padding(0);
            this.fldPrName.MaxLength = 32767;
            this.fldPrName.Name = "fldPrName";
            this.fldPrName.Size = new System.Drawing.Size(348, 31);
            this.fldPrName.TabIndex = 130;
            // 
            // fldHSN
            // 
            this.fldHSN.AqIsTrimed = true;
            this.fldHSN.aqStrID = "ct_hsn";
            this.fldHSN.BackColor = System.Drawing.Color.Transparent;
            this.fldHSN.Error = "";
            this.fldHSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldHSN.LableAlignID = "2";
            this.fldHSN.Location = new System.Drawing.Point(381, 124);
            this.fldHSN.Margin = new System.Windows.Forms.Padding(1);
            this.fldHSN.MaxLength = 32767;
            this.fldHSN.Name = "fldHSN";
            this.fldHSN.Size = new System.Drawing.Size(305, 31);
            this.fldHSN.TabIndex = 0;
            // 
            // fldGstApplicable
            // 
            this.fldGstApplicable.aqButtons = "t_no|t_yes";
            this.fldGstApplicable.aqStrID = "t_has_tax";
            this.fldGstApplicable.BackColor = System.Drawing.Color.Transparent;
            this.fldGstApplicable.Error = "";
            this.fldGstApplicable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGstApplicable.LableAlignID = null;
            this.fldGstApplicable.Location = new System.Drawing.Point(413, 229);
            this.fldGstApplicable.Margin = new System.Windows.Forms.Padding(0);
            this.fldGstApplicable.Name = "fldGstApplicable";
            this.fldGstApplicable.Size = new System.Drawing.Size(280, 34);
            this.fldGstApplicable.TabIndex = 132;
            this.fldGstApplicable.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldGstApplicable_aqValueChanged);
            // 
            // panGST
            // 
            this.panGST.BackColor = System.Drawing.Color.Transparent;
            this.panGST.Controls.Add(this.fldTaxDetails);
            this.panGST.Controls.Add(this.cmdChangeGSTRates);
            this.panGST.Controls.Add(this.lblTaxRates);
            this.panGST.Location = new System.Drawing.Point(413, 260);
            this.panGST.Name = "panGST";
            this.panGST.Size = new System.Drawing.Size(312, 238);
            this.panGST.TabIndex = 133;
            // 
            // fldTaxDetails
            // 
            this.fldTaxDetails.Location = new System.Drawing.Point(7, 36);
            this.fldTaxDetails.Name = "fldTaxDetails";
            this.fldTaxDetails.Size = new System.Drawing.Size(277, 77);
            this.fldTaxDetails.TabIndex = 129;
            // 
            // cmdChangeGSTRates
            // 
            this.cmdChangeGSTRates.aqStrID = "t_change";
            this.cmdChangeGSTRates.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeGSTRates.FlatAppearance.BorderSize = 0;
            this.cmdChangeGSTRates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeGSTRates.Location = new System.Drawing.Point(209, 5);
            this.cmdChangeGSTRates.Name = "cmdChangeGSTRates";
            this.cmdChangeGSTRates.Size = new System.Drawing.Size(75, 25);
            this.cmdChangeGSTRates.TabIndex = 128;
            this.cmdChangeGSTRates.Text = "Change";
            this.cmdChangeGSTRates.UseVisualStyleBackColor = true;
            this.cmdChangeGSTRates.Click += new System.EventHandler(this.cmdChangeGSTRates_Click);
            // 
            // lblTaxRates
            // 
            this.lblTaxRates.AutoSize = true;
            this.lblTaxRates.Location = new System.Drawing.Point(10, 8);
            this.lblTaxRates.Name = "lblTaxRates";
            this.lblTaxRates.Size = new System.Drawing.Size(60, 15);
            this.lblTaxRates.TabIndex = 126;
            this.lblTaxRates.Text = "Gst Rates";
            // 
            // fldUseBatches
            // 
            this.fldUseBatches.aqStrID = "t_use_btch";
            this.fldUseBatches.BackColor = System.Drawing.Color.Transparent;
            this.fldUseBatches.Error = "";
            this.fldUseBatches.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldUseBatches.LableAlignID = null;
            this.fldUseBatches.Location = new System.Drawing.Point(508, 189);
            this.fldUseBatches.Margin = new System.Windows.Forms.Padding(0);
            this.fldUseBatches.Name = "fldUseBatches";
            this.fldUseBatches.Size = new System.Drawing.Size(189, 29);
            this.fldUseBatches.TabIndex = 134;
            // 
            // fldAffInv
            // 
            this.fldAffInv.aqStrID = "t_aff_inv";
            this.fldAffInv.BackColor = System.Drawing.Color.Transparent;
            this.fldAffInv.Error = "";
            this.fldAffInv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAffInv.LableAlignID = null;
            this.fldAffInv.Location = new System.Drawing.Point(536, 11);
            this.fldAffInv.Margin = new System.Windows.Forms.Padding(0);
            this.fldAffInv.Name = "fldAffInv";
            this.fldAffInv.Size = new System.Drawing.Size(189, 29);
            this.fldAffInv.TabIndex = 134;
            this.fldAffInv.TabStop = false;
            // 
            // frmItemInfo
            // 
            this.aqButtons = "b_ok|b_cancel|||b_set_active|b_set_inactive";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1039, 649);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmItemInfo";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.acGroupBox1.ResumeLayout(false);
            this.panUQC.ResumeLayout(false);
            this.panUQC.PerformLayout();
            this.panOtherUnits.ResumeLayout(false);
            this.panOtherUnits.PerformLayout();
            this.panOpBalMultiGodown.ResumeLayout(false);
            this.panOpBalSingleGodown.ResumeLayout(false);
            this.panItemOnly.ResumeLayout(false);
            this.panItemOnly.PerformLayout();
            this.panGST.ResumeLayout(false);
            this.panGST.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
