/*
 * Accumulates figures for a tax return summary: the GSTR3B instance keeps five running-total
 * buckets plus two per-state lists, and callers feed amounts through its Add methods in any order
 * after construction. Outside-state sales are grouped by state name, ignoring case. URDLiablity is
 * a separate dated record with a list of Guids, sortable by date.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;



namespace Gartevex.BelsaRen
{
    public class URDLiablity : IComparable
    {
        public DateTime date;
        public decimal assValue;
        public decimal igst;
        public decimal cgst;
        public decimal sgst;
        public decimal cess;
        public List<Guid> voulist;
        public URDLiablity()
        {
            // Starts empty, so callers can add Guids without a null check.
            voulist = new List<Guid>();
        }
        /// <summary>
        /// Orders by date only, so two entries with the same date compare equal. The cast throws if
        /// obj is a different type.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.date.CompareTo(((URDLiablity)obj).date);
        }
    }


    public class GSTRDumpSplit
    {
        public decimal rate;
        public decimal taxableamt;
        public decimal igst;
        public decimal cgst;
        public decimal sgst;
        public decimal cess;
        public bool isReverse;
        /// <summary>
        /// None of GSTR3B's Add methods set rate, isReverse or taxability; they stay at their
        /// defaults unless set elsewhere.
        /// </summary>
        public int taxability;
    }

    public class GSTR3B
    {
        public GSTRDumpSplit saleTaxable;
        public GSTRDumpSplit saleExempt;
        public GSTRDumpSplit saleNonGST;
        public GSTRDumpSplit purcURD;
        public GSTRDumpSplit purcRD;

        public List<GSTRDumpOutSideState> saleURDOutside;
        public List<GSTRDumpOutSideState> saleCompositeOutside;

        public GSTR3B()
        {
            saleTaxable = new GSTRDumpSplit();
            saleExempt = new GSTRDumpSplit();
            saleNonGST = new GSTRDumpSplit();
            purcURD = new GSTRDumpSplit();
            purcRD = new GSTRDumpSplit();
            this.saleURDOutside = new List<GSTRDumpOutSideState>();
            this.saleCompositeOutside = new List<GSTRDumpOutSideState>();
        }

        /// <summary>
        /// Each call adds to the existing totals, so negative arguments reduce them.
        /// </summary>
        public void AddSaleTaxable(decimal taxableamt, decimal igst, decimal cgst, decimal sgst, decimal cess)
        {
            saleTaxable.taxableamt += taxableamt;
            saleTaxable.igst += igst;
            saleTaxable.cgst += cgst;
            saleTaxable.sgst += sgst;
            saleTaxable.cess += cess;
        }

        /// <summary>
        /// Exempt and non-GST buckets track only the taxable amount; their tax fields stay zero.
        /// </summary>
        public void AddSaleExempt(decimal taxableamt)
        {
            saleExempt.taxableamt += taxableamt;
        }

        public void AddSaleNonGST(decimal taxableamt)
        {
            saleNonGST.taxableamt += taxableamt;
        }

        public void AddPurchaseURD(decimal taxableamt, decimal igst, decimal cgst, decimal sgst, decimal cess)
        {
            purcURD.taxableamt += taxableamt;
            purcURD.igst += igst;
            purcURD.cgst += cgst;
            purcURD.sgst += sgst;
            purcURD.cess += cess;
            
        }

        public void AddPurchaseRD(decimal taxableamt, decimal igst, decimal cgst, decimal sgst, decimal cess)
        {
            purcRD.taxableamt += taxableamt;
            purcRD.igst += igst;
            purcRD.cgst += cgst;
            purcRD.sgst += sgst;
            purcRD.cess += cess;
        }

        public void AddSaleURDOutSide(decimal taxableamt, decimal igst, string state)
        {
            AddToOutSideState(this.saleURDOutside, taxableamt, igst,state);
        }

        public void AddSaleCompositionOutSide(decimal taxableamt, decimal igst, string state)
        {
            AddToOutSideState(this.saleCompositeOutside, taxableamt, igst, state);
        }

        /// <summary>
        /// Scans the list for a state name matching case-insensitively and adds to that entry, or
        /// appends a new one if none matches. For example, "Goa" with 100 and 18, then "GOA" with
        /// 50 and 9, gives one entry "Goa" with 150 and 27. Because entries are appended only when
        /// nothing matches, each state appears at most once.
        /// </summary>
        private void AddToOutSideState(List<GSTRDumpOutSideState> list, decimal taxableamt, decimal igst, string state)
        {
            bool found = false;
            foreach (GSTRDumpOutSideState outobj in list)
            {
                if (string.Compare(state, outobj.state, true) == 0)
                {
                    outobj.taxableamt += taxableamt;
                    outobj.igst += igst;
                    found = true;
                }
            }
            if (!found)
            {
                // The new entry keeps the caller's spelling and case of the state name.
                GSTRDumpOutSideState outobj = new GSTRDumpOutSideState { state=state, igst=igst, taxableamt = taxableamt } ;
                list.Add(outobj);
            }
        }
    }

    public class GSTRDumpOutSideState
    {
        public string state;
        public decimal taxableamt;
        public decimal igst;
    }
}
