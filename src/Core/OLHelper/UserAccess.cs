/*
 * Decides what a signed-in user may do, and stores those rights as a tagged serialized string.
 * UserAccess is built from that string in its constructor, which routes each nested block to the
 * GuidSet, AccountAccess or VoucherAccess readers. objtostr writes the same tags back, so the two
 * round-trip. Command checks combine company flags, the AqCommands table and the denied-feature
 * and denied-browser sets. Voucher checks pick the most specific VoucherAccess (custom voucher,
 * then standard type, then the common entry) and can apply a day window around today. An admin
 * role short-circuits the command, lock and custom-field checks, but not the cost-center rule, the
 * voucher add, edit, delete and view checks, or HasAccessToFeature.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers;

namespace GARTEVEX.Core.OLHelper
{
    public class UserAccess
    {
        /// <summary>
        /// Set only by the constructor. When true, the checks that consult it grant access without
        /// looking at the stored sets. It is not written by objtostr, so callers pass it in
        /// separately.
        /// </summary>
        private bool isAdminRole;
        /// <summary>
        /// Feature names the user may not use. The checks test only whether a key is present, while
        /// serDeniedFeatures writes only keys whose value is true.
        /// </summary>
        public Dictionary<string, bool> DeniedFeatures;
        /// <summary>
        /// Keyed by the access id that BrowserManager.GetAccessId returns for a browser name, not
        /// by the name itself.
        /// </summary>
        public Dictionary<string, bool> DeniedBrowsers;
        public GuidSet DeniedSbr;
        public GuidSet GrantedSbr;
        public GuidSet ReadOnlyCF;
        public GuidSet ProtectedCF;
        /// <summary>
        /// Fallback rights used when neither cusVou nor stdVou has an entry for a voucher. The
        /// constructor makes sure it is non-null once loading ends.
        /// </summary>
        public VoucherAccess CommonVouAccess;
        /// <summary>
        /// Rights per standard voucher type number. Filled from VouAccess blocks whose cvId is
        /// empty and whose vouType is not -1.
        /// </summary>
        public Dictionary<int, VoucherAccess> stdVou;
        /// <summary>
        /// Rights per custom voucher id. These take precedence over stdVou in GetVouRights.
        /// </summary>
        public Dictionary<Guid, VoucherAccess> cusVou;
        /// <summary>
        /// Account rights keyed by group id. GetAccAccess walks up the group parents until it finds
        /// a key here.
        /// </summary>
        public Dictionary<Guid, AccountAccess> accAccess;

        /// <summary>
        /// Order matters: the cost-center rule runs before the admin shortcut, so even admins are
        /// refused commands flagged needCostCenterOn when the company has no cost centers. Commands
        /// are prefix:value strings. The sbr, acv, av and br prefixes are answered directly, and
        /// every other command must be a key of AqCommands.lookup. Example: a non-admin asks for a
        /// listed command whose featureAccess is "A|B" while DeniedFeatures holds "B", and gets
        /// false.
        /// </summary>
        public bool HasAccessToCommand(string cmd)
        {
            if (Company.info.noCostCenter)
            {
                if (AqCommands.lookup.ContainsKey(cmd))
                    if (AqCommands.lookup[cmd].needCostCenterOn)
                        return false;

            }
            if (isAdminRole)
                return true;

            // temp[0] is the prefix and temp[1] the text after the first colon. The sbr and br
            // cases read temp[1] without a length check, so they expect a value after the colon.
            string[] temp = cmd.Split(':');
          
                Guid gid;
                switch (temp[0])
                {
                    case "sbr":
                        // A value that is not in GUID format makes new Guid throw FormatException,
                        // which propagates to the caller.
                        gid = new Guid(temp[1]);
                        return OLManager.SavedBrows.HasAccess(gid);
                   
                    // The acv and av prefixes are granted to every non-admin user with no further
                    // checks.
                    case "acv":               
                        return true;

                    case "av":
                        return true;

                    case "br":
                        // The browser name is mapped to its access id before the lookup, because
                        // DeniedBrowsers is keyed by access id.
                        if (DeniedBrowsers.ContainsKey(BrowserManager.GetAccessId(temp[1])))
                        {
                            return false;
                        }
                        return true;
                }
            

            // Reached only for prefixes the switch does not handle. mc:rpt is granted even if it
            // is missing from AqCommands.lookup.
            if (cmd == "mc:rpt")
                return true;

            // Any other command not in the table is refused, so a new command must be registered
            // in AqCommands.lookup before a non-admin can reach it.
            if (!AqCommands.lookup.ContainsKey(cmd))
                return false;

            if (Company.ReadOnlyMode)
                if (!AqCommands.lookup[cmd].isAvailableInReadonly)
                    return false;

            // Admins returned true earlier, so this refuses admin-only tasks to everyone else.
            if (AqCommands.lookup[cmd].isAdminOnlyTask)
                return false;

            if (AqCommands.lookup[cmd].featureAccess != null)
            {
                // featureAccess may list several features separated by '|', and denying any one of
                // them blocks the command. The split reuses temp, whose prefix and value are no
                // longer needed.
                temp = AqCommands.lookup[cmd].featureAccess.Split('|');
                int i;
                for (i = 0; i < temp.Length; i++)
                {
                    if (DeniedFeatures.ContainsKey(temp[i]))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the most specific rights. It uses the custom voucher entry when the header has a
        /// non-empty cvId that cusVou holds, else the standard entry for hdr.type, else
        /// CommonVouAccess. A custom voucher with no entry of its own therefore inherits its base
        /// type's rights.
        /// </summary>
        private VoucherAccess GetVouRights(VoucherInfo vou)
        {
            if (vou.hdr.cvId != Guid.Empty)
            {
                if (cusVou.ContainsKey(vou.hdr.cvId))
                    return cusVou[vou.hdr.cvId];
                else if (stdVou.ContainsKey(vou.hdr.type))
                    return stdVou[vou.hdr.type];
                else
                    return CommonVouAccess;
            }
            else if (stdVou.ContainsKey(vou.hdr.type))
                return stdVou[vou.hdr.type];
            else
                return CommonVouAccess;
        }
        /// <summary>
        /// Same lookup order as the VoucherInfo overload, but reads cvId and vouType from a
        /// VoucherType instead of a voucher header.
        /// </summary>
        private VoucherAccess GetVouRights(VoucherType vt)
        {
            if (vt.cvId != Guid.Empty)
            {
                if (cusVou.ContainsKey(vt.cvId))
                    return cusVou[vt.cvId];
                else if (stdVou.ContainsKey(vt.vouType))
                    return stdVou[vt.vouType];
                else
                    return CommonVouAccess;
            }
            else if (stdVou.ContainsKey(vt.vouType))
                return stdVou[vt.vouType];
            else
                return CommonVouAccess;
        }
        /// <summary>
        /// Checks only the CanAdd flag. Unlike the VoucherInfo overload, it applies no day window
        /// and shows no message.
        /// </summary>
        public bool CanAddVoucher(VoucherType vt)
        {            
            VoucherAccess access = GetVouRights(vt);           
            return access.CanAdd;            
        }

        /// <summary>
        /// When AddTL is set, the voucher date must lie within numDaysFutu days after today's
        /// midnight or numDaysPast days before it, and -1 on either side means no limit. Example:
        /// with numDaysFutu 7, a voucher dated 10 days ahead gives numDays 10 &gt; 7, so a message
        /// is shown and false returned. A voucher dated today gives numDays 0 and passes both
        /// sides.
        /// </summary>
        public bool CanAddVoucher(VoucherInfo vou)
        {
            VoucherAccess access = GetVouRights(vou);
            if (!access.CanAdd)
            {
                Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access", "add");
                return false;
            }
            else if (access.AddTL)
            {
                // Casting TotalDays to int truncates toward zero, so a date 2.5 days ahead counts
                // as 2 and one 0.5 days back counts as 0.
                int numDays = (int)(vou.hdr.date - new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).TotalDays;
                if (numDays > 0 && access.numDaysFutu != -1)
                {
                    if (numDays > access.numDaysFutu)
                    {
                        // The message shows the latest allowed date, which is today plus
                        // numDaysFutu.
                        Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access_future", "add", Util.DateToStringDisp(DateTime.Now.AddDays(access.numDaysFutu)));
                        return false;
                    }
                }
                else if (numDays < 0 && access.numDaysPast != -1)
                {
                    if (-numDays > access.numDaysPast)
                    {
                        Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access_past", "add", Util.DateToStringDisp(DateTime.Now.AddDays(-access.numDaysPast)));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Uses CanEditDel and EditDelTL, the same pair CanDeleteVoucher uses, so edit and delete
        /// rights always match. The day window works as in CanAddVoucher.
        /// </summary>
        public bool CanEditVoucher(VoucherInfo vou)
        {
            VoucherAccess access = GetVouRights(vou);
            if (!access.CanEditDel)
            {
                Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access", "edit");
                return false;
            }
            else if (access.EditDelTL)
            {
                int numDays = (int)(vou.hdr.date - new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).TotalDays;
                if (numDays > 0 && access.numDaysFutu != -1)
                {
                    if (numDays > access.numDaysFutu)
                    {
                        Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access_future", "edit", Util.DateToStringDisp(DateTime.Now.AddDays(access.numDaysFutu)));
                        return false;
                    }
                }
                else if (numDays < 0 && access.numDaysPast != -1)
                {
                    if (-numDays > access.numDaysPast)
                    {
                        Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access_past", "edit", Util.DateToStringDisp(DateTime.Now.AddDays(-access.numDaysPast)));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same rules as CanEditVoucher. ShowMsg lets callers test rights without a message, and
        /// the return value is the same either way.
        /// </summary>
        public bool CanDeleteVoucher(VoucherInfo vou, bool ShowMsg)
        {
            VoucherAccess access = GetVouRights(vou);
            if (!access.CanEditDel)
            {
                if (ShowMsg) Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access", "delete");
                return false;
            }
            else if (access.EditDelTL)
            {
                int numDays = (int)(vou.hdr.date - new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).TotalDays;
                if (numDays > 0 && access.numDaysFutu != -1)
                {
                    if (numDays > access.numDaysFutu)
                    {
                        if (ShowMsg) Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access_future", "delete", Util.DateToStringDisp(DateTime.Now.AddDays(access.numDaysFutu)));
                        return false;
                    }
                }
                else if (numDays < 0 && access.numDaysPast!=-1)
                {
                    if (-numDays > access.numDaysPast)
                    {
                        if (ShowMsg) Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access_past", "delete", Util.DateToStringDisp(DateTime.Now.AddDays(-access.numDaysPast)));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applies CanView and, when ViewTL is set, the same day window as the add, edit and delete
        /// checks, sharing numDaysPast and numDaysFutu with them.
        /// </summary>
        public bool CanViewVoucher(VoucherInfo vou, bool ShowMsg)
        {
            VoucherAccess access = GetVouRights(vou);
            if (!access.CanView)
            {
                if (ShowMsg) Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access", "view");
                return false;
            }
            else if (access.ViewTL)
            {
                int numDays = (int)(vou.hdr.date - new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).TotalDays;
                if (numDays > 0 && access.numDaysFutu != -1)
                {
                    if (numDays > access.numDaysFutu)
                    {
                        if (ShowMsg) Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access_future", "View", Util.DateToStringDisp(DateTime.Now.AddDays(access.numDaysFutu)));
                        return false;
                    }
                }
                else if (numDays < 0 && access.numDaysPast != -1)
                {
                    if (-numDays > access.numDaysPast)
                    {
                        if (ShowMsg) Gartevex.Core.UIProvider.UIProvider.ShowMessage("e_no_vou_access_past", "view", Util.DateToStringDisp(DateTime.Now.AddDays(-access.numDaysPast)));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a DeniedBrowsers block up to its end marker and marks each db value as denied.
        /// Begin markers are skipped and other tags are ignored, and a repeated value just sets the
        /// same key again.
        /// </summary>
        private Dictionary<String, bool> dserDeniedBrowsers(DeSerializer dsr)
        {
            Dictionary<string, bool> res = new Dictionary<string, bool>();
            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;
                if (dsr.IsBegin) continue;

                switch (dsr.Tag)
                {
                    case "db":
                        res[dsr.StrVal] = true;
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// Same shape as dserDeniedBrowsers, collecting df values into the denied-feature map.
        /// </summary>
        private Dictionary<String, bool> dserDeniedFeatures(DeSerializer dsr)
        {
            Dictionary<string, bool> res = new Dictionary<string, bool>();
            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;
                if (dsr.IsBegin) continue;

                switch (dsr.Tag)
                {
                    case "df":
                        res[dsr.StrVal] = true;
                        break;
                }
            }
            return res;
        }
        /// <summary>
        /// Starts from empty sets and maps, so any block missing from str keeps that empty default.
        /// Each top-level begin block is then read by tag. A second block of the same kind replaces
        /// the earlier set or overwrites the entry with the same key.
        /// </summary>
        public UserAccess(String str, bool isAdminRole)
        {
            this.isAdminRole = isAdminRole;

            DeniedFeatures = new Dictionary<string, bool>();
            DeniedBrowsers = new Dictionary<string, bool>();
            DeniedSbr = new GuidSet();
            GrantedSbr = new GuidSet();
            ReadOnlyCF = new GuidSet();
            ProtectedCF = new GuidSet();

            // Null here marks that no common VouAccess block has been read yet. The check after
            // the loop replaces it with default rights.
            CommonVouAccess = null;
            stdVou = new Dictionary<int, VoucherAccess>();
            cusVou = new Dictionary<Guid, VoucherAccess>();
            accAccess = new Dictionary<Guid, AccountAccess>();

            DeSerializer dsr = new DeSerializer(str);

            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;
                // Plain values at the top level are skipped. The block readers shown here stop at
                // their block's end marker, so this loop resumes after the block.
                if (dsr.IsBegin == false) continue;

                switch (dsr.Tag)
                {
                    case "DeniedSbr":
                        DeniedSbr = GuidSet.desr(dsr);
                        break;

                    case "GrantedSbr":
                        GrantedSbr = GuidSet.desr(dsr);
                        break;

                    case "ReadOnlyCF":
                        ReadOnlyCF = GuidSet.desr(dsr);
                        break;

                    case "ProtectedCF":
                        ProtectedCF = GuidSet.desr(dsr);
                        break;

                    case "DeniedFeatures":
                        DeniedFeatures = dserDeniedFeatures(dsr);
                        break;

                    case "DeniedBrowsers":
                        DeniedBrowsers = dserDeniedBrowsers(dsr);
                        break;

                    case "AccAccess":
                        AccountAccess accAsc = AccountAccess.dser(dsr);
                        accAccess[accAsc.grpid] = accAsc;
                        break;

                    case "VouAccess":
                        VoucherAccess vouAsc = VoucherAccess.dser(dsr);
                        // Routing uses the same precedence as GetVouRights. A non-empty cvId goes
                        // to cusVou even if vouType is also set, and vouType -1 with an empty cvId
                        // becomes the common entry. A later block with the same key replaces an
                        // earlier one.
                        if (vouAsc.cvId != Guid.Empty)
                        {
                            cusVou[vouAsc.cvId] = vouAsc;
                        }
                        else if (vouAsc.vouType != -1)
                        {
                            stdVou[vouAsc.vouType] = vouAsc;
                        }
                        else
                        {
                            CommonVouAccess = vouAsc;
                        }
                        break;

                    default:
                        break;
                }
            }
            // Gives GetVouRights a fallback in every case. VoucherAccess defaults allow lock,
            // unlock, add, edit/delete and view, with no day window active.
            if (CommonVouAccess == null)
            {
                CommonVouAccess = new VoucherAccess();
            }
            // Makes sure the PDG_LEDGERS group always has an entry, defaulting to full rights, so
            // a lookup for that group finds one.
            if (!accAccess.ContainsKey(GroupList.PDG_LEDGERS))
            {
                accAccess[GroupList.PDG_LEDGERS] = new AccountAccess();
            }
        }

        /// <summary>
        /// Writes only keys whose value is true, which matches dserDeniedFeatures setting every key
        /// it reads to true. A false entry is therefore dropped on the next load.
        /// </summary>
        private void serDeniedFeatures(Serializer sr)
        {
            sr.Begin("DeniedFeatures");

            foreach (KeyValuePair<string, bool> kvp in DeniedFeatures)
            {
                if (kvp.Value == false) continue;
                sr.Add("df", kvp.Key);
            }
            sr.End();
        }

        private void serDeniedBrowsers(Serializer sr)
        {
            sr.Begin("DeniedBrowsers");

            foreach (KeyValuePair<string, bool> kvp in DeniedBrowsers)
            {
                if (kvp.Value == false) continue;
                sr.Add("db", kvp.Key);
            }
            sr.End();
        }

        /// <summary>
        /// Produces the string the constructor reads back, so CommonVouAccess must be non-null
        /// here. A common entry with vouType -1 and an empty cvId is routed back to CommonVouAccess
        /// on reload. Standard and custom entries keep their keys because each block carries its
        /// own vouType or cvId.
        /// </summary>
        public string objtostr()
        {
            Serializer sr = new Serializer();
            serDeniedFeatures(sr);
            serDeniedBrowsers(sr);

            DeniedSbr.ser(sr, "DeniedSbr");
            GrantedSbr.ser(sr, "GrantedSbr");
            ReadOnlyCF.ser(sr, "ReadOnlyCF");
            ProtectedCF.ser(sr, "ProtectedCF");
            CommonVouAccess.ser(sr);

            foreach (KeyValuePair<int, VoucherAccess> kvp in stdVou)
                kvp.Value.ser(sr);

            foreach (KeyValuePair<Guid, VoucherAccess> kvp in cusVou)
                kvp.Value.ser(sr);

            foreach (KeyValuePair<Guid, AccountAccess> kvp in accAccess)
                kvp.Value.ser(sr);

            return sr.GetString();
        }

        /// <summary>
        /// Admins always pass. Others pass unless the LockData feature is denied.
        /// </summary>
        public bool CanLockUnlockCompanyData()
        {
            return isAdminRole || DeniedFeatures.ContainsKey("LockData") == false;
        }

        /// <summary>
        /// Admins pass. Others use the CanUnlock flag from the most specific voucher rights, with
        /// no day window.
        /// </summary>
        public bool CanUnlockVoucher(VoucherInfo vou)
        {
            if (isAdminRole) return true;
            return GetVouRights(vou).CanUnlock;
        }

        public bool CanLockVoucher(VoucherInfo vou)
        {
            if (isAdminRole) return true;
            return GetVouRights(vou).CanLock;
        }

        /// <summary>
        /// Custom fields in ProtectedCF are hidden from non-admins. CanEditCF works the same way
        /// for editing, using ReadOnlyCF.
        /// </summary>
        public bool CanViewCF(Guid id)
        {
            return isAdminRole || !ProtectedCF.Contains(id);
        }

        public bool CanEditCF(Guid id)
        {
            return isAdminRole || !ReadOnlyCF.Contains(id);
        }

        /// <summary>
        /// Does not consult isAdminRole, so an admin with a denied feature still gets false here.
        /// </summary>
        public bool HasAccessToFeature(string feature)
        {
            return !DeniedFeatures.ContainsKey(feature);
        }

        /// <summary>
        /// Walks from groupId up the parent chain in OLManager.Groups until a group with its own
        /// entry is found, so a subgroup inherits its nearest configured ancestor's rights. It
        /// stops at Guid.Empty and returns null if no ancestor has an entry. Example: for group G
        /// with no entry whose parent P has one, P's entry is returned. Every group id visited must
        /// resolve to a GroupInfo for the cast to succeed.
        /// </summary>
        public AccountAccess GetAccAccess(Guid groupId)
        {
            while (!accAccess.ContainsKey(groupId))
            {
                if (groupId == Guid.Empty) break;
                groupId = ((GroupInfo)OLManager.Groups.gcGet(groupId)).parent;
            }
            if (accAccess.ContainsKey(groupId)) return accAccess[groupId];
            return null;
        }
    }

    /// <summary>
    /// Rights for an account group, serialized as an AccAccess block. The parameterless constructor
    /// grants everything and belongs to PDG_LEDGERS. The copy constructor clones another entry's
    /// flags for a new group.
    /// </summary>
    public class AccountAccess
    {
        public Guid grpid;
        public bool inherit, CanLockUnlock, CanAdd, CanEdit, CanDelete, CanDViewReports;

        /// <summary>
        /// CopyFrom must be non-null. Only the rights flags are copied: grpid comes from the
        /// argument and inherit is set to true.
        /// </summary>
        public AccountAccess(Guid grpid, AccountAccess CopyFrom)
        {
            inherit = true;
            this.grpid = grpid;
            this.CanLockUnlock = CopyFrom.CanLockUnlock;
            this.CanAdd = CopyFrom.CanAdd;
            this.CanEdit = CopyFrom.CanEdit;
            this.CanDelete = CopyFrom.CanDelete;
            this.CanDViewReports = CopyFrom.CanDViewReports;
        }

        public AccountAccess()
        {
            grpid = GroupList.PDG_LEDGERS;
            inherit = false;
            CanLockUnlock = true;
            CanAdd = true;
            CanEdit = true;
            CanDelete = true;
            CanDViewReports = true;
        }
        /// <summary>
        /// Starts from the full-rights defaults, so any tag missing from the block keeps its
        /// default. Unknown tags are ignored, and reading stops at the block's end marker.
        /// </summary>
        public static AccountAccess dser(DeSerializer dsr)
        {
            AccountAccess acc = new AccountAccess();
            
            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;
                if (!dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "grpid": acc.grpid = dsr.GuidVal; break;
                        case "inherit": acc.inherit = dsr.BoolVal; break;
                        case "CanLockUnlock": acc.CanLockUnlock = dsr.BoolVal; break;
                        case "CanAdd": acc.CanAdd = dsr.BoolVal; break;
                        case "CanEdit": acc.CanEdit = dsr.BoolVal; break;
                        case "CanDelete": acc.CanDelete = dsr.BoolVal; break;
                        case "CanDViewReports": acc.CanDViewReports = dsr.BoolVal; break;

                        default: break;
                    }
                }
            }
            return acc;
        }

        /// <summary>
        /// Writes the same tag names dser reads, so the two must be changed together.
        /// </summary>
        public void ser(Serializer sr)
        {
            sr.Begin("AccAccess");

            sr.Add("grpid", grpid);
            sr.Add("inherit", inherit);
            sr.Add("CanLockUnlock", CanLockUnlock);
            sr.Add("CanAdd", CanAdd);
            sr.Add("CanEdit", CanEdit);
            sr.Add("CanDelete", CanDelete);
            sr.Add("CanDViewReports", CanDViewReports);

            sr.End();
        }
    }

    /// <summary>
    /// Rights for one voucher kind. vouType -1 with an empty cvId marks the common entry, and each
    /// TL flag turns on the day window for its action.
    /// </summary>
    public class VoucherAccess
    {
        public int vouType;
        public Guid cvId;
        public bool inherit, CanLock, CanUnlock, CanAdd, AddTL, CanEditDel, EditDelTL, CanView, ViewTL;
        /// <summary>
        /// Day limits shared by add, edit/delete and view. -1 means unlimited on that side, and the
        /// limits apply only when the matching TL flag is true.
        /// </summary>
        public int numDaysPast, numDaysFutu;

        public VoucherAccess(int vouType, Guid cvId, VoucherAccess CopyFrom)
        {
            inherit = true;
            this.vouType = vouType;
            this.cvId = cvId;

            CanLock = CopyFrom.CanLock;
            CanUnlock = CopyFrom.CanUnlock;
            CanAdd = CopyFrom.CanAdd;
            CanEditDel = CopyFrom.CanEditDel;
            CanView = CopyFrom.CanView;
            AddTL = CopyFrom.AddTL;
            EditDelTL = CopyFrom.EditDelTL;
            ViewTL = CopyFrom.ViewTL;
            numDaysPast = CopyFrom.numDaysPast;
            numDaysFutu = CopyFrom.numDaysFutu;
        }

        /// <summary>
        /// AddTL, EditDelTL and ViewTL stay at their default of false, so the 7-day limits set here
        /// have no effect until a TL flag is turned on.
        /// </summary>
        public VoucherAccess()
        {
            vouType = -1;
            cvId = Guid.Empty;
            inherit = false;

            CanLock = true;
            CanUnlock = true;
            CanAdd = true;
            CanEditDel = true;
            CanView = true;
            numDaysPast = 7;
            numDaysFutu = 7;
        }
        /// <summary>
        /// Starts from the defaults above, so a block with no vouType or cvId becomes the common
        /// entry when the UserAccess constructor routes it.
        /// </summary>
        public static VoucherAccess dser(DeSerializer dsr)
        {
            VoucherAccess acc = new VoucherAccess();

            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;
                if (!dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "vouType": acc.vouType = dsr.NumVal; break;
                        case "cvId": acc.cvId = dsr.GuidVal; break;
                        case "inherit": acc.inherit = dsr.BoolVal; break;
                        case "CanLock": acc.CanLock = dsr.BoolVal; break;
                        // CanUnlock is stored under the tag CanUnlockLock, and ser writes the same
                        // name, so renaming either side breaks round-tripping.
                        case "CanUnlockLock": acc.CanUnlock = dsr.BoolVal; break;
                        case "CanAdd": acc.CanAdd = dsr.BoolVal; break;
                        case "CanEditDel": acc.CanEditDel = dsr.BoolVal; break;
                        case "CanView": acc.CanView = dsr.BoolVal; break;
                        case "AddTL": acc.AddTL = dsr.BoolVal; break;
                        case "EditDelTL": acc.EditDelTL = dsr.BoolVal; break;
                        case "ViewTL": acc.ViewTL = dsr.BoolVal; break;
                        case "numDaysPast": acc.numDaysPast = dsr.NumVal; break;
                        case "numDaysFutu": acc.numDaysFutu = dsr.NumVal; break;

                        default: break;
                    }
                }
            }
            return acc;
        }

        public void ser(Serializer sr)
        {
            sr.Begin("VouAccess");

            sr.Add("vouType", vouType);
            sr.Add("cvId", cvId);
            sr.Add("inherit", inherit);
            sr.Add("CanLock", CanLock);
            sr.Add("CanUnlockLock", CanUnlock);
            sr.Add("CanAdd", CanAdd);
            sr.Add("CanEditDel", CanEditDel);
            sr.Add("CanView", CanView);
            sr.Add("AddTL", AddTL);
            sr.Add("EditDelTL", EditDelTL);
            sr.Add("ViewTL", ViewTL);
            sr.Add("numDaysPast", numDaysPast);
            sr.Add("numDaysFutu", numDaysFutu);

            sr.End();
        }
    }
}
