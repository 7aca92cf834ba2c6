/*
 * Translates group, account and item-group names from an imported chart into the names used here,
 * keeping all its state in static dictionaries that last for the whole process. aqGroupsMap and
 * aqAccountsMap map reserved names to fixed internal names. gartevexInternalGroups lists names
 * that an imported ordinary group may not reuse, and groupsCreated records each imported group
 * name together with the name it was given. Groups must pass through GetNewGartevexGroupName
 * before GetExistingGartevexGroupName can resolve references to their renames. Nothing in the
 * class clears groupsCreated, so renames accumulate across imports within one process.
 */
using System.Collections.Generic;

namespace Gartevex.Engine
{
    public static class TallyImportHelper
    {
        static Dictionary<string, string> aqGroupsMap;
        static string[] gartevexInternalGroups; 

        static Dictionary<string, string> groupsCreated;

        static Dictionary<string, string> aqAccountsMap;

        static Dictionary<string, string> aqItemGroupsMap;

        static TallyImportHelper()
        {
            // Internal group names that an imported group may not take as-is; comparisons against
            // this list ignore case.
            gartevexInternalGroups = new string[]{   
            "Bank Accounts", 
            "Bank OD A/c", 
            "Branch / Divisions", 
            "Capital Account", 
            "Cash-in-hand", 
            "Current Assets", 
            "Current Liabilities", 
            "Deposits", 
            "Expenses (Direct)", 
            "Income (Direct)", 
            "Duties & Taxes", 
            "Fixed Assets", 

            "Expenses (Indirect)", 
             "Income (Indirect)", 
             "Investments", 
             "Loans & Advances", 
             "Loans", 
             "Misc. Expenses", 
             "Provisions", 
             "Purchase Accounts", 
             "Reserves & Surplus", 
             "Sales Accounts", 

             "Secured Loans", 
             "Stock-in-hand", 
             "Sundry Creditors", 
             "Sundry Debtors", 
             "Suspense A/c", 
             "Unsecured Loans" };

             groupsCreated = new Dictionary<string, string>();

            // Keys are the reserved names an imported group may carry, and values are the internal
            // names those groups become; most entries map a name to itself.
            aqGroupsMap = new Dictionary<string, string>();
            // aq groups and tally groups mapping
            aqGroupsMap["Deposits (Asset)"] = "Deposits";
            aqGroupsMap["Direct Expenses"] = "Expenses (Direct)";
            aqGroupsMap["Direct Incomes"] = "Income (Direct)";

            aqGroupsMap["Indirect Expenses"] = "Expenses (Indirect)";
            aqGroupsMap["Indirect Incomes"] = "Income (Indirect)";

            aqGroupsMap["Loans & Advances (Asset)"] = "Loans & Advances";
            aqGroupsMap["Loans (Liability)"] = "Loans";

            aqGroupsMap["Misc. Expenses (ASSET)"] = "Misc. Expenses";
            aqGroupsMap["Suspense A/c"] = "Suspense Account";

            aqGroupsMap["Sales Accounts"] = "Sales Account";
            aqGroupsMap["Purchase Accounts"] = "Purchase Account";


            aqGroupsMap["Bank Accounts"] = "Bank Accounts";
            aqGroupsMap["Bank OD A/c"] = "Bank OD A/c";
            aqGroupsMap["Branch / Divisions"] = "Branch / Divisions";
            aqGroupsMap["Capital Account"] = "Capital Account";
            aqGroupsMap["Cash-in-hand"] = "Cash-in-hand";
            aqGroupsMap["Current Assets"] = "Current Assets";
            aqGroupsMap["Current Liabilities"] = "Current Liabilities";
            aqGroupsMap["Duties & Taxes"] = "Duties & Taxes";
            aqGroupsMap["Fixed Assets"] = "Fixed Assets";
            aqGroupsMap["Investments"] = "Investments";
            aqGroupsMap["Provisions"] = "Provisions";
            aqGroupsMap["Reserves & Surplus"] = "Reserves & Surplus";
            aqGroupsMap["Secured Loans"] = "Secured Loans";
            aqGroupsMap["Stock-in-hand"] = "Stock-in-hand";
            aqGroupsMap["Sundry Creditors"] = "Sundry Creditors";
            aqGroupsMap["Sundry Debtors"] = "Sundry Debtors";
            aqGroupsMap["Unsecured Loans"] = "Unsecured Loans";

            aqAccountsMap = new Dictionary<string, string>();
            // Only this one reserved account name is translated.
            aqAccountsMap["Profit & Loss A/c"] = "Profit and Loss Account";

            aqItemGroupsMap = new Dictionary<string, string>();
            // An empty item-group name maps to "Item Groups"; every other name passes through
            // unchanged.
            aqItemGroupsMap[""] = "Item Groups";
        }

       

