/*
 * Builds account-ledger reports into a LoadedBrowser: a ledger for one account, a ledger for each
 * account in a list, and a list of open batches. AccLedHelper.InitData must run first, because it
 * assigns the static column indexes that every record writer uses. GenerateLedgerFast then walks
 * the vouchers for one account, merges each voucher's splits per account, and writes one record
 * per voucher through the detailed, short or multi-line writers. The running balance is a static
 * field shared by those writers and reset at each GenerateLedgerFast call, so several ledgers can
 * be written one after another into the same browser.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Core.Browsers.Logic {
	#region reports

	#region acc ledger helpers

	static class AccLedHelper {
		/// <summary>
		/// Column indexes into colsAccVou, assigned in column order by InitData; being static, they
		/// are shared by every report built here.
		/// </summary>
		static private int ci_vouId, ci_vouIdCfSrc, ci_date, ci_vnum, ci_party_vnum, ci_type, ci_vou_name, ci_acc, ci_item, ci_qty, ci_rate, ci_amt, ci_bal, ci_rem, ci_ref;
		/// <summary>
		/// Running balance: set to the opening balance or zero by GenerateLedgerFast, then advanced
		/// by the writers as lines are written.
		/// </summary>
		static decimal bal;

		/// <summary>
		/// Writes a reduced line (voucher id, account, amount and possibly balance) for a
		/// non-ledger account of a multi-line record; the balance moves only when isBadVouDet is
		/// false and the browser has effect.
		/// </summary>
		private static void WriteShortRecord(LoadedBrowser data, VoucherInfo vou, bool WriteBalance, Guid acc, decimal amt, bool isBadVouDet, aSplitInfo itemdet, bool ShowAmt) {
			data.BeginLine();
			if (!data.hasNoEffect && !isBadVouDet)
				bal += amt;
			data.SetCell(ci_vouId, vou.hdr.id);
			// When isBadVouDet is set, 32 is OR'd into the account cell's attributes, plus 64 when
			// ShowAmt is set; otherwise only commonAttr applies.
			data.SetCell(ci_acc, acc, data.commonAttr | (isBadVouDet ? 32u | (ShowAmt ? 64u : 0u) : 0u));
			// Normal lines go through SetCell, while these detail lines use SetCellGivenAttr with
			// 8 added to the attributes.
			if (isBadVouDet == false)
				data.SetCell(ci_amt, amt, data.commonAttr);
			else
				data.SetCellGivenAttr(ci_amt, amt, data.commonAttr | 8u);

			// The balance cell stays empty for lines that do not move the balance, and when
			// WriteBalance is false, as in the end-of-day balance option.
			if (!data.hasNoEffect && !isBadVouDet) {
				if (WriteBalance)
					data.SetCell(ci_bal, bal, data.commonAttr);
			}
			data.EndLine();	   
		}


		/// <summary>
		/// Writes a full voucher line with the header columns; amt is added to bal before the
		/// balance cell is written, so the shown balance already includes this voucher, e.g. bal
		/// 100 and amt -30 shows 70.
		/// </summary>
		private static void WriteDetailedRecord(LoadedBrowser data, VoucherInfo vou, bool WriteBalance, Guid acc, decimal amt, aSplitInfo itemdet, bool isBadVouHeader) {
			data.BeginLine();
			if (!data.hasNoEffect)
				bal += amt;
			// These three attributes are the ones listed as VisibleAttribs in InitData; the
			// reminder check performs one lookup per written line.
			if (vou.hdr.locked)			
				data.SetAttribute(BrAttrIds.Locked);

			if (!string.IsNullOrEmpty(vou.hdr.note))
				data.SetAttribute(BrAttrIds.Noted);

			if (OLManager.Reminders.GetAttachedReminder(OLManager.Reminders.ObjectTypeVoucher, vou.hdr.id) != null)
				data.SetAttribute(BrAttrIds.Reminded);


			data.SetCell(ci_vouId, vou.hdr.id);
			data.SetCell(ci_vouIdCfSrc, vou.hdr.id);
			data.SetCell(ci_date, vou.hdr.date, data.commonAttr);
			data.SetCell(ci_vnum, vou.hdr.vounum, data.commonAttr);
			data.SetCell(ci_party_vnum, vou.hdr.partyVounum, data.commonAttr);
			data.SetCell(ci_type, vou.hdr.type, data.commonAttr);
			data.SetCell(ci_vou_name, vou.hdr.cvId, data.commonAttr);
			// isBadVouHeader is true only from WriteMultiLineRecord, which adds 28672 to the
			// account cell's attributes.
			data.SetCell(ci_acc, acc, data.commonAttr | (isBadVouHeader ? 28672u : 0u));
			data.SetCell(ci_amt, amt, data.commonAttr);
			if (!data.hasNoEffect) {
				if (WriteBalance)
					data.SetCell(ci_bal, bal, data.commonAttr);
			}
			data.SetCell(ci_rem, vou.hdr.remark, data.commonAttr);
			data.SetCell(ci_ref, vou.hdr.refer, data.commonAttr);
			// ci_ref + 1 is the Created On column, the last entry of colsAccVou, which has no
			// index field of its own.
			data.SetCell(ci_ref + 1, vou.hdr.createdon, data.commonAttr);
			data.EndLine();
		}

		/// <summary>
		/// Sets up the browser with the shared layout and numbers the indexes 0 to 11 from VouId to
		/// Reference; isMultipleAcc turns off the totals lines, sorting and filtering.
		/// </summary>
		internal static void InitData(LoadedBrowser data, bool isMultipleAcc) {
			LoadedBrInitParams initPrms = new LoadedBrInitParams();
			initPrms.colDef = colsAccVou;
			initPrms.VisibleAttribs = new uint[] { BrAttrIds.Locked, BrAttrIds.Noted, BrAttrIds.Reminded };
			initPrms.isVouList = true;
			initPrms.hasCheckboxes = true;
			initPrms.topFixedRows = 1;
			initPrms.entryName = "Vouchers";
			if (isMultipleAcc) {
				initPrms.nLinesTotals = 0;
				initPrms.canSort = false;
				initPrms.canFilter = false;
			}

			int i = 0;
			ci_vouId = i++; ci_vouIdCfSrc = i++; ci_date = i++; ci_vnum = i++; ci_party_vnum = i++; ci_type = i++; ci_vou_name = i++; ci_acc = i++;
			ci_amt = i++; ci_bal = i++; ci_rem = i++; ci_ref = i++;
			// This writes into the shared static layout on every call, always with the same value.
			initPrms.colDef.coldef[ci_acc].AppendAmtSrcCol = ci_amt;

			data.Init(initPrms);
		}

		/// <summary>
		/// Writes the ledger account's own entry first as a detailed line, then a short line for
		/// each other account in conEntrys order; conEntrys holds one merged entry per account, so
		/// the first loop writes at most one line, and only that line changes bal.
		/// </summary>
		private static void WriteMultiLineRecord(LoadedBrowser data, VoucherInfo vou, bool WriteBalance, List<aSplitInfo> conEntrys, Guid accId, bool ShowAmt) {
			int i;
			for (i = 0; i < conEntrys.Count; i++) {
				if (conEntrys[i].acc == accId)
					WriteDetailedRecord(data, vou, WriteBalance, conEntrys[i].acc, conEntrys[i].Amount, null, true);
			}
			for (i = 0; i < conEntrys.Count; i++) {
				if (conEntrys[i].acc != accId)
					WriteShortRecord(data, vou, WriteBalance, conEntrys[i].acc, conEntrys[i].Amount, true, null, ShowAmt);
			}
		}

		/// <summary>
		/// Produces one account's ledger; csId and csGrpId, when not empty, restrict the ledger
		/// account's amounts to that cost split or group.
		/// </summary>
		internal static void GenerateLedgerFast(LoadedBrowser data, Guid accId, Guid csId, Guid csGrpId, bool ShowAllBal) {
			List<aSplitInfo> conEntrys = new List<aSplitInfo>();
			Dictionary<Guid, aSplitInfo> dict = new Dictionary<Guid, aSplitInfo>();
			aSplitInfo conEntry;
			AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(accId);
			// A single VoucherInfo is reused: its hdr is replaced on each read and its splits are
			// read again.
			VoucherInfo vou = new VoucherInfo();

			// With no cost filter the balance starts at the account's opening balance as of the
			// range start, shown in a top row; with a filter it starts at zero and no opening row
			// is written.
			if (csId == Guid.Empty && csGrpId == Guid.Empty) {
				bal = OLManager.Accounts.GetOpeningBalance(accId, data.prms.dr.From);
				data.BeginRec();
				data.BeginLine();
				// The opening row carries guidRowId_EditAcc as its row id instead of a voucher id.
				data.SetCell(ci_vouId, LoadedBrowser.guidRowId_EditAcc);
				data.SetCell(ci_acc, Guid.Empty, (uint)cellFlags.Totals);
				data.SetCell(ci_amt, bal);
				data.SetCell(ci_bal, bal);
				data.EndLine();
				data.EndRec();
			}
			else
				bal = 0;

			using (VoucherLoop fdr = new VoucherLoop(data.prms.dr, accId)) {
				while (fdr.Read()) {
					vou.hdr = fdr.info;
					// Voucher types whose definition has postAcc false are left out of the ledger
					// entirely.
					if (VouDef.def[vou.hdr.type].postAcc == false)
						continue;
					
					vou.ReadASplits();
					int i;

					// With a filter, a voucher is kept only if some split on the ledger account
					// has a non-zero filtered amount; ReadASplitDetails loads the cost splits the
					// two helpers read.
					if (csId != Guid.Empty || csGrpId != Guid.Empty) {
						bool any = false;

						vou.ReadASplitDetails();
						for (i = 0; i < vou.aSplit.Count; i++) {
							if (vou.aSplit[i].aSplit.acc == accId) {
								if (((csId != Guid.Empty) && GetCCSplitAmt(vou.aSplit[i], csId) != 0) ||
										((csGrpId != Guid.Empty) && GetCCGrpSplitAmt(vou.aSplit[i], csGrpId) != 0)) {
									any = true;
									break;
								}
							}
						}

						if (!any)
							continue;
					}

					// dict maps each account to its merged entry and conEntrys keeps the order in
					// which accounts were first seen; both are reused per voucher.
					dict.Clear();
					conEntrys.Clear();

					// Generic splits are merged first. Under a filter, only the filtered share of
					// the ledger account is counted, e.g. a 1000 split with 400 on csId merges to
					// 400, while other accounts keep their full amounts; if both filters are set,
					// both shares are added.
					for (i = 0; i < vou.aSplit.Count; i++) {
						if (vou.aSplit[i].aSplit.entryType == EntryType.Generic) {
							if (!dict.ContainsKey(vou.aSplit[i].aSplit.acc)) {
								dict[vou.aSplit[i].aSplit.acc] = new aSplitInfo();
								dict[vou.aSplit[i].aSplit.acc].SetDefaults();
								dict[vou.aSplit[i].aSplit.acc].id = Guid.NewGuid();
								dict[vou.aSplit[i].aSplit.acc].acc = vou.aSplit[i].aSplit.acc;
								conEntrys.Add(dict[vou.aSplit[i].aSplit.acc]);
							}
							if (csId != Guid.Empty || csGrpId != Guid.Empty) {
								if (vou.aSplit[i].aSplit.acc == accId) {
									if (csId != Guid.Empty)	dict[vou.aSplit[i].aSplit.acc].Amount += GetCCSplitAmt(vou.aSplit[i], csId);
									if (csGrpId != Guid.Empty) dict[vou.aSplit[i].aSplit.acc].Amount += GetCCGrpSplitAmt(vou.aSplit[i], csGrpId);
								} else
									dict[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
							} else
								dict[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
						}
					}

					// SP splits are merged in a second pass, so accounts first seen here follow
					// all Generic accounts in conEntrys; this order decides oppAcc and the line
					// order of multi-line records.
					for (i = 0; i < vou.aSplit.Count; i++) {
						if (vou.aSplit[i].aSplit.entryType == EntryType.SP) {
							if (!dict.ContainsKey(vou.aSplit[i].aSplit.acc)) {
								dict[vou.aSplit[i].aSplit.acc] = new aSplitInfo();
								dict[vou.aSplit[i].aSplit.acc].SetDefaults();
								dict[vou.aSplit[i].aSplit.acc].id = Guid.NewGuid();
								dict[vou.aSplit[i].aSplit.acc].acc = vou.aSplit[i].aSplit.acc;
								conEntrys.Add(dict[vou.aSplit[i].aSplit.acc]);
							}
							if (csId != Guid.Empty || csGrpId != Guid.Empty) {
								if (vou.aSplit[i].aSplit.acc == accId) {
									if (csId != Guid.Empty) dict[vou.aSplit[i].aSplit.acc].Amount += GetCCSplitAmt(vou.aSplit[i], csId);
									if (csGrpId != Guid.Empty)
										dict[vou.aSplit[i].aSplit.acc].Amount += GetCCGrpSplitAmt(vou.aSplit[i], csGrpId);
								} else
									dict[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
							} else
								dict[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
						}
					}

					// Tax splits are merged last, with the same rules.
					for (i = 0; i < vou.aSplit.Count; i++) {
						if (vou.aSplit[i].aSplit.entryType == EntryType.Tax) {
							if (!dict.ContainsKey(vou.aSplit[i].aSplit.acc)) {
								dict[vou.aSplit[i].aSplit.acc] = new aSplitInfo();
								dict[vou.aSplit[i].aSplit.acc].SetDefaults();
								dict[vou.aSplit[i].aSplit.acc].id = Guid.NewGuid();
								dict[vou.aSplit[i].aSplit.acc].acc = vou.aSplit[i].aSplit.acc;
								conEntrys.Add(dict[vou.aSplit[i].aSplit.acc]);
							}
							if (csId != Guid.Empty || csGrpId != Guid.Empty) {
								if (vou.aSplit[i].aSplit.acc == accId) {
									if (csId != Guid.Empty) dict[vou.aSplit[i].aSplit.acc].Amount += GetCCSplitAmt(vou.aSplit[i], csId);
									if (csGrpId != Guid.Empty) dict[vou.aSplit[i].aSplit.acc].Amount += GetCCGrpSplitAmt(vou.aSplit[i], csGrpId);
								} else
									dict[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
							} else
								dict[vou.aSplit[i].aSplit.acc].Amount += vou.aSplit[i].aSplit.Amount;
						}
					}
					
					// Skips the voucher when none of its Generic, SP or Tax splits is on the
					// ledger account; other entry types are not merged.
					if (!dict.ContainsKey(accId))
						continue;
					conEntry = dict[accId];

					// Counts accounts on the opposite side: positive entries if the ledger amount
					// is negative, otherwise negative ones (a zero ledger amount counts as
					// non-negative); oppAcc is the first one found. E.g. ledger -500 with A +300
					// and B +200 gives nOpp 2 and oppAcc A.
					int nOpp = 0;
					Guid oppAcc = Guid.Empty;
					foreach (aSplitInfo split in conEntrys) {
						if (conEntry.Amount < 0) {
							if (split.Amount > 0) {
								if (oppAcc == Guid.Empty)
									oppAcc = split.acc;
								nOpp++;
							}
						} else {
							if (split.Amount < 0) {
								if (oppAcc == Guid.Empty)
									oppAcc = split.acc;
								nOpp++;
							}
						}
					}


					// The balance is shown on every voucher when ShowAllBal is set, otherwise only
					// on the voucher the loop reports as the last of its day.
					bool ShowAllBals = ShowAllBal || fdr.IsLastVouhcerForDay();
					
					if (data.optVals["mode"] == "det") {
						// For sale and purchase kinds: if the first split is the ledger account,
						// more than two splits give a multi-line record and otherwise one line
						// naming oppAcc; if it is not, one line names the first split's account.
						if (VouDef.def[vou.hdr.type].kind == VouKind.sale || VouDef.def[vou.hdr.type].kind == VouKind.purc) {
							if (conEntry != null && data.CanWriteVoucher(vou.hdr)) { 
								data.BeginRec();
								if (vou.aSplit[0].aSplit.acc == accInfo.id) {
									if (vou.aSplit.Count > 2)
										WriteMultiLineRecord(data, vou, ShowAllBals, conEntrys, accInfo.id, csId == Guid.Empty && csGrpId == Guid.Empty);
									else
										WriteDetailedRecord(data, vou, ShowAllBals, oppAcc, conEntry.Amount, null, false);
								} else
									WriteDetailedRecord(data, vou, ShowAllBals, vou.aSplit[0].aSplit.acc, conEntry.Amount, null, false);
								data.EndRec();
							}
						} else {
							// For other kinds, exactly one opposite account gives a single line;
							// zero or several give a multi-line record.
							if (data.CanWriteVoucher(vou.hdr)) {
								data.BeginRec();
								if (nOpp == 1)
									WriteDetailedRecord(data, vou, ShowAllBals, oppAcc, conEntry.Amount, null, false);
								else 
									WriteMultiLineRecord(data, vou, ShowAllBals, conEntrys, accInfo.id, csId == Guid.Empty && csGrpId == Guid.Empty);
								data.EndRec();
							}
						}
					} else {
						// Compact mode always writes one line naming oppAcc, which stays
						// Guid.Empty when no split is on the opposite side.
						if (data.CanWriteVoucher(vou.hdr)) {
							data.BeginRec();
							WriteDetailedRecord(data, vou, ShowAllBals, oppAcc, conEntry.Amount, null, false);
							data.EndRec();
						}
					}
				}
			}
		}

		/// <summary>
		/// Sums the cost-split amounts whose definition's parent is under csGrpId; returns 0 if
		/// none match.
		/// </summary>
		private static decimal GetCCGrpSplitAmt(CashedASplitInfo split, Guid csGrpId) {
			decimal amt = 0;
			
			foreach (cSplitInfo cs in split.cSplit.cSplit) {
				if (OLManager.csGroups.IsUnder(OLManager.csDefs.GetParent(cs.csId), csGrpId))
					amt += cs.Amount;
			}

			return amt;
		}
		
		/// <summary>
		/// Sums the cost-split amounts whose csId matches exactly; returns 0 if none match.
		/// </summary>
		private static decimal GetCCSplitAmt(CashedASplitInfo split, Guid csId) {
			decimal amt = 0;

			foreach (cSplitInfo cs in split.cSplit.cSplit) {
				if (cs.csId == csId)
					 amt += cs.Amount;
			}
			
			return amt;
		}
		
		/// <summary>
		/// The column order here must match the index order assigned in InitData.
		/// </summary>
		private static brColumnLayout colsAccVou = new brColumnLayout("AccVou", new List<ColDef>(
			new ColDef[] {	new ColDef(new BrColId(new Guid("21224885-28a8-4a85-afa3-ef6285746bc1")), "VouId", ColumnType.CT_GUID, columnFlags.HasId | columnFlags.Internal),
				new ColDef(new BrColId(new Guid("c192f1f0-a9a2-4fdb-b09a-42048bd2efb5")), "vid", ColumnType.CT_GUID, columnFlags.Internal, new ColCFSrcDef{name="Voucher", type=CFSrcType.vouchers, vouType = -1}, AttrSrcType.vouchers), 
				new ColDef(new BrColId(new Guid("ac770e7d-3fbe-40cb-9f14-be912471f60f")), "Date", ColumnType.CT_DATE),
				new ColDef(new BrColId(new Guid("1136a47b-be8d-40a5-916f-5c3dd36fb470")), "Voucher Number", ColumnType.CT_STRING, 25),
				new ColDef(new BrColId(new Guid("e7503e48-377d-4515-bedc-cf4b64cc46d1")), "Party's Voucher Number", ColumnType.CT_STRING, 25),
				new ColDef(new BrColId(new Guid("016eb3b1-0aa2-4561-a7cd-e0d6b4902f34")), "Type", ColumnType.CT_VOUTYPE), 
				new ColDef(new BrColId(new Guid("1eb2355c-32f0-4f93-8172-7601cb98ef0c")), "Custom Vou Name", ColumnType.CT_CUSVTYPE), 
				new ColDef(new BrColId(new Guid("3539b27a-7a4f-4e4b-8325-f1f0d19cb300")), "Account", ColumnType.CT_ACCOUNT, new ColCFSrcDef{name="Account", type=CFSrcType.accounts}, AttrSrcType.accounts), 
				new ColDef(new BrColId(new Guid("9415edb0-6d50-45b3-a1e9-245ca2b6c38b")), "Amount", ColumnType.CT_SAMT),
				new ColDef(new BrColId(new Guid("6ab6b9f1-9f17-46e3-8f67-a8ac4cda17a1")), "Balance", ColumnType.CT_SAMT, columnFlags.NoTotals), 
				new ColDef(new BrColId(new Guid("a3fe1624-9846-4ace-951f-c16dc77e50b8")), "Remark", ColumnType.CT_STRING, 250), 
				new ColDef(new BrColId(new Guid("cc6ff6ed-ee27-49b4-a70d-57d0be8981fb")), "Reference", ColumnType.CT_STRING, 30), 
				new ColDef(new BrColId(new Guid("3e0e674c-9b8a-4505-869a-cf8acdd26c44")), "Created On", ColumnType.CT_DATETIME)
			}
		));
	}

	
	static class AccLedgerMult {
		static public int version = 1;
		static public BroserOptDef[] options = new BroserOptDef[] { 
			new BroserOptDef { id = "mode", defval = "compact", vals = new List<BroserOptVal> {
				new BroserOptVal { title = "Compact Mode", val="compact"}, new BroserOptVal { title = "Detailed Mode", val = "det" }				
			}},
			new BroserOptDef { id = "deadacc", defval = "hide", vals = new List<BroserOptVal> {
				new BroserOptVal { title = "Ignore Dead Accounts", val="hide"}, new BroserOptVal { title = "Include Ledgers of Dead Accounts", val = "show" }				
			}},
			new BroserOptDef { id = "bal", defval = "all", vals = new List<BroserOptVal> {
				new BroserOptVal { title = "Show Balance for Every Voucher", val="all"}, new BroserOptVal { title = "Show Balance for Last Voucher of the Date", val = "eod" }				
			}}
		};
		static public SelectionCriteria accListSC = SelectionCriteria.all;

		public static string[] GetAdditionalSteps(LoadedBrowser data) {
			return new string[] { "Finding dead account" };
		}

		/// <summary>
		/// The trial balance is computed before the loop that reads each account's cmpt_op, cmpt_dr
		/// and cmpt_cr; a null accList leaves an initialised, empty report.
		/// </summary>
		public static void Generate(LoadedBrowser data) {
			OLManager.Accounts.ComputeTrialBalance(data.prms.dr, data.prog);
			AccLedHelper.InitData(data, true);
			
			if (data.prms.accList == null)
				return;

			// Accounts come out in AccountsLoop order, not in accList order; each is checked
			// against the list by a linear scan.
			using (AccountsLoop loop = new AccountsLoop()) {
				while (loop.Read()) {
					if (!IsIdInList(loop.Id, data.prms.accList))
						continue;				
	
					Guid accId = loop.Id;
					AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(accId);

					// With "hide", an account whose opening, debit and credit figures are all zero
					// gets no section.
					if (data.optVals["deadacc"] == "hide" && acc.cmpt_op == 0 && acc.cmpt_dr == 0 && acc.cmpt_cr == 0)
						continue;
					
					// Each account's section starts with a blank line and a grouping heading
					// naming the account.
					data.SkipLine();
					data.BeginRec();
					data.BeginLine();
					data.SetAttribute(BrAttrIds.HasGrouping);
					data.SetLineLookupString("Ledger for Account \'" + acc.name + "\'");
					data.EndLine();
					data.EndRec();
					
					AccLedHelper.GenerateLedgerFast(data, accId, Guid.Empty, Guid.Empty, data.optVals["bal"] == "all");

					// Totals are flushed and reset after each account, so each section shows its
					// own totals.
					data.DumpAndReasetTotals();
				}
			}
		}


		static private bool IsIdInList(Guid guid, List<Guid> list) {
			foreach (Guid g in list) {
				if (g == guid)
					return true;
			}

			return false;
		}

		public static brDrillInAction DrillIn(LoadedBrowser data) {
			brDrillInAction res = vouListHelper.DrillIn(data);
			return res;
		}

		public static brPreviewObject GetPreview(LoadedBrowser data) {
			return vouListHelper.GetPreview(data);
		}


	}
	
	static class AccLedger {
		static public int version = 1;
		static public BroserOptDef[] options = new BroserOptDef[] { 
			new BroserOptDef { id = "mode", defval = "det", vals = new List<BroserOptVal> {
				new BroserOptVal { title = "Detailed Mode", val="det"}, new BroserOptVal { title = "Compact Mode", help="Show single line for every voucher.", val = "compact" }				
			}},
			new BroserOptDef { id = "bal", defval = "all", vals = new List<BroserOptVal> {
				new BroserOptVal { title = "Show Balance for Every Voucher", val="all"}, new BroserOptVal { title = "Show Balance for Last Voucher of the Date", val = "eod" }				
			}}
		};
		static public SelectionCriteria accIdSC = SelectionCriteria.all;

		public static void Generate(LoadedBrowser data) {
			// When the account is not found the title is left unset, but the ledger is still
			// generated for data.prms.accId.
			AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
			AccLedHelper.InitData(data, false);
			if (acc != null)
				data.title = "Ledger for \'" + acc.name + "\'";
			AccLedHelper.GenerateLedgerFast(data, data.prms.accId, Guid.Empty, Guid.Empty, data.optVals["bal"] == "all");
		}

		public static brDrillInAction DrillIn(LoadedBrowser data) {
			brDrillInAction res = vouListHelper.DrillIn(data);
			// An edit-account drill-in is pointed at this report's account.
			if (res.type == brDrillInActionType.editacc)
				res.id = data.prms.accId;
			return res;
		}

		public static brPreviewObject GetPreview(LoadedBrowser data) {
			return vouListHelper.GetPreview(data);
		}

		
	}
	#endregion

	#region op batches

	static class OpBatches {
		static public int version = 1;

		static brColumnLayout cols = new brColumnLayout("opbatches", new List<ColDef> {
			new ColDef(new BrColId(new Guid("339900a5-9d63-4aec-9079-66ba3a6e56b6")), "Item", ColumnType.CT_ITEM, new ColCFSrcDef {name="Item", type=CFSrcType.items}, AttrSrcType.items), 
			new ColDef(new BrColId(new Guid("1136a47b-be8d-40a5-916f-5c3dd36fb470")), "Name", ColumnType.CT_STRING, 60), 
			new ColDef(new BrColId(new Guid("ac770e7d-3fbe-40cb-9f14-be912471f60f")), "Mfg. Date", ColumnType.CT_DATE),
			new ColDef(new BrColId(new Guid("ac770e7d-3fbe-40cb-9f14-be912471f60f")), "Exp. Date", ColumnType.CT_DATE),
			new ColDef(new BrColId(new Guid("0810f2ac-fccf-4032-9c3d-802f70874f90")), "Available Qty", ColumnType.CT_SQTY)
		});
		
		/// <summary>
		/// Lists open batches, one single-line record per row; the Write calls fill cells in column
		/// order, so their order must match cols.
		/// </summary>
		public static void Generate(LoadedBrowser data)	{
			LoadedBrInitParams initPrms = new LoadedBrInitParams();
			initPrms.colDef = cols;
			initPrms.isVouList = true;
			initPrms.hasCheckboxes = true;
			initPrms.entryName = "Batch";
			
			data.Init(initPrms);

			data.title = "Open Batches";


			using (OpenBatchLoop fdr = new OpenBatchLoop()) {
				while (fdr.Read()) {
					data.BeginRec();
					data.BeginLine();

					data.Write(fdr.Item);
					data.Write(fdr.Name);
					data.Write(fdr.MfgDate);
					data.Write(fdr.ExpDate);
					data.Write(fdr.Qty);

					data.EndLine();
					data.EndRec();
				}
			}

		}
	}
	


	#endregion

	#endregion
}
