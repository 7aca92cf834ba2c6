using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using System.Runtime.InteropServices;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class aqItemCode : BaseField, IMessageFilter
    {
        /// <summary>
        /// Win32 client-area mouse button-down message ids, matched in PreFilterMessage so a click
        /// elsewhere closes the popup.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        //Listens for a all Right mouse button down events
        private const int WM_RBUTTONDOWN = 0x0204;
        //Listens for a all Middle mouse button down events
        private const int WM_MBUTTONDOWN = 0x0207;
        /// <summary>
        /// Non-client (title bar, border) counterparts of the ids above.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0x0A1;
        private const int WM_NCRBUTTONDOWN = 0x0A4;
        private const int WM_NCMBUTTONDOWN = 0x0A7;

        /// <summary>
        /// True while the textbox shows and matches item codes, false for names. Call ModeChanged
        /// after changing it so the toggle button, caption and background colour follow.
        /// </summary>
        public bool isCodeMode = false;

        public SelectionCriteria sc = SelectionCriteria.all;
        /// <summary>
        /// Created in aqItemCode_Load, so it is null until the control loads. PreFilterMessage
        /// checks for that because the filter is registered in the constructor.
        /// </summary>
        PopupWindow lstWindow;
        ListBox lb;
        /// <summary>
        /// Set by typing and cleared by ShowDisplayValue, which then puts the caret after the
        /// rewritten text so typing can continue.
        /// </summary>
        bool KeepCursorAtEnd = false;

        public aqItemCode()
        {
            InitializeComponent();

            // Setup the list
            lb = new ListBox();
            // Owner drawing lets lb_DrawItem colour inactive items.
            lb.DrawMode = DrawMode.OwnerDrawFixed;
            lb.Size = new Size(this.textbox.Width, 156);
            lb.DrawItem += new DrawItemEventHandler(this.lb_DrawItem);
            lb.FormattingEnabled = true;
            lb.BorderStyle = BorderStyle.None;
            // Not a tab stop, so focus stays in the textbox while the list is open.
            lb.TabStop = false;
            // With IntegralHeight off the list keeps exactly 156 px. PageUp and PageDown derive
            // the page size from this height and ItemHeight (156 / 17 = 9 rows).
            lb.IntegralHeight = false;
            lb.Click += new EventHandler(lb_Click);
            lb.ItemHeight = 17;
            lb.SelectedIndexChanged += new EventHandler(lb_SelectedIndexChanged);

            // For closing the list when clicking outside
            Application.AddMessageFilter(this);

            // Sets the button text, caption and colour for the initial name mode.
            ModeChanged();
        }

        /// <summary>
        /// Keeps the toggle button, the caption of the other value and the textbox colour in step
        /// with isCodeMode. The button offers the opposite mode.
        /// </summary>
        private void ModeChanged()
        {
            this.cmdUserOther.aqStrID = this.isCodeMode ? "t_use_name" : "t_use_code";
            this.lblOtherLabel.Text = StrTable.GetString(this.isCodeMode ? "t_name" : "t_code");
            if (this.isCodeMode)
            {
                this.textbox.BackColor = Color.LightGreen;
            }
            else
            {
                this.textbox.BackColor = SystemColors.Window;
            }
        }
                
        private void aqItemCode_Load(object sender, EventArgs e)
        {
            // Resized here, after layout, so the list matches the textbox width as anchored on the
            // form.
            lb.Width = this.textbox.Width;            
            lstWindow = new PopupWindow(lb);            
            this.FldLostFocus += new FocusChanged(ObjSearchLostFocus);
            EngineEvents.OnAppDeactivated += new EngineStateChangeEvent(AppDeactivated);
        }

        /// <summary>
        /// Closes the popup when the application is deactivated so it is not left showing.
        /// </summary>
        private void AppDeactivated()
        {
            if (lstWindow.Visible)
            {
                lstWindow.Close();            
            }
        }

        /// <summary>
        /// The highlighted row is committed before Close because Close clears lstWindow.Visible,
        /// which the test reads.
        /// </summary>
        void ObjSearchLostFocus(BaseField fld)
        {
            // Important this must be done before closing the window
            if (lstWindow.Visible && lb.SelectedIndex != -1)
            {
                // Assigning Text raises textbox_TextChanged, which searches again and stores the
                // id matching that text. This is how a picked row becomes the field value.
                this.textbox.Text = GetTextToShow((ItemInfo)lb.Items[lb.SelectedIndex]);
            }

            lstWindow.Close();
        }

        /// <summary>
        /// Selected rows are drawn dark blue with white text. Inactive rows get a grey background,
        /// and their text stays grey even when selected.
        /// </summary>
        private void lb_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < lb.Items.Count)
            {
                Type t = lb.Items[e.Index].GetType();
                bool isInActive = false;
                if (t != null)
                {
                    // The "inactive" field is looked up on OLManager.Items.objType and must be a
                    // bool. If that type has no such field, every row is drawn as active.
                    var fiInActive = OLManager.Items.objType.GetField("inactive");
                    if (fiInActive != null)
                    {
                        isInActive = (bool)fiInActive.GetValue(lb.Items[e.Index]);
                    }
                }

                // Print active/Inactive items in colors according to their states!!!!!
                e.Graphics.FillRectangle((e.State & DrawItemState.Selected) != 0 ? Brushes.DarkBlue :
                                        (isInActive ? Brushes.LightGray : Brushes.White), e.Bounds);

                e.Graphics.DrawString(GetTextToShow((ItemInfo)lb.Items[e.Index]), lb.Font,
                    (isInActive ? Brushes.Gray : ((e.State & DrawItemState.Selected) != 0 ? Brushes.White : Brushes.Black)),
                    e.Bounds);
            }
        }

        /// <summary>
        /// Mouse pick. The row's text is assigned, which sets the value through
        /// textbox_TextChanged.
        /// </summary>
        private void lb_Click(object sender, EventArgs e)
        {
            if (lb.SelectedIndex != -1)
            {
                this.textbox.Text = GetTextToShow((ItemInfo)lb.Items[lb.SelectedIndex]);
            }
            lstWindow.Close();
        }

        private void lb_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Commits a row while browsing with the arrow keys. A null row stands for no item
        /// (Guid.Empty). ValueChanged is raised only when the id differs. The text is selected so
        /// the next keystroke replaces it.
        /// </summary>
        private void SetNewValue(object SelectedItem)
        {
            Guid val;
            if (SelectedItem == null)
            {
                val = Guid.Empty;
            }
            else
            {
                val = (Guid)((ItemInfo)SelectedItem).id;
            }

            Guid oldVal = (Guid)GetValue();            
            
            if (val != oldVal)
            {
                SetValue(val);
                ValueChanged();                
                textbox.SelectAll();
            }
        }

        /// <summary>
        /// Clearing the text raises textbox_TextChanged, which searches again under the new
        /// criteria.
        /// </summary>
        public void SetFilter(SelectionCriteria sc)
        {
            this.sc = sc;
            this.textbox.Text = "";
        }

        /// <summary>
        /// Rebuilds the popup list from the current text and sets the field value to the id the
        /// text matches. Skipped until initialisation is complete.
        /// </summary>
        private void SearchAndFillList()
        {
            if (!IsInitComplete)
            {
                return;
            }

            // This needs to be done beforehand because FindMatchingCodeList
            // might wash the value when string is shorter than original
            Guid oldVal = (Guid)GetValue();
            // The criteria must be applied before sorting and matching so only items allowed by sc
            // are listed and matched.
            OLManager.Items.Enable(sc);
            int i;
            Guid fldVal;
            ComboSearchCondition condition = new ComboSearchCondition(this.textbox.Text);

            OLManager.Items.Sort(condition, new int[] { -2, -4, 0, -1 },
                                              new bool[] { false, false, false, false });
            System.Collections.IList l;
            if (this.isCodeMode)
            {
                l = OLManager.Items.FindMatchingCodeList(condition, this.textbox.Text, out fldVal);
            }
            else
            {
                l = OLManager.Items.FindMatchingNameList(condition, this.textbox.Text, out fldVal);
            }

            // The text alone decides the value. Whatever id the matcher returns replaces the
            // previous value.
            SetValue(fldVal);

            lb.Items.Clear();

            //Improve performance
            lb.BeginUpdate();
            for (i = 0; i < l.Count; i++)
            {
                lb.Items.Add(l[i]);
            }
            // Highlights the matched item's row. If that object is not among the listed rows,
            // IndexOf gives -1 and nothing is highlighted.
            if ((Guid)GetValue() != Guid.Empty)
            {
                var fldInfo = OLManager.Items.gcGet((Guid)GetValue());
                lb.SelectedIndex = lb.Items.IndexOf(fldInfo);
            }
            else if (l.Count > 0)
            {
                // With no match the first row is highlighted, so leaving the field or clicking
                // outside commits it.
                lb.SelectedIndex = 0;
            }
            lb.EndUpdate();

            // If one or the other is not null
            if ((Guid)GetValue() != oldVal)
            {
                // Raised only when the search changed the id, compared with the value saved before
                // it.
                ValueChanged();
            }
        }

        private void textbox_TextChanged(object sender, EventArgs e)
        {
            bool oldIsSettingVal = isSettingValue;

            // Do nothing if setting value programmatically
            if (isSettingValue)
            {
                return;
            }
            // Set before the search, since setting the value can make ShowDisplayValue rewrite the
            // text.
            KeepCursorAtEnd = true;
            SearchAndFillList();

            // if textbox has focus but the floating window does not
            if (this.textbox.Focused && !lstWindow.Visible)
            {
                // The popup opens only while the textbox has focus. panControl's bounds are in
                // this control's coordinates, so this.PointToScreen converts them. The popup sits
                // under the whole panel, including the other-value row.
                var location = new Point(panControl.Left, panControl.Bottom);
                // Transform to screen coordinates
                location = this.PointToScreen(location);
                lstWindow.Width = this.textbox.Width;
                // Only show window if we were setting value (ie the user triggered change), or propagate won't work
                //  onEdit and onChange triggers that are assignmets to controls a re performed when hostform is shown
                if (oldIsSettingVal == false)
                {
                    lstWindow.Show(location);
                }
            }
        }

        /// <summary>
        /// Entering the field refreshes the list and value from the current text without opening
        /// the popup.
        /// </summary>
        private void textbox_Enter(object sender, EventArgs e)
        {
            SearchAndFillList();
        }


        /// <summary>
        /// Toggles the popup. The list is refreshed first so it reflects the current text.
        /// </summary>
        private void cmdDropList_Click(object sender, EventArgs e)
        {
            SearchAndFillList();

            if (!lstWindow.Visible)
            {
                var location = new Point(panControl.Left, panControl.Bottom);
                // Transform to screen coordinates
                location = this.PointToScreen(location);
                lstWindow.Show(location);
                // Always keep focus in texbox, or else the list will be closed before item conent click
                //  which will cause the selected item data not applied to the controls value 
                textbox.Focus();
            }
            else
            {
                lstWindow.Close();
            }
        }

        private void cmdDetails_Click(object sender, EventArgs e)
        {
            // Important this must be done before closing the window
            if (lstWindow.Visible && lb.SelectedIndex != -1)
            {
                this.textbox.Text = GetTextToShow((ItemInfo)lb.Items[lb.SelectedIndex]);
            }
            lstWindow.Close();

            // Get the form type to show, based on ObjectName
            Type formType = Type.GetType("Gartevex.LorroVik.Forms.ObjList.frm" + OLManager.Items.ObjName + "Grid");

            // The type name is built from ObjName, e.g. "Foo" gives
            // "Gartevex.LorroVik.Forms.ObjList.frmFooGrid". Type.GetType with no assembly name
            // searches only the calling assembly and mscorlib. If no type is found the button does
            // nothing.
            if (formType != null)
            {
                // The form must derive from ObjListForm and have a constructor taking
                // (ObjListMode, current value, SelectionCriteria).
                ObjListForm f = (ObjListForm)Activator.CreateInstance(formType,
                    ObjListMode.fld_details, GetValue(), sc);
                // Displays the form and also checks if the form returns DialogResult.OK
                if (f.ShowDialog() == DialogResult.OK)
                {
                    isInEditMode = false;
                    Set(f.selectedValue);
                    textbox.Focus();
                    isInEditMode = true;                    
                    ValueChanged();
                }
            }
        }

        /// <summary>
        /// Up, Down, PageUp and PageDown are always consumed here, even when the highlight cannot
        /// move, so they never reach the form. With the popup closed the first press only opens it.
        /// With it open, each move commits the new row at once through SetNewValue.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool h = true;
            Point location;
            switch (keyData)
            {
                case Keys.Down:
                case Keys.Next:
                    if (!lstWindow.Visible)
                    {
                        SearchAndFillList();
                        // if textbox has focus but the floating window does not
                        if (this.textbox.Focused && !lstWindow.Visible)
                        {
                            location = new Point(panControl.Left, panControl.Bottom);
                            // Transform to screen coordinates
                            location = this.PointToScreen(location);
                            lstWindow.Show(location);
                        }
                    }
                    else
                    {
                        // No wrap at the last row. With nothing highlighted, Down goes to row 0.
                        // On an empty list nothing happens.
                        if (lb.SelectedIndex < lb.Items.Count - 1)
                        {
                            if (keyData == Keys.Next)
                            {
                                // Moves one page minus one row. With a 156 px list and 17 px rows
                                // that is 156 / 17 - 1 = 8 rows, clamped to the last row.
                                int ind = lb.SelectedIndex + lb.Height / lb.ItemHeight - 1;
                                if (ind >= lb.Items.Count)
                                {
                                    ind = lb.Items.Count - 1;
                                }
                                lb.SelectedIndex = ind;
                            }
                            else
                            {
                                lb.SelectedIndex = lb.SelectedIndex + 1;
                            }

                            SetNewValue((object)lb.SelectedItem);
                        }
                    }
                    break;
                case Keys.Up:
                case Keys.Prior:
                    if (!lstWindow.Visible)
                    {
                        SearchAndFillList();
                        // if textbox has focus but the floating window does not
                        if (this.textbox.Focused && !lstWindow.Visible)
                        {
                            location = new Point(panControl.Left, panControl.Bottom);
                            // Transform to screen coordinates
                            location = this.PointToScreen(location);
                            lstWindow.Show(location);
                        }
                    }
                    else
                    {
                        // No wrap at the first row. With nothing highlighted, Up does nothing.
                        if (lb.SelectedIndex > 0)
                        {
                            if (keyData == Keys.Prior)
                            {
                                // Same 8-row step upward, clamped to row 0.
                                int ind = lb.SelectedIndex - lb.Height / lb.ItemHeight + 1;
                                if (ind < 0)
                                {
                                    ind = 0;
                                }
                                lb.SelectedIndex = ind;
                            }
                            else
                            {
                                lb.SelectedIndex = lb.SelectedIndex - 1;
                            }
                            SetNewValue(lb.SelectedItem);
                        }
                    }
                    break;
                default:
                    h = false;
                    break;
            }

            return h ? true : base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// No item by default.
        /// </summary>
        protected override void FldSetDefaultValue()
        {
            SetValue(Guid.Empty);
        }

        public override void Clear()
        {
            SetValue(Guid.Empty);
            // isSettingValue keeps textbox_TextChanged from searching, which would set the value
            // again from the text.
            isSettingValue = true;
            textbox.Text = "";
            isSettingValue = false;
        }

        /// <summary>
        /// Code or name depending on the mode. A null item gives "", so the textbox is cleared.
        /// </summary>
        private String GetTextToShow(ItemInfo inf)
        {
            if (inf != null)
            {
                if (this.isCodeMode)
                {
                    return inf.code;
                }

                return inf.name;
            }

            return "";
        }

        /// <summary>
        /// The opposite of GetTextToShow, shown in lblOtherVal.
        /// </summary>
        private String GetOtherValue(ItemInfo inf)
        {
            if (inf != null)
            {
                if (this.isCodeMode)
                {
                    return inf.name;
                }

                return inf.code;
            }

            return "";
        }

        /// <summary>
        /// With no value the typed text is left as it is, so unmatched text stays visible for
        /// validation. Only the other-value label is cleared.
        /// </summary>
        protected override void ShowDisplayValue()
        {
            if ((Guid)GetValue() != Guid.Empty)
            {
                var fldinf=(ItemInfo)OLManager.Items.gcGet((Guid)GetValue());
                this.textbox.Text = GetTextToShow(fldinf);
                this.lblOtherVal.Text = GetOtherValue(fldinf);
                if (KeepCursorAtEnd)
                {
                    textbox.Select(this.textbox.Text.Length, 0);
                    KeepCursorAtEnd = false;
                }
            }
            else
            {
                this.lblOtherVal.Text = "";
            }
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            // Error only when text was typed but matched no item. Text of only spaces counts as
            // empty.
            if (FldIsBlank() && this.textbox.Text.Trim() != "")
            {
                Error = String.Format(StrTable.GetString("err_invalid_fld"), label.Text);
            }
        }

        protected override bool ControlPanelAdjusted()
        {
            // The toggle button is the lowest child (top 23 + height 23 = 46).
            panControl.Height = cmdUserOther.Bottom;
            return true;
        }

        public override bool FldIsBlank()
        {
            return ((Guid)GetValue() == Guid.Empty);
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        // Public Access 

        // This method just sets the textbox.text value, with searching in the db
        public void Set(Guid val)
        {
            //  Select First Item if user presses ctrl+F7 on a mandatory item code
            if (val == Guid.Empty && IsFieldRequired)
            {
                // Enable(sc) must run first so the count reflects this field's filter. With
                // several or no visible items the field stays empty.
                OLManager.Items.Enable(sc);
                if (OLManager.Items.GetVisibleCount() == 1)
                {
                    val = (Guid)OLManager.Items.GetKey(0);
                }
            }

            SetValue(val);
        }

        public Guid Get()
        {
            return (Guid)GetValue();
        }

        private void textbox_Leave(object sender, EventArgs e)
        {
            // A lone remaining candidate is taken on leaving, so typing enough to narrow the list
            // to one item is enough.
            if (this.lb.Items.Count == 1)
            {
                this.textbox.Text = GetTextToShow((ItemInfo)this.lb.Items[0]);
            }
        }

        /// <summary>
        /// Runs for every message of the thread and always returns false, so clicks still reach
        /// their targets. A click outside both the popup and this control commits the highlighted
        /// row, or a lone row, and closes the popup. Clicks inside this control, such as on the
        /// drop button, leave it open.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (lstWindow != null && lstWindow.Visible)
            {

                switch (m.Msg)
                {
                    case WM_LBUTTONDOWN:
                    case WM_RBUTTONDOWN:
                    case WM_MBUTTONDOWN:
                        
                        // Obtain the curor position from the message, the low word is x and the high word is y
                        int lpar=(int)(long) m.LParam;
                        // Coordinates are relative to m.HWnd's client area. The cast to short
                        // keeps negative values, e.g. low word 0xFFF6 gives -10.
                        short xPos = (short)(lpar & 0xFFFF);
                        short yPos = (short)((lpar >> 16) & 0xFFFF);
                        Point CoordFromMessage = new Point(xPos, yPos);

                        //***********************************************************************************
                        // check of the curor position is in listWindow, if yes return.
                        // else close and discard the window
                        //  map the curor coordinates to ListBox space.
                        MapWindowPoints(m.HWnd, lstWindow.Handle, ref CoordFromMessage, 1);

                        // The point is now in the popup's client space, so it can be tested
                        // against its client rectangle.
                        Rectangle rc = lstWindow.ClientRectangle;
                        // if it is within the listbox, do nothing; we are outside call hide()
                        if (!rc.Contains(CoordFromMessage))
                        {
                            // map the curor coordinates to this control space.
                            // if inside, do not close the listbox, because the user probably
                            // just wants to close the windows or menu searching
                            CoordFromMessage = new Point(xPos, yPos);
                            // Mapped again from the original point, since the first mapping
                            // overwrote CoordFromMessage.
                            MapWindowPoints(m.HWnd, this.Handle, ref CoordFromMessage, 1);
                            if (!this.ClientRectangle.Contains(CoordFromMessage))
                            {
                                // Important this must be done before closing the window
                                if (lstWindow.Visible && lb.SelectedIndex != -1)
                                {
                                    this.textbox.Text = GetTextToShow((ItemInfo)lb.Items[lb.SelectedIndex]);
                                }
                                else if (lb.Items.Count == 1)
                                {
                                    textbox.Text = (string)GetTextToShow((ItemInfo)lb.Items[0]);
                                }
                                lstWindow.Close();
                            }
                        }
                        break;
                }// end switch
            }

            return false;
        }

        /// <summary>
        /// Toggles between code and name mode. Switching to code mode is refused when the current
        /// item has no code. With no value the textbox is cleared. Any new text raises
        /// textbox_TextChanged, which searches in the new mode.
        /// </summary>
        private void cmdUserOther_Click(object sender, EventArgs e)
        {
            Guid val;
            ItemInfo inf = null;
            val = (Guid)GetValue();
            if (val != Guid.Empty)
            {
                inf = (ItemInfo)OLManager.Items.gcGet(val);
                if (!this.isCodeMode && String.IsNullOrEmpty(inf.code))
                {
                    // don't change mode if no code, because there is nothing to show if no code.
                    return;
                }
            }
            this.isCodeMode = !this.isCodeMode;
            ModeChanged();
            this.textbox.Text = GetTextToShow(inf);

            this.textbox.Focus();
        }

        internal bool GetMode()
        {
            return isCodeMode;
        }

        /// <summary>
        /// Only switches into code mode. Passing false leaves the current mode.
        /// </summary>
        internal void SetMode(bool isCodeMode)
        {
            if (isCodeMode)
            {
                this.isCodeMode = true;
                ModeChanged();
            }
        }

        /// <summary>
        /// Converts a point between two windows' client coordinates.
        /// </summary>
        public static int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, ref Point pt, int cPoints)
        {
            return Gartevex.LorroVik.Engine.Common.UITools.MapWindowPoints(hWndFrom, hWndTo, ref pt, cPoints);
        }
    }
}
