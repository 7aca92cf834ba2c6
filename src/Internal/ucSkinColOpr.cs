/*
 * Edits the six channel operations (R, G, B, H, S, L) of an eiColor: all checkboxes share
 * chkR_CheckedChanged and all scroll bars share hsL_ValueChanged. A user change copies every
 * control into the color, redraws the controls from it, then calls onchange; the isShowingVals
 * flag keeps the control updates made during redrawing from re-entering that path.
 */
using System;
using System.Windows.Forms;
using Gartevex.Engine;
namespace Gartevex.Internal
{
    public partial class ucSkinColOpr : UserControl
    {
        eiColor col;
        GARTEVEXEvent onchange;
        public ucSkinColOpr(eiColor col, GARTEVEXEvent onchange)
        {
            this.col = col;
            this.onchange = onchange;
            InitializeComponent();
        }

        private void ucSkinColOpr_Load(object sender, EventArgs e)
        {
            ShowVals();
        }
        private void ReadVals()
        {
            // Skips while ShowVals is writing controls, which would otherwise copy half-updated
            // values back into the color.
            if (isShowingVals) return;                
            col.oprR = chkR.Checked;
            col.oprG = chkG.Checked;
            col.oprB = chkB.Checked;
            col.oprH = chkH.Checked;
            col.oprS = chkS.Checked;
            col.oprL = chkL.Checked;
            col.oprRVal = hsR.Value;
            col.oprGVal = hsG.Value;
            col.oprBVal = hsB.Value;
            col.oprHVal = hsH.Value;
            col.oprSVal = hsS.Value;
            col.oprLVal = hsL.Value;             
        }
        /// <summary>
        /// Set only for the span of ShowVals.
        /// </summary>
        bool isShowingVals = false;
        private void ShowVals()
        {
            isShowingVals = true;
            chkR.Checked = col.oprR;
            chkG.Checked = col.oprG;
            chkB.Checked = col.oprB;
            chkH.Checked = col.oprH;
            chkS.Checked = col.oprS;
            chkL.Checked = col.oprL;
            hsR.Value = col.oprRVal;
            hsG.Value = col.oprGVal;
            hsB.Value = col.oprBVal;
            hsH.Value = col.oprHVal;
            hsS.Value = col.oprSVal;
            hsL.Value = col.oprLVal;

            lblR.Text = col.oprRVal.ToString();
            lblG.Text = col.oprGVal.ToString();
            lblB.Text = col.oprBVal.ToString();
            lblH.Text = col.oprHVal.ToString();
            lblS.Text = col.oprSVal.ToString();
            lblL.Text = col.oprLVal.ToString();

            // A scroll bar is usable only while its operation's checkbox is on.
            hsR.Enabled = col.oprR;
            hsG.Enabled = col.oprG;
            hsB.Enabled = col.oprB;
            hsH.Enabled = col.oprH;
            hsS.Enabled = col.oprS;
            hsL.Enabled = col.oprL;
            isShowingVals = false;
        }

        private void chkR_CheckedChanged(object sender, EventArgs e)
        {
            if (isShowingVals) return;
            // Reading then showing refreshes the labels and enabled bars from the new values
            // before the caller is told.
            ReadVals();
            ShowVals();
            onchange();
        }

        private void hsL_ValueChanged(object sender, EventArgs e)
        {
            if (isShowingVals) return;
            ReadVals();
            ShowVals();
            onchange();
        }
    }
}
