using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Tax categories (tblTaxCat, entries in tblTaxCatEntry). Items and accounts with the same
    /// dated list of tax groups share one category; a changed list gets another one. The
    /// categories are read once per open company.
    /// </summary>
    public class TaxCatList
    {
        private const string addSQL = "insert into tblTaxCat (id, deleted, name) values ('{0}', {1}, '{2}')";
        private const string addEntrySQL = "insert into tblTaxCatEntry (id, deleted, catId, startdate, taxGroupId) values ('{0}', {1}, '{2}', '{3}', '{4}')";

        /// <summary>
        /// Null until first use. Opening or closing a company clears it, so IdHash reloads for the
        /// current company.
        /// </summary>
        Dictionary<Guid, TaxCatInfo> idHash;

        public TaxCatList()
        {
            EngineEvents.OnCompanyOpen += delegate { idHash = null; };
            EngineEvents.OnCompanyClosing += delegate { idHash = null; };
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblTaxCat (id uniqueidentifier NOT NULL, deleted bit NOT NULL, name ntext NOT NULL)");
        }

        public Dictionary<Guid, TaxCatInfo> IdHash
        {
            get
            {
                if (idHash == null)
                    Load();
                return idHash;
            }
        }

        void Load()
        {
            Dictionary<Guid, TaxCatInfo> hash = new Dictionary<Guid, TaxCatInfo>();
            DbDataReader rs = DataBase.Reader("select id, name from tblTaxCat where deleted=0");
            while (rs.Read())
            {
                TaxCatInfo info = new TaxCatInfo();
                info.id = (Guid)rs[0];
                info.name = (string)rs[1];
                info.calclist = new CalcList();
                hash[info.id] = info;
            }
            rs.Close();
            rs = DataBase.Reader("select catId, startdate, taxGroupId from tblTaxCatEntry where deleted=0");
            while (rs.Read())
            {
                Guid catId = (Guid)rs[0];
                // Entries are left out if their group is not found or their category was not
                // loaded.
                TaxGroupInfo grp = OLManager.TaxGroups.gcGet((Guid)rs[2]) as TaxGroupInfo;
                if (hash.ContainsKey(catId) && grp != null)
                    hash[catId].calclist.Add(grp, (DateTime)rs[1]);
            }
            rs.Close();
            foreach (TaxCatInfo info in hash.Values)
                info.calclist.Sort();
            idHash = hash;
        }

        /// <summary>
        /// The category holding exactly this list of dated groups, made if there is none yet.
        /// An empty list has no category (Guid.Empty).
        /// </summary>
        public Guid GetCatId(CalcList cl)
        {
            if (cl == null || cl.calclist.Count == 0)
                return Guid.Empty;
            // Sorted before naming, so the same groups and dates given in any order find the same
            // category.
            cl.Sort();
            string name = cl.GetName();
            // A linear search by name; string == compares case-sensitively.
            foreach (TaxCatInfo cat in IdHash.Values)
            {
                if (cat.name == name)
                    return cat.id;
            }
            TaxCatInfo info = new TaxCatInfo();
            info.id = Guid.NewGuid();
            info.name = name;
            info.calclist = cl.GetCopy();
            info.calclist.Sort();
            // The category row goes in before its entries. Start dates are stored as yyyyMMdd
            // HH:mm:ss.fff text, so the time is kept.
            DataBase.NonQuery(String.Format(addSQL, info.id, 0, name.Replace("'", "''")));
            foreach (TaxCalcListEntry e in info.calclist.calclist)
                DataBase.NonQuery(String.Format(addEntrySQL, Guid.NewGuid(), 0, info.id, e.startdate.ToString("yyyyMMdd HH:mm:ss.fff"), e.taxgrp.id));
            // Also cached, so a later call with the same list finds it without a reload.
            IdHash[info.id] = info;
            return info.id;
        }

        /// <summary>
        /// A copy of the category's dated groups, latest first; empty for no category.
        /// </summary>
        public List<TaxCalcListEntry> GetGroupList(Guid taxCat)
        {
            // New entry objects are built, so callers can change them without altering the cached
            // category.
            List<TaxCalcListEntry> list = new List<TaxCalcListEntry>();
            if (taxCat != Guid.Empty && IdHash.ContainsKey(taxCat))
            {
                foreach (TaxCalcListEntry e in IdHash[taxCat].calclist.calclist)
                    list.Add(new TaxCalcListEntry(e.taxgrp, e.startdate) { isAlive = e.isAlive });
            }
            return list;
        }

        /// <summary>
        /// The tax group in force on date: the latest one starting on or before it.
        /// </summary>
        public Guid GetActiveTaxGroup(Guid taxCat, DateTime date)
        {
            TaxCalcListEntry found = null;
            foreach (TaxCalcListEntry e in GetGroupList(taxCat))
            {
                // Compares by day only. Example: with groups from 1 Jan and 1 Jul, 15 Mar gives
                // the 1 Jan group, and a date before 1 Jan gives Guid.Empty. If two starts are
                // equal, the first one seen stays.
                if (e.startdate.Date <= date.Date && (found == null || e.startdate > found.startdate))
                    found = e;
            }
            return found == null ? Guid.Empty : found.taxgrp.id;
        }

        /// <summary>
        /// The tax calculation for a sale / purchase type on date, through the group in force.
        /// </summary>
        public Guid GetActiveCalc(Guid taxCat, Guid spType, DateTime date)
        {
            return OLManager.TaxGroups.GetCalcId(GetActiveTaxGroup(taxCat, date), spType);
        }

        /// <summary>
        /// For a change as on asOnDate: prevc is the group in force before that day (prevd its
        /// start), curr the one starting on it; Guid.Empty where there is none.
        /// </summary>
        public void GetCalcInfo(Guid taxCat, DateTime asOnDate, out Guid prevc, out DateTime prevd, out Guid curr)
        {
            prevc = Guid.Empty;
            curr = Guid.Empty;
            prevd = DataBase.MinDate;
            foreach (TaxCalcListEntry e in GetGroupList(taxCat))
            {
                // A start strictly before the day can be the previous group, and the latest one
                // wins. A start on the day goes to curr, and later starts are ignored.
                if (e.startdate.Date < asOnDate.Date)
                {
                    if (prevc == Guid.Empty || e.startdate > prevd)
                    {
                        prevc = e.taxgrp.id;
                        prevd = e.startdate;
                    }
                }
                else if (e.startdate.Date == asOnDate.Date)
                    curr = e.taxgrp.id;
            }
        }

        /// <summary>
        /// Every date on which some category changes its group, earliest first.
        /// </summary>
        public List<DateTime> GetApplyDates()
        {
            List<DateTime> dates = new List<DateTime>();
            foreach (TaxCatInfo cat in IdHash.Values)
            {
                foreach (TaxCalcListEntry e in cat.calclist.calclist)
                {
                    // Exact DateTime values are compared, so two starts on the same day at
                    // different times both appear.
                    if (!dates.Contains(e.startdate))
                        dates.Add(e.startdate);
                }
            }
            dates.Sort();
            return dates;
        }

        void SetItemCat(ItemInfo item, CalcList cl)
        {
            Guid cat = GetCatId(cl);
            // The item is saved only when its category really changes.
            if (cat != item.taxCat)
            {
                item.taxCat = cat;
                OLManager.Items.gcSet(item);
            }
        }

        /// <summary>
        /// Gives the item the tax group from asOnDate on, replacing any set on that day.
        /// </summary>
        public void Apply(Guid itemId, Guid taxGroup, DateTime asOnDate)
        {
            ItemInfo item = OLManager.Items.gcGet(itemId) as ItemInfo;
            TaxGroupInfo grp = OLManager.TaxGroups.gcGet(taxGroup) as TaxGroupInfo;
            if (item == null || grp == null)
                return;
            // Works on a fresh copy of the item's list, so other items sharing the old category
            // keep their groups.
            CalcList cl = new CalcList(GetGroupList(item.taxCat));
            cl.ApplyOnDate(grp, asOnDate.Date);
            SetItemCat(item, cl);
        }

        /// <summary>
        /// Drops the item's tax group starting on date.
        /// </summary>
        public void ClearCalcOnDate(Guid itemId, DateTime date)
        {
            ItemInfo item = OLManager.Items.gcGet(itemId) as ItemInfo;
            if (item == null)
                return;
            CalcList cl = new CalcList(GetGroupList(item.taxCat));
            cl.ClareOnDate(date.Date);
            SetItemCat(item, cl);
        }

        /// <summary>
        /// The dated groups of the items' categories, each with the selected items that have it.
        /// </summary>
        public List<TCEditHistItem> GetTCEditHist(List<Guid> items)
        {
            Dictionary<Guid, List<Guid>> byCat = new Dictionary<Guid, List<Guid>>();
            foreach (Guid id in items)
            {
                ItemInfo item = OLManager.Items.gcGet(id) as ItemInfo;
                if (item == null || item.taxCat == Guid.Empty)
                    continue;
                if (!byCat.ContainsKey(item.taxCat))
                    byCat[item.taxCat] = new List<Guid>();
                byCat[item.taxCat].Add(id);
            }
            List<TCEditHistItem> hist = new List<TCEditHistItem>();
            foreach (KeyValuePair<Guid, List<Guid>> kv in byCat)
            {
                foreach (TaxCalcListEntry e in GetGroupList(kv.Key))
                {
                    // All items of one category share the same items list object.
                    hist.Add(new TCEditHistItem() { action = TCEditHistAction.none, idTaxCat = kv.Key, items = kv.Value, tgrpInfo = e.taxgrp, startdate = e.startdate });
                }
            }
            hist.Sort();
            return hist;
        }

        /// <summary>
        /// Applies the pending adds and deletes of an edit history to each item: a delete only to
        /// the items it lists, an add to all.
        /// </summary>
        public void ApplyChanges(List<Guid> items, List<TCEditHistItem> hist)
        {
            foreach (Guid id in items)
            {
                ItemInfo item = OLManager.Items.gcGet(id) as ItemInfo;
                if (item == null)
                    continue;
                // Each item starts from its own category's list, so the same changes can give
                // items different categories.
                CalcList cl = new CalcList(GetGroupList(item.taxCat));
                // Changes apply in hist order, so a later entry acts on the result of earlier
                // ones.
                foreach (TCEditHistItem h in hist)
                {
                    if (h.action == TCEditHistAction.delete && h.items != null && h.items.Contains(id))
                        cl.calclist.RemoveAll(e => e.startdate == h.startdate && e.taxgrp.id == h.tgrpInfo.id);
                    else if (h.action == TCEditHistAction.add && h.tgrpInfo != null)
                        cl.ApplyOnDate(h.tgrpInfo, h.startdate.Date);
                }
                // An item whose list ends up empty gets no category (Guid.Empty).
                SetItemCat(item, cl);
            }
        }
    }
}
