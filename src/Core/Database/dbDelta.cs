/*
 * Each dbDelta is one upgrade step. It holds a version number, an existence condition on a table,
 * column or index, and a command that is either raw SQL or a "call:" name handled in code. Run
 * reopens the database, checks the condition through CanPassCondition, then either runs the SQL or
 * sends the lowercased name to RunDeltaCode, and sleeps 100 ms whether or not the step ran. The
 * named cases in RunDeltaCode mix plain SQL updates with loops over voucher headers, addresses or
 * items, and write the changes back through the OLManager lists. ConsolidateTaxEntries is called
 * only from the "mergetaxsplits" case.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using System.Threading;

namespace GARTEVEX.Core.Database
{
    class dbDelta
    {
        public int version;
        public string command;
        /// <summary>
        /// Chooses which existence test CanPassCondition applies. For the table and column
        /// conditions, table and column are its arguments; for the index conditions, table holds
        /// the index name.
        /// </summary>
        DeltaCondition cond;
        public string table;
        public string column;
        public dbDelta(int version, DeltaCondition cond, string table, string column, string command)
        {
            this.version = version;
            this.command = command;
            this.cond = cond;
            this.table = table;
            this.column = column;
        }

        /// <summary>
        /// Merges tax splits (entryType 2) that still have a parent into one split per account. The
        /// first such split found for an account is kept and detached from its parent, and each
        /// later one adds its Amount to it and is queued for deletion. Example: tax splits on
        /// account A of 10, 5 and 3 become one split of 18 with parent Guid.Empty, and the 5 and 3
        /// splits are deleted. Splits whose parent is already empty are not touched, so a second
        /// run finds nothing new to merge.
        /// </summary>
        private static void ConsolidateTaxEntries(VoucherInfo vou)
        {
            int i = 0;
            // Keyed by account. The value is the split object itself, so the += below changes the
            // very split that Set later saves.
            Dictionary<Guid, aSplitInfo> newsplits = new Dictionary<Guid, aSplitInfo>();
            List<aSplitInfo> delsplits = new List<aSplitInfo>();

            for (i = 0; i < vou.aSplit.Count; i++)
            {
                if (vou.aSplit[i].aSplit.entryType == 2 && vou.aSplit[i].aSplit.parent != Guid.Empty)
                {
                    if (newsplits.ContainsKey(vou.aSplit[i].aSplit.acc))
                    {
                        newsplits[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
                        delsplits.Add(vou.aSplit[i].aSplit);
                    }
                    else
                    {
                        // Clearing parent is what stops the kept split from being merged again on
                        // a later run.
                        newsplits[vou.aSplit[i].aSplit.acc] = vou.aSplit[i].aSplit;
                        newsplits[vou.aSplit[i].aSplit.acc].parent = Guid.Empty;
                    }
                }
            }

            // Every kept split is written back, even one with no duplicates, because its parent
            // was changed. The saves happen before the duplicates are deleted.
            foreach (KeyValuePair<Guid, aSplitInfo> kv in newsplits)
                OLManager.aSplits.Set(kv.Value);

            foreach (aSplitInfo a in delsplits)
                OLManager.aSplits.Delete(a);
        }

        /// <summary>
        /// Row holder for the counter cleanup in "confirmvnumcounters". Name joins the
        /// stored-format date with the series id, so rows with the same date and series share one
        /// dictionary key. That key matches the unique (date, serid) constraint that
        /// "addvnumctrconstraint" adds.
        /// </summary>
        private class vnumCtrInfoForDelata
        {
            public Guid id;
            public Guid serId;
            public DateTime date;
            public int ctr;
            public string Name
            {
                get
                {
                    return Util.DateTimeToStoreFmt(date) + serId;
                }
            }
        }

        /// <summary>
        /// cmd arrives already lowercased from Run, so the case labels are all lowercase. A name
        /// with no matching case falls to default and does nothing.
        /// </summary>
        public static void RunDeltaCode(string cmd, bool IsIndiaGST)
        {
            switch (cmd)
            {
                case "setvouprnfmtnongstflag":
                    if (!IsIndiaGST)
                        DataBase.NonQuery("update tblVPFmt set nonGst=1");
                    break;
                case "setnongstflag":
                    DataBase.NonQuery("update tblspType set nonGst=1 where name not in ('GST Sale', 'GST Purchase')");
                    break;
                case "addvnumctrconstraint":
                    // Checking for the index first lets this step run again without failing on a
                    // constraint that already exists.
                    if (!DataBase.IndexExists("AK_dateSerid"))
                        DataBase.NonQuery("alter table tblvnumCtr " +
                                " add constraint AK_dateSerid unique (date, serid)");
                    break;

                // Soft-deleted counters are removed first so they cannot compete with live rows.
                // Of the rows sharing a date and series, only the one with the highest ctr is
                // kept. On a tie, the later row wins. Example: rows with ctr 4, 7 and 2 for one
                // key remove the 4 (replaced by 7) and then the 2 (lower than 7).
                case "confirmvnumcounters":
                    DataBase.NonQuery("delete from tblvnumCtr where deleted=1");
                    Dictionary<string, vnumCtrInfoForDelata> l = new Dictionary<string, vnumCtrInfoForDelata>();
                    List<Guid> removes = new List<Guid>();

                    using (DbDataReader r = DataBase.Reader("select id, serId, date, ctr from tblvnumCtr where deleted=0"))
                    while (r.Read())
                    {
                        vnumCtrInfoForDelata n = new vnumCtrInfoForDelata();
                        n.id = (Guid)r[0];
                        n.serId = (Guid)r[1];
                        n.date = (DateTime)r[2];
                        n.ctr = (int)r[3];
                        if (!l.ContainsKey(n.Name))
                            l[n.Name] = n;
                        else if (l[n.Name].ctr > n.ctr)
                            removes.Add(n.id);
                        else
                        {
                            removes.Add(l[n.Name].id);
                            l[n.Name] = n;
                        }
                    }

                    // The deletes run only after the using block has closed the reader.
                    foreach (Guid id in removes)
                        DataBase.NonQuery("delete from tblvnumCtr where id='" + id + "'");

                    break;
                case "setvnumsertype":
                    // The two updates copy isManual into type, 0 or 1.
                    DataBase.NonQuery("update tblvnumSer set type=0 where isManual=0");
                    DataBase.NonQuery("update tblvnumSer set type=1 where isManual=1");
                    break;
                case "gstinupper":
                    DataBase.NonQuery(HCSQL.GstinUpperCompany());
                    DataBase.NonQuery(HCSQL.GstinUpperAddr());
                    break;
                case "resetpasswords":
                    DataBase.NonQuery(HCSQL.ResetPasswords());
                    break;
                // For live sale, purchase and jobwork vouchers, the account on the first split is
                // treated as the party. If that account is under neither sundry creditors nor
                // sundry debtors, the header's partyType is set to Cash, but only while it is
                // still 0. The group list is cached once before the per-voucher IsUnder checks.
                case "updatepartytypeforcashsale":
                    VoucherInfo cvou = new VoucherInfo();
                    OLManager.Groups.CacheList();
                    using (DbDataReader reader = DataBase.Reader(HCSQL.VoucherLoopAll()))
                    {
                        VouHeaderInfo vhinfo = new VouHeaderInfo();
                        // GetFromReader refills the same vhinfo for each row. cvou is also reused,
                        // so each voucher overwrites the previous one's header and splits.
                        while (OLManager.VouHeaders.GetFromReader(reader, vhinfo, true))
                        {
                            // Any exception for one voucher skips only that voucher. Examples are
                            // an empty split list at aSplit[0] or a type with no VouDef entry.
                            try
                            {
                                if (!vhinfo.deleted && 
                                   (VouDef.def[vhinfo.type].kind == VouKind.sale || 
                                    VouDef.def[vhinfo.type].kind == VouKind.purc || 
                                    VouDef.def[vhinfo.type].kind == VouKind.jobwork))
                                {
                                    cvou.hdr = vhinfo;
                                    cvou.ReadASplitsWithoutVouCorrect();
                                    AccountInfo aInfo = OLManager.Accounts.GetFromDatabase(cvou.aSplit[0].aSplit.acc);
                                    if (aInfo != null)
                                    {
                                        if (!OLManager.Groups.IsUnder(aInfo.parent, GroupList.PDG_SUNDRY_CRED) 
                                         && !OLManager.Groups.IsUnder(aInfo.parent, GroupList.PDG_SUNDRY_DEBT))
                                        {
                                            if (vhinfo.partyType == 0)
                                            {
                                                vhinfo.partyType = PartyType.Cash;
                                                OLManager.VouHeaders.Set(vhinfo);
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    break;
                // Copies each party account's prName into its address's partyname. When prName is
                // blank after trimming, the account name is used instead.
                case "updatepartyname":
                    using (DbDataReader reader = DataBase.Reader(HCSQL.PartyAddresses()))
                    {
                        AddressInfo ainfo = new AddressInfo();
                        while (OLManager.Addresss.GetFromReader(reader, ainfo, true))
                        {
                            AccountInfo pinfo = OLManager.Accounts.GetFromDatabase(ainfo.parent);
                            if (pinfo != null)
                            {
                                ainfo.partyname = pinfo.prName.Trim() == "" ? pinfo.name : pinfo.prName;
                                OLManager.Addresss.UpdateDatabaseRecord(ainfo);
                            }
                        }
                    }
                    break;
                // The reverse filter of "updatepartytypeforcashsale". When the first split's
                // account is under sundry creditors or debtors, the account's partyType is copied
                // onto the header whatever the header held before.
                case "updatepartytype":
                    VoucherInfo vou = new VoucherInfo();
                    OLManager.Groups.CacheList();
                    using (DbDataReader reader = DataBase.Reader(HCSQL.VoucherLoopAll()))
                    {
                        VouHeaderInfo vhinfo = new VouHeaderInfo();
                        while (OLManager.VouHeaders.GetFromReader(reader, vhinfo, true))
                        {
                            try
                            {
                                if (!vhinfo.deleted && 
                                   (VouDef.def[vhinfo.type].kind == VouKind.sale || 
                                    VouDef.def[vhinfo.type].kind == VouKind.purc || 
                                    VouDef.def[vhinfo.type].kind == VouKind.jobwork))
                                {
                                    vou.hdr = vhinfo;
                                    vou.ReadASplitsWithoutVouCorrect();
                                    AccountInfo aInfo = OLManager.Accounts.GetFromDatabase(vou.aSplit[0].aSplit.acc);
                                    if (aInfo != null)
                                    {
                                        if (OLManager.Groups.IsUnder(aInfo.parent, GroupList.PDG_SUNDRY_CRED) 
                                         || OLManager.Groups.IsUnder(aInfo.parent, GroupList.PDG_SUNDRY_DEBT))
                                        {
                                            vhinfo.partyType = aInfo.partyType;
                                            OLManager.VouHeaders.Set(vhinfo);
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    break;

                // Only sets the flag. The rebuild itself happens wherever RebuildRequired is read.
                case "rebuild":
                    GARTEVEX.Core.OLHelper.Company.RebuildRequired = true;
                    break;

                case "mergetaxsplits":
                    VoucherInfo v = new VoucherInfo();
                    using (DbDataReader reader = DataBase.Reader(HCSQL.VoucherLoopAll()))
                    {
                        VouHeaderInfo vhinfo = new VouHeaderInfo();
                        while (OLManager.VouHeaders.GetFromReader(reader, vhinfo, true))
                        {
                            if (!vhinfo.deleted)
                            {
                                v.hdr = vhinfo;
                                // Uses ReadASplits here, not the WithoutVouCorrect variant used by
                                // the party-type cases, before merging the splits.
                                v.ReadASplits();
                                ConsolidateTaxEntries(v);
                            }
                        }
                    }
                    break;

                // For live vouchers whose spType is one of the two named purchase types, every tax
                // split is hard-deleted while the voucher reader is still open. Then accounts
                // whose default address has a non-empty gstnNum are marked GstRegistered, and a
                // rebuild is flagged. If either name is not found in the database, its Guid simply
                // matches no voucher.
                case "removeurdposing":
                    VoucherInfo voutodel = new VoucherInfo();
                    Guid spWurd = OLManager.spTypes.GetIdFromDatabase("Within State URD Purchase");
                    Guid spOurd = OLManager.spTypes.GetIdFromDatabase("Outside State URD Purchase");
                    using (DbDataReader reader = DataBase.Reader(HCSQL.VoucherLoopAll()))
                    {
                        VouHeaderInfo vhinfo = new VouHeaderInfo();
                        while (OLManager.VouHeaders.GetFromReader(reader, vhinfo, true))
                        {
                            if (!vhinfo.deleted)
                            {
                                if (vhinfo.spType == spWurd || vhinfo.spType == spOurd)
                                {
                                    voutodel.hdr = vhinfo;
                                    voutodel.ReadASplits();
                                    foreach (CashedASplitInfo a in voutodel.aSplit)
                                    {
                                        if (a.aSplit.entryType == GARTEVEX.Core.OLHelper.EntryType.Tax)
                                        {
                                            DataBase.NonQuery(HCSQL.HardDeleteSplit(a.aSplit.id));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Failures in the account pass are swallowed, so RebuildRequired below is
                    // still set after the split deletions.
                    try
                    {
                        var addresses = OLManager.Addresss.GetList("isDefault=1 and gstnNum!=''");
                        foreach (AddressInfo a in addresses)
                        {
                            AccountInfo ainfo = OLManager.Accounts.GetFromDatabase(a.parent);
                            if (ainfo != null)
                            {
                                ainfo.partyType = PartyType.GstRegistered;
                                OLManager.Accounts.UpdateDatabaseRecord(ainfo);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                    GARTEVEX.Core.OLHelper.Company.RebuildRequired = true;
                    break;
                case "modifyserviceitems":
                    {
                        string str = HCSQL.ModifyServiceItems();

                        DataBase.NonQuery(str);
                    }
                    break;
                // Reads every item row, with no filter on deleted or inactive. gstApplicable is
                // set true for each item that has GST rates at DataBase.MaxDate. Items without
                // rates keep their current flag. GetFromReader returns null once the reader is
                // exhausted, which ends the loop.
                case "setgstapplicableforitems":
                    using (DbDataReader reader = DataBase.Reader("select name, id, deleted, inactive, createdon, createdby, editon, editdby, descr, voucount, parent, note, prUnit, defSaleUnit, defPurcUnit, puDigits, code, minQty, maxQty, itemType, taxCat, hsnSac, prName, isServiceItem, gstApplicable, uqc, uqcratio, useBatches, noAffectInv from tblItem with(nolock)"))
                    {
                        ItemInfo iinfo = null;
                        while ((iinfo = OLManager.Items.GetFromReader(reader, false)) != null)
                        {
                            GARTEVEX.Core.ObjList.gstRatesInfo gs = OLManager.gstRatess.GetRatesForItem(iinfo.id, DataBase.MaxDate);
                            if (gs != null)
                            {
                                iinfo.gstApplicable = true;
                                OLManager.Items.UpdateDatabaseRecord(iinfo);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reopen runs before the condition check, so both the check and the command use a freshly
        /// opened connection.
        /// </summary>
        public void Run(bool IsIndiaGST)
        {
            DataBase.Reopen();
            bool b = CanPassCondition();
            if (b)
            {
                // Length > 4 guarantees the five characters that Substring(0, 5) reads. Example:
                // "call:Rebuild" becomes "rebuild" and goes to RunDeltaCode. Any other text is run
                // as SQL as given.
                if (command.Length > 4 && command.Substring(0, 5) == "call:")
                {
                    RunDeltaCode(command.Substring(5).ToLower(), IsIndiaGST);
                }
                else
                {
                    DataBase.NonQuery(command);
                }
            }
            // Runs after every delta, including one whose condition failed, so a list of deltas
            // run in sequence pauses 100 ms between steps.
            Thread.Sleep(100);
        }

        /// <summary>
        /// Returns whether the step's command should run. Any condition value not listed falls to
        /// default and passes, so the step always runs. The index cases pass the table field as the
        /// index name.
        /// </summary>
        private bool CanPassCondition()
        {
            switch (cond)
            {
                case DeltaCondition.table_exsists:
                    return DataBase.TableExists(table);
                case DeltaCondition.table_not_exsists:
                    return !DataBase.TableExists(table);
                case DeltaCondition.column_exsists:
                    return DataBase.ColumnExists(table, column);
                case DeltaCondition.column_not_exsists:
                    return !DataBase.ColumnExists(table, column);
                case DeltaCondition.index_exsists:
                    return DataBase.IndexExists(table);
                case DeltaCondition.index_not_exsists:
                    return !DataBase.IndexExists(table);
                default:
                    return true;
            }
        }
    }
}
