/*
 * Integer codes for item types with their labels, plus a selection list that leaves out the
 * service_depricated code.
 */
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public static class ieItemType
    {
        public const int item = 0;
        public const int service_depricated = 1;
        public const int expitem = 2;
        public const int assetitem = 3;
        public const int Count = 4;

        internal static string GetName(int val)
        {
            switch (val)
            {
                case ieItemType.item:
                    return "Item";
                case ieItemType.expitem:
                    return "Expenses Item";
                case ieItemType.assetitem:
                    return "Asset Item";
                // service_depricated has no case, so like any code outside the table it is
                // labelled Unknown.
                default:
                    return "Unknown";
            }
        }

        public static QList GetIQList()
        {
            QList ret = new QList();
            for (int i = 0; i < Count; i++)
                if (i != service_depricated)
                    ret.Add(ieItemType.GetName(i), (int)i);
            return ret;
        }
    }
}
