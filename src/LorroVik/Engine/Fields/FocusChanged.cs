/*
 * Two focus callbacks: one takes a BaseField, the other an acEditGrid.
 */
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Engine.Fields
{
    public delegate void FocusChanged(BaseField fld);
    public delegate void egFocusChanged(acEditGrid fld);
}
