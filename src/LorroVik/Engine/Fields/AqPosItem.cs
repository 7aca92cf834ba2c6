/*
 * Field for choosing a record by typing: each text change searches the item list, fills a
 * drop-down grid hosted in a popup window, and stores the id of the match. The popup is created in
 * Load, so members that use lstWindow without a null check need Load to have run. While the popup
 * is open, Up, Down, PageUp and PageDown move the grid selection and update the value, Escape
 * closes it, and a message filter closes it on mouse clicks outside both the popup and the field.
 * Grid column and custom-field layouts can be saved to and restored from strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.ComponentModel;
using Gartevex;


using Gartevex.UI.other;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqPosItem : BaseField, IMessageFilter
    {
        /// <summary>
        /// Windows mouse button-down message numbers; PreFilterMessage tests the three client-area
        /// ones.
        /// </summary>
        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_RBUTTONDOWN = 0x0204;
        const int WM_MBUTTONDOWN = 0x0207;
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int WM_NCRBUTTONDOWN = 0xA4;
        const int WM_NCMBUTTONDOWN = 0xA7;

        /// <summary>
        /// Maps pt from one window's client coordinates to another's by passing through to UITools;
        /// cPoints is how many points pt holds.
        /// </summary>
        public static int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, ref Point pt, int cPoints)
        {
            return Gartevex.LorroVik.Engine.Common.UITools.MapWindowPoints(hWndFrom, hWndTo, ref pt, cPoints);
        }

        protected List<LccDef> lcc;
        private string dataSource;
        /// <summary>
        /// Set by typing so the next display of the matched name places the caret after the text;
        /// it is cleared after one use.
        /// </summary>
        private bool KeepCursorAtEnd = false;
        /// <summary>
        /// Filter given to the search and to Enable; SetFilter changes it and empties the text.
        /// </summary>
        public SelectionCriteria sc;

        private PopupWindow lstWindow;
        private acEditGrid lb;   //lb = List-Box

        /// <summary>
        /// Both default to the item list until DataSource names another; several methods below call
        /// OLManager.Items directly instead of these fields.
        /// </summary>
        private IGridData listData = OLManager.Items;
        private IObjList objList = OLManager.Items;

        public AqPosItem(): base()
        {
            sc = SelectionCriteria.all;
            InitializeComponent();

            #region lb Setup

            // The grid is created here and hosted later by the popup built in Load, not added to
            // panControl.
            lb = new acEditGrid();

            lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // This width is provisional; Load and ShowListWindow reset it to match the field.
            lb.Size = new Size(this.Width, 200);
            lb.Anchor =   AnchorStyles.Top
                        | AnchorStyles.Bottom
                        | AnchorStyles.Left
                        | AnchorStyles.Right;
            lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb.TabStop = false;

            // Focus landing in the grid is sent back to the text box, so typing keeps driving the
            // search while the list is open.
            lb.FldGotFocus += ListFocused;

            lb.HighlightOnNoFocus = true;

            lb.EditColumns += lb_EditColumns;
            lb.aqItemClick += lb_aqItemClick;
            #endregion

            // Registers the field as an application-wide filter so every mouse click passes
            // through PreFilterMessage.
            Application.AddMessageFilter(this);
        }

        public void CloseDropdown()
        {
            lstWindow.Close();
        }

        #region EditColumns

        /// <summary>
        /// Closes the popup before showing the column dialog; lcc starts as an empty list on first
        /// use, and an accepted dialog re-initializes the grid and stores the layout in the item
        /// list's buffer.
        /// </summary>
        void lb_EditColumns()
        {
            lstWindow.Close();
            if (lcc == null)
                lcc = new List<LccDef>();
            frmGridCols frm = new frmGridCols(new List<int>() { 1 }, lcc, 0);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.lb.Init(listData, lcc);
                OLManager.Items.cfBuffer.SetLCC( lcc);
            }
        }

        /// <summary>
        /// Putting the clicked row's name into the text raises TextChanged, which searches again
        /// and stores the matching id before the popup closes.
        /// </summary>
        void lb_aqItemClick(object a)
        {
            Guid id;
            id = this.lb.GetSelectedGuid();
            if (id != Guid.Empty)
            {
                this.textbox.Text = OLManager.Items.GetName(id);
            }
            lstWindow.Close();

        }

        #endregion
        /// <summary>
        /// Handler for the grid's focus event, wired in the constructor.
        /// </summary>
        void ListFocused(acEditGrid grid)
        {
            textbox.Focus();
        }

        #region Properties...

        [Browsable(true)]
        [DisplayName("Data source")]
       
        public string DataSource
        {
            get 
            {
                return dataSource;
            }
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
        #endregion

        #region Implement Dump/Restore methods

        public override string GetDumpVal()
        {
            return textbox.Text;
        }

        public override void SetDumpVal(string val)
        {
            textbox.Text = val;
            ValueChanged();
        }
        #endregion

        /// <summary>
        /// The popup exists only from here on; it closes when the field loses focus or the
        /// application is deactivated.
        /// </summary>
        private void AqPosItem_Load(object sender, EventArgs e)
        {
            lb.Width = this.textbox.Width;
            lstWindow = new PopupWindow(lb);

            FldLostFocus += ObjSearchLostFocus;

            EngineEvents.OnAppDeactivated += AppDeactivated;
        }

        private void ObjSearchLostFocus(BaseField fld)
        {
            lstWindow.Close();
        }

        #region Data source handling

        /// <summary>
        /// Binds the grid to the item list with the current layout and makes sure the item list has
        /// a custom-field buffer before storing the layout in it.
        /// </summary>
        public void SetDataSource()
        {
            lb.Init(OLManager.Items, lcc);

            if (OLManager.Items.cfBuffer == null)
                OLManager.Items.cfBuffer = new CusFldDataBuffer();

            OLManager.Items.cfBuffer.SetLCC( lcc);

        }

        public void ClearDataSource()
        {
            lb.Init(null, null);
        }
        #endregion

        void AppDeactivated()
        {
            if (lstWindow.Visible)
                lstWindow.Close();
        }

        #region Set & Get values

        /// <summary>
        /// Used by list navigation: the value follows the moving grid selection, raising
        /// ValueChanged only on a real change.
        /// </summary>
        private void SetNewValue(Guid id)
        {
            Guid oldVal = (Guid)GetValue();
            if (id != oldVal)
            {
                SetValue(id);
                ValueChanged();
                textbox.SelectAll();
            }
        }

        #endregion

        /// <summary>
        /// Clearing the text raises TextChanged, which runs a fresh search under the new filter.
        /// </summary>
        public void SetFilter(SelectionCriteria sc)
        {
            this.sc = sc;
            textbox.Text = "";
        }

        #region Search list

        /// <summary>
        /// Does nothing until initialization completes. EnableMatchingNameCodeList applies the
        /// filter and the typed text to the list and returns a match id, the list is sorted with
        /// the fixed column keys shown, and the grid selection is cleared and refreshed. The match
        /// id is stored, and ValueChanged fires only when it differs from the value held before the
        /// search.
        /// </summary>
        private void SearchAndFillList()
        {
            if (!IsInitComplete)
                return;
            Guid initVal = (Guid)GetValue();

            Guid id;

            ComboSearchCondition c = new ComboSearchCondition(textbox.Text);
            OLManager.Items.EnableMatchingNameCodeList(c, sc, textbox.Text, out id);
            objList.Sort(c, new int[]
                                 {
                                     -2,
                                     -4,
                                     0,
                                     -1
                                 }, new bool[]   { false, false, false, false }
                                 );
            lb.ClearSelection();
            lb.DataChanged(Guid.Empty);
            SetValue(id);
            if ((Guid)GetValue() != initVal)
                ValueChanged();
        }

        #endregion

        #region textbox...
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            // Text set by Clear under isSettingValue skips the search, so clearing does not reopen
            // the list.
            if (isSettingValue)
                return;
            KeepCursorAtEnd = true;
            SearchAndFillList();
            // The popup opens only while the user is typing in the box, not for text set while
            // focus is elsewhere.
            if (textbox.Focused && !lstWindow.Visible)
            {
                ShowListWindow();
            }
            // Raised even when the search above already raised it.
            ValueChanged();


            
        }
         
        private void textbox_Enter(object sender, EventArgs e)
        {
        }

        #endregion
        private void ShowListWindow()
        {
            // The popup is placed at the field's left edge just below panControl, converted to
            // screen coordinates, and focus goes back to the text box so keystrokes keep reaching
            // it.
            lb.Width = this.Width;
            lstWindow.Width = this.Width;
            Point p = new Point(this.Left, this.panControl.Bottom);
            p = PointToScreen(p);
            lstWindow.Show(p);
            textbox.Focus();
        }

        #region Control buttons

        /// <summary>
        /// Each click refreshes the search, then opens the popup if hidden or closes it if shown.
        /// </summary>
        private void cmdDropList_Click(object sender, EventArgs e)
        {
            SearchAndFillList();
            if (!lstWindow.Visible)
            {
                ShowListWindow();
                return;
            }
            lstWindow.Close();
        }

        private void cmdDetails_Click(object sender, EventArgs e)
        {
            Guid id;
            // With the popup open, the grid's selected row is first copied into the text, so the
            // details form starts from that row's value.
            if (lstWindow.Visible)
            {
                id = this.lb.GetSelectedGuid();
                if (id != Guid.Empty)
                {
                    this.textbox.Text = OLManager.Items.GetName(id);
                }

            }
            lstWindow.Close();

            ObjListForm frm;

            // The form is found by name. For example, ObjName "Item" gives
            // Gartevex.LorroVik.Forms.ObjList.frmItemGrid. Type.GetType without an assembly name
            // searches only the calling assembly and mscorlib. If no such type exists, nothing
            // opens.
            string frmName = "frm" + objList.ObjName + "Grid";
            Type t = Type.GetType("Gartevex.LorroVik.Forms.ObjList." + frmName);
            if (t != null)
            {

                // The form type needs a constructor taking the mode, the current id and the
                // filter, in that order.
                frm = (ObjListForm)Activator.CreateInstance(t
                        , new object[3] { ObjListMode.fld_details, (Guid)GetValue(), sc }

                );

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // isInEditMode is lowered while the chosen value is set and focus returns,
                    // then restored before ValueChanged is raised.
                    isInEditMode = false;
                    Set(frm.selectedValue);
                    this.textbox.Focus();
                    isInEditMode = true;
                    this.ValueChanged();
                }
            }           

        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool isKeyHandled = true;
            // With the popup hidden, navigation keys search and open it; with it shown they go to
            // the grid, and a key the grid handles updates the value from the new selection.
            switch (keyData)
            {
                case Keys.Next:
                case Keys.Down:
                    if (!lstWindow.Visible)
                    {
                        SearchAndFillList();
                        if (textbox.Focused && !lstWindow.Visible)
                        {
                            ShowListWindow();
                        }
                    }
                    else
                    {
                        if (lb.ProcessKey(keyData))
                        {
                            
                            SetNewValue(lb.GetSelectedGuid());

                            return true;
                        }
                    }
                    break;

                case Keys.Prior:
                case Keys.Up:
                    if (!lstWindow.Visible)
                    {
                        SearchAndFillList();
                        if (textbox.Focused && !lstWindow.Visible)
                        {
                            ShowListWindow();
                        }
                    }
                    else
                    {
                        if (lb.ProcessKey(keyData))
                        {
                            SetNewValue(lb.GetSelectedGuid());
                            return true;
                        }
                    }
                    break;

                case Keys.Escape:
                    if (lstWindow.Visible)
                        lstWindow.Close();
                    else
                        isKeyHandled = false;
                    break;

                default:
                    isKeyHandled = false;
                    break;
            }

            // Because of the short-circuit, base sees only keys outside the switch and Escape with
            // the popup closed; navigation keys are always consumed, even when the grid does not
            // take them.
            return isKeyHandled   || base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        protected override void FldSetDefaultValue()
        {
            SetValue(Guid.Empty);
        }

        public override void Clear()
        {
            SetValue(Guid.Empty);
            lb.ClearSelection();
            // The text is cleared under isSettingValue so TextChanged neither searches nor reopens
            // the list.
            this.isSettingValue = true;
            textbox.Text = "";
            this.isSettingValue = false;
            this.lstWindow.Close();
        }

        #region Show value...

        /// <summary>
        /// An empty value leaves the text as typed; otherwise the stored record's name is shown,
        /// with the caret put after it once after typing.
        /// </summary>
        protected override void ShowDisplayValue()
        {
            if ((Guid)GetValue() != Guid.Empty)
            {
                this.textbox.Text = objList.GetName((Guid)GetValue());

                if( KeepCursorAtEnd )
                { 
                    textbox.Select( textbox.Text.Length,0);
                    KeepCursorAtEnd = false;
                }
            }
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        #endregion

        private void ValidateValue()
        {
            // The id is read from the text, as Get reads it. Non-blank text that names no record is
            // an error.
            if ((Get() == Guid.Empty) && (textbox.Text.Trim() != ""))
                this.Error = String.Format(StrTable.GetString("err_invalid_fld"), label.Text);
            // The deletion check uses the stored value, not the id just read from the text; a
            // deleted record gets its own error and a red box, anything else resets the box to
            // white.
            object o = objList.gcGet((Guid)GetValue());
            if ((o != null) && (objList.IsDeleted((Guid)GetValue())) )
            {
                this.Error = String.Format(StrTable.GetString("err_del_fld"), label.Text, objList.GetName((Guid)GetValue()));
                textbox.BackColor = Color.Red;
            }
            else
                textbox.BackColor = Color.White;
        }

        protected override void FldValidateAndReadValue()
        {
            ValidateValue();
        }

        protected override bool ControlPanelAdjusted()
        {
            // The two buttons become squares as tall as the text box, which takes the remaining
            // width. For example, a 224-wide panel with a 20-high text box gives a 184-wide text
            // box, the drop button at 184 and the details button at 204.
            panControl.Height = textbox.Height;
            cmdDropList.Width = cmdDropList.Height = textbox.Height;
            cmdDetails.Width = cmdDetails.Height = textbox.Height;
            textbox.Width = panControl.Width - (textbox.Height * 2);
            cmdDropList.Left = textbox.Right;
            cmdDetails.Left = cmdDropList.Right;
            return true;
        }

        /// <summary>
        /// Unlike the stored value, blankness here is judged from the text.
        /// </summary>
        public override bool FldIsBlank()
        {
            return textbox.Text.Trim() == "";
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        public void Set(Guid val)
        {
            // For a required field with no value, if the filter leaves exactly one visible row,
            // that row's key is used instead.
            if ((val == Guid.Empty) && (IsFieldRequired))
            {
                objList.Enable(sc);
                if (this.listData.GetVisibleCount() == 1)
                    val = (Guid)listData.GetKey(0);
            }
            SetValue(val);
            
            ValidateValue();
        }
        public Guid Get()
        {
            // Returns the id for the current text without storing it.
            return objList.GetId(textbox.Text);
        }

        public bool isListDroppedDown()
        {
            return lstWindow.Visible;
        }

        /// <summary>
        /// Leaving while the popup is open copies the grid's selection into the text; closing the
        /// popup is left to the focus-lost handler.
        /// </summary>
        public void textbox_Leave(object sender, EventArgs a)
        {
            if (!lstWindow.Visible)
                return;

            Guid id;
            id = this.lb.GetSelectedGuid();
            if (id != Guid.Empty)
            {
                this.textbox.Text =  OLManager.Items.GetName(id);
            }            
        }

        public bool PreFilterMessage(ref Message m)
        {
            // The click is tested first against the popup and then against the field; only a click
            // outside both closes the popup. Returning false lets every message continue to its
            // target.
            if (lstWindow != null && lstWindow.Visible)
            {
                switch (m.Msg)
                {
                    case WM_LBUTTONDOWN:
                    case WM_RBUTTONDOWN:
                    case WM_MBUTTONDOWN:

                    // LParam packs the client x in the low word and y in the high word of m.HWnd's
                    // coordinates; casting to short keeps each coordinate's sign. For example,
                    // 0x00140032 gives x 50 and y 20.
                    int i = (int)(long)m.LParam;
                    short x = (short)(i & 0xffff);
                    short y = (short)((i >> 16) & 0xffff);

                    Point p = new Point(x, y);
                    MapWindowPoints(m.HWnd, lstWindow.Handle, ref p, 1);
                    Rectangle b = lstWindow.ClientRectangle;
                    if ( !(b.Contains(p)))
                    {
                        p = new Point(x, y);
                        MapWindowPoints(m.HWnd, this.Handle, ref p, 1);
                        if (!this.ClientRectangle.Contains(p))
                        {
                            lstWindow.Close();
                        }

                    }

                    break;
                    default:
                    break;
                }

            }
            return false;
        }

        /// <summary>
        /// Acts only when the stored value is a non-empty Guid: the list is re-enabled under the
        /// filter, the id is re-resolved from the text with FindMatchingList, stored, and
        /// revalidated.
        /// </summary>
        public void ValidateCurrentValue()
        {
            object o = GetValue();
            if ((o == null) || !(o is Guid))
                return;
            Guid id = (Guid)o;
            if (id == Guid.Empty)
                return;

            objList.Enable(this.sc);
            Guid id2;
            objList.FindMatchingList(null ,this.textbox.Text, out id2);
            SetValue(id2);
            this.ReReadAndValidate();
        }

        internal void SetColCnf(string val)
        {
            // Null or blank config builds a default with one entry per item-list column at that
            // column's width, showing only columns 0 and 4.
            bool bLoaded = false;
            if (val != null)
            {
                if (val.Trim() != "")
                {
                    this.lb.SetConfig(val);
                    bLoaded = true;
                }
            }
            if (!bLoaded)
            {
                GridConfig gc = new GridConfig();
                gc.colcnf.Clear();
                for (int ctr = 0; ctr < OLManager.Items.GetColumns().Count; ctr++)
                {
                    gc.colcnf.Add(new GridColumnConfig());
                    gc.colcnf[ctr].Width = GARTEVEX.Core.ObjList.OLManager.Items.GetColumns()[ctr].Width;
                    if ((ctr == 0) || (ctr == 4))
                        gc.colcnf[ctr].IsHidden = false;
                    else
                        gc.colcnf[ctr].IsHidden = true;
                }
                this.lb.SetConfig(gc.objtostr());
            }
        }
        internal void SetLccCnf(string val)
        {
            // Null or blank input leaves lcc as it was.
            if (val != null)
            {
                if (val.Trim() != "")
                {
                    lcc = LccDef.strtoobj(val);
                }
            }
        }

        internal string GetColCnf()
        {
            return this.lb.GetConfig();
        }

        internal string GetLccCnf()
        {
            // A null or empty layout is saved as an empty string, which SetLccCnf treats as no
            // change.
            if (this.lcc == null || this.lcc.Count <= 0) return "";
            return LccDef.objtostr(this.lcc);
        }
    }
}
