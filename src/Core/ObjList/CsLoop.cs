/*
 * Streams rows from HCSQL.CSLoop() one at a time, with Name, Id and Parent mapped to columns 0, 1
 * and 2 of the current row. Call Read and get true before using the properties, then Close or
 * Dispose. Close can be repeated because it nulls the reader after the first call.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class CsLoop : IDisposable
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
                return (Guid)rs[1];
            }
        }

        public Guid Parent
        {
            get
            {
                return (Guid)rs[2];
            }
        }
        public CsLoop()
        {
            rs = DataBase.Reader(HCSQL.CSLoop());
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
        ~CsLoop()
        {
            Close();
        }

        private bool disposed = false;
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
