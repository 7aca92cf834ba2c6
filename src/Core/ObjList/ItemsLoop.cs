using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Browsers;
using System.Data.Common;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Allows you to loop over the items
    /// </summary>
    public class ItemsLoop : IDisposable
    {
        /// <summary>
        /// Column 1 of each row is not exposed; Id is read from column 2. The properties are valid
        /// only after Read returns true.
        /// </summary>
        private DbDataReader rs;

        public string Name { get { return (string)rs[0]; } }
        private static int id;
        private int myIdid;
        public Guid Id { get { return (Guid)rs[2]; } }
        public Guid Parent { get { return (Guid)rs[3]; } }
        public Guid TaxCat { get { return (Guid)rs[4]; } }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ItemsLoop()
        {
            // The static counter grows by one for each loop created in the process.
            myIdid = id++;
            rs = DataBase.Reader(HCSQL.ItemLoop());
        }

        /// <summary>
        /// Go to next record
        /// </summary>
        /// <returns>true if next record exists</returns>
        public bool Read()
        {
            return rs.Read();
        }

        /// <summary>
        /// Closes the loop - optional
        /// </summary>
        public void Close()
        {
            // Can be called more than once, because later calls find rs null and do nothing.
            if (rs != null)
            {
                rs.Close();
                rs = null;
            }
        }

        /// <summary>
        /// Forced closing, called by destructor in case cleanup has not been performed
        /// </summary>
        ~ItemsLoop()
        {
            Close();
        }

        private bool disposed = false;
        public void Dispose()
        {
            // Disposing twice closes only once, and the finalizer is suppressed either way.
            if (!disposed)
                Close();
            disposed = true;
            GC.SuppressFinalize(this);
        }
    }
}
