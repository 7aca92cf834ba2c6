using Gartevex.Core.OLHelper;

namespace Gartevex.POS
{
    /// <summary>
    /// The part of a cash counter bill paid by one payment method.
    /// </summary>
    public class VouPayments
    {
        public posPaymentMethod pymt;
        public decimal amount;
    }
}
