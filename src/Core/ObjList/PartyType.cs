namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Party types by the names the database upgrades and the party checks use, as the values of
    /// iePartyType. A cash sale (no party account) is a supply to an unregistered person.
    /// </summary>
    public static class PartyType
    {
        public const int NA = iePartyType.none;
        public const int Reg = iePartyType.registered;
        /// <summary>
        /// GstRegistered equals Reg. Both names give the same value.
        /// </summary>
        public const int GstRegistered = iePartyType.registered;
        public const int Unreg = iePartyType.unregistered;
        /// <summary>
        /// Cash equals Unreg, so a check on the value cannot tell a cash sale from an unregistered
        /// party.
        /// </summary>
        public const int Cash = iePartyType.unregistered;
        public const int Composition = iePartyType.composition;
    }
}
