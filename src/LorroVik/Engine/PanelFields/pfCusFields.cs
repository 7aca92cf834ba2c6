/*
 * Shows the custom fields configured for a context as a column of editor controls and moves their
 * values between those controls and a dictionary keyed by field Guid. SetContext stores the
 * context, the value dictionary and the hidden-field list, then CreateFields builds one editor per
 * visible, viewable field, choosing the control class from the field definition's type and loading
 * its stored text. ReadValues writes each editor's current value back into that same dictionary as
 * a string. Both title-bar buttons snapshot the values into a fresh dictionary, open a dialog,
 * rebuild the fields on OK and then point data back at the original dictionary.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using Gartevex.LorroVik.Forms.CusFld;
using System.ComponentModel;
using System;
using Gartevex.Properties;
using System.Drawing;

namespace Gartevex.LorroVik.Engine.PanelFields {
    public class pfCusFields : UserControl, IControlArranger, IDynamicControlCreator {
        /// <summary>
        /// Holds the reference passed to SetContext, not a copy, so ReadValues updates the caller's
        /// dictionary.
        /// </summary>
        Dictionary<Guid, string> data;
        CFContextId context;
        public List<BaseField> fldList;
        /// <summary>
        /// Backing delegate for aqValueChangedByUser; every field's change event reaches it through
        /// fld_aqValueChangedByUser.
        /// </summary>
        ValueChanged valueChangedByUser;
        FocusChanged FldGotFocus;
        FocusChanged FldLostFocus;
        FocusChanged StatusChanged;

        private List<Guid> hiddenFields;

        private IContainer components;
        private Panel panTitle;
        private Button cmdCFDlgEdit;
        private Button cmdEdit;
        private Label label1;
        private FlowLayoutPanel panFields;

        public event ValueChanged aqValueChangedByUser {
            add { valueChangedByUser += value; }
            remove { valueChangedByUser -= value; }
        }

        /// <summary>
        /// Kept so that a rebuild after the dialog can disable the new fields again.
        /// </summary>
        bool isEnabled = true;

        [DefaultValue(false)]
        public bool aqIsInSeprateDialog { get; set; }

        public pfCusFields() {
            InitializeComponent();
            fldList = new List<BaseField>();
        }

        #region IControlArranger Members

        public void ArrangeControls() {
        }
        #endregion

        /// <summary>
        /// Fields are rebuilt at once, so the values in data at this moment become the displayed
        /// values, and SetCallbacks must already have been called.
        /// </summary>
        public void SetContext(CFContextId context, Dictionary<Guid, string> data, List<Guid> hiddenFields) {
            this.data = data;
            this.context = context;
            this.hiddenFields = hiddenFields;
            CreateFields();
            
        }

        /// <summary>
        /// Walks the control tree depth first, so nested controls inside a field also refresh their
        /// text.
        /// </summary>
        private void UpdateTextRec(Control ctrl) {
            if (ctrl is ITextUpdater) {
                ((ITextUpdater)ctrl).UpdateText();
            }
            if (ctrl.HasChildren) {
                foreach (Control child in ctrl.Controls) {
                    UpdateTextRec(child);
                }
            }
        }

        /// <summary>
        /// index points into cntxFldList, whose entry supplies the required flag, the Guid stored
        /// in Tag that ReadValues uses as the dictionary key, and the edit-permission check. The
        /// field is added to the panel and to fldList before that check, so a field the user may
        /// not edit still appears and is still read back.
        /// </summary>
        private void InitField(BaseField fld, CusFldDefInfo fldDef, List<CFContextInfo> cntxFldList, int index) {
            fld.aqLabelPos = LabelPos.Top;
            fld.SetDefaultValue();
            fld.Height = 44;
            fld.aqStrID = "@" + fldDef.name;
            fld.Name = "cusFld_" + fldDef.name;
            fld.Width = 160;
            fld.IsFieldRequired = cntxFldList[index].isRequired;
            fld.TabIndex = 601;
            fld.Tag = cntxFldList[index].cfId;
            // Routed through this control instead of adding valueChangedByUser directly, so
            // handlers subscribed to aqValueChangedByUser after the fields exist still receive
            // changes.
            fld.aqValueChangedByUser += new ValueChanged(fld_aqValueChangedByUser);
            fld.FldGotFocus += FldGotFocus;
            fld.FldLostFocus += FldLostFocus;
            fld.StatusChanged += StatusChanged;
            UpdateTextRec(fld);
            fld.ArrangeControls();
            fld.InitComplete();
            panFields.Controls.Add(fld);
            fldList.Add(fld);
            if (!OLManager.Users.access.CanEditCF(cntxFldList[index].cfId))
                fld.Disable("dm_no_field_access");
        }

        /// <summary>
        /// Clears both the panel and fldList first, so a repeat call replaces the fields rather
        /// than appending. Fields appear in the order GetCFList returns them; hidden fields, fields
        /// the user cannot view, and types with no case below are skipped.
        /// </summary>
        private void CreateFields() {
            CusFldDefInfo fldDef;
            BaseField fld;

            List<CFContextInfo> cntxFldList = OLManager.CFContexts.GetCFList(context.type, context.groupId, context.vouType);

            panFields.Controls.Clear();
            fldList.Clear();

            for (int i = 0; i < cntxFldList.Count; i++) {
                if (IsFieldHidden(cntxFldList[i].cfId)) continue;
                if (!OLManager.Users.access.CanViewCF(cntxFldList[i].cfId)) continue;
                
                fldDef = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(cntxFldList[i].cfId);
                fld = null;

                switch (fldDef.type) {
                    case ieCusFldType.list:
                        // allowNonlist selects an editable combo that accepts text outside the
                        // list; otherwise a list-only combo is used. Either gets the items only
                        // when lstitems is non-null.
                        if (fldDef.allowNonlist) {
                            fld = new AqEditCombo();
                            ((AqEditCombo)fld).MaxLength = 60;
                            if (fldDef.lstitems != null)
                                ((AqEditCombo)fld).DataSource = fldDef.lstitems.items;
                        }
                        else {
                            fld = new AqListCombo();
                            if (fldDef.lstitems != null)
                                ((AqListCombo)fld).DataSource = fldDef.lstitems.items;
                        }
                        break;
                    case ieCusFldType.str:
                        // A string field with a history list becomes an editable combo offering
                        // those entries; without one it is a plain text box. Both are capped at 60
                        // characters.
                        if (fldDef.history == null) {
                            fld = new AqString();
                            ((AqString)fld).MaxLength = 60;
                        }
                        else {
                            fld = new AqEditCombo();
                            ((AqEditCombo)fld).MaxLength = 60;
                            ((AqEditCombo)fld).DataSource = fldDef.history.items;
                        }
                        break;
                    case ieCusFldType.samt:
                        fld = new AqSAmt();
                        break;
                    case ieCusFldType.uamt:
                        fld = new AqUAmt();
                        break;
                    // Each fraction type gets its own SetDp setting, from 0 here up to 4 for
                    // fract4.
                    case ieCusFldType.fract0:
                        fld = new AcFract();
                        ((AcFract)fld).SetDp(0);
                        break;
                    case ieCusFldType.fract1:
                        fld = new AcFract();
                        ((AcFract)fld).SetDp(1);
                        break;
                    case ieCusFldType.fract2:
                        fld = new AcFract();
                        ((AcFract)fld).SetDp(2);
                        break;
                    case ieCusFldType.fract3:
                        fld = new AcFract();
                        ((AcFract)fld).SetDp(3);
                        break;
                    case ieCusFldType.fract4:
                        fld = new AcFract();
                        ((AcFract)fld).SetDp(4);
                        break;
                    case ieCusFldType.num:
                        fld = new AqInteger();
                        break;
                    case ieCusFldType.date:
                        fld = new AqDate();
                        ((AqDate)fld).IsNonAccounting = true;
                        break;
                    case ieCusFldType.flag:
                        fld = new AqBoolean();
                        break;
                }
                // fld is still null for a type with no case above, and such a field is left out
                // entirely.
                if (fld != null) {
                    InitField(fld, fldDef, cntxFldList, i);
                    // Values are set after InitField, so they replace what SetDefaultValue put in.
                    // A missing key sets text fields to "" and date fields to DataBase.MinDate,
                    // while numeric and flag fields keep their default.
                    switch (fldDef.type) {
                        case ieCusFldType.list:
                            if (fldDef.allowNonlist)
                                ((AqEditCombo)fld).Set(data.ContainsKey(cntxFldList[i].cfId) ? data[cntxFldList[i].cfId] : "");
                            else
                                ((AqListCombo)fld).Set(data.ContainsKey(cntxFldList[i].cfId) ? data[cntxFldList[i].cfId] : "");
                            break;
                        case ieCusFldType.str:
                            if (fldDef.history == null)
                                ((AqString)fld).Set(data.ContainsKey(cntxFldList[i].cfId) ? data[cntxFldList[i].cfId] : "");
                            else
                                ((AqEditCombo)fld).Set(data.ContainsKey(cntxFldList[i].cfId) ? data[cntxFldList[i].cfId] : "");
                            break;
                        case ieCusFldType.samt:
                            decimal sAmt;
                            // The stored text is trimmed before parsing, so " 12.50 " loads as
                            // 12.50; text that fails to parse leaves the default.
                            if (data.ContainsKey(cntxFldList[i].cfId) && decimal.TryParse(data[cntxFldList[i].cfId].Trim(), out sAmt))
                                ((AqSAmt)fld).Set(sAmt);
                            break;
                        case ieCusFldType.uamt :
                            decimal uAmt;
                            if (data.ContainsKey(cntxFldList[i].cfId) && decimal.TryParse(data[cntxFldList[i].cfId].Trim(), out uAmt))
                                ((AqUAmt)fld).Set(uAmt);
                            break;
                        case ieCusFldType.fract0:
                        case ieCusFldType.fract1:
                        case ieCusFldType.fract2:
                        case ieCusFldType.fract3:
                        case ieCusFldType.fract4:
                            decimal fract;
                            if (data.ContainsKey(cntxFldList[i].cfId) && decimal.TryParse(data[cntxFldList[i].cfId].Trim(), out fract))
                                ((AcFract)fld).Set(fract);
                            break;
                        case ieCusFldType.num:
                            int int32;
                            // int.TryParse rejects text such as "3.5" or values outside the Int32
                            // range, which leaves the default.
                            if (data.ContainsKey(cntxFldList[i].cfId) && int.TryParse(data[cntxFldList[i].cfId].Trim(), out int32))
                                ((AqInteger)fld).Set(int32);
                            break;
                        case ieCusFldType.flag:
                            // After trimming, only "Yes" checks the box; null or any other text
                            // clears it. ReadValues writes back "Yes" or "No".
                            if (data.ContainsKey(cntxFldList[i].cfId)) {
                                if (data[cntxFldList[i].cfId] == null)
                                    ((AqBoolean)fld).Set(false);
                                else
                                    ((AqBoolean)fld).Set((data[cntxFldList[i].cfId].Trim() == "Yes"));
                            }
                            break;
                        case ieCusFldType.date:
                            // ReadValues writes dates back with Util.DateToStoreFmt.
                            if (data.ContainsKey(cntxFldList[i].cfId))
                                ((AqDate)fld).Set(Util.StoreFmtToDate(data[cntxFldList[i].cfId]));
                            else
                                ((AqDate)fld).Set(DataBase.MinDate);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A null list hides nothing; otherwise the list is scanned in full for a match.
        /// </summary>
        private bool IsFieldHidden(Guid id) {
            if (hiddenFields != null) {
                foreach (Guid h in hiddenFields) {
                    if (id == h)
                        return true;
                }
            }
            return false;
        }

        void fld_aqValueChangedByUser() {
            if (valueChangedByUser != null)
                valueChangedByUser();
        }

        /// <summary>
        /// Adds or overwrites one entry per built field, keyed by its Tag Guid, while entries for
        /// hidden or unviewable fields already in data are left untouched. The type tests run in
        /// this order, so a field class derived from a type tested earlier is handled by that
        /// earlier branch.
        /// </summary>
        public void ReadValues() {
            for (int i = 0; i < fldList.Count; i++) {
                if (fldList[i] is AqString) {
                    data[(Guid)fldList[i].Tag] = ((AqString)fldList[i]).Get();
                }
                else if (fldList[i] is AcFract) {
                    data[(Guid)fldList[i].Tag] = ((AcFract)fldList[i]).Get().ToString();
                }
                else if (fldList[i] is AqInteger) {
                    data[(Guid)fldList[i].Tag] = ((AqInteger)fldList[i]).Get().ToString();
                }
                else if (fldList[i] is AqListCombo) {
                    data[(Guid)fldList[i].Tag] = ((AqListCombo)fldList[i]).Get();
                }
                else if (fldList[i] is AqEditCombo) {
                    data[(Guid)fldList[i].Tag] = ((AqEditCombo)fldList[i]).Get();
                }
                else if (fldList[i] is AqSAmt) {
                    data[(Guid)fldList[i].Tag] = ((AqSAmt)fldList[i]).Get().ToString();
                }
                else if (fldList[i] is AqUAmt) {
                    data[(Guid)fldList[i].Tag] = ((AqUAmt)fldList[i]).Get().ToString();
                }
                else if (fldList[i] is AqDate) {
                    data[(Guid)fldList[i].Tag] = Util.DateToStoreFmt(((AqDate)fldList[i]).Get());
                }
                else if (fldList[i] is AqBoolean) {
                    data[(Guid)fldList[i].Tag] = (((AqBoolean)fldList[i]).Get()) ? "Yes" : "No";
                }

            }
        }

        /// <summary>
        /// ReadValues writes into the field data, so an empty dictionary swapped in first captures
        /// the current edits without touching the caller's dictionary. On OK, CreateFields rebuilds
        /// from that snapshot, so unsaved edits survive and fields new to the context get their
        /// defaults. data is then pointed back at the caller's dictionary for later ReadValues
        /// calls, whether or not OK was pressed.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e) {
            Dictionary<Guid, string> dataOld = data;
            data = new Dictionary<Guid, string>(); // dataOld always must have all fields.
            ReadValues();

            frmCfContext frm = new frmCfContext(context);
            if (frm.ShowDialog() == DialogResult.OK) {
                CreateFields();
            }
            data = dataOld;
        }

        /// <summary>
        /// Only cmdEdit is hidden and disabled; cmdCFDlgEdit stays usable and passes isEnabled on
        /// to its dialog.
        /// </summary>
        public void EnaDis(bool isEnabled) {
            cmdEdit.Visible = isEnabled;
            
            for (int i = 0; i < fldList.Count; i++) {
                fldList[i].Enabled = isEnabled;
            }

            cmdEdit.Enabled = isEnabled;
            this.isEnabled = isEnabled;
        }
        
        /// <summary>
        /// Same snapshot pattern as cmdEdit_Click, but the dialog receives the snapshot dictionary
        /// itself, so whatever it leaves there is what the rebuilt fields show. Rebuilt fields
        /// start enabled, which is why EnaDis(false) is applied again.
        /// </summary>
        private void cmdCFDlgEdit_Click(object sender, EventArgs e) {
            Dictionary<Guid, string> dataOld = data;
            data = new Dictionary<Guid, string>(); // dataOld always must have all fields.
            ReadValues();

            frmCFEditDialog frm = new frmCFEditDialog(context, data, isEnabled, hiddenFields);
            if (frm.ShowDialog() == DialogResult.OK) {
                CreateFields();
                if (!isEnabled)
                    EnaDis(false);
            }
            data = dataOld;
        }

        /// <summary>
        /// Inside a separate dialog the dialog button is hidden and the edit button takes its place
        /// at the right end of the title bar.
        /// </summary>
        private void pfCusFields_Load(object sender, EventArgs e) {
            if (aqIsInSeprateDialog) {
                cmdEdit.Left = cmdCFDlgEdit.Left;
                cmdCFDlgEdit.Visible = false;
            }
        }

        /// <summary>
        /// InitField copies these delegates onto each field as it is created, so they must be set
        /// before SetContext; fields already built keep the delegates they had.
        /// </summary>
        public void SetCallbacks(FocusChanged FldGotFocus, FocusChanged FldLostFocus, FocusChanged StatusChanged) {
            this.FldGotFocus = FldGotFocus;
            this.FldLostFocus = FldLostFocus;
            this.StatusChanged = StatusChanged;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panTitle = new Panel();
            this.cmdCFDlgEdit = new Button();
            this.cmdEdit = new Button();
            this.label1 = new Label();
            this.panFields = new FlowLayoutPanel();
            this.panTitle.SuspendLayout();
            this.SuspendLayout();
            this.panTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panTitle.BackColor = SystemColors.ControlDarkDark;
            this.panTitle.Controls.Add(this.cmdCFDlgEdit);
            this.panTitle.Controls.Add(this.cmdEdit);
            this.panTitle.Controls.Add(this.label1);
            this.panTitle.ForeColor = Color.White;
            this.panTitle.Location = new Point(0, 1);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new Size(161, 23);
            this.panTitle.TabIndex = 8;
            this.cmdCFDlgEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdCFDlgEdit.BackColor = Color.Transparent;
            this.cmdCFDlgEdit.FlatAppearance.BorderSize = 0;
            this.cmdCFDlgEdit.FlatStyle = FlatStyle.Flat;
            this.cmdCFDlgEdit.ForeColor = Color.White;
            this.cmdCFDlgEdit.Image = Resources.iGridEdit;
            this.cmdCFDlgEdit.Location = new Point(135, 2);
            this.cmdCFDlgEdit.Name = "cmdCFDlgEdit";
            this.cmdCFDlgEdit.Size = new Size(18, 18);
            this.cmdCFDlgEdit.TabIndex = 0;
            this.cmdCFDlgEdit.TabStop = false;
            this.cmdCFDlgEdit.UseVisualStyleBackColor = false;
            this.cmdCFDlgEdit.Click += new EventHandler(this.cmdCFDlgEdit_Click);
            this.cmdEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = FlatStyle.Flat;
            this.cmdEdit.Image = Resources.iEdit;
            this.cmdEdit.Location = new Point(111, 2);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new Size(18, 18);
            this.cmdEdit.TabIndex = 0;
            this.cmdEdit.TabStop = false;
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new EventHandler(this.cmdEdit_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Custom Fields :";
            this.panFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panFields.AutoScroll = true;
            this.panFields.Location = new Point(0, 24);
            this.panFields.Name = "panFields";
            this.panFields.Size = new Size(160, 168);
            this.panFields.TabIndex = 7;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panTitle);
            this.Controls.Add(this.panFields);
            this.Name = "pfCusFields";
            this.Size = new Size(161, 192);
            this.Load += new EventHandler(this.pfCusFields_Load);
            this.panTitle.ResumeLayout(false);
            this.panTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
