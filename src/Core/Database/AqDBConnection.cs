/*
 * Wraps one open ADO.NET connection to either SQL Server Compact or SQL Server, chosen by
 * DataPath.IsSQLCE and opened in the constructor. Every query passes through GetCommand, which
 * reopens or rebuilds the connection when it is not open and attaches the current transaction.
 * GetReader, ScalerQuery and NonQuery each make at most two attempts and rethrow the last
 * exception. A transaction started by BeginTransaction is joined by every later command until
 * EndTransaction commits it. After Close the connection field is null, so no other member can be
 * used.
 */
using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace GARTEVEX.Core.Database
{
    public class AqDBConnection
    {
        public string connStr;

        /// <summary>
        /// Shared by every command; ReEstablishConnection replaces this object with a new one when
        /// reopening it fails.
        /// </summary>
        public DbConnection conn;
        /// <summary>
        /// Null means commands run outside a transaction; set by BeginTransaction and cleared by
        /// EndTransaction or when the connection is rebuilt.
        /// </summary>
        DbTransaction curTran;
        public AqDBConnection(string connStr)
        {
            this.connStr = connStr;
            curTran = null;

            // CreateConnection reads connStr, so connStr must be assigned first. The handler below
            // is attached only to this first connection object, not to one rebuilt later.
            CreateConnection();

            conn.StateChange += new System.Data.StateChangeEventHandler(conn_StateChange);

            conn.Open();
        }

        void conn_StateChange(object sender, System.Data.StateChangeEventArgs e)
        {

        }

        void CreateConnection()
        {
            if (DataPath.IsSQLCE)
            {
                conn = new SqlCeConnection(connStr);
            }
            else
            {
                conn = new SqlConnection(connStr);
            }
        }

        internal void Close()
        {
            conn.Close();
            conn.Dispose();
            conn = null;
        }

        /// <summary>
        /// First tries to reopen the existing object. If that throws, the old connection is
        /// disposed and a new one is built from connStr, and the transaction is dropped because it
        /// belonged to the old connection.
        /// </summary>
        void ReEstablishConnection()
        {
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {
                conn.Close();
                conn.Dispose();
                curTran = null;
                CreateConnection();
                conn.Open();
            }
        }

        DbCommand GetCommand(string query)
        {
            if (conn.State != System.Data.ConnectionState.Open)
            {
                ReEstablishConnection();
            }

            DbCommand c = conn.CreateCommand();
            // DataPath.Timeout is set whenever DataPath.DataDirectory is assigned: 0 for SQL CE
            // and 300 seconds for SQL Server.
            c.CommandTimeout = DataPath.Timeout;
            c.CommandText = query;
            c.Transaction = curTran;
            return c;
        }

        internal void BeginTransaction()
        {
            int i = 0;
            Exception lastExp = null;
            // Two attempts: an exception on either is kept, and the one from the second attempt is
            // rethrown.
            for (i = 0; i < 2; i++)
            {
                try
                {
                    if (conn.State != System.Data.ConnectionState.Open)
                    {
                        ReEstablishConnection();
                    }
                    curTran = conn.BeginTransaction();
                    return;
                }
                catch (Exception e)
                {
                    lastExp = e;
                }
            }

            throw lastExp;
        }

        internal void EndTransaction()
        {
            curTran.Commit();
            curTran = null;
        }

        internal DbDataReader GetReader(string query)
        {
            int i = 0;
            Exception lastExp = null;
            for (i = 0; i < 2; i++)
            {
                try
                {
                    DbCommand cmd = GetCommand(query);

                    DbDataReader r = cmd.ExecuteReader();
                    return r;
                }
                catch (Exception e)
                {
                    lastExp = e;
                    continue;
                }
            }

            throw lastExp;
        }

        internal object ScalerQuery(string query)
        {
            int i = 0;
            Exception lastExp = null;
            for (i = 0; i < 2; i++)
            {
                try
                {
                    DbCommand cmd = GetCommand(query);
                    object obj = cmd.ExecuteScalar();
                    return obj;
                }
                catch (Exception e)
                {
                    lastExp = e;
                    continue;
                }
            }

            throw lastExp;
        }

        internal int NonQuery(string query, params object[] args)
        {
            int i = 0;
            Exception lastExp = null;
            for (i = 0; i < 2; i++)
            {
                try
                {
                    DbCommand cmd = GetCommand(query);
                    // args are the values of @p0, @p1, ... in query.
                    for (int k = 0; k < args.Length; k++)
                    {
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = "@p" + k;
                        p.Value = args[k];
                        cmd.Parameters.Add(p);
                    }
                    int r = cmd.ExecuteNonQuery();
                    return r;
                }
                catch (Exception e)
                {
                    lastExp = e;
                    continue;
                }
            }

            throw lastExp;
        }
    }
}
