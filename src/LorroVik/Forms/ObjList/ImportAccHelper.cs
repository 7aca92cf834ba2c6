/*
 * Checks and applies the rows of a CSV account import, either creating new accounts or updating
 * existing ones found by name. The import UI first asks FillAvailableTypes for the column types
 * the user may map. CanStart then checks the mapping, resets the error count and builds the
 * per-run name set and custom-field lookups, so it must run before any ProcessLine call.
 * ProcessLine reads each row in two passes: the name and parent columns first, then every other
 * column, which may depend on the account's parent group. A row is written only when it has no
 * error and create is true.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class ImportAccHelper : ImportHelper
    {
        /// <summary>
        /// Set when FillAvailableTypes finds it is not the first accounting year, or when the user
        /// answers yes to CanStart's prompt; once set, a missing opbal column is no longer treated
        /// as a problem.
        /// </summary>
        private bool AsssumeOpBalZero;  // Fist year of accounting and import does not specify obpal
                                        // data 

        private HashSet<string> accNames;
        /// <summary>
        /// Keyed by custom field id. Holds the group ids from that field's group-type usage
        /// contexts; ProcessLine accepts a value only when the account's parent is in this set.
        /// </summary>
        private Dictionary<Guid, HashSet<Guid>> cfGrp; // Selected groups form cusfld
        private Dictionary<Guid, string> szCfGrp;         // Groups (string) where the cusfld is used
        /// <summary>
        /// Filled only for fields whose definition was found in CanStart, so its keys decide which
        /// custom-field columns ProcessLine handles at all.
        /// </summary>
        private Dictionary<Guid, int> cfType;         // Types of the selected cusflds

        /// <summary>
        /// Passes null to the base and sets the string-table keys for the create/update captions,
        /// the update button and the window title, and marks custom fields as account fields.
        /// </summary>
        public ImportAccHelper() : 
                            base(null)
        {
            stridCreate = "t_crea_acc";
            stridUpdate = "t_upd_acc";
            stridUpdateBtn = "b_upd_acc";
            stridTitle = "frmImpAcc";
            cusFldType = CFSrcType.accounts;
        }
        
        /// <summary>
        /// Parent is offered only when creating, because an update finds the account by name and
        /// keeps its group. Opening balance is offered only in the first accounting year; otherwise
        /// AsssumeOpBalZero is set here.
        /// </summary>
        public override void FillAvailableTypes(object FillParam)
        {
            availableTypes.Add(impColType.name);
            availableTypes.Add(impColType.prName);
            availableTypes.Add(impColType.descr);
            if (!IsUpdate)
                availableTypes.Add(impColType.parent);

            if (Company.IsFirstAccountingYear())
                availableTypes.Add(impColType.opbal);
            else
                AsssumeOpBalZero = true;

            availableTypes.Add(impColType.depr_half);
            availableTypes.Add(impColType.depr_whole);
            availableTypes.Add(impColType.party_track_osb);
            availableTypes.Add(impColType.party_prlist);
            availableTypes.Add(impColType.party_cr_period);
        }

        /// <summary>
        /// Returns false after showing a message when the mapping cannot work. A name column is
        /// always required. When creating, a parent column is also required, and a missing opbal
        /// column needs the user's yes unless AsssumeOpBalZero is already set.
        /// </summary>
        public override bool CanStart()
        {
            int i;

            for (i = 0; i < map.Count; i++)
                if (map[i].type == impColType.name) break;
            // The loop leaves i equal to map.Count only when no column had the wanted type.
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_name");
                return false;
            }

            if (!IsUpdate)
            {
                for (i = 0; i < map.Count; i++)
                    if (map[i].type == impColType.parent) break;
                if (i == map.Count)
                {
                    MsgBox.Show("e_imp_no_parent");
                    return false;
                }

                if (!AsssumeOpBalZero)
                {
                    for (i = 0; i < map.Count; i++)
                        if (map[i].type == impColType.opbal) break;
                    if (i == map.Count)
                    {
                        if (MsgBox.Show("n_imp_opbal_zero") != Gartevex.Core.UIProvider.MessageResponce.yes)
                            return false;
                        else
                            AsssumeOpBalZero = true;
                    }
                }
            }

            // Per-run state is reset here, so a second import started with the same helper does
            // not carry over errors or names from the first.
            data.ErrorCount = 0;

            // Make sure no two accounts are named the same
            accNames = new HashSet<string>();

            // Precalculate grp restrictions and types of cus fields
            cfGrp = new Dictionary<Guid, HashSet<Guid>>();
            szCfGrp = new Dictionary<Guid, string>();
            cfType = new Dictionary<Guid, int>();
            // For each mapped custom-field column, collects the groups where the field is used and
            // the field's type. If the definition cannot be found, cfGrp still gets an empty set,
            // but cfType gets no entry, so ProcessLine skips the column.
            for (i = 0; i < map.Count; i++)
                if (map[i].type == impColType.cusfld)
                {
                    cfGrp[map[i].id] = new HashSet<Guid>();
                    List<CFContextId> uList;
                    CSVList tmpLst = new CSVList();
                    uList = OLManager.CFContexts.GetUsageList(map[i].id);
                    CusFldDefInfo cfDef = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(map[i].id);
                    if (cfDef != null)
                    {
                        cfType[map[i].id] = cfDef.type;

                        foreach (CFContextId cId in uList)
                            if (cId.type == ieCFCotextType.group)
                            {
                                cfGrp[map[i].id].Add(cId.groupId);
                                tmpLst.Add(OLManager.Groups.GetName(cId.groupId));
                            }
                        szCfGrp[map[i].id] = tmpLst.GetListString();
                    }
                }

            return true;
        }

        /// <summary>
        /// Always returns true; problems are reported through entry.error, entry.hasError for the
        /// bad cell, and data.ErrorCount.
        /// </summary>
        public override bool ProcessLine(ImpEntry entry, bool create)
        {
            // Even error free, one should go through each cell because a single line
            // may contain dublicates - warning should be generated
            int i;
            AccountInfo account = null;
            bool hasError = false;
            Guid id;
            string str = "";
            string accName = "";
            decimal amt;
            CachedCustomFields cusData = new CachedCustomFields();

            // When creating, the row starts from a new account with defaults and the default price
            // list. When updating, account stays null until the name cell loads it.
            if (!IsUpdate)
            {
                account = new AccountInfo();
                account.SetDefaults();
                account.prList = plHeaderList.defaultPrListId;
            }

            // Handling routinely drecognized fields whose behavior does (not) depend on request type
            // Name has to be processed before the others because during update, it is used to
            // identify the row that should be updated
            for (i = 0; !hasError && i < map.Count; i++)
            {
                // First pass: only name and parent are handled here. The !hasError loop condition
                // stops at the first bad cell, so later cells of a rejected row are not checked.
                switch (map[i].type)
                {
                    case impColType.name:
                        // A row shorter than the mapping is read as an empty cell rather than
                        // failing on the index.
                        if (entry.cols.Count > i)
                            str = entry.cols[i].Trim();
                        else
                            str = "";
                        accName = str;
                
                        if (str == "")
                        {
                            entry.error = StrTable.GetString("e_ai_no_name");
                            entry.hasError[i] = true;
                            hasError = true;
                            break;
                        }
                        if (str.Length > 60)
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_long_name"), 60);
                            entry.hasError[i] = true;
                            hasError = true;
                            break;
                        }
                        // The check ignores case against names accepted earlier in this run. For
                        // example, after "Cash" is accepted, a later "CASH" or "cash" both map to
                        // "CASH" and are rejected.
                        if (accNames.Contains(str.ToUpper()))
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_dup_name"), str);
                            entry.hasError[i] = true;
                            hasError = true;
                            break;
                        }

                        // In update mode the name must already exist in the database; in create
                        // mode it must not.
                        id = OLManager.Accounts.GetIdFromDatabase(str);
                        
                        if (IsUpdate)
                        {
                            if (id == Guid.Empty)
                            {
                                entry.error = string.Format(StrTable.GetString("e_ai_notfound"), str);
                                entry.hasError[i] = true;
                                hasError = true;
                                break;
                            }
                            // Load account and cus data
                            account = (AccountInfo)OLManager.Accounts.gcGet(id);
                            // Existing custom values are loaded so that columns left empty in this
                            // row keep their stored values when cusData is saved.
                            cusData.Read(id);
                        }
                        else
                        {
                            if (id != Guid.Empty)   // Account with same name exists 
                            {
                                entry.error = string.Format(StrTable.GetString("e_ai_exsists"), str);
                                entry.hasError[i] = true;
                                hasError = true;
                                break;
                            }

                            account.name = str;
                        }

                        break;

                    case impColType.parent:
                        if (entry.cols.Count > i)
                            str = entry.cols[i].Trim();
                        else
                            str = "";
                        
                        // The parent must be an existing group. Its id is needed before the second
                        // pass, because the depreciation, party and custom-field checks all
                        // compare against account.parent.
                        id = OLManager.Groups.GetIdFromDatabase(str);
                        if (id == Guid.Empty)
                        {
                            entry.error = string.Format(StrTable.GetString("e_badarent"), str);
                            entry.hasError[i] = true;
                            hasError = true;
                        }
                        account.parent = id;
                        break;
                }
            }

            // Handle the rest of the fields
            for (i = 0; !hasError && i < map.Count; i++)
            {
                // Second pass over every mapped column. It skips name and parent, which the first
                // pass already handled.
                if (entry.cols.Count > i)
                    str = entry.cols[i].Trim();
                else
                    str = "";
            
                if (str == "")      // Empty values mean, no value supplied for the change
                    continue;		// existing values are therefore retained

                switch (map[i].type)
                {
                    // These types are either handled in the first pass or do not apply to
                    // accounts, so they are skipped here.
                    case impColType.name:
                    case impColType.parent:
                    case impColType.opval: // This applies only to staff
                    case impColType.item_type:  // This applies only to staff
                        continue;

                    // Description is limited to 60 characters and is stored in prName, the same
                    // field the prName column writes. If both columns are mapped, the later column
                    // wins.
                    case impColType.descr:
                        if (str.Length > 60)
                        {
                            entry.error = string.Format(StrTable.GetString("e_ai_long_prname"), 60);
                            entry.hasError[i] = true;
                            hasError = true;
                            break;
                        }
                        account.prName = str;
                        break;

                    case impColType.prName:
                        account.prName = str;
                        break;

                    // The amount is negated when the text contains "Cr" or "-". For example, a
                    // parsed amount of 500 is stored as -500.
                    case impColType.opbal:
                        if (!Util.CanGetAmount(str, out amt))
                        {
                            entry.error = string.Format(StrTable.GetString("e_badopbal"), str);
                            entry.hasError[i] = true;
                            hasError = true;
                        }
                        else if(str.Contains("Cr") || str.Contains("-"))
                            amt = 0-amt;
                        account.openingbalance = amt;
                        break;

                    case impColType.depr_half:
                        // Depreciation is accepted only for accounts whose parent is PDG_FASS.
                        // After HasBadGroup flags an error, continue goes back to the loop
                        // condition, which then ends the pass.
                        hasError = HasBadGroup(entry, i, map[i].type,
                                        account.parent, new Guid[] { GroupList.PDG_FASS });
                        if (hasError)
                            continue;
                        // GetAmtField writes the parsed value straight into the account through
                        // ref and returns whether the cell was bad.
                        hasError = GetAmtField(str, entry, i, map[i].type, 
                                                    ref account.deprpercHalfYear);
                        break;

                    case impColType.depr_whole:
                        hasError = HasBadGroup(entry, i, map[i].type,
                                        account.parent, new Guid[] { GroupList.PDG_FASS });
                        if (hasError)
                            continue;
                        hasError = GetAmtField(str, entry, i, map[i].type,
                                                    ref account.deprpercYear);
                        break;
            
                    case impColType.party_track_osb: 
                    case impColType.party_prlist: 
                    case impColType.party_cr_period:
                        // Bill tracking, price list and credit period are accepted only for
                        // accounts under the sundry creditor or sundry debtor group.
                        hasError = HasBadGroup(entry, i, map[i].type,
                                        account.parent, 
                                        new Guid[] { GroupList.PDG_SUNDRY_CRED, 
                                                     GroupList.PDG_SUNDRY_DEBT });
                        if (hasError)
                            continue;
                        switch (map[i].type)
                        {
                            case impColType.party_track_osb:
                                hasError = GetFlagField(str, entry, i, map[i].type,
                                                    ref account.trackBills);
                                break;

                            case impColType.party_prlist:
                                // The price list is looked up by name. An unknown name gives
                                // Guid.Empty, which is reported as an error.
                                account.prList = OLManager.plHeaders.GetIdFromDatabase(str);
                                if (account.prList == Guid.Empty)
                                {
                                    entry.error = string.Format(StrTable.GetString("e_bad_prlist"), str);
                                    entry.hasError[i] = true;
                                    hasError = true;
                                }
                                break;

                            case impColType.party_cr_period:
                                hasError = GetIntField(str, entry, i, map[i].type,
                                                    ref account.creditperiod);
                                break;
                        }
                        break;

                    case impColType.cusfld:
                        // Skips columns whose field definition was not found in CanStart.
                        if (!cfType.ContainsKey(map[i].id))
                            continue;

                        id = map[i].id;
                        // A field with no group usage context has an empty set here, so every
                        // non-empty value for it is rejected.
                        if (cfGrp[id].Contains(account.parent))
                        {
                            string cleanedVal;
                            string errMsg;
                            // The value is stored in its cleaned form, as returned by IsValid, not
                            // as the raw cell text.
                            if (ieCusFldType.IsValid(id, cfType[id], str, OLManager.CusFldDefs.GetName(id),
                                                        out cleanedVal, out errMsg))
                                cusData.data[id] = cleanedVal;
                            else
                            {
                                entry.error = errMsg; 
                                entry.hasError[i] = true;
                                hasError = true;
                            }
                        }
                        else
                        {
                            entry.error = string.Format(StrTable.GetString("t_imp_bad_cf_acc"),
                                                OLManager.CusFldDefs.GetName(id),
                                                OLManager.Groups.GetName(account.parent));
                            entry.hasError[i] = true;
                            hasError = true;
                        }
                        break;
                }
            }

            // A rejected row only increases the error count; nothing is saved for it.
            if (hasError)
                data.ErrorCount++;
            else
            {
                // The name is recorded even when create is false. This way a check-only pass still
                // catches names repeated later in the file.
                accNames.Add(accName.ToUpper());
                if (create)
                {
                    // Both the account and the custom data are truncated before saving.
                    account.Truncate();
                    cusData.Truncate();

                    // Updates overwrite the loaded account and its custom values. Creates add a
                    // new account, then store the custom values under account.id.
                    if (IsUpdate)
                    {
                        OLManager.Accounts.gcSet(account);
                        cusData.Update(account.id);
                    }
                    else
                    {
                        OLManager.Accounts.gcAdd(account);
                        cusData.AddNew(account.id);
                    }
                }
            }
            return true;
        }
    }
}
