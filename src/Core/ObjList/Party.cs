/*
 * Two static classes of integer codes with display labels, one for party locations and one for
 * party types. GetName maps a code to its label and returns an unknown marker for codes outside
 * the list. The party-type QList builders feed these labels and codes into selection lists.
 */
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public static class iePartyLocatin
    {
        public const int local = 0;
        public const int outsideState = 1;
        public const int export = 2;

        public static string GetName(int id)
        {
            switch (id)
            {
                case local:
                    return "Local";
                case outsideState:
                    return "Outside State";
                case export:
                    return "Export";
                default:
                    // Any code outside 0 to 2 lands here instead of throwing.
                    return "<Unknown>";
            }
        }
    }

    public static class iePartyType
    {
        public const int none = 0;
        public const int registered = 1;
        public const int unregistered = 2;
        public const int composition = 3;
        public const int foreign = 4;  // Foreign Party
        public const int sez = 5;
        public const int deemed_exp = 6;

        /// <summary>
        /// Count is one past the last party type, and GetQList loops from 0 to Count-1. A new type
        /// therefore needs its constant, a GetName case and an increase here.
        /// </summary>
        public const int Count = 7;

        /// <summary>
        /// Government buyers have no party type of their own: no party has this value, so the
        /// GSTR-3B filters that name it match nothing beyond the types listed with it.
        /// </summary>
        public const int Government = Count;

        /// <summary>
        /// Only registered and composition parties require a GSTIN; every other code, including
        /// unknown ones, returns false.
        /// </summary>
        public static bool IsGSTINRequired(int type)
        {
            return type == registered || type == composition;
        }


        public static string GetName(int id)
        {
            switch (id)
            {
                case none:
                    return "None";
                case registered:
                    return "Registered";
                case unregistered:
                    return "Unregistered (URD)";
                case composition:
                    return "Composition";
                case foreign:
                    return "Foreign Party";
                case sez:
                    return "Registered - Sez";
                case deemed_exp:
                    return "Registered - Deemed Export";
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
        /// <summary>
        /// Offers just the two codes for which IsGSTINRequired is true, registered and then
        /// composition.
        /// </summary>
        public static QList GetQListForCompType()
        {
            QList ret = new QList();
            ret.Add(GetName(registered), (int)registered);
            ret.Add(GetName(composition), (int)composition);
            return ret;
        }
    }
}