        public static string GetNewGartevexItemGroupName(string grpName)
        {
            if (aqItemGroupsMap.ContainsKey(grpName))
                return aqItemGroupsMap[grpName];
            else
                return grpName;
        }

        /// <summary>
        /// Only reservedName decides the result. accName comes back unchanged unless reservedName
        /// is "Profit &amp; Loss A/c", which yields "Profit and Loss Account" and sets isInternal.
        /// </summary>
        public static string GetNewGartevexAccountName(string accName, string reservedName, ref bool isInternal)
        {
   
            isInternal = false;
            if (aqAccountsMap.ContainsKey(reservedName))
            {
                isInternal = true;
                return aqAccountsMap[reservedName];
            }
            else
                return accName; // same
        }

        /// <summary>
        /// Cases are checked in order. A reserved name maps to its internal name and records that
        /// mapping. A group name already recorded gets a fresh numbered name. A name that matches
        /// an internal group, ignoring case, also gets a numbered name. Otherwise the name is kept
        /// as-is. Example: after a group "Fixed Assets" with reserved name "Fixed Assets", a second
        /// group called "Fixed Assets" with no reserved name becomes "Fixed Assets000".
        /// </summary>
        public static string GetNewGartevexGroupName(string grpName, string reservedName, ref bool isInternal)
        {
            isInternal = false;
            if (aqGroupsMap.ContainsKey(reservedName))
            {
                isInternal = true;
                groupsCreated[grpName] = aqGroupsMap[reservedName];
                return aqGroupsMap[reservedName];
            }
            if (groupsCreated.ContainsKey(grpName))
            { 
                return GenerateGroupName(grpName);
            }

            for (int i = 0; i < gartevexInternalGroups.Length; i++)
            {
                if (string.Compare(grpName, gartevexInternalGroups[i], true)==0)
                {
                    return GenerateGroupName(grpName);
                }
            }

            return grpName; // same
        }

        /// <summary>
        /// Tries suffixes 000 to 999 and takes the first one not already used as a key or value in
        /// groupsCreated; for example, "Sales Account" becomes "Sales Account000". It then records
        /// grpName against that name, replacing any earlier entry for grpName. If all 1000 suffixes
        /// are taken, grpName is returned unchanged and nothing is recorded.
        /// </summary>
        private static string GenerateGroupName(string grpName)
        {
            // create new name
            for (int i = 0; i < 1000; i++)
            {
                string ret = grpName + i.ToString("000");
                if (!groupsCreated.ContainsKey(ret) && !groupsCreated.ContainsValue(ret))
                {
                    groupsCreated[grpName] = ret;
                    return ret;
                }
            }

            return grpName;
        }

        /// <summary>
        /// Resolves a reference to a group: reserved names first, then renames recorded during
        /// conversion, and otherwise the name itself.
        /// </summary>
        public static string GetExistingGartevexGroupName(string grpName)
        {
            if (aqGroupsMap.ContainsKey(grpName))
            {
                return aqGroupsMap[grpName];
            }
            else if (groupsCreated.ContainsKey(grpName))
            {
                return groupsCreated[grpName];
            }
            else
                return grpName; // same
        }
        /// <summary>
        /// Same lookup, except that an empty name is replaced by a default chosen from the three
        /// flags. For revenue, deemed-positive picks an expense group and the other case picks an
        /// income group; isGross makes either one direct, otherwise indirect. For non-revenue, the
        /// result is Current Assets or Current Liabilities. Example: isRevenu true,
        /// isDeemedPositive false and isGross true give "Income (Direct)".
        /// </summary>
        public static string GetExistingGartevexGroupName(string grpName, bool isRevenu, 
            bool isDeemedPositive, bool isGross)
        {
            if (aqGroupsMap.ContainsKey(grpName))
            {
                return aqGroupsMap[grpName];
            }
            else if (groupsCreated.ContainsKey(grpName))
            {
                return groupsCreated[grpName];
            }
            else if (!string.IsNullOrEmpty(grpName))
            {
                return grpName; // may be customer created
            }
            else
            {
                if (isRevenu)
                {
                    if (isDeemedPositive)
                    {
                        if (isGross)
                            return "Expenses (Direct)";
                        else
                            return "Expenses (Indirect)";
                    }
                    else
                    {
                        if (isGross)
                            return "Income (Direct)";
                        else
                            return "Income (Indirect)";
                    }
                }
                else
                {
                    if (isDeemedPositive)
                        return "Current Assets";
                    else
                        return "Current Liabilities";
                }
            }
        }
    }
}
