/*
 * Streams item-group rows from a database reader opened in the constructor. The caller advances
 * with Read, takes Name, Id, Parent and Descr from the current row, and ends with Close or
 * Dispose; if neither is called, the finalizer closes the reader.
 */
using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Browsers;
using System.Data.Common;

namespace GARTEVEX.Core.ObjList
{
    public class IGroupsLoop : IDisposable
    {
        private DbDataReader rs;

        /// <summary>
        /// Each property casts a column of the current row by position, so it only has a row to
        /// read after Read has returned true.
        /// </summary>
        public string Name { get { return (string)rs[0]; } }
        public Guid Id { get { return (Guid)rs[1]; } }
        public Guid Parent { get { return (Guid)rs[2]; } }
        public string Descr { get { return (string)rs[3]; } }

        public IGroupsLoop()
        {
            rs = DataBase.Reader(HCSQL.IGroupLoop());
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

        ~IGroupsLoop()
        {
            Close();
        }

        private bool disposed = false;
        public void Dispose()
        {
            if (!disposed)
                Close();
            disposed = true;
            GC.SuppressFinalize(this);
        }
    }
}
