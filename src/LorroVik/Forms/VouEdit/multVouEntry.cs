/*
 * Date and amount pair that sorts by date alone; new instances start at the database minimum date
 * with amount zero.
 */
using System;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public class multVouEntry : IComparable
    {
        public DateTime dt;
        public decimal amt;

        public multVouEntry()
        {
            dt = GARTEVEX.Core.Database.DataBase.MinDate;
        }

        public int CompareTo(object obj)
        {
            return dt.CompareTo(((multVouEntry)obj).dt);
        }
    }
}
