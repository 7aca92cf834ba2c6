namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// What an entry of a reminder's history records (RemindrEntryInfo.type).
    /// </summary>
    public static class RemindrEntryType
    {
        /// <summary>
        /// Keep these values fixed: RemindrEntryInfo.type holds the numbers, so renumbering one
        /// changes what existing entries mean.
        /// </summary>
        public const int RPLY = 0;
        public const int CREATE = 1;
        public const int CLOSE = 2;
        public const int CLOSE_ONLY = 3;
        public const int CLOSE_COMPLETED = 4;
        public const int ASSIGN_USER = 5;
        public const int ASSIGN_USER_FOR_FEEDBACK = 6;
        public const int INCOMPLETE = 7;
    }
}
