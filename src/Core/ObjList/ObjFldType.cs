namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Kind of a list field, as its column is declared in the table.
    /// </summary>
    public enum ObjFldType
    {
        /// <summary>
        /// str is 0, the default of an unset field kind.
        /// </summary>
        str,
        para,
        id,
        objid,
        guid,
        flag,
        num,
        eint,
        sdec,
        udec,
        date,
        datetime
    }
}
