/*
 * Builds a voucher ledger for an account group. Generate sets up the twelve columns in cols and
 * the title, then calls GenerateLedger. GenerateLedger collects every account under the group and
 * writes one fixed opening row holding their combined opening balance. It then walks the vouchers
 * in data.prms.dr and writes one record for each voucher that touches those accounts. Each record
 * has one line per matching split and carries a running balance forward. DrillIn and GetPreview
 * reuse the voucher list helpers.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using GARTEVEX.Core.OLHelper;
    using GARTEVEX.Core.Browsers;

    static class GrpLedger
    {
        public static int version = 1;

        /// <summary>
        /// A grpId that names no group gives a ledger with only the opening balance row.
        /// </summary>
        internal static void GenerateLedger(LoadedBrowser data, Guid grpId)
        {
            bool accMatched, linesWritten;
            decimal runningBal;
            HashSet<Guid> accs;
            GroupInfo grpInfo;
            // One VoucherInfo is reused for every voucher; each pass replaces its header and reads
            // its splits again.
            VoucherInfo haVou = new VoucherInfo();

            // Get group info
            grpInfo = (GroupInfo)OLManager.Groups.gcGet(grpId);
            // accs is used twice: first to total the opening balance, then to decide which voucher
            // splits are shown.
            accs = grpInfo != null ? OLManager.Groups.GetAccountsUnder(grpInfo.id) : new HashSet<Guid>();

            // Calculate opening balance of all accounts under the group
            runningBal = 0;
            // Opening balances at data.prms.dr.From are summed to seed runningBal; for example,
            // accounts at 1000 and -400 start it at 600.
            foreach (Guid aId in accs)
                runningBal += OLManager.Accounts.GetOpeningBalance(aId, data.prms.dr.From);

            // The Write and Skip calls fill the columns of cols in order: two ids, then five skips
            // from Date through Custom Vou Name, then Account, Amount and Balance. Remark and
            // Reference are left unwritten. This is the one row counted by topFixedRows in
            // Generate.
            data.BeginRec();

            data.BeginLine();

            // Both id columns get Guid.Empty because this row belongs to no voucher.
            data.Write(Guid.Empty);
            data.Write(Guid.Empty);

            data.Skip();
            data.Skip();
            data.Skip();
            data.Skip();
            data.Skip();

            // The account cell holds Guid.Empty with attribute 8192. The same opening total goes
            // into both Amount and Balance.
            data.Write(Guid.Empty, 8192u);
            data.Write(runningBal);
            data.Write(runningBal);

            data.EndLine();

            data.EndRec();

            // Loop through vouchers
            using (VoucherLoop vLoop = new VoucherLoop(data.prms.dr))
                while (vLoop.Read())
                {
                    // The header is assigned first, and then ReadASplits fills aSplit for the
                    // matching and writing below.
                    haVou.hdr = vLoop.info;
                    haVou.ReadASplits();

                    // If any of the ASplits in the voucher is related to an account of the group
                    accMatched = false;
                    // accMatched is true when at least one split's account is in accs.
                    for (int i = 0; i < haVou.aSplit.Count; i++)
                    {
                        if (accs.Contains(haVou.aSplit[i].aSplit.acc))
                        {
                            accMatched = true;
                        }
                    }

                    // A voucher refused by CanWriteVoucher gets no record and does not change
                    // runningBal, because the balance is only updated inside this branch.
                    if (accMatched && data.CanWriteVoucher(haVou.hdr))
                    {
                        // Write Voucher entry
                        data.BeginRec();
                        linesWritten = false;
                        // There is one line per split whose account is in the group, and other
                        // accounts' splits neither show nor move the balance. For example, splits
                        // of 200 and -50 after a balance of 600 show 800, then 750.
                        for (int i = 0; i < haVou.aSplit.Count; i++)
                        {
                            if (accs.Contains(haVou.aSplit[i].aSplit.acc))
                            {
                                // The balance is updated before writing, so each line shows the
                                // balance after its own amount.
                                runningBal += haVou.aSplit[i].aSplit.Amount;

                                // Write line corresponding to the account of the group
                                data.BeginLine();
                                // Later lines of the same voucher repeat only the ids and this
                                // split's account, amount and balance. Including the seven skips,
                                // they still fill all twelve columns, as the first line does.
                                if (linesWritten)
                                {
                                    // Pad with empty lines
                                    data.Write(haVou.hdr.id);
                                    data.Write(haVou.hdr.id);

                                    data.Skip();
                                    data.Skip();
                                    data.Skip();
                                    data.Skip();
                                    data.Skip();

                                    data.Write(haVou.aSplit[i].aSplit.acc, data.commonAttr);
                                    data.Write(haVou.aSplit[i].aSplit.Amount, data.commonAttr);
                                    data.Write(runningBal, data.commonAttr);

                                    data.Skip();
                                    data.Skip();
                                }
                                else
                                {
                                    // Attributes 8, 32 and 16 go only on a voucher's first line.
                                    // They mark a locked voucher, a non-empty note, or a reminder
                                    // found for type 2 and this voucher id, and they are the same
                                    // three values listed in VisibleAttribs.
                                    if (haVou.hdr.locked)
                                    {
                                        data.SetAttribute(8u);
                                    }

                                    if (!string.IsNullOrEmpty(haVou.hdr.note))
                                    {
                                        data.SetAttribute(32u);
                                    }

                                    if (OLManager.Reminders.GetAttachedReminder(2, haVou.hdr.id) != null)
                                    {
                                        data.SetAttribute(16u);
                                    }

                                    data.Write(haVou.hdr.id);
                                    data.Write(haVou.hdr.id);
                                    data.Write(haVou.hdr.date, data.commonAttr);
                                    data.Write(haVou.hdr.vounum, data.commonAttr);
                                    data.Write(haVou.hdr.partyVounum, data.commonAttr);
                                    data.Write(haVou.hdr.type, data.commonAttr);

                                    // Leaves the Custom Vou Name column empty.
                                    data.Skip();

                                    data.Write(haVou.aSplit[i].aSplit.acc, data.commonAttr);
                                    data.Write(haVou.aSplit[i].aSplit.Amount, data.commonAttr);
                                    data.Write(runningBal, data.commonAttr);
                                    data.Write(haVou.hdr.remark, data.commonAttr);
                                    data.Write(haVou.hdr.refer, data.commonAttr);

                                    // Set after the first line is written, so the voucher's
                                    // remaining matching splits take the padded branch.
                                    linesWritten = true;
                                }

                                data.EndLine();
                            }
                        }

                        data.EndRec();
                    }
                }
        }

        /// <summary>
        /// Init declares the twelve columns and attributes 8, 32 and 16 as visible. It reserves one
        /// fixed top row for the opening balance and turns on checkboxes and voucher list mode.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            GroupInfo grpInfo;
            // A null group only skips the title; GenerateLedger then shows an empty ledger.
            grpInfo = (GroupInfo)OLManager.Groups.gcGet(data.prms.grpId);
            data.Init(new LoadedBrInitParams
                          {
                              colDef = cols,
                              VisibleAttribs =
                                  new uint[]
                                      {
                                          8u, 32u,
                                          16u
                                      },
                              isVouList = true,
                              hasCheckboxes = true,
                              topFixedRows = 1,
                              entryName = "Vouchers"
                          });
            if (grpInfo != null)
            {
                data.title = "Ledger for '" + grpInfo.name + "'";
            }

            GenerateLedger(data, data.prms.grpId);
        }
        /// <summary>
        /// The order and count here must match every Write/Skip sequence in GenerateLedger. Two
        /// internal GUID columns both receive the voucher id, followed by the header columns,
        /// Account, Amount, Balance (without totals), Remark and Reference.
        /// </summary>
        private static brColumnLayout cols =
            new brColumnLayout(string.Empty,
                               new List<ColDef>
                                   {
                                       new ColDef(new BrColId(new Guid("21224885-28a8-4a85-afa3-ef6285746bc1")),
                                                  "VouId", ColumnType.CT_GUID,
                                                  columnFlags.Internal | columnFlags.HasId),
                                       new ColDef(new BrColId(new Guid("c192f1f0-a9a2-4fdb-b09a-42048bd2efb5")), "vid",
                                                  ColumnType.CT_GUID, columnFlags.Internal,
                                                  new ColCFSrcDef {name = "Voucher", type = CFSrcType.vouchers, vouType = -1},
                                                  AttrSrcType.vouchers),
                                       new ColDef(new BrColId(new Guid("ac770e7d-3fbe-40cb-9f14-be912471f60f")),
                                                  "Date", ColumnType.CT_DATE),
                                       new ColDef(new BrColId(new Guid("1136a47b-be8d-40a5-916f-5c3dd36fb470")),
                                                  "Voucher Number", ColumnType.CT_STRING, 25),
                                       new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")),
                                                  "Party's Voucher Number", ColumnType.CT_STRING, 25),
                                       new ColDef(new BrColId(new Guid("016eb3b1-0aa2-4561-a7cd-e0d6b4902f34")),
                                                  "Type", ColumnType.CT_VOUTYPE),
                                       new ColDef(new BrColId(new Guid("1eb2355c-32f0-4f93-8172-7601cb98ef0c")),
                                                  "Custom Vou Name", ColumnType.CT_CUSVTYPE),
                                       new ColDef(new BrColId(new Guid("3539b27a-7a4f-4e4b-8325-f1f0d19cb300")),
                                                  "Account", ColumnType.CT_ACCOUNT,
                                                  new ColCFSrcDef {name = "Account", type = CFSrcType.accounts},
                                                  AttrSrcType.accounts),
                                       new ColDef(new BrColId(new Guid("9415edb0-6d50-45b3-a1e9-245ca2b6c38b")),
                                                  "Amount", ColumnType.CT_SAMT),
                                       new ColDef(new BrColId(new Guid("6ab6b9f1-9f17-46e3-8f67-a8ac4cda17a1")),
                                                  "Balance", ColumnType.CT_SAMT, columnFlags.NoTotals),
                                       new ColDef(new BrColId(new Guid("a3fe1624-9846-4ace-951f-c16dc77e50b8")),
                                                  "Remark", ColumnType.CT_STRING, 250),
                                       new ColDef(new BrColId(new Guid("cc6ff6ed-ee27-49b4-a70d-57d0be8981fb")),
                                                  "Reference", ColumnType.CT_STRING, 30)
                                   });
        /// <summary>
        /// This is the criteria for data.prms.grpId, the parameter Generate reads.
        /// </summary>
        public static SelectionCriteria grpIdSC = SelectionCriteria.all;
        /// <summary>
        /// Uses the voucher list drill-in; an editacc action has its id replaced by
        /// data.prms.accId.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = vouListHelper.DrillIn(data);
            if (ret.type == brDrillInActionType.editacc)
            {
                ret.id = data.prms.accId;
            }

            return ret;
        }

        /// <summary>
        /// Returns the voucher list preview unchanged.
        /// </summary>
        public static brPreviewObject GetPreview(LoadedBrowser data)
        {
            return vouListHelper.GetPreview(data);
        }
    }
}
