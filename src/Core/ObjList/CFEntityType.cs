namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Kind of object a custom-field context belongs to (CFContextId.type).
    /// </summary>
    public static class CFEntityType
    {
        /// <summary>
        /// This is the only entity type defined here. It is compared with CFContextId.type.
        /// </summary>
        public const int Voucher = 2;
    }
}
