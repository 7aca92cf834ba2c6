/*
 * Defines data for voucher validation rules: a transaction limit with source and destination
 * flags, an amount, a condition code and group and account sets, plus integer code classes for
 * rule types and comparison conditions.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.OLHelper
{
    public class vouValTranLimit
    {
        public bool isSrcGrp;
        public bool isSrcNot;
        public bool isDestGrp;
        public bool isDestNot;
        public decimal amt;
        public int condition;
        public GroupSet grp;
        public AccountSet acc;
    }

    public class vouValRule
    {
        public int type = ieVVType.none;
        vouValTranLimit tranLimit = null;
    }

    #region Validation_Condition
    public class ieVVCondition
    {
        public const int none = 0;
        public const int greater_than = 1;
        public const int greater_than_eq = 2;
        public const int less_than = 3;
        public const int less_than_eq = 4;
        public const int Count = 5;

        /// <summary>
        /// Maps a condition code to its label; none and any unknown code give "Unknown".
        /// </summary>
        public static string GetName(int id)
        {
            switch (id)
            {
                case greater_than: return "Greater Than";
                case greater_than_eq: return "Greater Than or Equal";
                case less_than: return "Less Than";
                case less_than_eq: return "Less  Than or Equal";
            }
            return "Unknown";
        }

        /// <summary>
        /// Starts at 1, so none is left out; with Count 5 the list holds the four comparisons, each
        /// valued by its code.
        /// </summary>
        public static QList GetQList()
        {
            QList lst = new QList();
            for (int i = 1; i < Count; i++)
                lst.Add(GetName(i), i);
            return lst;
        }
    }
    #endregion

    #region Validation_Type
    public class ieVVType
    {
        public const int none = 0;
        public const int tran_limit = 1;
    }
    #endregion
}
