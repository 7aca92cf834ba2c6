/*
 * Builds a new company from a Tally XML export or from a text file of import commands. Each public
 * entry point reads its whole input first and shows the error to the user if the read fails. It
 * then settles the company's name and accounting years and calls CreateCompany. The rest of the
 * work runs inside Run, which raises Company.IsImporting, adds masters and vouchers through the
 * Add helpers, and always closes the company at the end. Vouchers find their accounts and items by
 * name through OLManager, so the masters have to be added before the vouchers that use them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.UIProvider;

namespace Gartevex.Engine
{
    /// <summary>
    /// Creates a company from another program's data: a Tally XML export (masters and vouchers)
    /// or a text file of import commands. The company is created in the data path, filled, and
    /// left closed, as a new company is.
    /// </summary>
    public static class Import
    {
        /// <summary>
        /// Both XML dates ("yyyyMMdd") and numbers are parsed with this culture, so the result does
        /// not depend on the machine's regional settings.
        /// </summary>
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// One entry of a voucher being imported.
        /// </summary>
        class Entry
        {
            /// <summary>
            /// An account or item id that is never assigned stays Guid.Empty, so a ledger line has
            /// no item and an inventory line without an allocation has no account.
            /// </summary>
            public Guid acc, item;
            /// <summary>
            /// Amounts are debit-positive. The Tally path negates Tally's figures before storing
            /// them, and the text path stores the "Amt" value as given.
            /// </summary>
            public decimal amt, qty, rate;
            /// <summary>
            /// Ledger lines are set to EntryType.Generic and item lines to EntryType.SP.
            /// </summary>
            public int entryType;
        }

        class Voucher
        {
            /// <summary>
            /// A type of 0 marks a voucher type that could not be resolved, and both import paths
            /// skip such a voucher.
            /// </summary>
            public int type;
            public DateTime date;
            /// <summary>
            /// The number and remark start as empty strings, so a voucher without them never passes
            /// null into the header.
            /// </summary>
            public string vnum = "", remark = "";
            public List<Entry> entries = new List<Entry>();
        }

        #region Company and masters

        /// <summary>
        /// Creates the company for the books that run from firstDate to lastDate (accounting
        /// years from April) and opens it; false when it could not be created or opened.
        /// </summary>
        static bool CreateCompany(string name, DateTime firstDate, DateTime lastDate)
        {
            CompanyInfo info = new CompanyInfo();
            info.SetDefaults();
            info.name = name;
            info.startMonth = 3;
            // Years run from April. For example, a firstDate of 10 Feb 2023 gives firstYear 2022,
            // and a lastDate of 1 May 2024 gives lastYear 2024, so numYears = 2024 − 2022 + 1 = 3.
            info.firstYear = firstDate.Month >= 4 ? firstDate.Year : firstDate.Year - 1;
            int lastYear = lastDate.Month >= 4 ? lastDate.Year : lastDate.Year - 1;
            // Math.Max keeps at least one year, even when both dates fall in the same accounting
            // year or lastDate is earlier.
            info.numYears = Math.Max(1, lastYear - info.firstYear + 1);
            info.backedupOn = DataBase.MinDate;
            info.gtrUseSale = false;
            info.gtrPrList = plHeaderList.defaultPrListId;
            Company.Create(info, false, true);
            // Only the result of Open decides success. The company must be open here because the
            // Add helpers below write into it.
            return Company.Open(false);
        }

        static Guid Group(string name)
        {
            // The Tally group name is mapped to its Gartevex name before the lookup. AddAccount
            // falls back to the suspense group when this returns Guid.Empty.
            return OLManager.Groups.GetId(TallyImportHelper.GetExistingGartevexGroupName(name));
        }

        static void AddGroup(string name, string reservedName, string parent, bool isRevenue, bool isDeemedPositive, bool isGross)
        {
            bool isInternal = false;
            string newName = TallyImportHelper.GetNewGartevexGroupName(name, reservedName, ref isInternal);
            // Names the helper flags as internal are skipped, and so are groups that already
            // exist. Repeated GROUP nodes therefore add a group only once.
            if (isInternal || OLManager.Groups.GetId(newName) != Guid.Empty)
                return;
            GroupInfo info = new GroupInfo();
            info.SetDefaults();
            info.name = newName;
            info.parent = OLManager.Groups.GetId(TallyImportHelper.GetExistingGartevexGroupName(parent, isRevenue, isDeemedPositive, isGross));
            // Groups are added in document order. A parent that has not been added yet is not
            // found, so its child lands under the suspense group.
            if (info.parent == Guid.Empty)
                info.parent = GroupList.PDG_SUSPENCE;
            OLManager.Groups.gcAdd(info);
        }

        static void AddAccount(string name, string reservedName, string parent, decimal openingBalance)
        {
            bool isInternal = false;
            string newName = TallyImportHelper.GetNewGartevexAccountName(name, reservedName, ref isInternal);
            Guid id = OLManager.Accounts.GetId(newName);
            AccountInfo info;
            if (id != Guid.Empty)
            {
                // A built-in account only takes the opening balance.
                info = (AccountInfo)OLManager.Accounts.gcGet(id);
                // Only the balance is overwritten here; the account's name and parent stay as they
                // were.
                info.openingbalance = openingBalance;
                OLManager.Accounts.gcSet(info);
                return;
            }
            info = new AccountInfo();
            info.SetDefaults();
            info.name = newName;
            info.parent = Group(parent);
            if (info.parent == Guid.Empty)
                info.parent = GroupList.PDG_SUSPENCE;
            info.openingbalance = openingBalance;
            OLManager.Accounts.gcAdd(info);
        }

        static void AddItemGroup(string name, string parent)
        {
            // The item group is stored under its mapped name, and the duplicate check below uses
            // that mapped name.
            name = TallyImportHelper.GetNewGartevexItemGroupName(name);
            if (OLManager.IGroups.GetId(name) != Guid.Empty)
                return;
            IGroupInfo info = new IGroupInfo();
            info.SetDefaults();
            info.name = name;
            // A null parent is turned into "" before mapping, and a parent that is not found falls
            // back to the item root below.
            info.parent = OLManager.IGroups.GetId(TallyImportHelper.GetNewGartevexItemGroupName(parent ?? ""));
            if (info.parent == Guid.Empty)
                info.parent = IGroupList.PDG_ITEMROOT;
            OLManager.IGroups.gcAdd(info);
        }

        static void AddItem(string name, string parent, string unit)
        {
            // Unlike item groups, the item name is used without mapping. An existing item is left
            // untouched, including its unit.
            if (OLManager.Items.GetId(name) != Guid.Empty)
                return;
            ItemInfo info = new ItemInfo();
            info.SetDefaults();
            info.name = name;
            info.parent = OLManager.IGroups.GetId(TallyImportHelper.GetNewGartevexItemGroupName(parent ?? ""));
            if (info.parent == Guid.Empty)
                info.parent = IGroupList.PDG_ITEMROOT;
            // An empty unit keeps whatever prUnit SetDefaults gave.
            if (!string.IsNullOrEmpty(unit))
                info.prUnit = unit;
            OLManager.Items.gcAdd(info);
        }

        static void AddVoucher(Voucher v)
        {
            VoucherInfo info = new VoucherInfo(v.type, Guid.Empty);
            info.hdr.date = v.date;
            info.hdr.vounum = v.vnum;
            info.hdr.remark = v.remark;
            foreach (Entry e in v.entries)
            {
                aSplitInfo s = new aSplitInfo();
                s.SetDefaults();
                // Each split gets a fresh id. The quantity is copied into both qty and
                // enteredQtyAses.
                s.id = Guid.NewGuid();
                s.acc = e.acc;
                s.item = e.item;
                s.Amount = e.amt;
                s.qty = e.qty;
                s.enteredQtyAses = e.qty;
                s.rate = e.rate;
                s.entryType = e.entryType;
                info.aSplit.Add(new CashedASplitInfo(s));
            }
            VoucherList.Add(info, true, false, false, false, false);
        }

        /// <summary>
        /// Runs the import with the import flag up and reports a failure to the user.
        /// </summary>
        static void Run(Action work)
        {
            // The flag is up for the whole of work, and the finally block lowers it even when work
            // throws.
            Company.IsImporting = true;
            try
            {
                work();
            }
            catch (Exception ex)
            {
                // The exception ends work at that point, so later masters and vouchers are not
                // processed. Anything added before it is not undone here.
                UIProvider.ShowError(ex.Message);
            }
            finally
            {
                // The company is closed whether the import succeeded or failed.
                Company.Close();
                Company.IsImporting = false;
            }
        }

        #endregion

        #region Tally

        static string Text(XmlNode node, string child)
        {
            XmlNode c = node.SelectSingleNode(child);
            // A missing child gives "" rather than null, so callers can compare and parse without
            // null checks.
            return c == null ? "" : c.InnerText.Trim();
        }

        static bool Yes(XmlNode node, string child)
        {
            // The comparison ignores case, so "yes" and "YES" also count; an absent child counts
            // as false.
            return string.Equals(Text(node, child), "Yes", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Tally's amounts are negative for debits, so they are negated; text after the number
        /// (a unit, "/Nos") is dropped.
        /// </summary>
        static decimal Number(string s)
        {
            // Only the leading run of digits, '.', '-' and ',' is parsed, and the thousands commas
            // are removed. For example, "1,250.50/Nos" becomes "1250.50", which gives 1250.50.
            // Empty or unparsable text yields 0, because TryParse leaves d at 0, and so does text
            // that starts with any other character.
            s = (s ?? "").Trim();
            int end = 0;
            while (end < s.Length && (char.IsDigit(s[end]) || s[end] == '.' || s[end] == '-' || s[end] == ',')) end++;
            decimal d;
            decimal.TryParse(s.Substring(0, end).Replace(",", ""), NumberStyles.Number, inv, out d);
            return d;
        }

        static string Attr(XmlNode node, string name)
        {
            // A node without attributes, or without this attribute, yields "".
            XmlAttribute a = node.Attributes == null ? null : node.Attributes[name];
            return a == null ? "" : a.Value;
        }

        /// <summary>
        /// Imports a Tally XML export: groups, ledgers with opening balances, stock groups and
        /// items, then vouchers with their ledger and inventory entries. The company is named after
        /// the export's current company, or the file.
        /// </summary>
        public static void ImportFromTallyFiles(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // Nothing has been created yet, so a load failure leaves no company behind.
                doc.Load(fileName);
            }
            catch (Exception ex)
            {
                UIProvider.ShowError(ex.Message);
                return;
            }
            // This list is read once here to find the date range, then read again inside Run to
            // import the vouchers.
            XmlNodeList vouchers = doc.SelectNodes("//VOUCHER");
            DateTime first = DateTime.MaxValue, last = DateTime.MinValue;
            foreach (XmlNode v in vouchers)
            {
                DateTime d;
                if (DateTime.TryParseExact(Text(v, "DATE"), "yyyyMMdd", inv, DateTimeStyles.None, out d))
                {
                    if (d < first) first = d;
                    if (d > last) last = d;
                }
            }
            // When no voucher has a valid date, both ends become today, which gives one accounting
            // year.
            if (first == DateTime.MaxValue)
                first = last = DateTime.Now;
            // ".//" searches the whole tree under the root for the company name, and the file name
            // is used when it is absent.
            string name = Text(doc.DocumentElement ?? (XmlNode)doc, ".//SVCURRENTCOMPANY");
            if (name == "")
                name = Path.GetFileNameWithoutExtension(fileName);

            if (!CreateCompany(name, first, last))
                return;
            Run(() =>
            {
                // The order matters: groups come before ledgers so that ledger parents resolve,
                // stock groups come before items, and all masters come before the vouchers that
                // look them up by name.
                foreach (XmlNode g in doc.SelectNodes("//GROUP"))
                    AddGroup(Attr(g, "NAME"), Attr(g, "RESERVEDNAME"), Text(g, "PARENT"),
                        Yes(g, "ISREVENUE"), Yes(g, "ISDEEMEDPOSITIVE"), Yes(g, "AFFECTSGROSSPROFIT"));
                foreach (XmlNode l in doc.SelectNodes("//LEDGER"))
                    AddAccount(Attr(l, "NAME"), Attr(l, "RESERVEDNAME"), Text(l, "PARENT"), -Number(Text(l, "OPENINGBALANCE")));
                foreach (XmlNode sg in doc.SelectNodes("//STOCKGROUP"))
                    AddItemGroup(Attr(sg, "NAME"), Text(sg, "PARENT"));
                foreach (XmlNode si in doc.SelectNodes("//STOCKITEM"))
                    AddItem(Attr(si, "NAME"), Text(si, "PARENT"), Text(si, "BASEUNITS"));

                foreach (XmlNode vn in vouchers)
                {
                    Voucher v = new Voucher();
                    string vtype = Text(vn, "VOUCHERTYPENAME");
                    if (vtype == "") vtype = Attr(vn, "VCHTYPE");
                    // The type name goes through the same ImportCommand parsing the text import
                    // uses, and an unresolved type gives 0.
                    v.type = new ImportCommand("voucher vtype " + vtype).voutype;
                    // Vouchers with an unresolved type or an unparsable date are skipped without a
                    // message.
                    if (v.type == 0 || !DateTime.TryParseExact(Text(vn, "DATE"), "yyyyMMdd", inv, DateTimeStyles.None, out v.date))
                        continue;
                    v.vnum = Text(vn, "VOUCHERNUMBER");
                    v.remark = Text(vn, "NARRATION");
                    foreach (XmlNode le in vn.SelectNodes("ALLLEDGERENTRIES.LIST|LEDGERENTRIES.LIST"))
                        v.entries.Add(new Entry() { acc = OLManager.Accounts.GetId(Text(le, "LEDGERNAME")), amt = -Number(Text(le, "AMOUNT")), entryType = EntryType.Generic });
                    foreach (XmlNode ie in vn.SelectNodes("ALLINVENTORYENTRIES.LIST|INVENTORYENTRIES.LIST"))
                    {
                        Entry e = new Entry() { item = OLManager.Items.GetId(Text(ie, "STOCKITEMNAME")), amt = -Number(Text(ie, "AMOUNT")), entryType = EntryType.SP };
                        // Only the first accounting allocation supplies the entry's account.
                        XmlNode alloc = ie.SelectSingleNode("ACCOUNTINGALLOCATIONS.LIST");
                        if (alloc != null)
                            e.acc = OLManager.Accounts.GetId(Text(alloc, "LEDGERNAME"));
                        e.rate = Math.Abs(Number(Text(ie, "RATE")));
                        // The quantity takes the sign of the negated amount. For example, AMOUNT
                        // "-500.00" becomes 500, and ACTUALQTY "10 Nos" gives qty 10. A positive
                        // Tally amount would give −10.
                        e.qty = Math.Abs(Number(Text(ie, "ACTUALQTY"))) * Math.Sign(e.amt);
                        v.entries.Add(e);
                    }
                    // Vouchers with fewer than two entries are dropped.
                    if (v.entries.Count > 1)
                        AddVoucher(v);
                }
            });
        }

        #endregion

        #region Text

        /// <summary>
        /// Imports a text file of commands, one "command type value" line each (see
        /// ImportCommand for the types): "Company Str NAME" (and "FirstYear Int YEAR" before it)
        /// creates the company; "Group Str NAME" / "Account Str NAME" / "ItemGroup Str NAME" /
        /// "Item Str NAME" start a master, with "Parent Grp|ItemGrp NAME", "OpBal Amt N" (debit
        /// positive) and "Unit Str UNIT" lines; "Voucher vtype TYPE" starts a voucher, with
        /// "Date Date dd/mm/yyyy", "Number Str N", "Remark Str TEXT", and for each entry "Entry Acc
        /// NAME" then "Amt Amt N" (debit positive) and, for items, "Item Item NAME", "Qty Amt N",
        /// "Rate Amt N". "End" closes a master or voucher.
        /// </summary>
        public static void ImportFromTextFile(string fileName)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(fileName);
            }
            catch (Exception ex)
            {
                UIProvider.ShowError(ex.Message);
                return;
            }
            // The default year is the current accounting year, and a FirstYear line before Company
            // can replace it.
            int firstYear = UserYear(DateTime.Now);
            int i = 0;
            string company = null;
            // This first pass stops right after the Company line; the loop's i++ runs once more
            // before the test fails. The second pass therefore starts on the line that follows
            // Company, and a FirstYear written after Company is never applied.
            for (; i < lines.Length && company == null; i++)
            {
                if (lines[i].Trim() == "") continue;
                // Splitting into at most three parts keeps any spaces in the value. For example,
                // "Company Str My Co Ltd" gives the company name "My Co Ltd".
                string[] p = lines[i].Trim().Split(new[] { ' ' }, 3);
                if (p[0] == "FirstYear" && p.Length == 3) int.TryParse(p[2], out firstYear);
                if (p[0] == "Company" && p.Length == 3) company = p[2];
            }
            if (company == null)
            {
                UIProvider.ShowError("No company in '" + fileName + "'.");
                return;
            }
            DateTime start = new DateTime(firstYear, 4, 1);
            // Passing the same date twice creates a company with exactly one accounting year.
            if (!CreateCompany(company, start, start))
                return;
            Run(() =>
            {
                string kind = null, name = null, parent = null, unit = null;
                decimal opbal = 0;
                Voucher v = null;
                Entry e = null;
                // The pass is a small state machine. The fields kind, name, parent, unit and opbal
                // describe the pending master, v is the open voucher, and e is its latest entry.
                // Commands with no case here are ignored.
                for (; i < lines.Length; i++)
                {
                    if (lines[i].Trim() == "") continue;
                    ImportCommand c = new ImportCommand(lines[i]);
                    switch (c.cmd)
                    {
                        case "Group": case "Account": case "ItemGroup": case "Item":
                            // Inside a voucher, "Item Item NAME" puts an item on the entry.
                            if (c.cmd == "Item" && v != null)
                            {
                                // An item line that comes before any Entry inside the voucher is
                                // ignored and does not start an item master.
                                if (e != null)
                                {
                                    e.item = c.item;
                                    e.entryType = EntryType.SP;
                                }
                                break;
                            }
                            // Starting a master resets its fields, so Parent, OpBal and Unit lines
                            // apply to the most recently started master.
                            kind = c.cmd; name = c.val; parent = ""; unit = ""; opbal = 0;
                            break;
                        case "Parent": parent = c.val; break;
                        case "OpBal": opbal = c.amt; break;
                        case "Unit": unit = c.val; break;
                        case "Voucher":
                            // A new Voucher line drops any voucher still open without adding it.
                            v = new Voucher() { type = c.voutype };
                            e = null;
                            break;
                        case "Date": if (v != null) v.date = c.date; break;
                        case "Number": if (v != null) v.vnum = c.val; break;
                        case "Remark": if (v != null) v.remark = c.val; break;
                        case "Entry":
                            // Entry lines outside a voucher are ignored. Amt, Qty and Rate lines
                            // below always apply to the most recent entry.
                            if (v == null) break;
                            e = new Entry() { acc = c.acc, entryType = EntryType.Generic };
                            v.entries.Add(e);
                            break;
                        case "Amt": if (e != null) e.amt = c.amt; break;
                        case "Qty": if (e != null) e.qty = c.amt; break;
                        case "Rate": if (e != null) e.rate = c.amt; break;
                        case "End":
                            // When a voucher is open, End closes only the voucher, although kind
                            // is still cleared below. An End with nothing open does nothing.
                            if (v != null)
                            {
                                // The same rules as the Tally path apply: the type must be
                                // resolved and the voucher needs at least two entries.
                                if (v.type != 0 && v.entries.Count > 1)
                                    AddVoucher(v);
                                v = null;
                                e = null;
                            }
                            else if (kind == "Group") AddGroup(name, "", parent, false, false, false);
                            else if (kind == "Account") AddAccount(name, "", parent, opbal);
                            else if (kind == "ItemGroup") AddItemGroup(name, parent);
                            else if (kind == "Item") AddItem(name, parent, unit);
                            // Clearing kind means a second End cannot add the same master again.
                            kind = null;
                            break;
                    }
                }
            });
        }

        static int UserYear(DateTime d)
        {
            // For example, 15 March 2024 belongs to the year 2023, and 1 April 2024 to 2024.
            return d.Month >= 4 ? d.Year : d.Year - 1;
        }

        #endregion
    }
}
