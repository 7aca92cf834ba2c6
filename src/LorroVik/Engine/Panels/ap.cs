using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Engine.Panels
{
    /// <summary>
    /// Base of the panels that fill the main window (first screen, dashboard, report browser).
    /// PrepairControl does for a panel what a dialog does for its controls at load: it loads the
    /// texts in the current language, lets controls resize, places the controls and gives the
    /// fields their default values. A panel calls it on load and again after a change of
    /// language.
    /// </summary>
    public class ap : UserControl
    {
        public ap()
        {
            AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// Mono lays out only visible children, so a panel docked while hidden (the first screen
        /// is set to width 0 and docked to fill before it is shown) would create its windows, and
        /// its anchored controls take their distances, at its old size. It takes its parent's
        /// area before it is first shown.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // This applies only on the first show (no handle yet) and only to a panel that fills a
            // parent.
            if (value && !IsHandleCreated && Dock == DockStyle.Fill && Parent != null)
                Bounds = Parent.DisplayRectangle;
            base.SetVisibleCore(value);
        }

        public void PrepairControl()
        {
            // The texts go first because sizes depend on them. Sizes are fixed before placing, and
            // default values are set last.
            UpdateTextRec(this);
            UpdateSizeRec(this);
            PlaceControls();
            InitFields(this);
        }

        /// <summary>
        /// Arranges the fields: a field without LableAlignID lays out its own label and control;
        /// fields sharing a LableAlignID get the width of the widest label among them. Panels
        /// override this to place their own controls after the fields.
        /// </summary>
        public virtual void PlaceControls()
        {
            Dictionary<string, List<BaseField>> align = new Dictionary<string, List<BaseField>>();
            PlaceRec(this, align);
            foreach (List<BaseField> group in align.Values)
            {
                // Every field in a group is arranged with the widest label among them.
                int w = -1;
                foreach (BaseField f in group)
                    if (f.GetLabelWidth() > w) w = f.GetLabelWidth();
                foreach (BaseField f in group)
                    f.ArrangeControls(w);
            }
        }

        static void PlaceRec(Control ctrl, Dictionary<string, List<BaseField>> align)
        {
            foreach (Control c in ctrl.Controls)
            {
                BaseField f = c as BaseField;
                // A field with an align id is collected and not searched for nested fields.
                if (f != null && !string.IsNullOrEmpty(f.LableAlignID))
                {
                    if (!align.ContainsKey(f.LableAlignID)) align[f.LableAlignID] = new List<BaseField>();
                    align[f.LableAlignID].Add(f);
                }
                else if (c is IControlArranger)
                    (c as IControlArranger).ArrangeControls();
                else if (c.HasChildren)
                    PlaceRec(c, align);
            }
        }

        static void UpdateTextRec(Control ctrl)
        {
            // A parent's text is updated before its children's.
            if (ctrl is ITextUpdater)
                (ctrl as ITextUpdater).UpdateText();
            foreach (Control c in ctrl.Controls)
                UpdateTextRec(c);
        }

        static void UpdateSizeRec(Control ctrl)
        {
            // Children update their size before their parent, so a container sees their final
            // sizes.
            foreach (Control c in ctrl.Controls)
                UpdateSizeRec(c);
            if (ctrl is ISizeUpdater)
                (ctrl as ISizeUpdater).UpdateSize();
        }

        /// <summary>
        /// Fields shown for the first time get their default value; fields already showing keep
        /// theirs.
        /// </summary>
        static void InitFields(Control ctrl)
        {
            foreach (Control c in ctrl.Controls)
            {
                BaseField f = c as BaseField;
                if (f != null)
                {
                    // A second call after a change of language leaves the values already set.
                    // Fields inside a field are not visited.
                    if (!f.IsInitComplete)
                    {
                        f.SetDefaultValue();
                        f.InitComplete();
                    }
                }
                else if (c.HasChildren)
                    InitFields(c);
            }
        }
    }
}
