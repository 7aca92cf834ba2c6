/*
 * Streams account rows one at a time. The constructor opens a reader on HCSQL.AccountLoop(), Read
 * advances it, and Name, Id and Parent return columns 0, 2 and 4 of the current row. The
 * properties are valid only after Read has returned true and before Close. Close may be called
 * more than once.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class AccountsLoop : IDisposable
    {
        DbDataReader rs;

        public String Name
        {
            get
            {
                return (String)rs[0];
            }
        } 

        public Guid Id
        {
            get
            {
                return (Guid)rs[2];
            }
        }

        public Guid Parent
        {
            get
            {
                return (Guid)rs[4];
            }
        }
        public AccountsLoop()
        {
            rs = DataBase.Reader(HCSQL.AccountLoop());
        }

        public bool Read()
        {
            return rs.Read();
        }

        public void Close()
        {
            if (rs != null)
            {
                rs.Close();
                rs = null;
            }
        }
        ~AccountsLoop()
        {
            Close();
        }

        private bool disposed = false;
        /// <summary>
        /// Closes only on the first call and suppresses the finalizer, so an explicit Dispose saves
        /// the finalizer pass.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                Close();
            }
            disposed = true;
            GC.SuppressFinalize(this);
        }
    }

   
}
