using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Engine.Fields
{
    /// <summary>
    /// Search field for one record of a master list (DataSource names the list: "account",
    /// "item", ...). Its value is the record's Guid. Typing shows, in a list dropped under the
    /// field, the records of the list enabled by the selection criteria (sc) whose names hold
    /// every typed word; those with a word starting as the first typed word come first. A name
    /// typed in full becomes the value at once; the arrow and page keys move through the list and
    /// take the record under the cursor; leaving the field takes the highlighted record. Text
    /// that names no record is an error; so is a deleted record. The button beside the text opens
    /// the list's own dialog to pick or make a record.
    /// </summary>
    public class AqObjSearch : BaseField
    {
        string dataSource;
        IObjList objList;
        public SelectionCriteria sc;
        bool IsValueSet;
        bool KeepCursorAtEnd;

        private acTextBox textbox;
        private acButton cmdDetails;
        private ListBox lb;
        private PopupWindow lstWindow;

        public AqObjSearch()
        {
            InitializeComponent();
            sc = SelectionCriteria.all;
            // lb is hosted by the popup, not by panControl, so it can drop below the field.
            lstWindow = new PopupWindow(lb);
        }

        [DefaultValue(null)]
        public string DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // objList stays null in the designer or with an empty DataSource. Most members
                // then return early.
                if (!DesignMode && !string.IsNullOrEmpty(value))
                    objList = OLManager.GetObjList(dataSource);
            }
        }

        /// <summary>
        /// The matches of the text under the selection criteria, in the list's search order (names
        /// with a word starting as the first typed word first), and the id of the record named
        /// exactly by the text (Guid.Empty when none).
        /// </summary>
        public IList Search(string text, out Guid id)
        {
            objList.Enable(sc);
            ComboSearchCondition cond = new ComboSearchCondition(text);
            objList.Sort(cond, new int[] { -2, -4, 0, -1 }, new bool[] { false, false, false, false });
            return objList.FindMatchingList(cond, text, out id);
        }

        void SearchAndFillList()
        {
            // IsValueSet is set only by FldSetDefaultValue, so no search runs before the default
            // value is set.
            if (!IsValueSet || DesignMode || objList == null) return;
            Guid oldId = (Guid)GetValue();
            Guid auxId;
            IList found = Search(textbox.Text, out auxId);
            // Text naming no record sets Guid.Empty, and CheckValue then reports the text as an
            // error.
            Set(auxId);
            lb.BeginUpdate();
            lb.Items.Clear();
            foreach (object o in found) lb.Items.Add(o);
            // Lists refilled after Clear have no selection. An exact name is highlighted.
            // Otherwise the first match is highlighted when text is non-blank. Blank text
            // highlights nothing, so leaving the field takes no record.
            if (auxId != Guid.Empty)
                lb.SelectedIndex = lb.Items.IndexOf(objList.gcGet(auxId));
            else if (lb.Items.Count > 0 && textbox.Text.Trim() != "")
                lb.SelectedIndex = 0;
            lb.EndUpdate();
            if ((Guid)GetValue() != oldId)
                ValueChanged();
        }

        void ShowList()
        {
            if (!textbox.Focused || lb.Items.Count == 0) return;
            Point p = PointToScreen(new Point(panControl.Left, panControl.Bottom));
            lstWindow.Width = panControl.Width;
            // At most 12 rows show. With ItemHeight 17, 20 matches give 12 * 17 + 4 = 208 pixels.
            lstWindow.Height = Math.Min(lb.Items.Count, 12) * lb.ItemHeight + 4;
            lstWindow.Show(p);
        }

        void CommitHighlighted()
        {
            // Setting the text raises TextChanged, which searches again and takes the exact name
            // as the value.
            if (lstWindow.Visible && lb.SelectedIndex != -1)
                textbox.Text = lb.Items[lb.SelectedIndex].ToString();
            lstWindow.Close();
        }

        private void textbox_TextChanged(object sender, EventArgs e)
        {
            // Text written while the field sets its own value starts no search.
            if (isSettingValue) return;
            // When the search finds a record, ShowDisplayValue rewrites the text and then puts the
            // cursor at its end.
            KeepCursorAtEnd = true;
            SearchAndFillList();
            ShowList();
        }

        private void textbox_Enter(object sender, EventArgs e)
        {
            SearchAndFillList();
        }

        void ObjSearchLostFocus(BaseField fld)
        {
            CommitHighlighted();
        }

        private void lb_Click(object sender, EventArgs e)
        {
            CommitHighlighted();
            textbox.Focus();
        }

        private void AqObjSearch_Load(object sender, EventArgs e)
        {
            FldLostFocus += new FocusChanged(ObjSearchLostFocus);
            Form f = FindForm();
            // The popup is a separate window, so it is closed when the form loses activation.
            if (f != null) f.Deactivate += (s, a) => lstWindow.Close();
        }

        void SetNewValue(Guid id)
        {
            Guid oldId = (Guid)GetValue();
            if (id != oldId)
            {
                Set(id);
                ValueChanged();
                // Selected so that the next typed key replaces the name.
                textbox.SelectAll();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int n = lb.Items.Count;
            // One page is the visible rows less one, at least 1: height 208 / 17 = 12 rows gives
            // 11.
            int page = Math.Max(1, lstWindow.Height / lb.ItemHeight - 1);
            int i = lb.SelectedIndex;
            switch (keyData)
            {
                // With no highlight (i = -1), Down and Up both go to row 0. With an empty list i
                // stays below 0 and nothing moves.
                case Keys.Down: i = Math.Min(n - 1, i + 1); break;
                case Keys.Next: i = Math.Min(n - 1, i + page); break;
                case Keys.Up: i = Math.Max(0, i - 1); break;
                case Keys.Prior: i = Math.Max(0, i - page); break;
                case Keys.Escape:
                    if (lstWindow.Visible) { lstWindow.Close(); return true; }
                    return base.ProcessCmdKey(ref msg, keyData);
                case Keys.Return:
                    if (lstWindow.Visible) { CommitHighlighted(); return true; }
                    return base.ProcessCmdKey(ref msg, keyData);
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // Arrow and page keys are consumed even when the highlight does not move.
            if (n > 0 && i >= 0 && i != lb.SelectedIndex)
            {
                lb.SelectedIndex = i;
                SetNewValue(objList.GetId(lb.SelectedItem.ToString()));
            }
            return true;
        }

        protected override void FldSetDefaultValue()
        {
            Set(Guid.Empty);
            IsValueSet = true;
        }

        public override void Clear()
        {
            Set(Guid.Empty);
            textbox.Text = "";
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        protected override void ShowDisplayValue()
        {
            if ((Guid)GetValue() != Guid.Empty && objList != null)
            {
                textbox.Text = objList.GetName((Guid)GetValue());
                if (KeepCursorAtEnd)
                {
                    textbox.Select(textbox.Text.Length, 0);
                    KeepCursorAtEnd = false;
                }
            }
            else if (!isInEditMode && !HasFocus && (Guid)GetValue() == Guid.Empty && Error == "")
                textbox.Text = "";
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            CheckValue();
        }

        public override bool FldIsBlank()
        {
            return (Guid)GetValue() == Guid.Empty;
        }

        public void Set(Guid val)
        {
            SetValue(val);
            CheckValue();
        }

        public Guid Get()
        {
            return (Guid)GetValue();
        }

        /// <summary>
        /// Non-blank text naming no record is an error, and so is a deleted record.
        /// </summary>
        void CheckValue()
        {
            if (objList == null) return;
            // Blank text with a blank value is no error here.
            if (FldIsBlank() && textbox.Text.Trim() != "")
                Error = string.Format(StrTable.GetString("err_invalid_fld"), label.Text);
            else if (!FldIsBlank() && objList.gcGet((Guid)GetValue()) != null && objList.IsDeleted((Guid)GetValue()))
            {
                Error = string.Format(StrTable.GetString("err_del_fld"), label.Text, objList.GetName((Guid)GetValue()));
                textbox.BackColor = Color.Red;
                // Returning keeps the red back color that the last line would reset.
                return;
            }
            textbox.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Whether the current record is among those the selection criteria enable.
        /// </summary>
        public bool IsCurValueEnabled()
        {
            if (objList == null || FldIsBlank()) return false;
            Guid id;
            objList.Enable(sc);
            // An empty condition matches every record the criteria enable.
            IList l = objList.FindMatchingList(new ComboSearchCondition(""), "", out id);
            return l.Contains(objList.gcGet((Guid)GetValue()));
        }

        /// <summary>
        /// Uses new selection criteria; the list is searched again with the text shown.
        /// </summary>
        public void SetFilter(SelectionCriteria sc)
        {
            this.sc = sc;
            SearchAndFillList();
            ValidateCurrentValue();
        }

        /// <summary>
        /// Checks the value against the list as it is now: a record the selection criteria do not
        /// enable is an error, as is a deleted one.
        /// </summary>
        public void ValidateCurrentValue()
        {
            // The old message is cleared first. A deleted record's message from CheckValue takes
            // precedence over the enabled check.
            Error = "";
            CheckValue();
            if (Error == "" && !FldIsBlank() && !IsCurValueEnabled())
                Error = string.Format(StrTable.GetString("err_invalid_fld"), label.Text);
        }

        private void cmdDetails_Click(object sender, EventArgs e)
        {
            if (objList == null) return;
            // Taking the highlighted record first lets the dialog open on it.
            CommitHighlighted();
            // The list's dialog is found by name, e.g. ObjName "Account" gives
            // Gartevex.LorroVik.Forms.ObjList.frmAccountGrid.
            Type t = Type.GetType("Gartevex.LorroVik.Forms.ObjList.frm" + objList.ObjName + "Grid");
            // With no such type the button does nothing. The type needs a constructor taking mode,
            // Guid and criteria.
            if (t == null) return;
            ObjListForm objForm = (ObjListForm)Activator.CreateInstance(t, ObjListMode.fld_details, (Guid)GetValue(), sc);
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                SetNewValue(objForm.selectedValue);
                textbox.Focus();
            }
        }

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = textbox.Height;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                lstWindow.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textbox = new acTextBox();
            this.cmdDetails = new acButton();
            this.lb = new ListBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            this.panControl.Controls.Add(this.cmdDetails);
            this.panControl.Controls.Add(this.textbox);
            this.textbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textbox.BorderStyle = BorderStyle.FixedSingle;
            this.textbox.Location = new Point(0, 0);
            this.textbox.Name = "textbox";
            this.textbox.Size = new Size(150, 21);
            this.textbox.TabIndex = 0;
            this.textbox.TextChanged += new EventHandler(this.textbox_TextChanged);
            this.textbox.Enter += new EventHandler(this.textbox_Enter);
            this.cmdDetails.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdDetails.aqStrID = "@";
            this.cmdDetails.Image = Gartevex.Properties.Resources.iDetails;
            this.cmdDetails.Location = new Point(150, 0);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new Size(20, 21);
            this.cmdDetails.TabStop = false;
            this.cmdDetails.Click += new EventHandler(this.cmdDetails_Click);
            this.lb.BorderStyle = BorderStyle.FixedSingle;
            this.lb.IntegralHeight = false;
            this.lb.ItemHeight = 17;
            this.lb.TabStop = false;
            this.lb.Size = new Size(170, 156);
            this.lb.Click += new EventHandler(this.lb_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "AqObjSearch";
            this.Load += new EventHandler(this.AqObjSearch_Load);
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
