using System;
using System.IO;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Comp
{
    /// <summary>
    /// Makes a copy of the open company's data under a new database name, beside the original in
    /// the data folder. The open company stays open.
    /// </summary>
    public static class CloneComp
    {
        /// <summary>
        /// Returns the database name the copy was given: the new name's letters and digits, with a
        /// number added when that name is taken. Only a local data folder (DataPath.IsSQLCE) holds
        /// its companies as files that can be copied.
        /// </summary>
        public static string Clone(string newName)
        {
            if (!DataPath.IsSQLCE)
                throw new InvalidOperationException("A company can be cloned only in a local data folder.");

            string dname = Company.GetDatabaseName(newName);
            // With overwrite false an existing file is never replaced; File.Copy throws instead.
            File.Copy(DataPath.GetDatabaseFileName() + ".cmp", DataPath.DataDirectory + dname + ".cmp", false);

            // The copy gets its own id and the new name, so it is listed as a company of its own
            // and not as another version of the open one.
            string cur = DataPath.GetCurrentDatabase();
            // The current database is switched only to build the copy's connection string and is
            // set back before anything is opened.
            DataPath.SetCurrentDatabase(dname);
            string connStr = DataPath.GetConnectionString();
            DataPath.SetCurrentDatabase(cur);
            using (System.Data.SqlServerCe.SqlCeConnection conn = new System.Data.SqlServerCe.SqlCeConnection(connStr))
            {
                conn.Open();
                System.Data.Common.DbCommand cmd = conn.CreateCommand();
                // Company.info.id is the open company's id, which the copied file still carries.
                cmd.CommandText = HCSQL.ChangeCompanyID(Company.info.id, Guid.NewGuid());
                cmd.ExecuteNonQuery();
                // No WHERE clause: every row of tblCompany gets the name. The parameter keeps
                // quotes in the name intact.
                cmd.CommandText = "update tblCompany set name=@name";
                System.Data.Common.DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@name";
                p.Value = newName;
                cmd.Parameters.Add(p);
                cmd.ExecuteNonQuery();
            }
            return dname;
        }
    }
}
