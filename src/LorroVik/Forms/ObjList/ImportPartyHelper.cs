/*
 * Imports party accounts, with their default address, custom fields and credit terms, from
 * clipboard rows in create or update mode. FillAvailableTypes offers columns based on company
 * settings and mode. CanStart checks that the required columns are mapped and builds per-run
 * caches. ProcessLine then reads each row in two passes: first the name and parent, which locate
 * or start the account, then every other column. Rows with no errors are written only when create
 * is true. Names accepted in the run are remembered, so a repeat in a later row is rejected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Common;
namespace Gartevex.LorroVik.Forms.ObjList
{
    public class ImportPartyHelper : ImportHelper
    {

        /// <summary>
        /// base(null) runs FillAvailableTypes while IsUpdate is still false, so the first offered
        /// list includes parent.
        /// </summary>
        public ImportPartyHelper()
            : base(null)
        {
            // String ids passed on to the import form for its labels and title.
            stridCreate = "t_crea_acc";
            stridUpdate = "t_upd_acc";
            stridUpdateBtn = "b_upd_acc";
            stridTitle = "frmImpAcc";
            cusFldType = GARTEVEX.Core.Browsers.CFSrcType.accounts;
        }
        /// <summary>
        /// Set when opening balances cannot be imported (not the first accounting year) or when the
        /// user accepts zero balances for a missing column. It is never cleared here.
        /// </summary>
        bool AsssumeOpBalZero;
        /// <summary>
        /// Upper-cased names accepted so far in this run, so duplicates within the clipboard are
        /// caught regardless of case.
        /// </summary>
        HashSet<string> accNames;
        /// <summary>
        /// For each mapped custom field id, the groups whose accounts may carry that field, taken
        /// from its usage contexts of type 1.
        /// </summary>
        Dictionary<Guid, HashSet<Guid>> cfGrp;
        /// <summary>
        /// For each custom field id, the names of those groups joined as one list string.
        /// </summary>
        Dictionary<Guid, string> szCfGrp;
        /// <summary>
        /// Field type per custom field whose definition was found; ProcessLine ignores custom field
        /// columns missing from here.
        /// </summary>
        Dictionary<Guid, int> cfType;
        public override void FillAvailableTypes(object FillParam)
        {
            availableTypes.Add(impColType.name);
            availableTypes.Add(impColType.prName);
            availableTypes.Add(impColType.descr);
            // Party type and GSTIN columns are offered only when the India GST setting is on.
            if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST)
                availableTypes.Add(impColType.party_type);
            // Parent is offered only when creating, because update mode does not move accounts
            // between groups.
            if (!IsUpdate)
                availableTypes.Add(impColType.parent);
            // Opening balances are importable only in the company's first accounting year;
            // otherwise they are taken as zero.
            if (GARTEVEX.Core.OLHelper.Company.IsFirstAccountingYear())
                availableTypes.Add(impColType.opbal);
            else AsssumeOpBalZero = true;
            if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST)
                availableTypes.Add(impColType.party_gstin);
            availableTypes.Add(impColType.party_state);
            availableTypes.Add(impColType.party_track_osb);
            availableTypes.Add(impColType.party_prlist);
            availableTypes.Add(impColType.party_cr_period);
            availableTypes.Add(impColType.party_location);
            availableTypes.Add(impColType.party_addr_name);
            availableTypes.Add(impColType.party_cp);
            availableTypes.Add(impColType.party_phone);
            availableTypes.Add(impColType.party_email);
            availableTypes.Add(impColType.party_addr1);
            availableTypes.Add(impColType.party_addr2);
            availableTypes.Add(impColType.party_city);
            availableTypes.Add(impColType.party_country);
            availableTypes.Add(impColType.party_pin);


        }
        /// <summary>
        /// Returns false to stop the import before any row is processed. It must succeed before
        /// ProcessLine, which uses the caches it builds.
        /// </summary>
        public override bool CanStart()
        {
            int i;
            //check name
            for (i = 0; i < map.Count; i++)
            {
                if (map[i].type == impColType.name) break;
            }
            if (i == map.Count)
            {
                MsgBox.Show("e_imp_no_name");
                return false;
            }
            // Create mode also needs a parent column, because a new account has no group
            // otherwise.
            if (!IsUpdate)
            {
                //check parent
                for (i = 0; i < map.Count; i++)
                {
                    if (map[i].type == impColType.parent) break;
                }
                if (i == map.Count)
                {
                    MsgBox.Show("e_imp_no_parent");
                    return false;
                }
                //check if Opening balance field if any
                if (!AsssumeOpBalZero)
                {
                    for (i = 0; i < map.Count; i++)
                    {
                        if (map[i].type == impColType.opbal) break;
                    }
                    if (i == map.Count)
                    {
                        // Any result other than 0 cancels the start. A result of 0 records that
                        // missing opening balances are treated as zero, so the question is not
                        // asked again.
                        if(MsgBox.Show("n_imp_opbal_zero") != 0)
                            return false;
                        AsssumeOpBalZero = true;
                    }
                }
            }
            // Clears the error count and the caches from any previous run, so duplicate-name
            // checks and custom field rules apply to this run only.
            this.data.ErrorCount = 0;
            accNames = new HashSet<string>();
            cfGrp = new Dictionary<Guid, HashSet<Guid>>();
            szCfGrp = new Dictionary<Guid, string>();
            cfType = new Dictionary<Guid, int>();
            for (i = 0; i < map.Count; i++)
            {
                if (map[i].type == impColType.cusfld)
                {
                    cfGrp[map[i].id] = new HashSet<Guid>();
                    List<CFContextId> lst;
                    CSVList csvTemp = new CSVList();
                    lst = OLManager.CFContexts.GetUsageList(map[i].id);
                    CusFldDefInfo di = OLManager.CusFldDefs.gcGet(map[i].id) as CusFldDefInfo;
                    // If the definition is not found, the field gets no cfType entry, and its
                    // column is skipped for every row.
                    if (di != null)
                    {
                        cfType[map[i].id] = di.type;
                        foreach (CFContextId cfid in lst)
                        {
                            // Only usage entries of type 1 add a group, both to the allowed set
                            // and to the printable list.
                            if (cfid.type == 1)
                            {
                                cfGrp[map[i].id].Add(cfid.groupId);
                                csvTemp.Add(OLManager.Groups.GetName(cfid.groupId));
                            }
                        }
                        szCfGrp[map[i].id] = csvTemp.GetListString();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Every address column edits the account's default address. If several entries are marked
        /// default, the last one found is used; if none is, a new default entry is added to the
        /// list.
        /// </summary>
        private void UpdatePartyAddressField(CachedAddresses addr, impColType field, string val)
        {
            AddressInfo info = null;
            foreach (CachedAddressesInfo ci in addr.list)
            {
                if (ci.addr.isDefault)
                    info = ci.addr;
            }
            if (info == null)
            {
                info = new AddressInfo();
                info.SetDefaults();
                info.isDefault = true;
                info.name = "Default Loacation";
                addr.list.Add(new CachedAddressesInfo(info));
            }
            switch (field)
            {
                // The default address is renamed only if no other address already has that name,
                // compared without case. A clashing name is ignored without an error.
                case impColType.party_location:
                    bool dup = false;
                    foreach (CachedAddressesInfo ci in addr.list)
                    {
                        if (!ci.addr.isDefault && ci.addr.name.ToLower() == val.ToLower()) dup = true;
                    }
                    if (!dup) info.name = val;
                    break;
                case impColType.party_addr_name: info.partyname = val; break;
                case impColType.party_gstin: info.gstnNum = val; break;
                case impColType.party_state: info.state = val; break;
                case impColType.party_cp: info.cp = val; break;
                case impColType.party_phone: info.phone = val; break;
                case impColType.party_email: info.email = val; break;
                case impColType.party_addr1: info.addr1 = val; break;
                case impColType.party_addr2: info.addr2 = val; break;
                case impColType.party_city: info.city = val; break;
                case impColType.party_country: info.country = val; break;
                case impColType.party_pin: info.pincode = val; break;
            }

        }

        /// <summary>
        /// Checks one clipboard row and, when create is true and the row is clean, saves it. Errors
        /// are reported through entry.error, entry.hasError and data.ErrorCount, so the result is
        /// true on every path.
        /// </summary>
        public override bool ProcessLine(ImpEntry entry, bool create)
        {
            int i;
            AccountInfo ai = null;
            bool hasErrors = false;
            Guid g;
            string name = "";
            string str;
            Decimal d;
            // Both start empty and are filled from the stored account in update mode, so saving
            // writes the old values plus any non-blank cells.
            CachedCustomFields cusfld = new CachedCustomFields();
            CachedAddresses addr = new CachedAddresses();

            // In create mode a fresh account with default values and the default price list is
            // built; in update mode ai stays null until the name is found.
            if (!IsUpdate)
            {
                ai = new AccountInfo();
                ai.SetDefaults();
                ai.prList = plHeaderList.defaultPrListId;
            }

            //get name first so that in Update mode we can get the PrdId
            //remaining information can be set afterwards !!
            for (i = 0; !hasErrors && i < map.Count; i++)
            {
                switch (map[i].type)
                {
                    case impColType.name:
                        {
                            if (entry.cols.Count > i)
                                name = entry.cols[i].Trim();
                            else name = "";
                            // A name must be non-empty, at most 60 characters, and not already
                            // accepted earlier in this run.
                            if (name == "")
                            {
                                entry.error = StrTable.GetString("e_ai_no_name");
                                entry.hasError[i] = true; hasErrors = true;
                            }
                            else if (name.Length > 60)
                            {
                                entry.error = String.Format(StrTable.GetString("e_ai_long_name"), 60);
                                entry.hasError[i] = true; hasErrors = true;
                            }
                            else if (accNames.Contains(name.ToUpper()))
                            {
                                entry.error = String.Format(StrTable.GetString("e_ai_dup_name"), name);
                                entry.hasError[i] = true; hasErrors = true;
                            }
                            else
                            {
                                // The name is looked up in the stored accounts. In update mode it
                                // must exist, and the account with its custom fields and addresses
                                // is loaded; in create mode it must not exist.
                                g = OLManager.Accounts.GetIdFromDatabase(name);
                                if (IsUpdate)
                                {
                                    //if update mode find this name in accounts
                                    if (g == Guid.Empty)
                                    {
                                        entry.error = String.Format(StrTable.GetString("e_ai_notfound"),
                                            name);
                                        entry.hasError[i] = true; hasErrors = true;
                                    }
                                    else
                                    {
                                        ai = OLManager.Accounts.gcGet(g) as AccountInfo;
                                        cusfld.Read(g);
                                        addr.Read(g);
                                    }
                                }
                                else
                                {
                                    if (g != Guid.Empty)
                                    {
                                        entry.error = String.Format(StrTable.GetString("e_ai_exsists"),
                                                name);
                                        entry.hasError[i] = true; hasErrors = true;
                                    }
                                    else
                                        ai.name = name;
                                }
                            }
                        }
                        break;
                    case impColType.parent:
                        // Sets the parent early, without checking it, so that group checks in the
                        // second pass see it whatever the column order. A name that matches no
                        // group gives Guid.Empty here; the second pass reports it.
                        if (!IsUpdate && entry.cols.Count > i && entry.cols[i].Trim() != "")
                            ai.parent = OLManager.Groups.GetIdFromDatabase(entry.cols[i].Trim());
                        break;
                }
            }

            // The second pass runs only if the name pass succeeded, and stops at the first error,
            // so each row reports a single error.
            for (i = 0; !hasErrors && i < map.Count; i++)
            {
                //get str if possible
                if (entry.cols.Count > i)
                    str = entry.cols[i].Trim();
                else str = "";
                // Blank cells are skipped, so they leave the default or stored value unchanged
                // instead of clearing it.
                if (str == "") continue;

                switch (map[i].type)
                {
                    case impColType.parent:

                        if (entry.cols.Count > i)
                            str = entry.cols[i].Trim();
                        else str = "";
                        g = OLManager.Groups.GetIdFromDatabase(str);
                        if (g == Guid.Empty)
                        {
                            entry.error = String.Format(StrTable.GetString("e_badarent"),
                                str);
                            entry.hasError[i] = true;
                            hasErrors = true;
                        }
                        // Assigned even on error; the row is rejected anyway, so the value is not
                        // saved.
                        ai.parent = g;
                        break;
                    case impColType.descr:
                        ai.descr = str;
                        break;
                    case impColType.prName:
                        ai.prName = str;
                        break;
                    case impColType.opbal:
                        // A value containing "Cr" or "-" has its sign flipped: if "500 Cr" parses
                        // to 500, the stored balance is -500.
                        if (!Util.CanGetAmount(str, out d))
                        {
                            entry.error = String.Format(StrTable.GetString("e_badopbal"), str);
                            entry.hasError[i] = true;
                            hasErrors = true;
                        }
                        else if (str.Contains("Cr") || str.Contains("-"))
                            d = -d;
                        ai.openingbalance = d;
                        break;
                    case impColType.party_track_osb:
                    case impColType.party_prlist:
                    case impColType.party_cr_period:
                        // These terms are only allowed under the sundry creditor or sundry debtor
                        // groups. In create mode the parent is already read during the name pass,
                        // whatever the column order.
                        hasErrors = HasBadGroup(entry, i, map[i].type, ai.parent,
                            new Guid[] { GroupList.PDG_SUNDRY_CRED, GroupList.PDG_SUNDRY_DEBT });
                        if (hasErrors) continue;
                        switch (map[i].type)
                        {
                            case impColType.party_track_osb:
                                hasErrors = GetFlagField(str, entry, i, map[i].type, ref ai.trackBills);
                                break;
                            case impColType.party_prlist:
                                ai.prList = OLManager.plHeaders.GetIdFromDatabase(str);
                                if (ai.prList == Guid.Empty)
                                {
                                    entry.error = String.Format(StrTable.GetString("e_bad_prlist"), str);
                                    entry.hasError[i] = true;
                                    hasErrors = true;
                                }
                                break;
                            case impColType.party_cr_period:
                                // The credit period must be a whole number; GetIntField writes
                                // straight into the account field.
                                hasErrors = GetIntField(str, entry, i, map[i].type, ref ai.creditperiod);
                                break;
                        }
                        break;

                    case impColType.party_type:
                        // Matched without case to the codes 0 to 6; "unregistered" and
                        // "unregistered (urd)" both give 2, and any other text is an error.
                        switch (str.ToLower())
                        {
                            case "none": ai.partyType = 0; break;
                            case "registered": ai.partyType = 1; break;
                            case "unregistered (urd)":
                            case "unregistered": ai.partyType = 2; break;
                            case "composition": ai.partyType = 3; break;
                            case "foreign party": ai.partyType = 4; break;
                            case "registered - sez": ai.partyType = 5; break;
                            case "registered - deemed export": ai.partyType = 6; break;
                            default:
                                entry.error = String.Format(StrTable.GetString("e_ai_bad_partytype"), str);
                                entry.hasError[i] = true;
                                hasErrors = true;
                                break;
                        }
                        break;
                    case impColType.party_gstin:
                    case impColType.party_state:
                    case impColType.party_location:
                    case impColType.party_addr_name:
                    case impColType.party_cp:
                    case impColType.party_phone:
                    case impColType.party_email:
                    case impColType.party_addr1:
                    case impColType.party_addr2:
                    case impColType.party_city:
                    case impColType.party_country:
                    case impColType.party_pin:
                        UpdatePartyAddressField(addr, map[i].type, str);
                        break;
                    case impColType.cusfld:
                        {
                            g = map[i].id;
                            // A custom field value is accepted only if the account's parent is one
                            // of the groups the field applies to. The value is then validated and
                            // stored in its converted form.
                            if (cfType.ContainsKey(g))
                            {
                                if (cfGrp[g].Contains(ai.parent))
                                {
                                    string szTemp, szErr;
                                    if (ieCusFldType.IsValid(g, cfType[g], str, OLManager.CusFldDefs.GetName(g),
                                        out szTemp, out szErr))
                                    {
                                        cusfld.data[g] = szTemp;
                                    }
                                    else
                                    {
                                        entry.error = szErr;
                                        entry.hasError[i] = true;
                                        hasErrors = true;
                                    }
                                }
                                else
                                {
                                    entry.error = String.Format(StrTable.GetString("t_imp_bad_cf_acc"),
                                        OLManager.CusFldDefs.GetName(g), OLManager.Groups.GetName(ai.parent));
                                    entry.hasError[i] = true;
                                    hasErrors = true;
                                }
                            }
                        }
                        break;
                }
            }
            if (hasErrors)
                this.data.ErrorCount++;

            if (!hasErrors)
            {
                // The name is recorded even when create is false, so a check-only pass also
                // catches duplicates across rows.
                accNames.Add(name.ToUpper());

                if (create)
                {
                    //find the default addr with no partyname set !!
                    AddressInfo temp = null;
                    foreach (CachedAddressesInfo ci in addr.list)
                    {
                        if (ci.addr.isDefault)
                            temp = ci.addr;
                    }
                    // A default address with no party name gets the print name, or the account
                    // name when the print name is blank.
                    if (temp != null && temp.partyname == "")
                    {
                        temp.partyname = ai.prName.Trim() == "" ? ai.name.Trim() : ai.prName.Trim();
                    }
                    ai.Truncate();
                    cusfld.Truncate();
                    
                    // An update overwrites the stored account and replaces its custom fields and
                    // addresses; a create adds the account first, so its id exists when the custom
                    // fields and addresses are attached.
                    if (IsUpdate)
                    {
                        OLManager.Accounts.gcSet(ai);
                        cusfld.Truncate();
                        cusfld.Update(ai.id);
                        addr.Truncate();
                        addr.Update(ai.id);
                    }
                    else
                    {
                        OLManager.Accounts.gcAdd(ai);
                        cusfld.Truncate();
                        cusfld.AddNew(ai.id);
                        addr.Truncate();
                        addr.AddNew(ai.id);
                    }
                }
            }
            return true;
        }

    }
}
