/*
 * Base for the input fields: a label plus a control panel that derived fields fill, with the
 * value, validation state, focus frame and layout kept here. Derived classes plug in through
 * virtual hooks that read the control into the value, render it for display or editing, supply a
 * default and report blankness. IsFieldRead records whether the stored value matches the control:
 * ValueChanged clears it, and ValidateAndReadValue re-reads, applies the required rule and the
 * aqValidateValue handler, and sets Error. Nothing is rendered until InitComplete, and error,
 * warning and focus decide how the frame is painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Core.Common;
using Gartevex.UI.other;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class BaseField : UserControl,IControlArranger,ITextUpdater,ITextVal
    {
     
        /// <summary>
        /// An empty string means no error; HasError, DisplayValue and Paint all compare against
        /// empty.
        /// </summary>
        private string _error = "";
        private string _warning = "";
        public bool NeedsReturn = false;
        public bool ControlHasText = false;
        /// <summary>
        /// True while FieldValue reflects the control's content and has passed validation. False
        /// forces the next ValidateAndReadValue to read the control again.
        /// </summary>
        bool IsFieldRead = false;
        object FieldValue;
        /// <summary>
        /// Set during DisplayValue so that control events fired while rendering are not taken as
        /// user edits by ValueChanged.
        /// </summary>
        protected bool isSettingValue;
        protected bool isInEditMode;

        /// <summary>
        /// Setting raises StatusChanged only while the field is focused, and always repaints so the
        /// frame colour follows the error.
        /// </summary>
        public string Error
        {
            set
            {
                _error = value;
                if (this.HasFocus)
                {
                    if (StatusChanged != null)
                        StatusChanged(this);
                }
                this.Invalidate();
            }
            get
            {
                return _error;
            }
        }
        public void SetWarning(string val)
        {
            _warning = val;
            if (this.HasFocus)
            {
                if (StatusChanged != null)
                    StatusChanged(this);
            }
            this.Invalidate();
        }
        public string GetWarning()
        {
            return _warning;
        }
        public event ValueChanged aqValueChanged;
        public event ValueChanged aqValueChangedByUser;
        public event FocusChanged FldGotFocus;
        public event FocusChanged FldLostFocus;
        public event FocusChanged StatusChanged;
        public event ValidateValue aqValidateValue;

        protected virtual void FldSetDefaultValue()
        {
        }

        protected virtual void ShowDisplayValue()
        {
        }
        protected virtual void ShowEditValue()
        {
        }
        /// <summary>
        /// Overrides read the control into the value, as AqColorPicker does with SetValueNoUpdate,
        /// or set Error when the input cannot be read.
        /// </summary>
        protected virtual void FldValidateAndReadValue()
        {
        }
        /// <summary>
        /// The base counts every field as blank, so a required field without an override fails the
        /// required check once it has been read without error.
        /// </summary>
        public virtual bool FldIsBlank()
        {
            return true;
        }
        public virtual void SelectAll()
        {
        }
        public virtual string GetAttribs()
        {
            return null;
        }
        public virtual void SetAttribs(string attribs)
        {
        }
        /// <summary>
        /// The dump value is the stored value's ToString, or empty when no value is stored.
        /// </summary>
        public virtual string GetDumpVal()
        {
            if (this.FieldValue == null) return "";
            return this.FieldValue.ToString();
        }
        /// <summary>
        /// Re-enters a dump value as simulated typing into this field. Braces around SendKeys
        /// control characters such as + ^ % ~ make them type literally, and null is sent as
        /// nothing.
        /// </summary>
        public virtual void SetDumpVal(string val)
        {
            this.Focus();
            System.Windows.Forms.SendKeys.SendWait(System.Text.RegularExpressions.Regex.Replace(val ?? "", @"[+^%~(){}\[\]]", "{$0}"));
            
        }

        public bool IsInitComplete = false;
        /// <summary>
        /// Until this runs, DisplayValue does nothing, so values set during setup appear only now.
        /// </summary>
        public void InitComplete()
        {
            IsInitComplete = true;
            this.DisplayValue();
        }
        /// <summary>
        /// Marks the field as read, so the default is not re-read from the control before the next
        /// change.
        /// </summary>
        public void SetDefaultValue()
        {
            FldSetDefaultValue();
            this.DisplayValue();
            this.IsFieldRead = true;
        }
        [System.ComponentModel.DefaultValue("")]
        public string LableAlignID
        {
            get;
            set;
        }
        /// <summary>
        /// Chooses the rendering by focus: a focused field gets the edit form and an unfocused one
        /// gets the display form. While Error is set the control is left as it is, so the faulty
        /// input stays visible for correction.
        /// </summary>
        public void DisplayValue()
        {
            if (!this.IsInitComplete)
            {
                return;
            }
            isSettingValue = true;
            if (this.HasFocus)
            {
                if (this.Error == "")
                {
                    this.ShowEditValue();
                }
                this.isInEditMode = true;
            }
            else if (this.Error == "")
            {
                this.ShowDisplayValue();
                this.isInEditMode = false;
            }
            isSettingValue = false;
        }
        /// <summary>
        /// Returns the handler's message, or empty when no handler is attached. It checks the
        /// stored value, not the control.
        /// </summary>
        string ValidateValue()
        {
            if (aqValidateValue != null)
                return aqValidateValue(this.GetValue());
            return "";
        }
        public bool HasError
        {
            get
            {
                return this.Error != "";
            }
        }
        public string GetLabelText()
        {
            return this.label.Text;
        }
         
        public void ForceFieldRead()
        {
           IsFieldRead = false;

        }
        /// <summary>
        /// Reads only when IsFieldRead is false, clearing Error first so the subclass can report a
        /// fresh one. If no error results, a required blank field gets the err_blank_fld message
        /// filled with the label text; otherwise a fresh read is passed to aqValidateValue. A field
        /// left with an error stays unread, so the next call reads it again.
        /// </summary>
        public  void ValidateAndReadValue()
        {
            bool justRead = false;
            if (!this.IsFieldRead)
            {
                this.Error = "";
                FldValidateAndReadValue();
                justRead = true;
            }
            if (this.Error == "")
            {
                if (this.IsFieldRequired && this.FldIsBlank())
                {
                    this.Error = string.Format(StrTable.GetString("err_blank_fld"), this.label.Text);
                }
                else if (justRead)
                    this.Error = ValidateValue();
            }
           
            this.IsFieldRead = (this.Error == "");
        }

         
        /// <summary>
        /// User edits clear IsFieldRead and validate before aqValueChangedByUser fires. During
        /// DisplayValue only aqValueChanged fires, which happens on every call.
        /// </summary>
        protected void ValueChanged()
        {
            if (!isSettingValue)
            {
                IsFieldRead = false;
                this.ValidateAndReadValue();
                if (aqValueChangedByUser != null)
                    aqValueChangedByUser();
            }
            
            if (aqValueChanged != null)
                aqValueChanged();
            
        }
        protected void ReReadAndValidate()
        {
            IsFieldRead = false;
            this.ValidateAndReadValue();
        }
        /// <summary>
        /// Stores a value just read from the control, with no redisplay and no change to Error,
        /// which suits FldValidateAndReadValue.
        /// </summary>
        public void SetValueNoUpdate(object val)
        {
            FieldValue = val;
            IsFieldRead = true;
        }
        /// <summary>
        /// Error is cleared before DisplayValue, because a remaining error would stop the new value
        /// from being shown.
        /// </summary>
        public void SetValue(object val)
        {
            this.Error = "";
            FieldValue = val;
            this.DisplayValue();
            IsFieldRead = true;
            

        }
        public object GetValue()
        {
            
            return FieldValue;
        }




        private bool _isEnabled = false;
        /// <summary>
        /// Text shown when the help icon is clicked; whether it is set decides if the icon is laid
        /// out.
        /// </summary>
        string DisableHelp;
        public bool IsEnabled()
        {
            return _isEnabled;
        }
        public void Enable()
        {
            EnaDis(true, null);
        }
        public void Disable()
        {
            EnaDis(false, null);
        }
        /// <summary>
        /// The string id is looked up in StrTable and formatted with args to give the help text
        /// behind the icon.
        /// </summary>
        public void Disable(string strid, params object[] args)
        {
             
            EnaDis(false, strid,  args);
        }

        /// <summary>
        /// Enabling or disabling the panel always sets the help text in the same step; enabling
        /// passes a null id, which removes the help.
        /// </summary>
        void EnaDis(bool IsEnabled, string strid, params object[] args)
        {
            _isEnabled = IsEnabled;
            panControl.Enabled = _isEnabled;
            string _disableHelp = string.IsNullOrEmpty(strid)?null:string.Format( StrTable.GetString(strid), args);
            SetDisableHelp(_disableHelp);
        }
        /// <summary>
        /// Layout is redone only when help appears or disappears, since that changes the icon's
        /// visibility and the panel width. Replacing one text with another needs no relayout.
        /// </summary>
        void SetDisableHelp(string _disableHelp)
        {
            bool reArrange = (string.IsNullOrEmpty(_disableHelp) && !string.IsNullOrEmpty(DisableHelp)) ||
                        (!string.IsNullOrEmpty(_disableHelp) && string.IsNullOrEmpty(DisableHelp));
            DisableHelp = _disableHelp;
            if (reArrange)
            {
                ArrangeControls();
            }
        }
        public BaseField()
        {
            InitializeComponent();
            // -1 means no forced width, so ArrangeControls() uses the label's own width.
            ForcedLblwidth = -1;
        }
        /// <summary>
        /// Fields that render their own text get the string id and hide the label; others show the
        /// looked-up string on the label.
        /// </summary>
        public void UpdateText()
        {
            if (ControlHasText)
            {
                this.SetControlStrId(_strid);
                this.label.Visible = false;
            }
            else
                this.label.Text = StrTable.GetString(_strid);
        }
        protected virtual void SetControlStrId(string val)
        {
        }
        [System.ComponentModel.DefaultValue("none")]
        public string aqStrID
        {
            set
            {
                _strid = value;
                // The label text updates at once, even for fields that later hide the label in
                // UpdateText.
                this.label.Text = StrTable.GetString(_strid);
            }
            get { return _strid; }
        }
        string _strid;
        bool _isfldRequired = false;
        [System.ComponentModel.DefaultValue(false)]
        public bool IsFieldRequired
        {
            get
            {
                return _isfldRequired;
            }
            set
            {
                _isfldRequired = value;
                if (_isfldRequired)
                {
                    label.ForeColor = Color.Blue;
                }
                else
                {
                    label.ForeColor = Color.Black;
                }
            }
        }
        LabelPos lblPos;
        [System.ComponentModel.DefaultValue(LabelPos.Left)]
        public LabelPos aqLabelPos
        {
            get { return lblPos; }
            set { lblPos = value; this.ArrangeControls(); }
        }

        int ForcedLblwidth;
        const int lblgap = 2;
        const int padding_top_left = 4;
        const int padding_right_bottom = 6;
        const int lbltop = 5;

        /// <summary>
        /// Lays out the label, panel and help icon for the label position, with lblwidth as the
        /// width of the label column. When the subclass fixes the panel height, the field height
        /// follows from it. A 23-pixel panel gives 4 + 23 + 6 = 33 with a left label; with a
        /// 15-pixel top label it gives 5 + 15 + 4 + 23 + 6 = 53.
        /// </summary>
        public void ArrangeControls(int lblwidth)
        {
            ForcedLblwidth = lblwidth;

            pbDisableHelp.Visible = !string.IsNullOrEmpty(DisableHelp);
            if (ControlPanelAdjusted())
            {
                if (lblPos == LabelPos.Top)
                {
                    this.Height = lbltop + label.Height + padding_top_left + panControl.Height + padding_right_bottom;
                }
                else
                {
                    this.Height = padding_top_left + panControl.Height + padding_right_bottom;
                }
            }
            switch (lblPos)
            {
                case LabelPos.Left:
                    label.Visible = true;
                    label.Left = padding_right_bottom;
                    label.Top = lbltop;
                    // The panel starts after the label column: a label at 6 with width 41 puts it
                    // at 6 + 41 + 2 = 49.
                    panControl.Left = label.Left + lblwidth + lblgap;
                    panControl.Top = padding_top_left;
                    // The panel fills to the right edge less 6, and 20 more when the 16-pixel help
                    // icon is visible. At width 232 that is 232 - 49 - 6 = 177, or 157 with the
                    // icon.
                    panControl.Width = this.ClientSize.Width - panControl.Left - padding_right_bottom - (pbDisableHelp.Visible ? pbDisableHelp.Width + 4 : 0);
                    panControl.Height = this.ClientSize.Height - padding_top_left-padding_right_bottom;
                    break;
                case LabelPos.Top:
                    label.Visible = true;
                    label.Left = padding_right_bottom;
                    label.Top = lbltop;
                    panControl.Left = padding_top_left;
                    panControl.Top = label.Bottom+ lblgap;
                    panControl.Width = this.ClientSize.Width - panControl.Left - padding_right_bottom - (pbDisableHelp.Visible ? pbDisableHelp.Width + 4 : 0);
                    panControl.Height = this.ClientSize.Height - panControl.Top - padding_right_bottom;
                    break;
                case LabelPos.None:
                    label.Visible = false;
                    panControl.Left = padding_top_left;
                    panControl.Top = padding_top_left;
                    panControl.Width = this.ClientSize.Width - panControl.Left - padding_right_bottom - (pbDisableHelp.Visible ? pbDisableHelp.Width + 4 : 0);
                    panControl.Height = this.ClientSize.Height - panControl.Top - padding_right_bottom;
                    break;
            }
            if (pbDisableHelp.Visible)
            {
                pbDisableHelp.Top = panControl.Top;
                pbDisableHelp.Left = panControl.Right + 4;
            }
            lblHotkey.Left = label.Left-lblgap;
            lblHotkey.Top = label.Top-lblgap;
        }
        /// <summary>
        /// Overrides that size panControl themselves return true, so ArrangeControls derives the
        /// field height from it.
        /// </summary>
        protected virtual bool ControlPanelAdjusted()
        {
            return false;
        }

        /// <summary>
        /// Clearing calls only the default hook; unlike SetDefaultValue, it does not itself
        /// redisplay or mark the field as read.
        /// </summary>
        public virtual void Clear()
        {
            this.FldSetDefaultValue();
        }
        /// <summary>
        /// Uses width 0 when the control carries its own text, otherwise the forced width or the
        /// label width. The saved forced width is restored afterwards, because ArrangeControls(int)
        /// overwrites it with the width used. Keeping that value would freeze the column at the
        /// current label width.
        /// </summary>
        public void ArrangeControls()
        {
            int forced = ForcedLblwidth;
            if (ControlHasText)
            {
                this.ArrangeControls(0);
            }
            else
                this.ArrangeControls(forced == -1 ? label.Width : forced);
            ForcedLblwidth = forced;
        }
        public int GetLabelWidth()
        {
            if (ControlHasText)
                return 0;
            return label.Width;
        }

        public bool HasFocus = false;
        /// <summary>
        /// Focus is recorded before DisplayValue so the edit form is shown; then listeners are told
        /// and the frame is repainted.
        /// </summary>
        private void BaseField_Enter(object sender, EventArgs e)
        {
            this.HasFocus = true;
            this.DisplayValue();
            if (this.FldGotFocus != null)
                this.FldGotFocus(this);
            this.Invalidate();
        }

        /// <summary>
        /// Leaving switches back to the display form unless an error keeps the edited text in
        /// place.
        /// </summary>
        private void BaseField_Leave(object sender, EventArgs e)
        {
            this.HasFocus = false;
            this.DisplayValue();
            if (this.FldLostFocus != null)
                this.FldLostFocus(this);
            
            this.Invalidate();
        }
        /// <summary>
        /// The frame colour key is chosen by priority: error, then warning, then focus. The area
        /// inset by 1 is filled and four edge lines are drawn with the corners cut by 2 pixels. A
        /// focused field also gets two shadow lines along the bottom and right.
        /// </summary>
        private void BaseField_Paint(object sender, PaintEventArgs e)
        {
            if (this.HasFocus || this.Error != "" || _warning!="")
            {
                string cr = (this.Error != "") ? "fld_error" : (_warning!="")?"fld_warning":"fld_focus";
                UIUtils.aqcols.FillRect(e.Graphics, new Rectangle(this.ClientRectangle.X + 1,this.ClientRectangle.Y + 1, this.ClientRectangle.Width - 4, this.ClientRectangle.Height - 4), cr);
                e.Graphics.DrawLine(UIUtils.aqcols.GetPen(cr), this.ClientRectangle.X + 2, this.ClientRectangle.Y, this.ClientRectangle.Width -5, this.ClientRectangle.Y);
                e.Graphics.DrawLine(UIUtils.aqcols.GetPen(cr), this.ClientRectangle.X + 2, this.ClientRectangle.Y + this.ClientRectangle.Height - 3, this.ClientRectangle.Width - 5, this.ClientRectangle.Y + this.ClientRectangle.Height - 3);
                e.Graphics.DrawLine(UIUtils.aqcols.GetPen(cr), this.ClientRectangle.X, this.ClientRectangle.Y + 2, this.ClientRectangle.X, this.ClientRectangle.Y + this.ClientRectangle.Height - 5);
                e.Graphics.DrawLine(UIUtils.aqcols.GetPen(cr), this.ClientRectangle.X + this.ClientRectangle.Width -  3, this.ClientRectangle.Y+2, this.ClientRectangle.X + this.ClientRectangle.Width - 3, this.ClientRectangle.Y + this.ClientRectangle.Height - 5);
                if ( this.HasFocus)
                {
                    e.Graphics.DrawLine(UIUtils.aqcols.GetPen("fld_shadow1"), this.ClientRectangle.X + 3, this.ClientRectangle.Y + this.ClientRectangle.Height - 2, this.ClientRectangle.Width - 4, this.ClientRectangle.Y + this.ClientRectangle.Height - 2);
                    e.Graphics.DrawLine(UIUtils.aqcols.GetPen("fld_shadow1"), this.ClientRectangle.Width - 4, this.ClientRectangle.Y + this.ClientRectangle.Height - 3, this.ClientRectangle.Width - 3, this.ClientRectangle.Y + this.ClientRectangle.Height - 3);
                    e.Graphics.DrawLine(UIUtils.aqcols.GetPen("fld_shadow1"), this.ClientRectangle.Width - 3, this.ClientRectangle.Y + this.ClientRectangle.Height - 4, this.ClientRectangle.Width - 2, this.ClientRectangle.Y + this.ClientRectangle.Height - 4);
                    e.Graphics.DrawLine(UIUtils.aqcols.GetPen("fld_shadow1"), this.ClientRectangle.Width - 2, this.ClientRectangle.Y + 3, this.ClientRectangle.Width - 2, this.ClientRectangle.Y + this.ClientRectangle.Height - 5);
                  
                    e.Graphics.DrawLine(UIUtils.aqcols.GetPen("fld_shadow2"), this.ClientRectangle.X + 4, this.ClientRectangle.Y + this.ClientRectangle.Height - 1, this.ClientRectangle.Width - 3, this.ClientRectangle.Y + this.ClientRectangle.Height - 1);
                    e.Graphics.DrawLine(UIUtils.aqcols.GetPen("fld_shadow2"), this.ClientRectangle.Width - 3, this.ClientRectangle.Y + this.ClientRectangle.Height - 2, this.ClientRectangle.Width - 2, this.ClientRectangle.Y + this.ClientRectangle.Height - 2);
                    e.Graphics.DrawLine(UIUtils.aqcols.GetPen("fld_shadow2"), this.ClientRectangle.Width - 2, this.ClientRectangle.Y + this.ClientRectangle.Height - 3, this.ClientRectangle.Width - 1, this.ClientRectangle.Y + this.ClientRectangle.Height - 3);
                    e.Graphics.DrawLine(UIUtils.aqcols.GetPen("fld_shadow2"), this.ClientRectangle.Width - 1, this.ClientRectangle.Y + 4, this.ClientRectangle.Width - 1, this.ClientRectangle.Y + this.ClientRectangle.Height - 4);

                }
            }
            // In the designer, fields with the same LableAlignID string get a swatch of the same
            // colour, derived from its hash, in the top-left corner.
            if (this.DesignMode && !string.IsNullOrEmpty(this.LableAlignID))
            {
                int x = LableAlignID.GetHashCode();
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(x & 0xEF, (x >> 8) & 0xEF, (x >> 16) & 0xEF)), 0, 0, 10, 10);
            }

        }

        private void pbDisableHelp_Click(object sender, EventArgs e)
        {
            Engine.Common.MsgBox.Show("i_str", DisableHelp);
        }

        private void label_MouseClick(object sender, MouseEventArgs e)
        {

        }
       
        string hk;
        /// <summary>
        /// Storing the key is what lets ShowHotKey show the badge; the badge stays hidden until
        /// then.
        /// </summary>
        internal void SetHotKey(string hk)
        {
            this.hk = hk;
            this.lblHotkey.Text = hk;
            this.lblHotkey.ForeColor = UIUtils.aqcols.GetColor("dlg_ttl_txt");
        }
        public void ShowHotKey()
        {
            if (hk != null)
            {
                lblHotkey.Visible = true;
                this.Invalidate();
            }
        }
        public void HideHotKey()
        {
            lblHotkey.Visible = false;
            this.Invalidate();

        }
         
         
        public static void ChangeMyText(Control ctrl,string text)
        {
            ctrl.Text = text;
        }
        #region ITextVal Members

        public void SetTextVal(string val)
        {
            this.SetDumpVal(val);
        }

        public string GetTextVal()
        {
            return this.GetDumpVal();
        }

        #endregion
    }
}
