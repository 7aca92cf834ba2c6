/*
 * Keeps the dated tax-group assignments of a tax category and the entries of its edit history.
 * CalcList holds TaxCalcListEntry items that sort with the alive entry first and the rest by start
 * date, latest to earliest. TCEditHistItem also sorts by start date from latest to earliest.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.ObjList
{
    public class CalcList
    {
        public List<TaxCalcListEntry> calclist;
        public CalcList(List<TaxCalcListEntry> calclist)
        {
            this.calclist = calclist;
        }
        public void Add(TaxGroupInfo tgrp, DateTime startdate)
        {
            calclist.Add(new TaxCalcListEntry(tgrp, startdate));
        }
        public CalcList()
        {
            calclist = new List<TaxCalcListEntry>();
        }
        /// <summary>
        /// Builds one "date,name|" segment per entry in list order; an empty list gives an empty
        /// string.
        /// </summary>
        public string GetName()
        {
            string s = "";
            foreach (TaxCalcListEntry te in calclist)
            {
                s += Util.DateToStoreFmt(te.startdate);
                s+=",";
                s += te.taxgrp.name;
                s += "|";
            }
            return s;
        }
        /// <summary>
        /// The first sort, with no entry alive, orders by start date, latest first. MarkAlive then
        /// marks the head, which is the latest entry, and the second sort puts it first. With dates
        /// d1 &lt; d2 &lt; d3 the result is d3 (alive), d2, d1.
        /// </summary>
        public void Sort()
        {
            MarkAllDead();
            calclist.Sort();
            MarkAlive();
            calclist.Sort();
        }
        /// <summary>
        /// The copy shares each TaxGroupInfo but has new entries, all with isAlive false.
        /// </summary>
        public CalcList GetCopy()
        {
            CalcList clc = new CalcList();
            foreach (TaxCalcListEntry te in calclist)
            {
                clc.Add(te.taxgrp, te.startdate);
            }
            return clc;
        }

        /// <summary>
        /// Drops every entry with exactly this start date and puts the new one at the head; the
        /// list is not re-sorted here.
        /// </summary>
        public void ApplyOnDate(TaxGroupInfo tgrp, DateTime date)
        {
            for (int i = 0; i < calclist.Count; i++)
            {
                if (calclist[i].startdate == date)
                {
                    calclist.RemoveAt(i);
                    // Steps back so the element shifted into slot i is tested too.
                    i--;
                }
            }
            calclist.Insert(0, new TaxCalcListEntry(tgrp, date));
        }

        public void ClareOnDate(DateTime date)
        {
            for (int i = 0; i < calclist.Count; i++)
            {
                if (calclist[i].startdate == date)
                {
                    calclist.RemoveAt(i);
                    i--;
                }
            }
        }

        public void MarkAllDead()
        {
            foreach (TaxCalcListEntry te in calclist)
            {
                te.isAlive = false;
            }
        }
        /// <summary>
        /// Marks only the first entry in list order; the rest keep their flags.
        /// </summary>
        public void MarkAlive()
        {
            bool DoOnce = false;
            foreach (TaxCalcListEntry te in calclist)
            {
                if (!DoOnce)
                {
                    te.isAlive = true;
                    DoOnce = true;
                }
            }
        }
    }
    public class TaxCalcListEntry : IComparable
    {
        public TaxGroupInfo taxgrp;
        public DateTime startdate;
        public bool isAlive;
        public TaxCalcListEntry(TaxGroupInfo taxgrp, DateTime startdate)
        {
            this.taxgrp = taxgrp;
            this.startdate = startdate;
            isAlive = false;
        }

        public int CompareTo(object obj)
        {
            TaxCalcListEntry pe = (TaxCalcListEntry)obj;
            // Compares the other entry against this one, so an alive entry sorts before a dead one
            // and, at equal flags, a later start date sorts first.
            int r = pe.isAlive.CompareTo(isAlive);
            if (r == 0)
            {
                r = pe.startdate.CompareTo(startdate);
            }
            return r;
        }
    }
    public class TCEditHistItem : IComparable
    {
        public TCEditHistAction action;
        public Guid idTaxCat;
        public List<Guid> items;
        public TaxGroupInfo tgrpInfo;

        public DateTime startdate;
        public int CompareTo(object obj)//reverse order.
        {
            TCEditHistItem pe = (TCEditHistItem)obj;
            if (startdate == pe.startdate)
            {
                // Equal start dates fall back to category id, also in reverse order.
                return pe.idTaxCat.CompareTo(idTaxCat);
            }
            return pe.startdate.CompareTo(startdate);
        }
    }
}
