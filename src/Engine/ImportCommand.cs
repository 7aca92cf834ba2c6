/*
 * Parses one trimmed text line of the form "cmd type value" into public fields. It then resolves
 * the value according to type: names become Guids through the OLManager lists, dates, amounts and
 * integers are parsed, and voucher-type names become integer codes. Only the field matching type
 * is assigned, so every other field keeps its default. For "Item" and "Acc", a non-empty name that
 * cannot be found is redirected to a placeholder entry, which is created the first time it is
 * needed and reused afterwards. Parse failures for Date, Amt and Int are caught and fall back to
 * defaults.
 */
using System;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;

namespace Gartevex.Engine
{
    class ImportCommand
    {
        /// <summary>
        /// First space-delimited token of the trimmed line.
        /// </summary>
        public string cmd;
        /// <summary>
        /// Second token; it is empty when the line has fewer than two tokens, and it selects which
        /// result field the constructor fills.
        /// </summary>
        public string type;
        /// <summary>
        /// Everything after the second space, so it may itself contain spaces, as in a multi-word
        /// account name.
        /// </summary>
        public string val;

        /// <summary>
        /// Result fields; the constructor assigns only the one that matches type.
        /// </summary>
        public int num;
        public Guid grp;
        public Guid acc;
        public Guid igrp;
        public Guid csgrp;
        public Guid csDef;
        public Guid item;
        public decimal amt;
        public DateTime date;
        public int voutype;

        public ImportCommand(string line)
        {
            // igrp, csgrp, csDef, item and voutype are not reset here, but as fields they still
            // start as Guid.Empty or 0.
            grp = Guid.Empty;
            acc = Guid.Empty;
            date = DataBase.MinDate;
            amt = 0;
            num = 0;

            // Inner runs of spaces are not collapsed: "A  B" yields cmd "A", type "" and val "B",
            // because the second token is empty.
            line = line.Trim();
            if (line.IndexOf(' ') == -1)
            {
                cmd = line;
                type = "";
                val = "";
            }
            else
            {
                // Example: "SET Acc Cash in Hand" yields cmd "SET", type "Acc" and val "Cash in
                // Hand".
                cmd = line.Substring(0, line.IndexOf(' '));
                line = line.Substring(line.IndexOf(' ')+1);

                if (line.IndexOf(' ') == -1)
                {
                    type = line;
                    val = "";
                }
                else
                {
                    type = line.Substring(0, line.IndexOf(' '));
                    val = line.Substring(line.IndexOf(' ') + 1);
                }

            }

            switch (type)
            {
                case "CostGrp":
                    // The value "Cost Center" is looked up under "Cost Centers"; every other value
                    // is looked up exactly as given.
                    csgrp = OLManager.csGroups.GetId(val == "Cost Center" ? "Cost Centers" : val);
                    break;
                case "Cost":
                    csDef = OLManager.csDefs.GetId(val);
                    break;
                case "ItemGrp":
                    igrp = OLManager.IGroups.GetId(val);
                    break;
                case "Item":
                    item = (OLManager.Items.GetId(val));
                    // An empty val skips the fallback and keeps whatever GetId returned for "".
                    if (val != "" && item == Guid.Empty)
                    {
                        // A missing item resolves to the shared "Missing Item" entry rather than
                        // Guid.Empty, so later steps always receive a usable id.
                        item = OLManager.Items.GetId("Missing Item");
                        if (item == Guid.Empty)
                        {
                            // The placeholder is created under IGroupList.PDG_ITEMROOT, and the
                            // new id is then read back by name; if that lookup still fails, item
                            // stays Guid.Empty.
                            ItemInfo inf = new ItemInfo();
                            inf.SetDefaults();
                            inf.name = "Missing Item";
                            inf.parent = IGroupList.PDG_ITEMROOT;
                            OLManager.Items.gcAdd(inf);
                            item = OLManager.Items.GetId("Missing Item");
                        }
                    }
                    break;
                case "Grp":
                    grp = OLManager.Groups.GetId(val);
                    break;
                case "Acc":
                    acc = OLManager.Accounts.GetId(val);
                    if (val != "" && acc == Guid.Empty)
                    {
                        // This mirrors the Item case: an unknown non-empty account name resolves
                        // to a single shared "Missing Account" entry.
                        acc = OLManager.Accounts.GetId("Missing Account");
                        if (acc == Guid.Empty)
                        {
                            // The placeholder account is created under GroupList.PDG_SUSPENCE, and
                            // its id is then read back by name.
                            AccountInfo inf = new AccountInfo();
                            inf.SetDefaults();
                            inf.name = "Missing Account";
                            inf.parent = GroupList.PDG_SUSPENCE;
                            OLManager.Accounts.gcAdd(inf);
                            acc = OLManager.Accounts.GetId("Missing Account");
                        }
                    }
                    break;
                case "Date":
                    try
                    {
                        // Expects day/month/year, so "05/03/2020" gives 5 March 2020. Fewer than
                        // three parts, non-numeric parts or an impossible date all reach the
                        // catch, which resets the value to DataBase.MinDate.
                        string[] strs = val.Split('/');
                        date = new DateTime(int.Parse(strs[2]), int.Parse(strs[1]), int.Parse(strs[0]));
                    }
                    catch (Exception)
                    {
                        date = DataBase.MinDate;
                    }
                    break;
                case "Amt":
                    try
                    {
                        // decimal.Parse uses the current culture; any failure leaves amt at 0.
                        amt = decimal.Parse(val);
                    }
                    catch { amt = 0; }
                    break;
                case "Int":
                    try
                    {
                        num = int.Parse(val);
                    }
                    catch { num = 0; }
                    break;
                case "vtype":
                    // Maps voucher-type names to integer codes; for example, "Challan In" gives 8.
                    // The five named cases before default and every unrecognised name all give 0.
                    switch (val)
                    {
                        case "Challan In":
                            voutype = 8;
                            break;
                        case "Challan Out":
                            voutype = 7;
                            break;
                        case "Production":
                            voutype = 20;
                            break;
                        case "Quotation Out":
                            voutype = 11;
                            break;
                        case "Quotation In":
                            voutype = 12;
                            break;
                        case "Purchase Order Out":
                            voutype = 10;
                            break;
                        case "Purchase Order In":
                            voutype = 9;
                            break;
                        case "Sales Return":
                            voutype = 16;
                            break;
                        case "Purchase Return":
                            voutype = 17;
                            break;
                        case "Challan Out for Jobwork":
                            voutype = 21;
                            break;
                        case "Challan In for Processing":
                            voutype = 23;
                            break;
                        case "Asset Purchase":
                            voutype = 15;
                            break;
                        case "Credit Expense":
                            voutype = 14;
                            break;
                        case "Payment":
                            voutype = 3;
                            break;
                        case "Purchase":
                            voutype = 4;
                            break;
                        case "Receipt":
                            voutype = 5;
                            break;
                        case "Sales":
                            voutype = 6;
                            break;
                        case "Contra":
                            voutype = 1;
                            break;
                        case "Journal":
                            voutype = 2;
                            break;
                        case "Package":
                        case "Un-Package":
                        case "Service":
                        case "Jobber Production":
                        case "Production for Principal":
                            voutype = 0;
                            break;
                        default:
                            voutype = 0;
                            break;
                    }
                    break;

            }
        }
    }
}
