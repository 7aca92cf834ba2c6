/*
 * Lines up the label columns of its BaseField children: a first pass finds the widest label, and a
 * second pass hands that width to each field's ArrangeControls.
 */
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Panels;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Panels
{
    class pFldListVert : System.Windows.Forms.Panel, IControlArranger
    {
        public pFldListVert()
        {
            BackColor = System.Drawing.Color.Transparent;
        }

        #region IControlArranger Members

        public void ArrangeControls()
        {
            // This stays -1 when no child is a BaseField, and then the second loop does nothing.
            int plen = -1;

            foreach (Control ctrl in Controls)
            {
                if (ctrl is BaseField == true)
                {
                    if (((BaseField)ctrl).GetLabelWidth() > plen) plen = ((BaseField)ctrl).GetLabelWidth();
                }
            }

            foreach (Control ctrl in Controls)
            {
                if (ctrl is BaseField == true)
                {
                    ((BaseField)ctrl).ArrangeControls(plen);
                }
            }
        }
        #endregion
    }
}
