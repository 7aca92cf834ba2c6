/*
 * Holds codes and display names for when voucher numbering resets and for how numbers are set.
 * Each class's Count covers all of its codes, with unknown included for the reset kinds.
 */
namespace GARTEVEX.Core.ObjList
{
    public static class ieVnumReset
    {
        public const int Count = 4;
        public const int unknown = 0;
        public const int never = 1;
        public const int yearly = 2;
        public const int monthly = 3;

        /// <summary>
        /// Ranks each reset code by its own value, so lists keep code order.
        /// </summary>
        public static int[] SortOrder = { 0, 1, 2, 3 };
        public static string GetName(int id)
        {
            switch (id)
            {
                case never: return "never";
                case yearly: return "yearly";
                case monthly: return "monthly";
                default:
                    return "unknown";
            }
        }
    }
    public static class ieVNumSetType
    {
        public const int Count = 3;
        public const int automatic = 0;
        public const int manual = 1;
        public const int semi_automatic = 2;

        /// <summary>
        /// Numbers from semi_automatic show as "Automatic (Editable)"; other ids give "unknown".
        /// </summary>
        public static string GetName(int id)
        {
            switch (id)
            {
                case automatic: return "Automatic";
                case manual: return "Manual";
                case semi_automatic: return "Automatic (Editable)";
                default: return "unknown";
            }
        }
    }
}
