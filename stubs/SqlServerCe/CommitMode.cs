// Part of the stand-in for SQL Server Compact (see SqlCeConnection.cs).
namespace System.Data.SqlServerCe
{
    /// <summary>How a commit is flushed. SQLite writes a committed transaction to the file at once,
    /// so both modes behave alike here.</summary>
    public enum CommitMode
    {
        Deferred = 0,
        Immediate = 1
    }
}
