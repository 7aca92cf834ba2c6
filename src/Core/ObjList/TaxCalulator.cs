/*
 * Holds the tax lines of a tax calculation and moves them to and from a tagged string through
 * Serializer and DeSerializer. Each TaxCalcEnrty writes itself as one "entry" block holding its
 * account, any number of associated value accounts, rounding method and amount, percent and
 * reverse flag. strtoobj rebuilds the list by handing each "entry" block to TaxCalcEnrty.dser.
 * GetList turns the entries into grid data for display, one row per entry whose account is found.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class TaxCalulator
    {
        public List<TaxCalcEnrty> entries;

        public TaxCalulator()
        {
            entries = new List<TaxCalcEnrty>();
        }

        public List<TaxEntry> GetTaxes(decimal SPAmt)
        {
            List<TaxEntry> te = new List<TaxEntry>();
            return te;
        }
        /// <summary>
        /// Entries are written in list order, so strtoobj restores them in the same order.
        /// </summary>
        public string objtostr()
        {
            Serializer s = new Serializer();
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].ser(s);
            }
            return s.GetString();
        }

        public static TaxCalulator strtoobj(string str)
        {
            TaxCalulator tc = new TaxCalulator();
            DeSerializer dsr = new DeSerializer(str);
            // Reads until the stream ends or an end marker at this level is met; begin tags other
            // than "entry" are not handled.
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    break;
                }
                if (dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "entry":
                            tc.entries.Add(TaxCalcEnrty.dser(dsr));
                            break;
                    }
                }
            }
            return tc;
        }
        /// <summary>
        /// Builds three columns: account name, percent, and a reverse marker that is "Yes" or
        /// blank.
        /// </summary>
        public EditGridData GetList()
        {
            EditGridData ed = new EditGridData();
            ed.Init(new List<GridColumn>() 
            {
                new GridColumn(){Title="t_acc", Width=200, type=ColumnType.CT_STRING},
                new GridColumn(){Title="l_percent", Width=100, type=ColumnType.CT_UAMT},
                new GridColumn(){Title="t_reverse", Width=50,type=ColumnType.CT_STRING},
            });

            for (int i = 0; i < entries.Count; i++)
            {
                // Entries whose account is not found get no row, but the row key stays the index
                // in entries. Keys can therefore skip numbers, for example 0 and 2 when entry 1
                // has no account.
                AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(entries[i].acc);
                if (acc != null)
                {
                    ed.BegingRow(i);
                    ed.AddCell(acc.name);
                    ed.AddCell(entries[i].percent);
                    ed.AddCell(entries[i].isReverse ? "Yes" : "");
                    ed.EndRow();
                }
            }
            return ed;
        }
    }
    public class TaxCalcEnrty
    {
        public Guid acc;
        public List<Guid> ascsValAcc;
        public int roundMethod;
        public decimal roundTo;
        public decimal percent;
        public bool isReverse;

        public TaxCalcEnrty()
        {
            ascsValAcc = new List<Guid>();
        }
        public static TaxCalcEnrty dser(DeSerializer dsr)
        {
            TaxCalcEnrty ca = new TaxCalcEnrty();
            // Consumes leaf values up to this block's end marker. Tags not listed are skipped, and
            // each ascsValAcc tag adds one more account.
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    break;
                }
                if (!dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "acc":
                            ca.acc = dsr.GuidVal;
                            break;
                        case "ascsValAcc":
                            ca.ascsValAcc.Add(dsr.GuidVal);
                            break;
                        case "roundMethod":
                            ca.roundMethod = dsr.NumVal;
                            break;
                        case "roundTo":
                            ca.roundTo = dsr.DecVal;
                            break;
                        case "percent":
                            ca.percent = dsr.DecVal;
                            break;
                        case "isReverse":
                            ca.isReverse = dsr.BoolVal;
                            break;
                    }
                }
            }
            return ca;
        }

        /// <summary>
        /// Every field is written, including default values, and ascsValAcc is written once per
        /// account; an empty list writes no tag for it.
        /// </summary>
        internal void ser(Serializer sr)
        {
            sr.Begin("entry");
            sr.Add("acc", acc);
            foreach (Guid g in ascsValAcc)
            {
                sr.Add("ascsValAcc", g);
            }
            sr.Add("roundMethod", roundMethod);
            sr.Add("roundTo", roundTo);
            sr.Add("percent", percent);
            sr.Add("isReverse", isReverse);
            sr.End();
        }
    }
}
