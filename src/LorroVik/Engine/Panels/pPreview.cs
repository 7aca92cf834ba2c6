using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Engine.Panels
{
    /// <summary>
    /// Notice on a dialog whose feature belongs to the professional version. In Lite mode it
    /// covers the dialog and says that the feature does not work in Lite mode, with a button to
    /// the licence information; during the trial it is a bar naming the feature as a trial
    /// feature. When the licence changes, StateChanged tells the dialog to lay itself out again.
    /// </summary>
    public class pPreview : Panel
    {
        readonly pfSML text;
        readonly acButton cmdWhy;
        string featureStrId;
        /// <summary>
        /// Ensures the static licence event is subscribed once, however often Init runs, and
        /// unsubscribed on Dispose. The static event would otherwise keep a reference to this
        /// panel.
        /// </summary>
        bool hooked;

        public event ValueChanged StateChanged;

        public pPreview()
        {
            text = new pfSML();
            text.IsMsgParsing = true;
            text.BackColor = Color.Transparent;
            text.ForeColor = Color.White;
            text.Location = new Point(4, 2);
            text.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            cmdWhy = new acButton();
            cmdWhy.aqStrID = "b_why_prof";
            cmdWhy.Size = new Size(110, 25);
            cmdWhy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdWhy.Click += new EventHandler(cmdWhy_Click);
            Controls.Add(text);
            Controls.Add(cmdWhy);
            ForeColor = Color.White;
        }

        /// <summary>
        /// Shows the notice for the feature named by the string id, for the current licence.
        /// </summary>
        public void Init(string featureStrId)
        {
            this.featureStrId = featureStrId;
            if (!hooked)
            {
                EngineEvents.OnLicenseChanged += new EngineStateChangeEvent(LicenceChanged);
                hooked = true;
            }
            ShowState();
        }

        void ShowState()
        {
            string feature = StrTable.GetString(featureStrId);
            bool lite = GartevexLicence.GetLicenceType() == AqLicType.lite;
            if (lite)
            {
                text.SMLText = "[l]" + feature + "\n" + StrTable.GetString("str_prev_lite_mode");
                // The text sits above the button. Math.Max keeps its height from going negative
                // when the panel is shorter than the button.
                text.SetBounds(4, 2, Width - 8, Math.Max(0, Height - cmdWhy.Height - 10));
                cmdWhy.Location = new Point(Width - cmdWhy.Width - 6, Height - cmdWhy.Height - 4);
                cmdWhy.Visible = true;
            }
            else
            {
                text.SMLText = StrTable.GetString("t_preview") + ": " + feature;
                text.SetBounds(4, 2, Width - 8, Math.Max(0, Height - 4));
                cmdWhy.Visible = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Before Init there is no feature to show, so resizing does nothing.
            if (featureStrId != null) ShowState();
        }

        void LicenceChanged()
        {
            // A disposed panel neither redraws nor raises StateChanged.
            if (IsDisposed) return;
            ShowState();
            // Raised after ShowState, so the dialog lays out again with the notice already in its
            // new form.
            if (StateChanged != null) StateChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && hooked)
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the subscription made in Init.
                EngineEvents.OnLicenseChanged -= new EngineStateChangeEvent(LicenceChanged);
                hooked = false;
            }
            base.Dispose(disposing);
        }

        void cmdWhy_Click(object sender, EventArgs e)
        {
            using (Gartevex.LorroVik.Forms.Lic.frmLicInfo frm = new Gartevex.LorroVik.Forms.Lic.frmLicInfo())
                frm.ShowDialog();
        }
    }
}
