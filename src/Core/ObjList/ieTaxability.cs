/*
 * Integer taxability codes 0 to 3 with their labels; GetQList turns them into a selection list in
 * code order.
 */
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public static class ieTaxability
    {
        public const int taxable = 0;
        public const int exempt = 1;
        public const int nilrated = 2;
        public const int nongst = 3;
        /// <summary>
        /// Count must stay one past the highest code, because GetQList adds an entry for every
        /// value from 0 to Count-1.
        /// </summary>
        public const int Count = 4;

        public static string GetName(int id)
        {
            switch (id)
            {
                case ieTaxability.taxable:
                    return "Taxable";
                case ieTaxability.exempt:
                    return "Exempt";
                case ieTaxability.nilrated:
                    return "Nil Rated";
                case ieTaxability.nongst:
                    return "Non GST";
                // Any code outside the four constants gets an unknown label instead of an error.
                default:
                    return "<Unknown>";
            }
        }
        public static QList GetQList()
        {
            QList ret = new QList();
            for (int i = 0; i < Count; i++)
                ret.Add(GetName(i), (int)i);
            return ret;
        }
    }

}
