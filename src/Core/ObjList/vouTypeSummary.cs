/*
 * Holds one debit total and one credit total, both starting at zero.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class VouTypeSummary
    {
        public Decimal dr, cr;
        public VouTypeSummary()
        {
            dr = cr = 0;
        }

    }

}
