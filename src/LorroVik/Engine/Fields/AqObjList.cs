/*
 * A picker field whose value is one Guid chosen from an object list that the DataSource setter
 * fetches by name from OLManager. Typing in the text box or entering it runs SearchAndFillList.
 * That method finds the matching objects, sets the value to the id it gets back, refills the list
 * box and selects the current object. Arrow and page keys move the list selection and set the
 * value from the selected item's text. The details button opens a grid form found by type name. No
 * search runs until FldSetDefaultValue sets IsValueSet, and a search needs DataSource set first,
 * because objList is null until then.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqObjList : BaseField
    {
        /// <summary>
        /// Backing delegate for aqDoubleClick. lb_DoubleClick invokes it with the current Guid.
        /// </summary>
        ItemDoubleClicked fv;
        public event ItemDoubleClicked aqDoubleClick
        {
            add { fv += value; }
            remove { fv -= value;}
        }

        string dataSource;
        /// <summary>
        /// listData and objList hold the same object cast to two interfaces. In design mode neither
        /// is assigned, so both stay null.
        /// </summary>
        public string DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (!DesignMode)
                {
                    listData = (IGridData)OLManager.GetObjList(dataSource);
                    objList = (IObjList)listData;
                }
            }
        }

        IGridData listData;
        IObjList objList;

        /// <summary>
        /// Passed to objList.Enable before every search and to the details form. The constructor
        /// defaults it to all.
        /// </summary>
        public SelectionCriteria sc;

        /// <summary>
        /// Gate for SearchAndFillList. Until FldSetDefaultValue sets it, typing, entering the box
        /// and Load fill nothing.
        /// </summary>
        bool IsValueSet;

        private IContainer components;
        private ListBox lb;
        private acButton cmdDetails;
        private acTextBox textbox;

        public AqObjList()
        {
            InitializeComponent();
            sc = SelectionCriteria.all;
        }

        private void AqObjSearch_Load(object sender, EventArgs e)
        {
            FldLostFocus += new FocusChanged(ObjSearchLostFocus);
            SearchAndFillList();
        }

        /// <summary>
        /// Writing the selected text back can start another search through textbox_TextChanged.
        /// </summary>
        void ObjSearchLostFocus(BaseField fld)
        {
            if (lb.SelectedIndex != -1)
                textbox.Text = lb.Items[lb.SelectedIndex].ToString();
        }

        /// <summary>
        /// The inactive and deleted flags are read by reflection from public bool fields on
        /// objList.objType, not on the item's own type. Text colour goes by precedence: inactive
        /// gray, then deleted red, then selected white, else black. A selected inactive item is
        /// drawn gray on dark blue.
        /// </summary>
        private void lb_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < lb.Items.Count)
            {
                Type itemtype = lb.Items[e.Index].GetType();
                bool inactive = false;
                bool deleted = false;
                if (itemtype != null)
                {
                    System.Reflection.FieldInfo fieldInfo = objList.objType.GetField("inactive");
                    if (fieldInfo != null)
                        inactive = (bool)fieldInfo.GetValue(lb.Items[e.Index]);
                    fieldInfo = objList.objType.GetField("deleted");
                    if (fieldInfo != null)
                        deleted = (bool)fieldInfo.GetValue(lb.Items[e.Index]);
                }
                e.Graphics.FillRectangle((e.State & DrawItemState.Selected) > 0 ? Brushes.DarkBlue : (inactive ? Brushes.LightGray : Brushes.White), e.Bounds);
                e.Graphics.DrawString(lb.Items[e.Index].ToString(), lb.Font,
                    (inactive ? Brushes.Gray : (deleted ? Brushes.Red : (e.State & DrawItemState.Selected) > 0 ? Brushes.White : Brushes.Black)),
                    (RectangleF)e.Bounds);
            }
        }

        private void lb_Click(object sender, EventArgs e)
        {
            if (lb.SelectedIndex != -1)
                textbox.Text = lb.Items[lb.SelectedIndex].ToString();
        }

        /// <summary>
        /// The current value is overwritten with auxId, the id FindMatchingList gives for the text,
        /// so typing alone changes the value. ValueChanged is raised at most once, after the list
        /// is rebuilt, and only if the id differs from oldId captured at the start.
        /// </summary>
        private void SearchAndFillList()
        {
            if (!IsValueSet || DesignMode) return;

            int i;
            IList dataList;
            Guid auxId;
            object obj;
            // GetValue is unboxed to Guid here and in every other method, so the stored value must
            // be a Guid.
            Guid oldId = (Guid)GetValue();

            objList.Enable(sc);

            ComboSearchCondition cond = new ComboSearchCondition(textbox.Text);
            objList.Sort(cond, new int[] { -2, -4, 0, -1 }, new bool[] { false, false, false, false });
            
            dataList = objList.FindMatchingList(cond, textbox.Text, out auxId);
            Set(auxId);

            lb.Items.Clear();

            lb.BeginUpdate();
            for (i = 0; i < dataList.Count; i++)
                lb.Items.Add(dataList[i]);

            // select the right item
            if ((Guid)GetValue() != Guid.Empty)
            {
                // IndexOf gives -1 when the current object is not among the matches, which leaves
                // nothing selected.
                obj = objList.gcGet((Guid)GetValue());
                lb.SelectedIndex = lb.Items.IndexOf(obj);
            }
            lb.EndUpdate();

            if ((Guid)GetValue() != oldId)
                ValueChanged();
        }

        /// <summary>
        /// Set by typing so that ShowDisplayValue, after replacing the text with the object's name,
        /// puts the caret at the end. It is cleared after one use.
        /// </summary>
        bool KeepCursorAtEnd;
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            // While isSettingValue is set, text written into the box does not start a new search.
            if(isSettingValue)
                return;
            KeepCursorAtEnd = true;
            SearchAndFillList();
        }

        private void textbox_Enter(object sender, EventArgs e)
        {
            SearchAndFillList();
        }

        /// <summary>
        /// Any selected item's text is copied into the box first, and that copy may itself run a
        /// search.
        /// </summary>
        private void cmdDetails_Click(object sender, EventArgs e)
        {
            if (lb.SelectedIndex != -1)
                textbox.Text = lb.Items[lb.SelectedIndex].ToString();

            ObjListForm objForm;
            // The details form is found by naming convention, e.g. ObjName "Item" gives
            // Gartevex.LorroVik.Forms.ObjList.frmItemGrid. If no such type is found, the button
            // only copies the list text.
            string objListForm = "frm" + objList.ObjName + "Grid";
            Type t = Type.GetType("Gartevex.LorroVik.Forms.ObjList." + objListForm);
            if (t != null)
            {
                // The form gets the details mode, the current Guid and sc. On OK, isInEditMode is
                // false while the new value is applied and focus returns, then it is set to true
                // whatever it was before.
                objForm = (ObjListForm)Activator.CreateInstance(t, ObjListMode.fld_details, (Guid)GetValue(), sc);
                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    isInEditMode = false;
                    SetNewValue(objForm.selectedValue);
                    textbox.Focus();
                    isInEditMode = true;
                }
            }
        }

        /// <summary>
        /// Does nothing when the id is unchanged. Otherwise it stores the id, raises ValueChanged
        /// and selects all text.
        /// </summary>
        void SetNewValue(Guid id)
        {
            Guid oldId = (Guid)GetValue();
            if (id != oldId)
            {
                Set(id);
                ValueChanged();
                textbox.SelectAll();
            }
        }

        /// <summary>
        /// A page step is visible rows minus one. With Height 236 and ItemHeight 17 that is 236/17
        /// = 13 rows, a step of 12, so PageDown from index 3 goes to 15, clamped to Count-1. Down
        /// with nothing selected goes to index 0. The new value is looked up by display name
        /// through GetId. The four handled keys return true even at the list edge, so they never
        /// reach the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool status = true;
            int index;
            switch (keyData)
            {
                case Keys.Down:
                case Keys.Next:
                    if (lb.SelectedIndex < (lb.Items.Count - 1))
                    {
                        if (keyData == Keys.Next)
                        {
                            index = lb.SelectedIndex + (int)(lb.Height / lb.ItemHeight) - 1;
                            if (index > (lb.Items.Count - 1))
                                index = lb.Items.Count - 1;
                            lb.SelectedIndex = index;
                        }
                        else
                            lb.SelectedIndex = lb.SelectedIndex + 1;
                        SetNewValue(objList.GetId(lb.SelectedItem.ToString()));
                    }
                    break;

                case Keys.Up:
                case Keys.Prior:
                    if (lb.SelectedIndex > 0)
                    {
                        if (keyData == Keys.Prior)
                        {
                            index = lb.SelectedIndex - (int)(lb.Height / lb.ItemHeight) + 1;
                            if (index < 0)
                                index = 0;
                            lb.SelectedIndex = index;
                        }
                        else
                            lb.SelectedIndex = lb.SelectedIndex - 1;
                        SetNewValue(objList.GetId(lb.SelectedItem.ToString()));
                    }
                    break;

                default:
                    status = false;
                    break;
            }
            return status || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens the IsValueSet gate and runs the first search with the current text.
        /// </summary>
        protected override void FldSetDefaultValue()
        {
            Set(Guid.Empty);
            IsValueSet = true;
            SearchAndFillList();
        }
        public override void Clear()
        {
            Set(Guid.Empty);
            // Emptying the text can itself start a search through textbox_TextChanged.
            textbox.Text = "";
        }
        /// <summary>
        /// A blank value leaves the text untouched, so text the user typed stays in the box.
        /// </summary>
        protected override void ShowDisplayValue()
        {
            if ((Guid)GetValue() != Guid.Empty)
            {
                textbox.Text = objList.GetName((Guid)GetValue());
                if (KeepCursorAtEnd)
                {
                    textbox.Select(textbox.Text.Length, 0);
                    KeepCursorAtEnd = false;
                }
            }
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            ValidateValue();
        }

        public override bool FldIsBlank()
        {
            return (Guid)GetValue() == Guid.Empty;

        }

        /// <summary>
        /// Every Set, including the one inside each search, validates the value again.
        /// </summary>
        public void Set(Guid val)
        {
            SetValue(val);
            ValidateValue();
        }

        /// <summary>
        /// Two errors can be set. Text with no matching id gives err_invalid_fld and leaves the
        /// background white. A known id that is marked deleted gives err_del_fld with a red
        /// background.
        /// </summary>
        void ValidateValue()
        {
            if (FldIsBlank() && textbox.Text.Trim() != "")
                Error = string.Format(StrTable.GetString("err_invalid_fld"), label.Text);
            if (objList.gcGet((Guid)GetValue()) != null)
            {
                if (objList.IsDeleted((Guid)GetValue()))
                {
                    Error = string.Format(StrTable.GetString("err_del_fld"), label.Text, objList.GetName((Guid)GetValue()));
                    textbox.BackColor = Color.Red;
                    return;
                }
            }
            textbox.BackColor = Color.White;
        }

        public Guid Get()
        {
            return (Guid)GetValue();
        }

        /// <summary>
        /// Raises aqDoubleClick only for a non-blank value.
        /// </summary>
        void lb_DoubleClick(object sender, EventArgs e)
        {
            if (!FldIsBlank())
                if (fv != null)
                    fv((Guid)GetValue());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list is owner-drawn at a fixed height of 17, so lb_DrawItem does all painting, and
        /// ProcessCmdKey uses that height for page steps.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb = new ListBox();
            this.cmdDetails = new acButton();
            this.textbox = new acTextBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.cmdDetails);
            this.panControl.Controls.Add(this.textbox);
            this.panControl.Controls.Add(this.lb);
            this.panControl.Size = new Size(251, 261);
            // 
            // lb
            // 
            this.lb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lb.BorderStyle = BorderStyle.FixedSingle;
            this.lb.DrawMode = DrawMode.OwnerDrawFixed;
            this.lb.FormattingEnabled = true;
            this.lb.IntegralHeight = false;
            this.lb.ItemHeight = 17;
            this.lb.Location = new Point(0, 22);
            this.lb.Name = "lb";
            this.lb.Size = new Size(251, 236);
            this.lb.TabIndex = 4;
            this.lb.TabStop = false;
            this.lb.DrawItem += new DrawItemEventHandler(this.lb_DrawItem);
            this.lb.DoubleClick += new EventHandler(this.lb_DoubleClick);
            this.lb.Click += new EventHandler(this.lb_Click);
            // 
            // cmdDetails
            // 
            this.cmdDetails.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdDetails.aqStrID = null;
            this.cmdDetails.BackColor = Color.Lavender;
            this.cmdDetails.FlatAppearance.BorderSize = 0;
            this.cmdDetails.FlatStyle = FlatStyle.Flat;
            this.cmdDetails.Image = Gartevex.Properties.Resources.iDetails;
            this.cmdDetails.Location = new Point(231, 0);
            this.cmdDetails.Name = "cmdDetails";
            this.cmdDetails.Size = new Size(20, 20);
            this.cmdDetails.TabIndex = 6;
            this.cmdDetails.TabStop = false;
            this.cmdDetails.Text = "<NULL>";
            this.cmdDetails.UseVisualStyleBackColor = true;
            this.cmdDetails.Click += new EventHandler(this.cmdDetails_Click);
            // 
            // textbox
            // 
            this.textbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textbox.BorderStyle = BorderStyle.FixedSingle;
            this.textbox.Location = new Point(0, 0);
            this.textbox.Name = "textbox";
            this.textbox.Size = new Size(232, 21);
            this.textbox.TabIndex = 5;
            this.textbox.TextChanged += new EventHandler(this.textbox_TextChanged);
            this.textbox.Enter += new EventHandler(this.textbox_Enter);
            // 
            // AqObjList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "AqObjList";
            this.Size = new Size(313, 262);
            this.Load += new EventHandler(this.AqObjSearch_Load);
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
