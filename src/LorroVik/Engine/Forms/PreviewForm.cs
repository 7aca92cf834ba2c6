/*
 * Lays out a form with a pPreview information strip above the panCtrlsProf content panel and sizes
 * the two by licence type when the form loads. For a lite licence the strip takes the content
 * panel's height and the content panel is hidden. For a preview licence the content panel shrinks
 * and moves down by the strip's height. Outside the designer the strip is always initialised with
 * FeatureName on load, so that value has to be set before Load fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Forms
{
    public class PreviewForm : Gartevex.LorroVik.Engine.Forms.af
    {
        private IContainer components;
        protected string FeatureName;
        private Gartevex.LorroVik.Engine.Panels.pPreview PreviewInfo;
        protected System.Windows.Forms.Panel panCtrlsProf;

        public override void RearrangeControls()
        {
            base.RearrangeControls();
            // Called after base.RearrangeControls, so the strip is positioned against panCtrls as
            // the base arrangement leaves it.
            Gartevex.LorroVik.Engine.Common.UITools.PlaceControl(this.PreviewInfo, this.panCtrls, this.panCtrls, this.panCtrls, null, 0);
        }

        private void PreviewForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so no licence lookup runs while the form is being edited.
            if (!base.DesignMode)
            {
                switch (GartevexLicence.GetLicenceType())
                {
                    case AqLicType.lite:
                        this.PreviewInfo.Height = this.panCtrlsProf.Height;
                        this.panCtrlsProf.Visible = false;
                        this.PreviewInfo.Visible = true;
                        break;

                    case AqLicType.preview:
                        // Shrinking and shifting by the same amount keeps the content panel's
                        // bottom edge where it was and opens a gap at the top for the strip.
                        this.panCtrlsProf.Height -= this.PreviewInfo.Height;
                        this.panCtrlsProf.Top += this.PreviewInfo.Height;
                        this.PreviewInfo.Visible = true;
                        break;
                }
                // Runs for every licence type, including those with no case above, which keep the
                // designer layout.
                this.PreviewInfo.Init(this.FeatureName);
            }
        }

        public PreviewForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PreviewInfo = new Gartevex.LorroVik.Engine.Panels.pPreview();
            this.panCtrlsProf = new System.Windows.Forms.Panel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            base.SuspendLayout();
            this.panExHelp.Location = new Point(0, 0x27);
            this.panExHelp.Size = new Size(0x2e7, 0x1d8);
            this.panCtrls.Controls.Add(this.panCtrlsProf);
            this.panCtrls.Controls.Add(this.PreviewInfo);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(0x295, 0x1d0);
            this.panButtons.Location = new Point(0x29d, 4);
            this.panButtons.Size = new Size(70, 0x1d0);
            this.PreviewInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PreviewInfo.BackColor = Color.DarkSlateBlue;
            this.PreviewInfo.Location = new Point(0, 0);
            this.PreviewInfo.Name = "PreviewInfo";
            this.PreviewInfo.Size = new Size(0x295, 2);
            this.PreviewInfo.TabIndex = 0;
            this.panCtrlsProf.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panCtrlsProf.Location = new Point(2, 0x1a);
            this.panCtrlsProf.Name = "panCtrlsProf";
            this.panCtrlsProf.Size = new Size(0x28f, 0x1b6);
            this.panCtrlsProf.TabIndex = 2;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x2e7, 0x1ff);
            base.ControlBox = false;
            base.Name = "PreviewForm";
            base.Load += new EventHandler(this.PreviewForm_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
