using System;
using Gartevex.Core.OLHelper;

namespace Gartevex.POS
{
    /// <summary>
    /// Checks for the cash counter.
    /// </summary>
    public static class POSUtil
    {
        /// <summary>
        /// The counter needs a sale account for its item lines and an account for its default
        /// payment method; frmPOSConfig sets both.
        /// </summary>
        public static bool IsConfigComplete()
        {
            CompSettings s = CompSettingManager.settings;
            return s != null && s.posSaleAcc != Guid.Empty
                && s.posDefPayment != null && s.posDefPayment.account != Guid.Empty;
        }
    }
}
