using System;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Engine;
namespace Gartevex.Internal
{
    /// <summary>
    /// Edits a constant skin colour ([r.g.b]) in place; onchange runs after every user edit.
    /// </summary>
    public partial class ucSkinConstCol : UserControl
    {
        eiColor col;
        GARTEVEXEvent onchange;
        bool isShowingVals = false;

        public ucSkinConstCol(eiColor col, GARTEVEXEvent onchange)
        {
            this.col = col;
            this.onchange = onchange;
            InitializeComponent();
        }

        private void ucSkinConstCol_Load(object sender, EventArgs e)
        {
            ShowVals();
        }

        private void ShowVals()
        {
            isShowingVals = true;
            numR.Value = Math.Max(0, Math.Min(255, col.ccR));
            numG.Value = Math.Max(0, Math.Min(255, col.ccG));
            numB.Value = Math.Max(0, Math.Min(255, col.ccB));
            panSample.BackColor = Color.FromArgb((int)numR.Value, (int)numG.Value, (int)numB.Value);
            isShowingVals = false;
        }

        /// <summary>
        /// All three number boxes share this handler.
        /// </summary>
        private void num_ValueChanged(object sender, EventArgs e)
        {
            if (isShowingVals) return;
            col.ccR = (int)numR.Value;
            col.ccG = (int)numG.Value;
            col.ccB = (int)numB.Value;
            ShowVals();
            onchange();
        }
    }
}
