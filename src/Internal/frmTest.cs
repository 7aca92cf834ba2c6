/*
 * Rendering test form: edits to either the SML or CSS box run txtSML_aqValueChanged, which loads
 * both texts into the HTML panel, copies the SML to the preview and refits the panel's height.
 */
using System;
using Gartevex.Engine;
using Gartevex.Core.Common;

namespace Gartevex.Internal
{
    public partial class frmTest : LorroVik.Engine.Forms.af
    {
        public frmTest()
        {
            InitializeComponent();
        }

        private void frmTest_Load(object sender, EventArgs e)
        {
        }

        private void txtSML_aqValueChanged()
        {
            panHTML.SetDefaultCSS(txtCSS.Get());
            panHTML.Text = txtSML.Get();
            smlPreview.SMLText = txtSML.Get();
            panHTML.AutoScroll = false;
            panHTML.AdjustHeight();
        }

        private void panHTML_aqHTMLLinkClicked(string href)
        {

        }
    }
}
