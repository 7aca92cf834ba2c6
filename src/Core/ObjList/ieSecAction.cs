/*
 * Integer codes for what a session did to a voucher, account or item, with the names shown for
 * them.
 */
namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// What a session did to an object, logged in tblSessionDet.action.
    /// </summary>
    public static class ieSecAction
    {
        /// <summary>
        /// Codes run 1 to 9 in threes of add, edit and delete for each kind of object.
        /// </summary>
        public const int ADD_VOUCHER = 1;
        public const int EDIT_VOUCHER = 2;
        public const int DELETE_VOUCHER = 3;
        public const int ADD_ACCOUNT = 4;
        public const int EDIT_ACCOUNT = 5;
        public const int DELETE_ACCOUNT = 6;
        public const int ADD_ITEM = 7;
        public const int EDIT_ITEM = 8;
        public const int DELETE_ITEM = 9;

        public static string GetName(int action)
        {
            switch (action)
            {
                case ADD_VOUCHER: return "Voucher Added";
                case EDIT_VOUCHER: return "Voucher Edited";
                case DELETE_VOUCHER: return "Voucher Deleted";
                case ADD_ACCOUNT: return "Account Added";
                case EDIT_ACCOUNT: return "Account Edited";
                case DELETE_ACCOUNT: return "Account Deleted";
                case ADD_ITEM: return "Item Added";
                case EDIT_ITEM: return "Item Edited";
                case DELETE_ITEM: return "Item Deleted";
            }
            // Any other code gives an empty name.
            return "";
        }
    }
}
