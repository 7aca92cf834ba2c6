/*
 * Holds four small enums: a tax direction, three tax types, limit kinds for vouchers, accounts and
 * items, and two languages.
 */
namespace Gartevex.Core.Common
{
    public enum GSTTaxDirection
    {
        In,
        Out,
        CreditPending
    }

    public enum GSTTaxType
    {
        Integrated,
        Central,
        State
    }

    public enum LiteLimitTypes
    {
        VoucherCount,
        AccountCount,
        ItemCount
    }

    public enum languages
    {
        english,
        marathi
    }
}
