/*
 * Provides a base dialog form. It builds a column or row of buttons from a pipe-separated list and
 * lays out the title, preview strip, script toolbar, controls panel and button panel. It restores
 * and saves each dialog's size and control attributes through UserConfigManager, keyed by
 * _ConfigId. On Load it runs a script hook, registers default Return and Escape hotkeys and lays
 * out the form. It then wires every BaseField's focus and status events to the status label, fills
 * values, sets tab order by position and focuses the first eligible control before running the
 * _Loaded hook. AcceptDialog reads and validates fields through overridable hooks in a fixed
 * order, and FormClosing writes size and attributes back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.AqScript;

using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.BaloonHelp;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.Engine;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Forms
{
    public class af : Form
    {
        protected const int PanelGap = 4;
        protected const int ButtonGap = 4;
        protected const int ContolGap = 5;

        /// <summary>
        /// DragByCaption sends this window message with this hit-test code, so the system treats a
        /// mouse press as a press on the caption bar and starts its own move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Maps a key plus Ctrl and Alt state to a control name. af_Load fills it for b_ok, b_close
        /// and b_cancel, ProcessHotKey looks keys up in it, and RegisterHotkeys takes display
        /// strings from it.
        /// </summary>
        protected DlgHotkeys hotkeys;

        /// <summary>
        /// Buttons created from aqButtons, keyed by their id segment; the enable and show helpers
        /// and AcceptDialog look buttons up here. With a repeated id, the last button created wins
        /// the key, though both buttons are still added to the panel and list.
        /// </summary>
        protected Dictionary<string, acButton> buttonHash;

        /// <summary>
        /// Becomes true at the end of af_Load, after values, tab order and initial focus are set
        /// and just before the _Loaded script hook.
        /// </summary>
        protected bool IsInitComplete;

        /// <summary>
        /// Buttons in aqButtons order, with a null entry for each empty segment; RearrangeControls
        /// turns each null into a 12-pixel gap before the next real button.
        /// </summary>
        private List<acButton> buttonList;

        /// <summary>
        /// Widest natural button width; RearrangeControls measures it and caps it at 220 for the
        /// vertical style.
        /// </summary>
        private int MaxButtonWidth;

        /// <summary>
        /// Creates the collections before InitializeComponent and hides the four diagnostic buttons
        /// on the title panel; _VidNames starts with one entry that cmdVideo_Click passes to the
        /// video list.
        /// </summary>
        public af()
        {
            HelpTag = null;
            _VidNames = new List<string>();
            _VidNames.Add("dlg");
            buttonHash = new Dictionary<string, acButton>();
            buttonList = new List<acButton>();
            hotkeys = new DlgHotkeys();
            InitializeComponent();

            cmdShowIDs.Visible = false;
            cmdRIDH.Visible = false;
            cmdDumpSet.Visible = false;
            cmdDumpBalloneHelp.Visible = false;
        }

        /// <summary>
        /// Chooses the layout branch in RearrangeControls: a vertical button column, a horizontal
        /// button row, no buttons, or no buttons and no title panel.
        /// </summary>
        [DefaultValue(formstryle.vButtons)]
        public formstryle aqFormStyle
        {
            set;
            get;
        }

        [DefaultValue(false)]
        public bool aqNoAutoTabSeq
        {
            set;
            get;
        }

        /// <summary>
        /// Setting this rebuilds every button immediately through SetButtons. An empty string
        /// splits into one empty segment and so gives a single null gap entry and no buttons.
        /// </summary>
        [DefaultValue("")]
        public string aqButtons
        {
            set { _aqButtons = value; SetButtons(_aqButtons); }
            get { return _aqButtons; }
        }
        
        /// <summary>
        /// Creates one acButton per non-empty segment, wires Click to ButtonClicked and adds the
        /// button to panButtons; positions are left to RearrangeControls. Example: "b_ok||b_cancel"
        /// yields b_ok, a null placeholder, then b_cancel.
        /// </summary>
        public void SetButtons(string szButton)
        {
            // Clears the previous set first, so assigning aqButtons again replaces the buttons
            // rather than appending to them.
            buttonHash.Clear();
            buttonList.Clear();
            string[] btns = szButton.Split('|');
            panButtons.Controls.Clear();

            MaxButtonWidth = 0;
            for (int i = 0; i < btns.Length; i++)
            {
                // Only an exactly empty segment becomes a gap; a segment holding spaces still
                // creates a button.
                if (btns[i] == "")
                {
                    buttonList.Add(null);
                }
                else
                {
                    try
                    {
                        // Name and aqStrID both get the segment, so buttonHash, FindControlByName
                        // and the hotkey table all refer to the button by the same id.
                        acButton btn = new acButton() {aqStrID = btns[i], Name = btns[i]};
                        btn.Click += new System.EventHandler(ButtonClicked);
                        buttonHash[btns[i]] = btn;
                        buttonList.Add(btn);
                        panButtons.Controls.Add(btn);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Receives every saved attribute pair for the dialog. ApplyAttribs calls it only when a
        /// non-empty attribute string was stored; GetDlgAttribs supplies the pairs when saving.
        /// </summary>
        protected virtual void SetDlgAttribs(Dictionary<string, string> attribs)
        {
        }

        /// <summary>
        /// Passed to the help viewer by F1 and cmdHelp; when it is null, Load hides the help
        /// button.
        /// </summary>
        public string HelpTag { get; set; }

        /// <summary>
        /// An empty value or "none" keeps the preview panel hidden; any other value goes to
        /// PreviewInfo.Init, and together with the licence type it decides how the panel shows.
        /// </summary>
        [DefaultValue("none")]
        public string aqProfFeatureStrId { get; set; }

        [DefaultValue(null)]
        public acEditGrid MainListBox { get; set; }

        /// <summary>
        /// Last gate in AcceptDialog, checked after ReadData; returning false keeps the dialog open
        /// even though the data has already been read.
        /// </summary>
        public virtual bool CanAcceptData()
        {
            return true;
        }

        /// <summary>
        /// First gate in AcceptDialog, reached only when there is no b_close button; returning
        /// false stops before any field is read.
        /// </summary>
        public virtual bool PreAcceptData()
        {
            return true;
        }

        /// <summary>
        /// Runs after CanAcceptData succeeds and before DialogResult is set to OK and the form
        /// closes.
        /// </summary>
        public virtual void AfterAcceptData()
        {
        }

        /// <summary>
        /// Called on a plain Return when the focused field does not claim Return itself; returning
        /// true consumes the key, so focus does not move on.
        /// </summary>
        protected virtual bool ProcessReturnKey()
        {
            return false;
        }

        /// <summary>
        /// Called on Ctrl+Return; returning false lets AcceptDialog run, and the key is consumed
        /// either way.
        /// </summary>
        protected virtual bool ProcessAcceptKey()
        {
            return false;
        }

        /// <summary>
        /// Called on Escape when no in-dialog help panel is open; returning false leads to
        /// CancelDialog.
        /// </summary>
        protected virtual bool ProcessEscapeKey()
        {
            return false;
        }

        /// <summary>
        /// Lets a subclass move focus itself from the focused BaseField when Return advances;
        /// returning true ends GotoNextControl before the default search runs.
        /// </summary>
        protected virtual bool GetNextControl(Control focusedCtrl)
        {
            return false;
        }

        /// <summary>
        /// Adds entries to the dictionary that is handed to script functions. It already holds
        /// "dlg", and "fld" for focus loss, so a key added here with either name replaces that
        /// entry.
        /// </summary>
        protected virtual void AddScriptParams(Dictionary<string, object> scriptParams)
        {
        }

        /// <summary>
        /// Called in Load after defaults are set and focus events are wired, so values set here
        /// override the defaults; it runs before tab order and initial focus are chosen.
        /// </summary>
        protected virtual void SetValues()
        {
        }
        
        /// <summary>
        /// Dialog-level message that UpdateStatus shows whenever the given field has neither an
        /// error nor a warning of its own.
        /// </summary>
        private string _warning;
        /// <summary>
        /// Null or empty clears the message, and the status label is refreshed straight away.
        /// </summary>
        public void SetWarning(string wrn)
        {
            _warning = wrn;
            UpdateStatus(null);
        }

        /// <summary>
        /// Picks the status text by priority: the field's error in red, then the field's warning,
        /// then the dialog warning, both in black, otherwise empty. With fld null, only the dialog
        /// warning is considered. Clearing the text leaves the colour as it was last set.
        /// </summary>
        private void UpdateStatus(BaseField fld)
        {
            if (fld != null && !string.IsNullOrEmpty(fld.Error))
            {
                lblStatus.Text = fld.Error;
                lblStatus.ForeColor = System.Drawing.Color.Red;
            }
            else if (fld != null && !string.IsNullOrEmpty(fld.GetWarning()))
            {
                lblStatus.Text = fld.GetWarning();
                lblStatus.ForeColor = System.Drawing.Color.Black;
            }
            else if (!string.IsNullOrEmpty(_warning))
            {
                lblStatus.Text = _warning;
                lblStatus.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                lblStatus.Text = "";
            }
        }

        /// <summary>
        /// Takes the designed size as the minimum size and, for sizable forms with a config id,
        /// restores the saved size, then centres on the parent. Because the minimum is fixed first,
        /// a restored size is clamped and can never go below the designed size.
        /// </summary>
        private void ApplyUserSize()
        {
            int width = this.Width;
            int height = this.Height;

            if (!this.DesignMode)
                this.MinimumSize = new System.Drawing.Size(width, height);

            if (FormBorderStyle == System.Windows.Forms.FormBorderStyle.FixedSingle)
            {
                MinimizeBox = false;
                MaximizeBox = false;
            }
            else
            {
                if (FormBorderStyle == System.Windows.Forms.FormBorderStyle.Sizable)
                {
                    if (!string.IsNullOrEmpty(_ConfigId))
                    {
                        // GetDlgSize returns false when nothing is stored, which leaves the
                        // designed size in place.
                        if (UserConfigManager.config.GetDlgSize(_ConfigId, ref width, ref height))
                        {
                            this.Width = width;
                            this.Height = height;
                        }
                    }
                }
            }

            CenterToParent();
        }

        /// <summary>
        /// Sets hotkey captions, then, when a config id exists, deserialises the stored attribute
        /// string into tag and value pairs. Each named control gets its own entry, or null when
        /// there is none, so SetAttribs, SetConfig and Config are called even for controls with no
        /// saved state. The keys mirror the ones af_FormClosing writes.
        /// </summary>
        private void ApplyAttribs()
        {
            Dictionary<string, string> attribs = new Dictionary<string, string>();

            RegisterHotkeys();

            if (!string.IsNullOrEmpty(_ConfigId))
            {
                var attstr = UserConfigManager.config.GetDlgAttib(_ConfigId);
                
                if (!string.IsNullOrEmpty(attstr))
                {
                    DeSerializer des = new DeSerializer(attstr);
                    // Adds every tag until the deserializer reports the end; a repeated tag makes
                    // Dictionary.Add throw.
                    while (des.GetNext())
                    {
                        if (!des.IsEnd)
                            attribs.Add(des.Tag, des.StrVal);
                    }

                    SetDlgAttribs(attribs);
                }

                // Covers the whole form, including the title and button panels, but does not enter
                // BaseField or acEditGrid children; controls without a name are skipped.
                foreach(Control ctrl in AllControls(this))
                {
                    if(!string.IsNullOrEmpty(ctrl.Name))
                    {
                        string attr = attribs.ContainsKey(ctrl.Name) ? attribs[ctrl.Name] : null;
                        if (ctrl is BaseField)
                            (ctrl as BaseField).SetAttribs(attr);

                        if (ctrl is acEditGrid)
                        {
                            (ctrl as acEditGrid).SetConfig(attr);
                        }

                        if (ctrl is acSplitter)
                            (ctrl as acSplitter).Config = attr;

                        // AqPosItem controls also read two extra keys, formed from the control
                        // name plus "_colcnf" and plus "_lcc".
                        if (ctrl is AqPosItem)
                        {
                            attr = attribs.ContainsKey(ctrl.Name + "_colcnf") ? attribs[ctrl.Name + "_colcnf"] : null;
                            (ctrl as AqPosItem).SetColCnf(attr);
                            attr = attribs.ContainsKey(ctrl.Name + "_lcc") ? attribs[ctrl.Name + "_lcc"] : null;
                            (ctrl as AqPosItem).SetLccCnf(attr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first, parent before children, asks every ITextUpdater to refresh its text; unlike
        /// AllControls, it also descends into fields and grids.
        /// </summary>
        private void UpdateTextRec(Control ctrl)
        {
            if (ctrl is ITextUpdater)
                (ctrl as ITextUpdater).UpdateText();

            if (ctrl.HasChildren)
            {
                foreach (Control _ctrl in ctrl.Controls)
                    UpdateTextRec(_ctrl);
            }
        }

        /// <summary>
        /// dlgTitleText wins when set; otherwise the title is looked up in StrTable by config id,
        /// with the form's Name appended in parentheses when Util.ShowIds is on. Every ITextUpdater
        /// below the form is refreshed afterwards.
        /// </summary>
        private void UpdateText()
        {
            if (dlgTitleText != null)
                Text = dlgTitleText;
            else if (!string.IsNullOrEmpty(_ConfigId))
            {
                if (Util.ShowIds)
                {
                    Text = StrTable.GetString(_ConfigId) + " (" + this.Name + ")";
                }
                else
                {
                    Text = StrTable.GetString(_ConfigId);
                }
            }

            UpdateTextRec(this);
        }

        /// <summary>
        /// Post-order: children update their size before their parent, so a container's
        /// ISizeUpdater sees its children's final sizes.
        /// </summary>
        private void UpdateSizeRec(Control ctrl)
        {
            if (ctrl.HasChildren)
            {
                foreach (Control _ctrl in ctrl.Controls)
                    UpdateSizeRec(_ctrl);
            }

            if (ctrl is ISizeUpdater)
                (ctrl as ISizeUpdater).UpdateSize();
        }

        private void UpdateSize()
        {
            UpdateSizeRec(this);
        }

        /// <summary>
        /// Groups fields that share a LableAlignID so they can be arranged with one common label
        /// width; PlaceControls rebuilds it on every call.
        /// </summary>
        Dictionary<string, List<BaseField>> lblAlign = null;

        /// <summary>
        /// Stops descending at the first IControlArranger, which arranges its own subtree. A
        /// BaseField arranger with an align id is collected into lblAlign instead of being arranged
        /// here; other controls are searched recursively.
        /// </summary>
        private void PlaceControlsRec(Control ctrl)
        {
            if (ctrl is IControlArranger)
            {
                if (ctrl is BaseField)
                {
                    if (string.IsNullOrEmpty((ctrl as BaseField).LableAlignID))
                    {
                        (ctrl as IControlArranger).ArrangeControls();
                    }
                    else
                    {
                        if (!lblAlign.ContainsKey((ctrl as BaseField).LableAlignID))
                            lblAlign[(ctrl as BaseField).LableAlignID] = new List<BaseField>();
                        lblAlign[(ctrl as BaseField).LableAlignID].Add((ctrl as BaseField));
                    }
                }
                else
                    (ctrl as IControlArranger).ArrangeControls();
            }
            else if (ctrl.HasChildren)
            {
                foreach (Control _ctrl in ctrl.Controls)
                    PlaceControlsRec(_ctrl);
            }
        }

        /// <summary>
        /// After the walk, each group is arranged with the largest label width among its members.
        /// Example: label widths 40, 65 and 52 in one group make all three arrange with 65.
        /// </summary>
        private void PlaceControls()
        {
            lblAlign = new Dictionary<string, List<BaseField>>();
            PlaceControlsRec(this);

            foreach (var items in lblAlign)
            {
                int mxWidth = -1;
                foreach (var item in items.Value)
                    if (item.GetLabelWidth() > mxWidth)
                        mxWidth = item.GetLabelWidth();

                foreach (var item in items.Value)
                    item.ArrangeControls(mxWidth);
            }
        }

        /// <summary>
        /// Places the title first; the preview state then decides what sits under it, and the form
        /// style decides how panButtons and panCtrls share panExHelp. It runs again whenever the
        /// preview changes state or a script toolbar item is added or removed, so each step sets
        /// absolute values and repeated calls give the same result.
        /// </summary>
        public virtual void RearrangeControls()
        {
            UITools.PlaceControl(panTitle, this, this, this, null, 0);
            
            switch (ppState)
            {
                // The preview fills everything below the title and the method returns early, so
                // the button and control panels are not positioned in this state.
                case PreviewPanState.expanded:
                    tsScript.Visible = false;
                    panExHelp.Visible = false;
                    UITools.PlaceControl(PreviewInfo, this, panTitle, this, this, 0);
                    PreviewInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    return;

                // The script toolbar is shown only when it has items, and panExHelp goes below
                // whichever of the toolbar or the title is visible.
                case PreviewPanState.hidden:
                    PreviewInfo.Visible = false;
                    panExHelp.Visible = true;
                    if (tsScript.Items.Count > 0)
                    {
                        tsScript.Visible = true;
                        UITools.PlaceControl(panExHelp, this, tsScript, this, this, 0);
                    }
                    else
                    {
                        tsScript.Visible = false;
                        UITools.PlaceControl(panExHelp, this, panTitle, this, this, 0);
                    }
                    break;

                // The preview shrinks to a 22-pixel strip under the title and panExHelp is placed
                // below it.
                case PreviewPanState.collapsed:
                    PreviewInfo.Height = 22;
                    panExHelp.Visible = true;
                    PreviewInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    UITools.PlaceControl(PreviewInfo, this, panTitle, this, null, 0);
                    UITools.PlaceControl(panExHelp, this, PreviewInfo, this, this, 0);
                    break;
            }

            switch (aqFormStyle)
            {
                case formstryle.vButtons:

                    // Measures each button's natural width by switching AutoSize on and off, which
                    // also fixes the button at that width. The widest, capped at 220, sets the
                    // column and panAnch width plus 8. Example: widths 70 and 96 give a 104-pixel
                    // column.
                    MaxButtonWidth = 0;
                    foreach (acButton btn in panButtons.Controls)
                    {
                        btn.AutoSize = true;
                        if (btn.Width > MaxButtonWidth) MaxButtonWidth = btn.Width;
                        btn.AutoSize = false;
                    }

                    if (MaxButtonWidth > 220)
                        MaxButtonWidth = 220;

                    int oldPanButtonsWidth = panButtons.Width;
                    panButtons.Width = MaxButtonWidth + 8;
                    panAnch.Width = MaxButtonWidth + 8;
                    // A fixed-size form widens or narrows by the column's change. Example: a
                    // column going from 95 to 104 widens the form by 9 pixels.
                    if (FormBorderStyle == System.Windows.Forms.FormBorderStyle.FixedSingle) this.Width += panButtons.Width - oldPanButtonsWidth;

                    // panButtons is placed relative to panAnch when panAnch is visible, and
                    // relative to panExHelp alone otherwise.
                    if(panAnch.Visible)
                    {
                        UITools.PlaceControl(panAnch, null, null, panExHelp, panExHelp, 4);
                        UITools.PlaceControl(panButtons, null, panExHelp, panExHelp, panAnch, 4);
                    }
                    else
                    {
                        UITools.PlaceControl(panButtons, null, panExHelp, panExHelp, panExHelp, 4);
                    }
                    
                    UITools.PlaceControl(panCtrls, panExHelp, panExHelp, panButtons, panExHelp, 4);

                    // Stacks buttons in list order, each placed relative to the previous one and
                    // the first relative to the panel. Each null placeholder adds 12 pixels that
                    // are applied to the next real button. Example: "b_ok||b_cancel" moves
                    // b_cancel 12 pixels lower, two adjacent gaps give 24, and trailing gaps have
                    // no effect.
                    Control prev = panButtons;
                    int extraVOffsetAdd = 0;
                    foreach (acButton abtn in buttonList)
                    {
                        if (abtn != null)
                        {
                            UITools.PlaceControl(abtn, panButtons, prev, panButtons, null, 4);
                            prev = abtn;
                            if (extraVOffsetAdd != 0)
                            {
                                prev.Top += extraVOffsetAdd;
                                extraVOffsetAdd = 0;
                            }
                        }
                        else
                        {
                            extraVOffsetAdd += 12;
                        }
                    }
                    
                    break;

                case formstryle.hButtons:

                    // Uses a fixed 31-pixel bar along the bottom; each button is widened 15 pixels
                    // past its natural width and anchored to the right.
                    panButtons.Height = 31;
                    UITools.PlaceControl(panButtons, panExHelp, null, panExHelp, panExHelp, 4);
                    UITools.PlaceControl(panCtrls, panExHelp, panExHelp, panExHelp, panButtons, 4);
                    panButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                    // Places each button relative to the previous one; a placeholder shifts the
                    // next real button 12 pixels further left.
                    prev = panButtons;
                    extraVOffsetAdd = 0;
                    foreach (acButton abtn in buttonList)
                    {
                        if (abtn != null)
                        {
                            Control abtnc = abtn;
                            abtnc.AutoSize = true;
                            int abtnw = abtnc.Width + 15;
                            abtnc.AutoSize = false;
                            abtnc.Width = abtnw;
                            abtnc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                            UITools.PlaceControl(abtn, null, panButtons, prev, panButtons, 4);
                            prev = abtn;
                            if (extraVOffsetAdd != 0)
                            {
                                prev.Left -= extraVOffsetAdd;
                                extraVOffsetAdd = 0;
                            }
                        }
                        else
                        {
                            extraVOffsetAdd += 12;
                        }
                    }
                    break;

                // Hides the buttons and panAnch, and panCtrls fills panExHelp.
                case formstryle.none:
                    panButtons.Visible = false;
                    panAnch.Visible = false;
                    UITools.PlaceControl(panCtrls, panExHelp, panExHelp, panExHelp, panExHelp, 4);
                    break;

                // Also hides the title panel and places panExHelp without any reference controls.
                case formstryle.nostatus:
                    panButtons.Visible = false;
                    panTitle.Visible = false;
                    UITools.PlaceControl(panExHelp, null, null, null, null, 0);
                    UITools.PlaceControl(panCtrls, panExHelp, panExHelp, panExHelp, panExHelp, 4);
                    break;
            }
        }

        /// <summary>
        /// Runs panel layout first and field arrangement second. Only Load and the design-time
        /// Shown call this pair; later preview or toolbar changes re-run just the panel layout.
        /// </summary>
        private void Rearrange()
        {
            RearrangeControls();
            PlaceControls();
        }

        /// <summary>
        /// Set by any Resize between ResizeBegin and ResizeEnd, so the form re-centres only when a
        /// user drag changed its size and not after a plain move.
        /// </summary>
        private bool isResized;
        /// <summary>
        /// Scratch list rebuilt by fieldsinorder and FieldsForDump; the sort order of FieldPostion
        /// defines the resulting control order.
        /// </summary>
        private List<FieldPostion> fldList;
        private void af_Resize(object sender, EventArgs e)
        {
            isResized = true;
        }

        private void af_ResizeBegin(object sender, EventArgs e)
        {
            isResized = false;
        }

        private void af_ResizeEnd(object sender, EventArgs e)
        {
            if (isResized)
                CenterToParent();
        }

        /// <summary>
        /// Lazily yields descendants, parent before children, and treats BaseField and acEditGrid
        /// as leaves, so their inner parts are never returned. The tree is read while the caller
        /// iterates.
        /// </summary>
        public IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                yield return ctrl;
                if (ctrl.HasChildren && !(ctrl is BaseField) && !(ctrl is acEditGrid))
                {
                    foreach (Control fld in AllControls(ctrl))
                        yield return fld;
                }
            }
        }

        /// <summary>
        /// Yields BaseFields without entering them. On the way down, every IDynamicControlCreator
        /// container gets the form's focus and status callbacks, so fields it creates can report to
        /// the status label. This happens on each enumeration: on Load, on accept and in
        /// RegisterNewControls.
        /// </summary>
        public IEnumerable<BaseField> GetFields(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is BaseField)
                    yield return ctrl as BaseField;
                else if (ctrl.HasChildren)
                {
                    if (ctrl is IDynamicControlCreator)
                    {
                        (ctrl as IDynamicControlCreator).SetCallbacks(FieldGotFocus, FieldLostFocus, FieldStatusChanged);
                    }

                    foreach (BaseField fld in GetFields(ctrl))
                        yield return fld;
                }
            }
        }

        /// <summary>
        /// Builds a fresh list on every read from every control under panCtrls, sorted by
        /// FieldPostion relative to panCtrls. Dialog buttons and the title panel are never
        /// included.
        /// </summary>
        private List<Control> fieldsinorder
        {
            get
            {
                List<Control> ret = new List<Control>();
                fldList = new List<FieldPostion>();

                foreach(Control ctr in AllControls(panCtrls))
                {
                    fldList.Add(new FieldPostion(ctr, panCtrls));
                }

                fldList.Sort();

                foreach (FieldPostion fpos in fldList)
                {
                    ret.Add(fpos.ctr);
                }

                return ret;
            }
        }

        /// <summary>
        /// Same position-sorted list as fieldsinorder; the two dump buttons read it.
        /// </summary>
        private List<Control> FieldsForDump
        {
            get
            {
                List<Control> ret = new List<Control>();
                fldList = new List<FieldPostion>();

                foreach (Control ctr in AllControls(panCtrls))
                {
                    fldList.Add(new FieldPostion(ctr, panCtrls));
                }

                fldList.Sort();

                foreach (FieldPostion fpos in fldList)
                {
                    ret.Add(fpos.ctr);
                }

                return ret;
            }
        }

        /// <summary>
        /// Compares the runtime type name, so only the exact acSplitter type is excluded; other
        /// controls qualify when they are tab stops, visible and enabled.
        /// </summary>
        private bool ShouldSetInitialFocus(Control ctrl)
        {
            string name = ctrl.GetType().Name;

            if (name == "acSplitter") return false;

            return ctrl.TabStop && ctrl.Visible && ctrl.Enabled;
        }

        /// <summary>
        /// Numbers controls 0, 1, 2 and so on in position order, replacing designer TabIndex values
        /// under panCtrls, and focuses the first control that qualifies. TabIndex only orders
        /// siblings, so the flat numbering keeps the position order within each container.
        /// </summary>
        private void SetTabOrder()
        {
            int idx = 0;
            bool done = false;
            
            foreach(Control ctrl in fieldsinorder)
            {
                ctrl.TabIndex = idx++;
                if(!done && ShouldSetInitialFocus(ctrl))
                {
                    ctrl.Focus();
                    done = true;
                }
            }
        }

        /// <summary>
        /// Keeps the tree from being walked again while Alt or Ctrl is held and KeyDown repeats.
        /// </summary>
        private bool hotKeysVisible = false;
        /// <summary>
        /// Created in Load only when Util.ShowIds is set; it writes the active control to the
        /// status label every 300 ms.
        /// </summary>
        private Timer focusTimer;

        private void HideHotKeys()
        {
            if (hotKeysVisible)
            {
                foreach(Control ctrl in AllControls(this))
                {
                    if (ctrl is BaseField)
                        (ctrl as BaseField).HideHotKey();
                    else if (ctrl is acButton)
                        (ctrl as acButton).HideHotKey();
                }
                hotKeysVisible = false;
            }
        }

        /// <summary>
        /// Asks every field and button in the whole form, dialog buttons included, to show its
        /// hotkey caption; Alt and Ctrl lead to the same captions.
        /// </summary>
        private void ShowHotKeys(bool isCtrl)
        {
            if(!hotKeysVisible)
            {
                foreach(Control ctrl in AllControls(this))
                {
                    if (ctrl is BaseField)
                        (ctrl as BaseField).ShowHotKey();
                    else if (ctrl is acButton)
                        (ctrl as acButton).ShowHotKey();
                }
                hotKeysVisible = true;
            }
        }

        /// <summary>
        /// Gives each field and button the display text of the hotkey stored under its name. It
        /// runs inside ApplyAttribs, after af_Load has added the default Return and Escape entries;
        /// hotkeys added later need another call.
        /// </summary>
        protected void RegisterHotkeys()
        {
            foreach(Control ctrl in AllControls(this))
            {
                if (ctrl is BaseField)
                    (ctrl as BaseField).SetHotKey(hotkeys.GetDisplayString(ctrl.Name));
                else if (ctrl is acButton)
                    (ctrl as acButton).SetHotKey(hotkeys.GetDisplayString(ctrl.Name));
            }
        }

        /// <summary>
        /// For every field: set the default value, wire the form's focus and status handlers, then
        /// call InitComplete. RegisterNewControls later checks IsInitComplete so that a field is
        /// not wired twice.
        /// </summary>
        private void SetDefaultValues()
        {
            foreach (BaseField fld in GetFields(this))
            {
                fld.SetDefaultValue();
                fld.FldLostFocus += new FocusChanged(FieldLostFocus);
                fld.FldGotFocus += new FocusChanged(FieldGotFocus);
                fld.StatusChanged += new FocusChanged(FieldStatusChanged);
                fld.InitComplete();
            }
        }

        private void FieldStatusChanged(BaseField fld)
        {
            UpdateStatus(fld);
        }

        /// <summary>
        /// Calls the script function "&lt;form Name&gt;_&lt;field Name&gt;_LostFocus" with dlg and
        /// fld, then validates and reads the field and resets the status. Example: form "dlgAddr"
        /// and field "zip" call "dlgAddr_zip_LostFocus". The script runs before the field value is
        /// read.
        /// </summary>
        private void FieldLostFocus(BaseField fld)
        {
            var param = new Dictionary<string, object>();
            param["dlg"] = this;
            param["fld"] = fld;
            AddScriptParams(param);
            AqScriptManager.CallFunc(this.Name + "_" + fld.Name + "_LostFocus", param);
            ReadField(fld);
            UpdateStatus(null);
        }

        private void FieldGotFocus(BaseField fld)
        {
            UpdateStatus(fld);
        }
        
        /// <summary>
        /// Sets ppState: hidden without a feature id, collapsed in the designer, otherwise by
        /// licence type (lite expanded, prof hidden, preview collapsed). A licence type not listed
        /// keeps the previous state. Only this last path calls PreviewInfo.Init.
        /// </summary>
        private void ResizePrevewPanel()
        {
            if (string.IsNullOrEmpty(aqProfFeatureStrId) || aqProfFeatureStrId == "none")
            {
                ppState = PreviewPanState.hidden;
                return;
            }

            if (this.DesignMode)
            {
                ppState = PreviewPanState.collapsed;
                return;
            }

            switch (GartevexLicence.GetLicenceType())
            {
                case AqLicType.lite:
                    ppState = PreviewPanState.expanded;
                    break;

                case AqLicType.prof:
                    ppState = PreviewPanState.hidden;
                    break;

                case AqLicType.preview:
                    ppState = PreviewPanState.collapsed;
                    break;
            }

            PreviewInfo.Init(aqProfFeatureStrId);
        }

        /// <summary>
        /// RearrangeControls reads this state; it starts hidden until ResizePrevewPanel or Shown
        /// sets it.
        /// </summary>
        PreviewPanState ppState = PreviewPanState.hidden;

        /// <summary>
        /// The _Load script runs first so it can change the form before layout. Sizing and layout
        /// then run in two suspended-layout batches, the second also restoring attributes. Next
        /// come defaults, SetValues and display of the active field. Tab order and initial focus
        /// come last, then IsInitComplete and the _Loaded script, which gets the same dictionary.
        /// </summary>
        private void af_Load(object sender, EventArgs e)
        {
            var param = new Dictionary<string, object>();
            param["dlg"] = this;
            AddScriptParams(param);

            AqScriptManager.CallFunc(this.Name + "_Load", param);

            // Return and Escape are handled in af_KeyDown before the hotkey table is consulted, so
            // ProcessHotKey never looks these three entries up.
            if(FindControlByName(this, "b_ok") != null)
            {
                hotkeys.Add(Keys.Return, true, false, "b_ok");
            }

            if(FindControlByName(this, "b_close") != null)
            {
                hotkeys.Add(Keys.Return, true, false, "b_close");
            }

            if(FindControlByName(this, "b_cancel") != null)
            {
                hotkeys.Add(Keys.Escape, false, false, "b_cancel");
            }
            
            // A subclass may set _ConfigId before Load; otherwise the form Name keys the saved
            // size and attributes.
            if(_ConfigId == null) _ConfigId = this.Name;

            if (!this.DesignMode)
            {
                SuspendLayout();
                ResizePrevewPanel();
                ApplyUserSize();
                ResumeLayout();
                
                SuspendLayout();
                UpdateSize();
                Rearrange();
                ApplyAttribs();
                ResumeLayout();
            }

            lblTitle.ForeColor = UIUtils.aqcols.GetColor("dlg_ttl_txt");

            if (Util.ShowIds)
            {
                focusTimer = new Timer();
                focusTimer.Interval = 300;
                focusTimer.Enabled = true;
                focusTimer.Tick += new System.EventHandler(this.focusTimer_Tick);
            }
            
            cmdHelp.Visible = (this.HelpTag != null);
            UpdateText();
            cmdHotkeyHelp.Visible = InDlgHelp.HasHelp(this.Name);
            SetDefaultValues();
            SetValues();
            // GetActiveControl stops at the focused BaseField, which shows its value with the text
            // selected. SetTabOrder runs afterwards, so this uses whichever control was active
            // before the initial focus is chosen.
            Control ctrl = GetActiveControl();
            if (ctrl is BaseField)
            {
                (ctrl as BaseField).DisplayValue();
                (ctrl as BaseField).SelectAll();
            }

            // Removes the system caption buttons; cmdCloseBox on the title panel closes the form
            // instead.
            ControlBox = false;
            SetTabOrder();
            IsInitComplete = true;
            AqScriptManager.CallFunc(this.Name + "_Loaded", param);
        }

        /// <summary>
        /// When a subclass sets this, UpdateText uses it in place of the StrTable title.
        /// </summary>
        protected string dlgTitleText;
        /// <summary>
        /// Hides Form.Text. Code holding an af reference, including InitializeComponent, UpdateText
        /// and the click counter, writes the title label, while code holding a Form or Control
        /// reference still reaches the window caption.
        /// </summary>
        public string Text
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                lblTitle.Text = value;
            }
        }

        /// <summary>
        /// Writes the active control's string form on every tick, replacing the fuller parent path
        /// that GotoNextControl writes.
        /// </summary>
        private void focusTimer_Tick(object sender, EventArgs e)
        {
            lblStatus.Text = ActiveControl + " focused";
        }

        /// <summary>
        /// Runs only in the designer: it picks the preview state without the licence or
        /// PreviewInfo.Init and applies text, size and layout, which Load skips in design mode.
        /// </summary>
        private void af_Shown(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                if (string.IsNullOrEmpty(aqProfFeatureStrId) || aqProfFeatureStrId == "none")
                {
                    ppState = PreviewPanState.hidden;
                }
                else
                {
                    ppState = PreviewPanState.collapsed;
                }
                UpdateText();
                UpdateSize();
                Rearrange();
            }
        }

        protected virtual bool CanCancel()
        {
            return true;
        }

        /// <summary>
        /// Escape and b_cancel both come here; if CanCancel refuses, the form stays open and
        /// DialogResult is not set.
        /// </summary>
        protected void CancelDialog()
        {
            if (CanCancel() == true)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Checked after the fields have been read, validated and found free of errors, just before
        /// ReadData; false aborts the accept with nothing read.
        /// </summary>
        public virtual bool PrepareToReadDate()
        {
            return true;
        }

        /// <summary>
        /// Runs before CanAcceptData, so a refusal there happens after this has run.
        /// </summary>
        public virtual void ReadData()
        {
        }

        /// <summary>
        /// Runs after every field has been read; false stops the accept without moving focus.
        /// </summary>
        public virtual bool ValidateValues()
        {
            return true;
        }

        /// <summary>
        /// Closes with OK without any of the reads or checks that AcceptDialog performs.
        /// </summary>
        protected void CloseAndOK()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ReadField(BaseField field)
        {
            field.ValidateAndReadValue();
        }

        /// <summary>
        /// With a b_close button present, closes with OK at once and skips every hook and field
        /// read. Otherwise it runs PreAcceptData, requires b_ok to be enabled if it exists, reads
        /// all fields, then runs ValidateValues. It focuses the first erroring field, then runs
        /// PrepareToReadDate, ReadData, CanAcceptData and AfterAcceptData. Any failing step returns
        /// with the dialog open.
        /// </summary>
        protected void AcceptDialog()
        {
            if (buttonHash.ContainsKey("b_close")) //b_close assumed to be ok button here, imho its bad solution, but wel it works.
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            if (!PreAcceptData())
                return;

            if (buttonHash.ContainsKey("b_ok") && !buttonHash["b_ok"].Enabled)
                return;

            foreach (BaseField fld in GetFields(this))
                ReadField(fld);
            
            if (!ValidateValues())
                return;

            // Only fields under panCtrls are checked here, in position order; the first with an
            // error has its tab page brought forward and gets focus.
            foreach (Control ctr in fieldsinorder)
            {
                if ((ctr is BaseField) && (ctr as BaseField).Error != "")
                {
                    ConfirmFieldVisibility(ctr);
                    ctr.Focus();
                    return;
                }
            }
            
            if (!PrepareToReadDate())
                return;

            ReadData();
            if (CanAcceptData() == true)
            {
                AfterAcceptData();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Walks up to the nearest acTabPage and, if its direct parent is an acTabControl, selects
        /// that page so the following Focus call lands on a visible field. Only the innermost page
        /// is selected; an enclosing tab control keeps its current tab.
        /// </summary>
        protected void ConfirmFieldVisibility(Control field)
        {
            // focus on the tab if field is in one
            Control ctrl = field;
            while (ctrl != null && !(ctrl is Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage))
                ctrl = ctrl.Parent;

            if (ctrl != null)
            {
                if (ctrl.Parent != null && ctrl.Parent is Gartevex.LorroVik.Engine.Controls.acTabs.acTabControl)
                {
                    (ctrl.Parent as Gartevex.LorroVik.Engine.Controls.acTabs.acTabControl).SelectedTab = ctrl as Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage;
                }
            }
        }

        /// <summary>
        /// Descends through nested ContainerControls to the focused leaf, pushing each container on
        /// a stack; the first BaseField met among them gets the first chance through
        /// GetNextControl. It then repeats SelectNextControl until an enabled control is reached,
        /// one that also reports IsEnabled if it is a BaseField. A null active control resumes from
        /// a popped container; an empty stack returns false.
        /// </summary>
        protected bool GotoNextControl()
        {
            Control ctrl = this.ActiveControl;
            BaseField baseFocusedControl = null;
            Stack<Control> contStack = new Stack<Control>();
            while (ctrl is ContainerControl)
            {
                if (baseFocusedControl == null && ctrl is BaseField)
                {
                    baseFocusedControl = ctrl as BaseField;
                }

                contStack.Push(ctrl);
                ctrl = (ctrl as ContainerControl).ActiveControl;
            }

            if (baseFocusedControl != null && GetNextControl(baseFocusedControl))
                return true;

            do
            {
                if (ctrl == null)
                {
                    if (contStack.Count > 0)
                        ctrl = contStack.Pop();
                    else
                        return false;
                }

                // From a SplitContainer's first panel, the walk moves straight to its second panel
                // instead of calling SelectNextControl.
                if (ctrl is SplitterPanel)
                {
                    if (ctrl == (ctrl.Parent as SplitContainer).Panel1)
                        ctrl = (ctrl.Parent as SplitContainer).Panel2;
                }
                else
                {
                    // Moves forward over tab stops only, into nested containers, wrapping at the
                    // end; the result is read back from ActiveControl.
                    this.SelectNextControl(ctrl, true, true, true, true);
                    ctrl = this.ActiveControl;
                }

                while (ctrl is ContainerControl)
                {
                    contStack.Push(ctrl);
                    ctrl = (ctrl as ContainerControl).ActiveControl;
                }
            } while (ctrl == null || (!ctrl.Enabled || (ctrl is BaseField && !(ctrl as BaseField).IsEnabled())));

            ctrl.Focus();
            if (Util.ShowIds)
            {
                lblStatus.Text = GetControlString(ctrl) + " focused";
            }
            return true;
        }

        /// <summary>
        /// Builds a path of the form "form : panel : field" by prefixing each parent's name up to
        /// the top.
        /// </summary>
        private string GetControlString(Control ctrl)
        {
            string ret = ctrl.Name;
            while (ctrl.Parent != null)
            {
                ctrl = ctrl.Parent;
                ret = ctrl.Name + " : " + ret;
            }
            return ret;
        }

        /// <summary>
        /// Follows ActiveControl down through containers but stops at the first BaseField, so a
        /// composite field is returned rather than its inner editor.
        /// </summary>
        private Control GetActiveControl()
        {
            Control ctrl = this.ActiveControl;

            while (!(ctrl is BaseField) && ctrl is ContainerControl && (ctrl as ContainerControl).ActiveControl != null)
                ctrl = (ctrl as ContainerControl).ActiveControl;
            return ctrl;
        }

        /// <summary>
        /// Looks the key up with its Ctrl and Alt state. A visible, enabled target is clicked if it
        /// is a button, toggled if it is a checkbox, and focused if it is another field. The return
        /// value always comes from ProcessKey, so a matched hotkey alone does not mark the key
        /// handled.
        /// </summary>
        private bool ProcessHotKey(KeyEventArgs e)
        {
            var key = hotkeys.Find(e.KeyCode, (e.Modifiers & System.Windows.Forms.Keys.Control) != 0, (e.Modifiers & System.Windows.Forms.Keys.Alt) != 0);
            if (key != null)
            {
                Control c = FindControlByName(this, key);
                if (c != null && c.Enabled && c.Visible)
                {
                    if (c is acButton)
                        (c as acButton).PerformClick();

                    if (c is AqCheckBox)
                        (c as AqCheckBox).Toggle();
                    else if (c is BaseField)
                        c.Focus();
                }
            }
            return ProcessKey(e);
        }

        /// <summary>
        /// Subclass hook for keys not handled earlier; returning true makes af_KeyDown suppress the
        /// key press.
        /// </summary>
        public virtual bool ProcessKey(KeyEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Set when KeyDown consumes a key, so the matching KeyUp is also marked handled.
        /// </summary>
        bool HandeledKeyDown = false;

        /// <summary>
        /// Sees keys before the focused control because KeyPreview is on. Ctrl+Return accepts.
        /// Plain Return is left to a field with NeedsReturn set, otherwise it goes to
        /// ProcessReturnKey and then GotoNextControl. F1 opens help without consuming the key.
        /// Escape goes to the help panel, then ProcessEscapeKey, then cancel. Alt or Ctrl alone
        /// show hotkey captions, and any other key goes to the hotkey table.
        /// </summary>
        private void af_KeyDown(object sender, KeyEventArgs e)
        {
            Control ctrl = GetActiveControl();
            if (e.KeyCode == Keys.Return)
            {
                if (e.Control)
                {
                    if (!ProcessAcceptKey())
                        AcceptDialog();

                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    HandeledKeyDown = true;
                    return;
                }
                else
                {
                    if (ctrl is BaseField)
                        if ((ctrl as BaseField).NeedsReturn)
                            return;
                }

                if (ProcessReturnKey())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    HandeledKeyDown = true;
                    return;
                }

                if (GotoNextControl())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    HandeledKeyDown = true;
                    return;
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                Gartevex.Engine.WinformUtil.ShowHelp(HelpTag);
            }

            else if (e.KeyCode == Keys.Escape)
            {
                // When the form's first control is a pcInDlgHelp, Escape removes it and returns
                // without cancelling the dialog or marking the key handled.
                if (this.Controls[0] is pcInDlgHelp)
                {
                    this.Controls.RemoveAt(0);
                    return;
                }

                if (ProcessEscapeKey())
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    HandeledKeyDown = true;
                    return;
                }

                CancelDialog();
                e.Handled = true;
                e.SuppressKeyPress = true;
                HandeledKeyDown = true;
            }
            else if (e.KeyCode == Keys.Menu)
            {
                ShowHotKeys(false);
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                ShowHotKeys(true);
            }
            else if (ProcessHotKey(e))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                HandeledKeyDown = true;
            }
        }

        /// <summary>
        /// Releasing Alt or Ctrl hides the captions again; a KeyDown that was consumed also marks
        /// its KeyUp handled.
        /// </summary>
        private void af_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Menu)
                HideHotKeys();
            else if (e.KeyCode == Keys.ControlKey)
                HideHotKeys();

            if (HandeledKeyDown)
            {
                HandeledKeyDown = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Receives the aqStrID of any dialog button other than b_ok, b_cancel and b_close.
        /// </summary>
        virtual public void ProcessButton(string btn)
        {
        }

        /// <summary>
        /// Dispatches on aqStrID rather than Name, so SetButtonStrId can change which action a
        /// button runs; b_close goes through AcceptDialog, which closes with OK at once.
        /// </summary>
        protected void ButtonClicked(object sender, EventArgs e)
        {
            string btn = (sender as acButton).aqStrID;
            switch (btn)
            {
                case "b_ok":
                    AcceptDialog();
                    break;

                case "b_cancel":
                    CancelDialog();
                    break;

                case "b_close":
                    AcceptDialog();
                    break;

                default:
                    ProcessButton(btn);
                    break;
            }
        }

        /// <summary>
        /// This helper and the ones below ignore ids that are not in buttonHash.
        /// </summary>
        protected void EnaDisButton(string btn, bool enabled)
        {
            if(buttonHash.ContainsKey(btn))
                buttonHash[btn].Enabled = enabled;
        }

        protected void EnableButton(string btn)
        {
            if (buttonHash.ContainsKey(btn))
                buttonHash[btn].Enabled = true;
        }

        protected void DisableButton(string btn)
        {
            if (buttonHash.ContainsKey(btn))
                buttonHash[btn].Enabled = false;
        }

        protected void ShowButton(string btn)
        {
            if (buttonHash.ContainsKey(btn))
                buttonHash[btn].Visible = true;
        }

        protected void HideButton(string btn)
        {
            if (buttonHash.ContainsKey(btn))
                buttonHash[btn].Visible = false;
        }

        /// <summary>
        /// Changes the id that ButtonClicked dispatches on; the button stays in buttonHash under
        /// its original key.
        /// </summary>
        protected void SetButtonStrId(string btn, string strid)
        {
            if (buttonHash.ContainsKey(btn))
                buttonHash[btn].aqStrID = strid;
        }

        /// <summary>
        /// Fills dialog-level entries before af_FormClosing adds the control entries, so a control
        /// with the same name overwrites such an entry.
        /// </summary>
        protected virtual void GetDlgAttribs(Dictionary<string, string> attribs)
        {
        }

        /// <summary>
        /// Returning false cancels every close, including the OK and Cancel paths, and nothing is
        /// saved.
        /// </summary>
        protected virtual bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Saves the size first, then collects attributes from controls under panCtrls, whereas
        /// ApplyAttribs restores across the whole form. Empty BaseField attributes are left out,
        /// while grid, splitter and AqPosItem entries are stored whatever they return.
        /// </summary>
        private void af_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CanClose() == false)
            {
                e.Cancel = true;
                return;
            }

            // The size is saved for fixed-size forms too, though ApplyUserSize restores it only
            // for sizable ones.
            UserConfigManager.config.SetDlgSize(_ConfigId, Width, Height);

            Dictionary<string, string> attribs = new Dictionary<string, string>();

            GetDlgAttribs(attribs);

            foreach(Control ctrl in AllControls(panCtrls))
            {
                if (!string.IsNullOrEmpty(ctrl.Name))
                {
                    if (ctrl is BaseField)
                    {
                        string attribStr = (ctrl as BaseField).GetAttribs();
                        if(!string.IsNullOrEmpty(attribStr))
                            attribs[ctrl.Name] = attribStr;
                    }

                    if (ctrl is acEditGrid)
                    {
                        attribs[ctrl.Name] = (ctrl as acEditGrid).GetConfig();
                    }

                    if (ctrl is acSplitter)
                        attribs[ctrl.Name] = (ctrl as acSplitter).Config;

                    if (ctrl is AqPosItem)
                    {
                        attribs[ctrl.Name + "_colcnf"] = (ctrl as AqPosItem).GetColCnf();
                        attribs[ctrl.Name + "_lcc"] = (ctrl as AqPosItem).GetLccCnf();
                    }
                }
            }

            // The serializer's output is the string that ApplyAttribs later gives to DeSerializer.
            Serializer ser = new Serializer();
            foreach (var kv in attribs) ser.Add(kv.Key, kv.Value);

            if(!string.IsNullOrEmpty(_ConfigId))
                UserConfigManager.config.SetDlgAttib(_ConfigId, ser.GetString());
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            Gartevex.Engine.WinformUtil.ShowHelp(HelpTag);
        }

        /// <summary>
        /// Searches depth-first, parent first, and returns the first match, including the starting
        /// control itself; unlike AllControls, it searches inside fields and grids. It returns null
        /// when nothing matches.
        /// </summary>
        public Control FindControlByName(Control parent, string name)
        {
            if (parent.Name == name)
                return parent;

            Control ret;
            if (parent.HasChildren)
            {
                foreach (Control ctrl in parent.Controls)
                {
                    ret = FindControlByName(ctrl, name);
                    if (ret != null)
                        return ret;
                }
            }
            return null;
        }

        /// <summary>
        /// After more than five clicks on panExHelp, the title label shows the form's full type
        /// name; the counter is never reset, so every later click does the same.
        /// </summary>
        int clickcount = 0;
        private void panExHelp_MouseClick(object sender, MouseEventArgs e)
        {
            clickcount++;
            if (clickcount > 5)
            {
                Text = this.GetType().FullName;
            }
        }

        /// <summary>
        /// For controls added after Load: refreshes text and size under the new panel, then wires
        /// and initialises every field in the form that is not yet marked complete, so earlier
        /// fields are not wired twice.
        /// </summary>
        internal void RegisterNewControls(Control panel)
        {
            UpdateTextRec(panel);
            UpdateSizeRec(panel);

            foreach (BaseField fld in GetFields(this))
            {
                if (!fld.IsInitComplete)
                {
                    fld.SetDefaultValue();
                    fld.FldLostFocus += new FocusChanged(FieldLostFocus);
                    fld.FldGotFocus += new FocusChanged(FieldGotFocus);
                    fld.StatusChanged += new FocusChanged(FieldStatusChanged);
                    fld.InitComplete();
                }
            }
        }

        /// <summary>
        /// Recomputes the preview state and the panel layout; fields are not re-arranged.
        /// </summary>
        private void PreviewInfo_StateChanged()
        {
            ResizePrevewPanel();
            RearrangeControls();
        }

        /// <summary>
        /// The first item added makes the toolbar appear in the hidden preview state, so the layout
        /// is redone on each call.
        /// </summary>
        public void AddScriptItem(ToolStripItem item)
        {
            tsScript.Items.Add(item);
            RearrangeControls();
        }

        /// <summary>
        /// The layout is redone only when the item was actually present.
        /// </summary>
        public void RemoveScriptItem(ToolStripItem item)
        {
            if(tsScript.Items.IndexOf(item) != -1)
            {
                tsScript.Items.Remove(item);
                RearrangeControls();
            }
        }

        private void cmdHotkeyHelp_Click(object sender, EventArgs e)
        {
            ShowInDialogHelp();
        }

        private void cmdShowIDs_Click(object sender, EventArgs e)
        {
        }

        public virtual void AddInDlgHelp(IDHInfo hlp)
        {
        }

        /// <summary>
        /// Collects this form's help, lets the subclass and then each control add to it, and builds
        /// a pcInDlgHelp using the title height; Escape removes that panel when it is the form's
        /// first control.
        /// </summary>
        private void ShowInDialogHelp()
        {
            var hlp = InDlgHelp.GetHelp(this.Name);
            AddInDlgHelp(hlp);

            UIUtils.AddInDlgHelpForControls(this, hlp);

            pcInDlgHelp panel = new pcInDlgHelp(panTitle.Height, this, hlp);
        }

        private void cmdRIDH_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves the form with the mouse as if its caption were dragged: Windows does it on a caption
        /// hit; where user32 is missing (Mono on Linux) the form follows the cursor until the button
        /// is released.
        /// </summary>
        private void DragByCaption()
        {
            // ReleaseCapture frees the mouse from the control that received the press, so the
            // caption press sent next can start the system move loop.
            try
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // Moves the form by the cursor's travel since the press; DoEvents keeps painting
                // and input running, and the 10 ms sleep limits polling. Example: starting cursor
                // (100,100), form at (300,200), cursor now at (130,90) puts the form at (330,190).
                System.Drawing.Point start = Cursor.Position;
                System.Drawing.Point loc = Location;
                while (Control.MouseButtons == MouseButtons.Left)
                {
                    System.Drawing.Point cur = Cursor.Position;
                    Location = new System.Drawing.Point(loc.X + cur.X - start.X, loc.Y + cur.Y - start.Y);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        private void panTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DragByCaption();
            }
        }

        /// <summary>
        /// Also wired to lblTitle's MouseDown, so both title-panel labels start a drag.
        /// </summary>
        private void lblStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DragByCaption();
            }
        }

        private void panButtons_Paint(object sender, PaintEventArgs e)
        {
            UIUtils.aqcols.FillRect(e.Graphics, panButtons.ClientRectangle, "dlg_btn");
        }

        /// <summary>
        /// Uses a different colour when this form is not the active form; ActiveDeActive
        /// invalidates the title when activation changes.
        /// </summary>
        private void panTitle_Paint(object sender, PaintEventArgs e)
        {
            if (Form.ActiveForm == this)
                UIUtils.aqcols.FillRect(e.Graphics, panTitle.ClientRectangle, "dlg_ttl_back");
            else
                UIUtils.aqcols.FillRect(e.Graphics, panTitle.ClientRectangle, "dlg_ttl_back_inactive");
        }

        private void panExHelp_Paint(object sender, PaintEventArgs e)
        {
            if (FormBorderStyle == System.Windows.Forms.FormBorderStyle.FixedSingle)
                UIUtils.aqcols.FillRect(e.Graphics, panExHelp.ClientRectangle, "dlg_back_fixed_size");
            else
                UIUtils.aqcols.FillRect(e.Graphics, panExHelp.ClientRectangle, "dlg_back");
        }

        private void panCtrls_Paint(object sender, PaintEventArgs e)
        {
            UIUtils.aqcols.FillRect(e.Graphics, panCtrls.ClientRectangle, "dlg_ctrls");
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected List<string> _VidNames;
        
        private void cmdVideo_Click(object sender, EventArgs e)
        {
            VideoList.ShowVideo(_VidNames);
        }

        private void panHelp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DragByCaption();
            }
        }

        /// <summary>
        /// Wired to both Activated and Deactivate. It repaints the title for the new state and
        /// hides hotkey captions, because the KeyUp for Alt or Ctrl may go to another window.
        /// </summary>
        private void ActiveDeActive(object sender, EventArgs e)
        {
            panTitle.Invalidate(); 
            HideHotKeys();
        }

        /// <summary>
        /// Builds one line of the form "sf &lt;name&gt;=&lt;value&gt;" for each visible field with
        /// a non-empty dump value, in position order.
        /// </summary>
        private void cmdDumpSet_Click(object sender, EventArgs e)
        {
            string szVal;
            string szRet = "";
            foreach (Control ctr in FieldsForDump)
            {
                if (ctr.Visible &&(ctr is BaseField))
                {
                    szVal = (ctr as BaseField).GetDumpVal();
                    if (szVal != "")
                    {
                        szRet += "sf " + ctr.Name + "=" + szVal + "\r\n";
                    }
                }
            }

            szRet += "\r\n";
        }

        /// <summary>
        /// Key for the saved size and attributes; af_Load sets it to Name when it is still null.
        /// </summary>
        protected string _ConfigId;

        private string _aqButtons = "";

        /// <summary>
        /// Collects three parallel lists (name, label or text, type name): first for every control
        /// under panCtrls in position order, then for each dialog button. It passes them to
        /// InDlgHelp.GetString.
        /// </summary>
        private void cmdDumpBalloneHelp_Click(object sender, EventArgs e)
        {

            List<string> szCtlID = new List<string>();
            List<string> szCtlTxt = new List<string>();
            List<string> szCtlType = new List<string>();

            foreach (Control ctr in FieldsForDump)
            {
                szCtlID.Add(ctr.Name);
                if (ctr is BaseField)
                {
                    szCtlTxt.Add((ctr as BaseField).GetLabelText());
                }
                else
                {
                    szCtlTxt.Add(ctr.Text);
                }
                szCtlType.Add(ctr.GetType().Name);
            }

            foreach (acButton btn in buttonList)
            {
                if (btn != null)
                {
                    szCtlID.Add(btn.Name);
                    szCtlTxt.Add(btn.Text);
                    szCtlType.Add(btn.GetType().Name);
                }
            }


            InDlgHelp.GetString(this.Name, szCtlID, szCtlTxt, szCtlType);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form holds PreviewInfo, panTitle, panExHelp and tsScript, and panExHelp holds
        /// panAnch, panCtrls and panButtons. Positions set here are starting values that
        /// RearrangeControls replaces at Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panTitle = new System.Windows.Forms.Panel();
            this.panHelp = new System.Windows.Forms.FlowLayoutPanel();
            this.cmdDumpBalloneHelp = new System.Windows.Forms.Button();
            this.cmdDumpSet = new System.Windows.Forms.Button();
            this.cmdRIDH = new System.Windows.Forms.Button();
            this.cmdShowIDs = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panExHelp = new System.Windows.Forms.Panel();
            this.panAnch = new System.Windows.Forms.Panel();
            this.panCtrls = new System.Windows.Forms.Panel();
            this.panButtons = new System.Windows.Forms.Panel();
            this.tsScript = new System.Windows.Forms.ToolStrip();
            this.PreviewInfo = new Gartevex.LorroVik.Engine.Panels.pPreview();
            this.cmdHelp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdHotkeyHelp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdVideo = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdCloseBox = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panTitle.SuspendLayout();
            this.panHelp.SuspendLayout();
            this.panExHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTitle
            // 
            this.panTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panTitle.BackColor = System.Drawing.Color.LightGray;
            this.panTitle.Controls.Add(this.panHelp);
            this.panTitle.Controls.Add(this.cmdDumpBalloneHelp);
            this.panTitle.Controls.Add(this.cmdDumpSet);
            this.panTitle.Controls.Add(this.cmdRIDH);
            this.panTitle.Controls.Add(this.cmdShowIDs);
            this.panTitle.Controls.Add(this.cmdCloseBox);
            this.panTitle.Controls.Add(this.lblTitle);
            this.panTitle.Controls.Add(this.lblStatus);
            this.panTitle.Location = new System.Drawing.Point(0, 0);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(839, 39);
            this.panTitle.TabIndex = 3;
            this.panTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.panTitle_Paint);
            this.panTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panTitle_MouseDown);
            // 
            // panHelp
            // 
            this.panHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panHelp.BackColor = System.Drawing.Color.Transparent;
            this.panHelp.Controls.Add(this.cmdHelp);
            this.panHelp.Controls.Add(this.cmdHotkeyHelp);
            this.panHelp.Controls.Add(this.cmdVideo);
            this.panHelp.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panHelp.Location = new System.Drawing.Point(702, 3);
            this.panHelp.Margin = new System.Windows.Forms.Padding(1);
            this.panHelp.Name = "panHelp";
            this.panHelp.Size = new System.Drawing.Size(97, 31);
            this.panHelp.TabIndex = 0;
            this.panHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panHelp_MouseDown);
            // 
            // cmdDumpBalloneHelp
            // 
            this.cmdDumpBalloneHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdDumpBalloneHelp.BackColor = System.Drawing.Color.Yellow;
            this.cmdDumpBalloneHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDumpBalloneHelp.Location = new System.Drawing.Point(546, 2);
            this.cmdDumpBalloneHelp.Name = "cmdDumpBalloneHelp";
            this.cmdDumpBalloneHelp.Size = new System.Drawing.Size(35, 25);
            this.cmdDumpBalloneHelp.TabIndex = 5;
            this.cmdDumpBalloneHelp.TabStop = false;
            this.cmdDumpBalloneHelp.Text = "BH";
            this.cmdDumpBalloneHelp.UseVisualStyleBackColor = false;
            this.cmdDumpBalloneHelp.Click += new System.EventHandler(this.cmdDumpBalloneHelp_Click);
            // 
            // cmdDumpSet
            // 
            this.cmdDumpSet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdDumpSet.BackColor = System.Drawing.Color.Yellow;
            this.cmdDumpSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDumpSet.Location = new System.Drawing.Point(581, 1);
            this.cmdDumpSet.Name = "cmdDumpSet";
            this.cmdDumpSet.Size = new System.Drawing.Size(18, 25);
            this.cmdDumpSet.TabIndex = 5;
            this.cmdDumpSet.TabStop = false;
            this.cmdDumpSet.Text = "S";
            this.cmdDumpSet.UseVisualStyleBackColor = false;
            this.cmdDumpSet.Click += new System.EventHandler(this.cmdDumpSet_Click);
            // 
            // cmdRIDH
            // 
            this.cmdRIDH.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdRIDH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRIDH.Location = new System.Drawing.Point(599, 2);
            this.cmdRIDH.Name = "cmdRIDH";
            this.cmdRIDH.Size = new System.Drawing.Size(47, 25);
            this.cmdRIDH.TabIndex = 5;
            this.cmdRIDH.TabStop = false;
            this.cmdRIDH.Text = "RIDH";
            this.cmdRIDH.UseVisualStyleBackColor = true;
            this.cmdRIDH.Click += new System.EventHandler(this.cmdRIDH_Click);
            // 
            // cmdShowIDs
            // 
            this.cmdShowIDs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdShowIDs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdShowIDs.Location = new System.Drawing.Point(646, 3);
            this.cmdShowIDs.Name = "cmdShowIDs";
            this.cmdShowIDs.Size = new System.Drawing.Size(32, 25);
            this.cmdShowIDs.TabIndex = 5;
            this.cmdShowIDs.TabStop = false;
            this.cmdShowIDs.Text = "IDs";
            this.cmdShowIDs.UseVisualStyleBackColor = true;
            this.cmdShowIDs.Click += new System.EventHandler(this.cmdShowIDs_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(2, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(706, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblStatus_MouseDown);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(2, 21);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(695, 16);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblStatus_MouseDown);
            // 
            // panExHelp
            // 
            this.panExHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panExHelp.BackColor = System.Drawing.Color.Black;
            this.panExHelp.Controls.Add(this.panAnch);
            this.panExHelp.Controls.Add(this.panCtrls);
            this.panExHelp.Controls.Add(this.panButtons);
            this.panExHelp.Location = new System.Drawing.Point(0, 185);
            this.panExHelp.Name = "panExHelp";
            this.panExHelp.Size = new System.Drawing.Size(839, 358);
            this.panExHelp.TabIndex = 2;
            this.panExHelp.Paint += new System.Windows.Forms.PaintEventHandler(this.panExHelp_Paint);
            this.panExHelp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panExHelp_MouseClick);
            // 
            // panAnch
            // 
            this.panAnch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panAnch.BackColor = System.Drawing.Color.Transparent;
            this.panAnch.Location = new System.Drawing.Point(739, 293);
            this.panAnch.MaximumSize = new System.Drawing.Size(230, 90000);
            this.panAnch.MinimumSize = new System.Drawing.Size(70, 0);
            this.panAnch.Name = "panAnch";
            this.panAnch.Size = new System.Drawing.Size(95, 59);
            this.panAnch.TabIndex = 1004;
            this.panAnch.Visible = false;
            // 
            // panCtrls
            // 
            this.panCtrls.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panCtrls.BackColor = System.Drawing.Color.White;
            this.panCtrls.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.panCtrls.Location = new System.Drawing.Point(6, 27);
            this.panCtrls.Name = "panCtrls";
            this.panCtrls.Padding = new System.Windows.Forms.Padding(5);
            this.panCtrls.Size = new System.Drawing.Size(727, 325);
            this.panCtrls.TabIndex = 1003;
            this.panCtrls.Paint += new System.Windows.Forms.PaintEventHandler(this.panCtrls_Paint);
            // 
            // panButtons
            // 
            this.panButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panButtons.BackColor = System.Drawing.Color.Gainsboro;
            this.panButtons.Location = new System.Drawing.Point(739, 27);
            this.panButtons.MinimumSize = new System.Drawing.Size(70, 0);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new System.Drawing.Size(95, 262);
            this.panButtons.TabIndex = 1004;
            this.panButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.panButtons_Paint);
            // 
            // tsScript
            // 
            this.tsScript.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tsScript.AutoSize = false;
            this.tsScript.Dock = System.Windows.Forms.DockStyle.None;
            this.tsScript.Location = new System.Drawing.Point(0, 42);
            this.tsScript.Name = "tsScript";
            this.tsScript.Size = new System.Drawing.Size(697, 25);
            this.tsScript.TabIndex = 1006;
            this.tsScript.Text = "toolStrip1";
            // 
            // PreviewInfo
            // 
            this.PreviewInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PreviewInfo.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.PreviewInfo.Location = new System.Drawing.Point(0, 79);
            this.PreviewInfo.Name = "PreviewInfo";
            this.PreviewInfo.Size = new System.Drawing.Size(837, 22);
            this.PreviewInfo.TabIndex = 1005;
            this.PreviewInfo.StateChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.PreviewInfo_StateChanged);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdHelp.aqIsFlat = true;
            this.cmdHelp.aqStrID = "@";
            this.cmdHelp.BackColor = System.Drawing.Color.Transparent;
            this.cmdHelp.FlatAppearance.BorderSize = 0;
            this.cmdHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHelp.Image = global::Gartevex.Properties.Resources.iDetHelp;
            this.cmdHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdHelp.Location = new System.Drawing.Point(70, 1);
            this.cmdHelp.Margin = new System.Windows.Forms.Padding(1);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(26, 26);
            this.cmdHelp.TabIndex = 3;
            this.cmdHelp.TabStop = false;
            this.cmdHelp.Text = "< NOT FOUND>";
            this.cmdHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdHotkeyHelp
            // 
            this.cmdHotkeyHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdHotkeyHelp.aqIsFlat = true;
            this.cmdHotkeyHelp.aqStrID = null;
            this.cmdHotkeyHelp.BackColor = System.Drawing.Color.Transparent;
            this.cmdHotkeyHelp.FlatAppearance.BorderSize = 0;
            this.cmdHotkeyHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHotkeyHelp.Image = global::Gartevex.Properties.Resources.iBallon;
            this.cmdHotkeyHelp.Location = new System.Drawing.Point(42, 1);
            this.cmdHotkeyHelp.Margin = new System.Windows.Forms.Padding(1);
            this.cmdHotkeyHelp.Name = "cmdHotkeyHelp";
            this.cmdHotkeyHelp.Size = new System.Drawing.Size(26, 26);
            this.cmdHotkeyHelp.TabIndex = 4;
            this.cmdHotkeyHelp.TabStop = false;
            this.cmdHotkeyHelp.Text = "<NULL>";
            this.cmdHotkeyHelp.UseVisualStyleBackColor = true;
            this.cmdHotkeyHelp.Click += new System.EventHandler(this.cmdHotkeyHelp_Click);
            // 
            // cmdVideo
            // 
            this.cmdVideo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdVideo.aqIsFlat = true;
            this.cmdVideo.aqStrID = null;
            this.cmdVideo.BackColor = System.Drawing.Color.Transparent;
            this.cmdVideo.FlatAppearance.BorderSize = 0;
            this.cmdVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdVideo.Image = global::Gartevex.Properties.Resources.iVideoHelp;
            this.cmdVideo.Location = new System.Drawing.Point(14, 1);
            this.cmdVideo.Margin = new System.Windows.Forms.Padding(1);
            this.cmdVideo.Name = "cmdVideo";
            this.cmdVideo.Size = new System.Drawing.Size(26, 26);
            this.cmdVideo.TabIndex = 4;
            this.cmdVideo.TabStop = false;
            this.cmdVideo.Text = "<NULL>";
            this.cmdVideo.UseVisualStyleBackColor = true;
            this.cmdVideo.Click += new System.EventHandler(this.cmdVideo_Click);
            // 
            // cmdCloseBox
            // 
            this.cmdCloseBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdCloseBox.aqIsFlat = true;
            this.cmdCloseBox.aqStrID = "@";
            this.cmdCloseBox.BackColor = System.Drawing.Color.Transparent;
            this.cmdCloseBox.FlatAppearance.BorderSize = 0;
            this.cmdCloseBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCloseBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCloseBox.Image = global::Gartevex.Properties.Resources.iClose;
            this.cmdCloseBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCloseBox.Location = new System.Drawing.Point(810, 4);
            this.cmdCloseBox.Name = "cmdCloseBox";
            this.cmdCloseBox.Size = new System.Drawing.Size(26, 26);
            this.cmdCloseBox.TabIndex = 3;
            this.cmdCloseBox.TabStop = false;
            this.cmdCloseBox.Text = "< NOT FOUND>";
            this.cmdCloseBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCloseBox.UseVisualStyleBackColor = false;
            this.cmdCloseBox.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // af
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(837, 542);
            this.Controls.Add(this.PreviewInfo);
            this.Controls.Add(this.panTitle);
            this.Controls.Add(this.panExHelp);
            this.Controls.Add(this.tsScript);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "af";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "af";
            this.Deactivate += new System.EventHandler(this.ActiveDeActive);
            this.Load += new System.EventHandler(this.af_Load);
            this.ResizeBegin += new System.EventHandler(this.af_ResizeBegin);
            this.Shown += new System.EventHandler(this.af_Shown);
            this.Activated += new System.EventHandler(this.ActiveDeActive);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.af_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.af_FormClosing);
            this.Resize += new System.EventHandler(this.af_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.af_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.af_ResizeEnd);
            this.panTitle.ResumeLayout(false);
            this.panHelp.ResumeLayout(false);
            this.panExHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panTitle;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdHelp;
        private System.Windows.Forms.Label lblStatus;
        protected System.Windows.Forms.Panel panExHelp;
        /// <summary>
        /// Subclasses can reach the protected panels; only controls under panCtrls get automatic
        /// tab order, error focus on accept and saved attributes.
        /// </summary>
        protected System.Windows.Forms.Panel panCtrls;
        protected System.Windows.Forms.Panel panButtons;
        private Gartevex.LorroVik.Engine.Panels.pPreview PreviewInfo;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdHotkeyHelp;
        private System.Windows.Forms.Button cmdShowIDs;
        private System.Windows.Forms.Button cmdRIDH;
        private System.Windows.Forms.Label lblTitle;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdVideo;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCloseBox;
        private System.Windows.Forms.FlowLayoutPanel panHelp;
        protected System.Windows.Forms.Panel panAnch;
        private System.Windows.Forms.Button cmdDumpSet;
        private System.Windows.Forms.Button cmdDumpBalloneHelp;
        private System.Windows.Forms.ToolStrip tsScript;
    }
}
