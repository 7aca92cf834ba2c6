/*
 * Callback that takes the Guid of a selected voucher.
 */
using System;

namespace Gartevex.LorroVik.PanelControls
{
    public delegate void VoucherSelected(Guid vouid);
}
