/*
 * Keeps an in-memory cache of account records read from tblAccount, serves it to grids and lookups
 * through a filtered view, and writes edits back with formatted SQL statements. Voucher amounts
 * are posted into and removed from daily and monthly transaction tables, keyed by date, account
 * and cost-split id, and balance queries read those tables back over chunked date ranges. The
 * balance sheet, profit and loss, receipts and payments, trial balance, cash flow, ledger abstract
 * and depreciation figures are built on those balances. Most of these reports first fill the
 * scratch fields cmpt_op, cmpt_dr, cmpt_cr and cmpt_amt on the cached AccountInfo objects, then
 * wrap GroupTree objects into BSPLEnty lists. CacheList must run before the other members, because
 * it creates list, visibleList and idlookup; Enable or EnableAll then chooses the rows the grid
 * shows.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Globalization;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.Core.UIProvider;
using GARTEVEX.Core.Browsers;

namespace GARTEVEX.Core.ObjList
{
	/// <summary>
	/// This is the AccountList class.
	/// </summary>
	public class AccountList : IObjList, IGridData
	{
		/// <summary>
		/// Selects the 29 columns in a fixed order. Every reader method in this class reads them by
		/// position, rs[0] (name) through rs[28] (taxCat). This list, readListSQL, addSQL, fldInfo
		/// and the reader casts must therefore stay in the same order. A change to one without the
		/// others shifts every later field or fails a cast.
		/// </summary>
		public const string getItemSQL = "select name, id, deleted, inactive, descr, createdon, createdby, editon, editdby, openingbalance, voucount, parent, prList, note, trackBills, lockdate, deprpercYear, deprpercHalfYear, creditperiod, noInheritCsSplit, prName, distType, gstApplicable, hsnSac, partyType, isService, distTarget, isECom, taxCat from tblAccount where id='{0}'";
		/// <summary>
		/// The with(nolock) hint is a SQL Server table hint that reads without taking shared locks,
		/// so rows from uncommitted work can be seen. CacheList appends its own order by clause to
		/// this text.
		/// </summary>
		public const string readListSQL = "select name, id, deleted, inactive, descr, createdon, createdby, editon, editdby, openingbalance, voucount, parent, prList, note, trackBills, lockdate, deprpercYear, deprpercHalfYear, creditperiod, noInheritCsSplit, prName, distType, gstApplicable, hsnSac, partyType, isService, distTarget, isECom, taxCat from tblAccount with(nolock)";
		/// <summary>
		/// Same column list as readListSQL, but without the locking hint, so the default locking
		/// behaviour applies.
		/// </summary>
		public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, createdon, createdby, editon, editdby, openingbalance, voucount, parent, prList, note, trackBills, lockdate, deprpercYear, deprpercHalfYear, creditperiod, noInheritCsSplit, prName, distType, gstApplicable, hsnSac, partyType, isService, distTarget, isECom, taxCat from tblAccount";
		/// <summary>
		/// Uses the same placeholder numbers as addSQL, with {1} (the id) moved into the where
		/// clause. This lets UpdateDatabaseRecord pass its arguments in exactly the order the
		/// inserts use. Text, date and id placeholders sit inside quotes, while flags and numbers
		/// do not. Callers double single quotes in text values before formatting.
		/// </summary>
		private const string updateSQL = "update tblAccount set name='{0}', deleted={2}, inactive={3}, descr='{4}', createdon='{5}', createdby='{6}', editon='{7}', editdby='{8}', openingbalance={9}, voucount={10}, parent='{11}', prList='{12}', note='{13}', trackBills={14}, lockdate='{15}', deprpercYear={16}, deprpercHalfYear={17}, creditperiod={18}, noInheritCsSplit={19}, prName='{20}', distType={21}, gstApplicable={22}, hsnSac='{23}', partyType={24}, isService={25}, distTarget={26}, isECom={27}, taxCat='{28}' where id='{1}'";
		/// <summary>
		/// Placeholders {0} to {28} follow the column list one to one. The three gcAdd variants and
		/// gcAddToDB all format this string with identical argument lists.
		/// </summary>
		private const string addSQL = "insert into tblAccount (name, id, deleted, inactive, descr, createdon, createdby, editon, editdby, openingbalance, voucount, parent, prList, note, trackBills, lockdate, deprpercYear, deprpercHalfYear, creditperiod, noInheritCsSplit, prName, distType, gstApplicable, hsnSac, partyType, isService, distTarget, isECom, taxCat) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', '{6}', '{7}', '{8}', {9}, {10}, '{11}', '{12}', '{13}', {14}, '{15}', {16}, {17}, {18}, {19}, '{20}', {21}, {22}, '{23}', {24}, {25}, {26}, {27}, '{28}')";

		/// <summary>
		/// Fixed id of the built-in profit and loss account. CreateBuiltinAccount stores the
		/// account under this id, and IsInternal recognises it by comparing against it.
		/// </summary>
		public static Guid PDA_PANDL = new Guid("AD273107-49F8-42ce-BA95-568CA72BDCEC");


		/// <summary>
		/// Custom-field values used by GetCusCellData and CompareCustomColumns. Nothing in this
		/// class assigns it, so it must be set from outside before custom columns are shown or
		/// sorted.
		/// </summary>
		public CusFldDataBuffer cfBuffer;

		/// <summary>
		/// Root groups that make up the balance sheet. Each group whose tree holds a nonzero
		/// computed amount becomes one entry: it goes on the liabilities list when the root total
		/// is negative and on the assets list otherwise.
		/// </summary>
		static public Guid[] BSGroupList = new Guid[] 
			{
				GroupList.PDG_BRANCH, GroupList.PDG_CAP, GroupList.PDG_FASS, GroupList.PDG_INVEST, GroupList.PDG_LONES,
					GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_SUSPENCE, GroupList.PDG_MISC_EXP
			};


		/// <summary>
		/// Trading groups first, then the profit and loss groups, then the balance sheet roots.
		/// ComputeRctPymt walks all of them, so any counter-account of a cash or bank voucher can
		/// surface under its own root.
		/// </summary>
		static public Guid[] AllRootGroupList = new Guid[] 
			{
				GroupList.PDG_PURCHASE, GroupList.PDG_SALE, GroupList.PDG_DIRECT_EXP, GroupList.PDG_DIRECT_INC, GroupList.PDG_INDIRECT_EXP,
					GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_OTHRREV, GroupList.PDG_BRANCH, GroupList.PDG_CAP, GroupList.PDG_FASS, 
					GroupList.PDG_INVEST, GroupList.PDG_LONES, GroupList.PDG_CASS, GroupList.PDG_CLIB, GroupList.PDG_SUSPENCE, GroupList.PDG_MISC_EXP
			};

		/// <summary>
		/// Groups for the upper, trading part of the profit and loss statement. They are placed
		/// next to the opening and closing stock rows.
		/// </summary>
		static public Guid[] TredinGroupList = new Guid[] 
			{
				GroupList.PDG_PURCHASE, GroupList.PDG_SALE, GroupList.PDG_DIRECT_EXP, GroupList.PDG_DIRECT_INC,
			};

		/// <summary>
		/// Groups for the lower part of the statement. Their totals are added to the gross result
		/// carried down from the trading part.
		/// </summary>
		static public Guid[] PandLGroupList = new Guid[] 
			{
				GroupList.PDG_INDIRECT_EXP, GroupList.PDG_INDIRECT_INCOME, GroupList.PDG_OTHRREV
			};


		/// <summary>
		/// Every non-deleted cached account. The order comes from CacheList (inactive flag, then
		/// name); accounts added later are appended at the end. idlookup maps ids to these same
		/// objects. visibleList holds the subset the grid shows, and all grid row numbers index
		/// into visibleList, not into list.
		/// </summary>
		private List<AccountInfo> list;
		private List<AccountInfo> visibleList;
		private Dictionary<Guid, AccountInfo> idlookup;
		/// <summary>
		/// Custom column definitions set by SetLlc. A grid column index of cols.Count or more maps
		/// into this list after subtracting cols.Count.
		/// </summary>
		List<LccDef> lcc;

		/// <summary>
		/// Custom columns carry no attribute bits of their own, so this always contributes 0 to
		/// GetCellAttrib.
		/// </summary>
		int GetCusCellAttrib(int row, int col)
		{
			return 0;
		}
		/// <summary>
		/// Maps a grid column beyond the fixed ones to its custom definition. For example, with the
		/// seven fixed columns, col 9 reads lcc[2] for the account in visible row row. For fixed
		/// columns it returns null, which is how GetCellData knows to fall back to GetDefCellData.
		/// </summary>
		object GetCusCellData(int row, int col)
		{
			if(col >= cols.Count)
			{
				return cfBuffer.Get(visibleList[row].id, lcc[col - cols.Count].id);
			}
			return null;
		}

		/// <summary>
		/// Sorting on a custom column is passed straight to cfBuffer, which compares the two
		/// accounts' stored values for that column.
		/// </summary>
		public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
		{
			return cfBuffer.Compare(nCusCol, id1, id2, isDescending);
		}

		/// <summary>
		/// Counts the full cached list, including rows the current filter hides; GetVisibleCount
		/// gives the filtered count.
		/// </summary>
		public int GetCount()
		{
			return list.Count;
		}


		/// <summary>
		/// Only the built-in profit and loss account counts here. CanDelete and CanEdit also ask
		/// GSTData about its own internal accounts.
		/// </summary>
		public bool IsInternal(Guid id)
		{
			if(id == PDA_PANDL) return true;
			return false;
		}

		/// <summary>
		/// Background-worker handler. The argument must be an IdCount, and the voucher count is
		/// written back into that same object, so the caller reads the result from the object it
		/// passed in.
		/// </summary>
		static public void CheckUsage(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			IdCount cnt = (IdCount) e.Argument;
			cnt.count = DataBase.IntQuery(HCSQL.GetVouCountForAccount(cnt.id));
		}

		/// <summary>
		/// Runs CheckUsage through eng.BGProc as a single step titled "Inspecting Data". CanDelete
		/// reads idCnt.count as soon as this call returns.
		/// </summary>
		static public void GetUsage(IdCount idCnt)
		{
			string title = "Inspecting Data";
			string[] steps = new string[]{"Inspecting Data"};
			eng.BGProc(title, steps, idCnt, CheckUsage, false);
		}
		/// <summary>
		/// The checks run in a fixed order: internal account, voucher usage, nonzero opening
		/// balance, then a lock date other than DataBase.MinDate. The first check that fails shows
		/// its message (only when ShowError is set) and returns false. The usage check costs a
		/// database query, so it runs only after the cheap internal check has passed.
		/// </summary>
		public bool CanDelete(Guid id, bool ShowError)
		{
			AccountInfo info = (AccountInfo) gcGet(id);
			IdCount idCnt = new IdCount(id);
			
			if(IsInternal(id) || GSTData.IsInternalAccount(info))
			{
				if(ShowError)
				{
					UIProvider.ShowMessage("e_no_del_internal", "account", info.name);
				}
				return false;
			}
			GetUsage(idCnt);
			if(idCnt.count != 0)
			{
				if(ShowError)
				{
					UIProvider.ShowMessage("e_no_del_voucount", "account", info.name);
				}
				return false;
			}
			if(info.openingbalance != 0)
			{
				if(ShowError)
				{
					UIProvider.ShowMessage("e_no_del_opbal", "account", info.name);
				}
				return false;
			}
			if(info.lockdate != DataBase.MinDate)
			{
				if(ShowError)
				{
					UIProvider.ShowMessage("e_no_del_locked", "account", info.name);
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// The answer depends only on the account's parent group. An id that is not found gives
		/// Guid.Empty as the group through GetParent.
		/// </summary>
		internal bool CanApplyGSTTaxes(Guid acc)
		{
			return OLManager.Groups.CanApplyGSTTaxes(GetParent(acc));
		}

		/// <summary>
		/// The MinDate start value is replaced by whatever the date query returns for the range and
		/// account.
		/// </summary>
		public DateTime VouchersEnteredUpto(dateRange dr, Guid acc)
		{
			DateTime ret = DataBase.MinDate;

			ret = DataBase.DateQuery(HCSQL.VouEnteredUpto(dr.From, dr.To, acc));
			return ret;
		}

		/// <summary>
		/// Unlike CanDelete, there is no flag to suppress the message: a refusal always shows it.
		/// </summary>
		public bool CanEdit(Guid id)
		{
			AccountInfo info = (AccountInfo) gcGet(id);
			
			if(IsInternal(id) || GSTData.IsInternalAccount(info))
			{
				UIProvider.ShowMessage("e_no_edit_internal", "account", info.name);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns an empty string for Guid.Empty and "&lt;&lt;ERROR&gt;&gt;" for an id that cannot
		/// be found. The print name is used only when the user setting usePrintName is on and
		/// prName is not blank. For example, an account with name "Cash" and prName "  " shows
		/// "Cash" even with the setting on.
		/// </summary>
		public string GetNameForBrowser(Guid id)
		{
			if(id == Guid.Empty) return "";
			AccountInfo info = (AccountInfo) gcGet(id);
			if(info == null) return "<<ERROR>>";
			if(!UserConfigManager.config.usePrintName) return info.name;
			if(info.prName.Trim() == "") return info.name;
			return info.prName;
		}

		/// <summary>
		/// Falls back to name when prName is empty or whitespace, whatever the user setting is.
		/// </summary>
		public string GetPrintName(AccountInfo info)
		{
			if(info.prName.Trim() == "") return info.name;
			return info.prName;
		}

		/// <summary>
		/// Zeroes the four scratch fields on every cached account. visibleList holds the same
		/// objects, so it sees the zeroes too. Reports that accumulate with += or -= call this
		/// first, so totals from an earlier report do not carry over.
		/// </summary>
		public void ResetComputedAmounts()
		{
			for(int i = 0; i < list.Count; i++)
			{
				list[i].cmpt_op = 0;
				list[i].cmpt_dr = 0;
				list[i].cmpt_cr = 0;
				list[i].cmpt_amt = 0;
			}

		}


		/// <summary>
		/// Rebuilds visibleList from list according to sc.type. Only scType.all looks at
		/// ShowInactive; every other filter can include inactive accounts. A type not handled below
		/// leaves visibleList as it was.
		/// </summary>
		public void Enable(SelectionCriteria sc)
		{
			if(sc.type == scType.all)
			{
				EnableAll(sc.ShowInactive);
				return;
			}
			switch(sc.type)
			{
				// Builds a set from the cash, bank and bank overdraft groups through
				// GetParentList. It then keeps accounts whose direct parent is in that set.
				case scType.cash_bank:
					GroupSet gs = new GroupSet();
					gs.Add(GroupList.PDG_CASH);
					gs.Add(GroupList.PDG_BANK);
					gs.Add(GroupList.PDG_BANKODACC);
					HashSet<Guid> grps = OLManager.Groups.GetParentList(gs);
					visibleList = new List<AccountInfo>();

					for(int i = 0; i < list.Count; i++)
					{
						if(grps.Contains(list[i].parent))
						{
							visibleList.Add(list[i]);
						}
					}
					break;
				// Each account's parent group carries per-voucher-type visibility flags. The party
				// flag for sc.vouType decides whether the account is offered as the party.
				case scType.party_entry:
					visibleList = new List<AccountInfo>();
					
					for(int i = 0; i < list.Count; i++)
					{
						if(OLManager.Groups.attribs[list[i].parent].vouVisibility.party[sc.vouType])
						{
							visibleList.Add(list[i]);
						}
					}
					break;
				// Keeps accounts whose group allows them either as a sundry line or as a sale or
				// purchase line for this voucher type.
				case scType.sp_sundry_entry:
					visibleList = new List<AccountInfo>();
					for(int i = 0; i < list.Count; i++)
					{
						if(OLManager.Groups.attribs[list[i].parent].vouVisibility.sundry[sc.vouType] || OLManager.Groups.attribs[list[i].parent].vouVisibility.salePurc[sc.vouType])
						{
							visibleList.Add(list[i]);
						}
					}
					break;
				case scType.sundry_entry:
					visibleList = new List<AccountInfo>();
					for(int i = 0; i < list.Count; i++)
					{
						if(OLManager.Groups.attribs[list[i].parent].vouVisibility.sundry[sc.vouType])
						{
							visibleList.Add(list[i]);
						}
					}
					break;
				case scType.sp_entry:
					visibleList = new List<AccountInfo>();
					for(int i = 0; i < list.Count; i++)
					{
						if(OLManager.Groups.attribs[list[i].parent].vouVisibility.salePurc[sc.vouType])
						{
							visibleList.Add(list[i]);
						}
					}
					break;
				// Same membership test as cash_bank, but over the caller's group set in
				// sc.grplist.
				case scType.grplist:
					HashSet<Guid> hi = OLManager.Groups.GetParentList(sc.grplist);
					visibleList = new List<AccountInfo>();
					for(int i = 0; i < list.Count; i++)
					{
						if(hi.Contains(list[i].parent))
						{
							visibleList.Add(list[i]);
						}
					}
					break;
				// Four flag tables cover the cases. sc.isCr picks credit or debit, and sc.isFirst
				// picks the first split or the later ones. For example, a debit in a later split
				// checks drRest[sc.vouType].
				case scType.asplit:
					visibleList = new List<AccountInfo>();
					if(sc.isCr)
					{
						if(sc.isFirst)
						{
							for(int i = 0; i < list.Count; i++)
							{
								if(OLManager.Groups.attribs[list[i].parent].vouVisibility.crFirst[sc.vouType])
								{
									visibleList.Add(list[i]);
								}
							}
						}
						else
						{
							for(int i = 0; i < list.Count; i++)
							{
								if(OLManager.Groups.attribs[list[i].parent].vouVisibility.crRest[sc.vouType])
								{
									visibleList.Add(list[i]);
								}
							}
						}

					}
					else
					{
						if(sc.isFirst)
						{
							for(int i = 0; i < list.Count; i++)
							{
								if(OLManager.Groups.attribs[list[i].parent].vouVisibility.drFirst[sc.vouType])
								{
									visibleList.Add(list[i]);
								}
							}
						}
						else
						{
							for(int i = 0; i < list.Count; i++)
							{
								if(OLManager.Groups.attribs[list[i].parent].vouVisibility.drRest[sc.vouType])
								{
									visibleList.Add(list[i]);
								}
							}
						}
					}
					break;
				// Keeps exactly the accounts whose ids are in sc.idHash, in list order.
				case scType.obj_hash:
					visibleList = new List<AccountInfo>();
					for(int i = 0; i < list.Count; i++)
					{
						if(sc.idHash.Contains(list[i].id))
						{
							visibleList.Add(list[i]);
						}
					}
					break;
				// The inverse of obj_hash: it keeps every account whose id is not in sc.idHash.
				case scType.obj_hash_not:
					visibleList = new List<AccountInfo>();
					for(int i = 0; i < list.Count; i++)
					{
						if(!sc.idHash.Contains(list[i].id))
						{
							visibleList.Add(list[i]);
						}
					}
					break;

			}	
		}

		/// <summary>
		/// A negative amount is posted as a credit and a positive one as a debit. Each cost split
		/// first tries to add to the existing daily and monthly rows; when the update touches no
		/// row, a new row is inserted. The part not covered by the splits goes under Guid.Empty.
		/// Example: amount -100 with splits -60 and -30 credits 60 and 30 to their splits.
		/// allocated becomes -90, so the remainder is -100 - (-90) = -10, which credits 10 under
		/// Guid.Empty. The remainder is written even when it is zero.
		/// </summary>
		public void Post(DateTime FirstDay, DateTime date, Guid acc, decimal amount, CachedCSplit csplit)
		{
			decimal allocated = 0;
			Guid cs;
			decimal cAmt;
			int i;

			if(amount < 0)
			{
				for(i = 0; i < csplit.cSplit.Count; i++)
				{
					cs = csplit.cSplit[i].csId;
					cAmt = csplit.cSplit[i].Amount;
					
					// Credits are stored as positive numbers in the credit column, so the negative
					// split amount is negated before it is added.
					if(DataBase.NonQuery(HCSQL.DailyTranAddCrAcc(0 - cAmt, date, acc, cs)) == 0)
					{
						DataBase.NonQuery(HCSQL.InsertDailyTranAcc(date, acc, 0, 0 - cAmt, cs));
					}
					if(DataBase.NonQuery(HCSQL.MonthlyTranAddCrAcc(0 - cAmt, FirstDay, acc, cs)) == 0)
					{
						DataBase.NonQuery(HCSQL.InsertMonthlyTranAcc(FirstDay, acc, 0, 0 - cAmt, cs));
					}
					allocated += cAmt;
				}
				// The remainder pass reuses cs and cAmt. Guid.Empty marks the amount not assigned
				// to any cost split.
				cs = Guid.Empty;
				cAmt = amount - allocated;
				if(DataBase.NonQuery(HCSQL.DailyTranAddCrAcc(0 - cAmt, date, acc, cs)) == 0)
				{
					DataBase.NonQuery(HCSQL.InsertDailyTranAcc(date, acc, 0, 0 - cAmt, cs));
				}
				if(DataBase.NonQuery(HCSQL.MonthlyTranAddCrAcc(0 - cAmt, FirstDay, acc, cs)) == 0)
				{
					DataBase.NonQuery(HCSQL.InsertMonthlyTranAcc(FirstDay, acc, 0, 0 - cAmt, cs)); 
				}
			}
			else
			{
				// For debits the split amount is added as it is, and inserts put it in the debit
				// argument with 0 credit.
				for(i = 0; i < csplit.cSplit.Count; i++)
				{
					cs = csplit.cSplit[i].csId;
					cAmt = csplit.cSplit[i].Amount;
					
					if(DataBase.NonQuery(HCSQL.DailyTranAddDrAcc(cAmt, date, acc, cs)) == 0)
					{
						DataBase.NonQuery(HCSQL.InsertDailyTranAcc(date, acc, cAmt, 0, cs));
					}
					if(DataBase.NonQuery(HCSQL.MonthlyTranAddDrAcc(cAmt, FirstDay, acc, cs)) == 0)
					{
						DataBase.NonQuery(HCSQL.InsertMonthlyTranAcc(FirstDay, acc, cAmt, 0, cs));
					}
					allocated += cAmt;
				}
				cs = Guid.Empty;
				cAmt = amount - allocated;
				if(DataBase.NonQuery(HCSQL.DailyTranAddDrAcc(cAmt, date, acc, cs)) == 0)
				{
					DataBase.NonQuery(HCSQL.InsertDailyTranAcc(date, acc, cAmt, 0, cs));
				}
				if(DataBase.NonQuery(HCSQL.MonthlyTranAddDrAcc(cAmt, FirstDay, acc, cs)) == 0)
				{
					DataBase.NonQuery(HCSQL.InsertMonthlyTranAcc(FirstDay, acc, cAmt, 0, cs));
				}
			}
		}
		/// <summary>
		/// Reverses Post by adding the opposite of what Post added, over the same split and
		/// remainder logic. Example: undoing the -100 posting, split -60 adds -60 to the credit
		/// column and cancels the earlier 60. If a row no longer exists, a row with the negative
		/// amount is inserted instead.
		/// </summary>
		public void UnPost(DateTime FirstDay, DateTime date, Guid acc, decimal amount, CachedCSplit csplit)
		{
			decimal allocated = 0;
			Guid cs;
			decimal cAmt;
			int i;

			if(amount < 0)
			{
				for(i = 0; i < csplit.cSplit.Count; i++)
				{
					cs = csplit.cSplit[i].csId;
					cAmt = csplit.cSplit[i].Amount;
					
					if(DataBase.NonQuery(HCSQL.DailyTranAddCrAcc(cAmt, date, acc, cs)) == 0)
					{
						DataBase.NonQuery(HCSQL.InsertDailyTranAcc(date, acc, 0, cAmt, cs));
					}
					if(DataBase.NonQuery(HCSQL.MonthlyTranAddCrAcc(cAmt, FirstDay, acc, cs)) == 0)
					{
						DataBase.NonQuery(HCSQL.InsertMonthlyTranAcc(FirstDay, acc, 0, cAmt, cs));
					}
					allocated += cAmt;
				}
				cs = Guid.Empty;
				cAmt = amount - allocated;
				if(DataBase.NonQuery(HCSQL.DailyTranAddCrAcc(cAmt, date, acc, cs)) == 0)
				{
					DataBase.NonQuery(HCSQL.InsertDailyTranAcc(date, acc, 0, cAmt, cs));
				}
				if(DataBase.NonQuery(HCSQL.MonthlyTranAddCrAcc(cAmt, FirstDay, acc, cs)) == 0)
				{
					DataBase.NonQuery(HCSQL.InsertMonthlyTranAcc(FirstDay, acc, 0, cAmt, cs)); 
				}
			}
			else
			{
				// For positive amounts the split amount is subtracted from the debit column, the
				// mirror of Post's debit branch.
				for(i = 0; i < csplit.cSplit.Count; i++)
				{
					cs = csplit.cSplit[i].csId;
					cAmt = csplit.cSplit[i].Amount;
					if(DataBase.NonQuery(HCSQL.DailyTranAddDrAcc(0 - cAmt, date, acc, cs)) == 0)
					{
						DataBase.NonQuery(HCSQL.InsertDailyTranAcc(date, acc, 0 - cAmt, 0, cs));
					}
					if(DataBase.NonQuery(HCSQL.MonthlyTranAddDrAcc(0 - cAmt, FirstDay, acc, cs)) == 0)
					{
						DataBase.NonQuery(HCSQL.InsertMonthlyTranAcc(FirstDay, acc, 0 - cAmt, 0, cs));
					}
					allocated += cAmt;
				}
				cs = Guid.Empty;
				cAmt = amount - allocated;
				if(DataBase.NonQuery(HCSQL.DailyTranAddDrAcc(0 - cAmt, date, acc, cs)) == 0)
				{
					DataBase.NonQuery(HCSQL.InsertDailyTranAcc(date, acc, 0 - cAmt, 0, cs));
				}
				if(DataBase.NonQuery(HCSQL.MonthlyTranAddDrAcc(0 - cAmt, FirstDay, acc, cs)) == 0)
				{
					DataBase.NonQuery(HCSQL.InsertMonthlyTranAcc(FirstDay, acc, 0 - cAmt, 0, cs));
				}
			}
		}
		/// <summary>
		/// Creates the profit and loss account under PDA_PANDL rather than a fresh Guid, so
		/// IsInternal recognises it. It starts from defaults, uses the default price list and sits
		/// under the PDG_PANDL group.
		/// </summary>
		public void CreateBuiltinAccount()
		{
			AccountInfo info = new AccountInfo();
			info.SetDefaults();
			info.prList = plHeaderList.defaultPrListId;

			info.name = "Profit and Loss Account";
			info.parent = GroupList.PDG_PANDL;
			gcAdd(info, PDA_PANDL);
		}
		
		/// <summary>
		/// Computes the balance sheet as on date. Only group wise subtotals are present in the returned lists.
		/// If the totals for a group is zero, the group is not included in the balance sheet.
		/// </summary>
		public void ComputeBalanceSheet_slow(DateTime ason, AqProgress prog, bool PrevYearDet, bool keepRootGroups, out List<BSPLEnty> liablilities, out List<BSPLEnty> assets, bool cleanup)
		{
			// drange runs from the first day of the accounting year that contains ason up to ason.
			// py covers everything before that year, and tot covers everything up to ason. Revenue
			// and profit and loss accounts are split across py and drange, while all other
			// accounts use tot.
			List<Guid> stockAccs = GetAccountsUnder(GroupList.PDG_STOCK);
			dateRange py;
			dateRange tot;
			dateRange drange = new dateRange(Util.GetFirstDayInAccYear(Util.GetAccountingYear(ason)), ason);
			py = new dateRange(DataBase.MinDate, drange.From.AddDays(-1));
			tot = new dateRange(DataBase.MinDate, ason);
			int i;
			decimal cyAmt;
			decimal pyAmt;
			decimal dr;
			decimal cr;
			decimal op;
			decimal tOp = 0;

			decimal tPyDr = 0;
			decimal tPyAmt = 0;
			decimal tCyDr = 0;
			decimal tCyAmt = 0;
			AccountInfo accInfo;

			// The loop sums every opening balance into tOp. Accounts under PDG_REVENUE add their
			// pre-year balance to tPyDr and their current-year net to tCyAmt. Accounts under
			// PDG_PANDL add their pre-year balance to tCyDr and their current-year net to tPyAmt.
			// Every other account gets its cumulative balance to ason in cmpt_amt. Revenue and
			// profit and loss accounts get cmpt_dr and cmpt_cr for the year, but their cmpt_amt is
			// not set here.
			AccountsLoop loop = new AccountsLoop();
			while(loop.Read())
			{
				accInfo = (AccountInfo) gcGet(loop.Id);
				op = OLManager.Accounts.GetOpeningBalance(loop.Id);
				tOp += op;
				
				if(OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_REVENUE))
				{
					OLManager.Accounts.GetTransactions(loop.Id, py, out dr, out cr);
					pyAmt = op + dr - cr;

					OLManager.Accounts.GetTransactions(loop.Id, drange, out dr, out cr);
					accInfo.cmpt_op = 0;
					accInfo.cmpt_dr = dr;
					accInfo.cmpt_cr = cr;
					cyAmt = dr - cr;

					tPyDr += pyAmt;
					tCyAmt += cyAmt;
				}
				else if(OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_PANDL))
				{
					OLManager.Accounts.GetTransactions(loop.Id, py, out dr, out cr);
					pyAmt = op + dr - cr;

					OLManager.Accounts.GetTransactions(loop.Id, drange, out dr, out cr);
					accInfo.cmpt_op = 0;
					accInfo.cmpt_dr = dr;
					accInfo.cmpt_cr = cr;
					cyAmt = dr - cr;

					tCyDr += pyAmt;
					tPyAmt += cyAmt;
				}
				else
				{
					OLManager.Accounts.GetTransactions(loop.Id, tot, out dr, out cr);
					accInfo.cmpt_amt = op + dr - cr;

				}
			}

			//
			// Computed balance bheet entries
			// 
			liablilities = new List<BSPLEnty>();
			assets = new List<BSPLEnty>();
			GroupTree tree;
			BSPLEnty ent;

			// One entry per balance sheet root that still has a nonzero account after zero rows
			// are pruned. The sign of the root total picks the side.
			for(i = 0; i < BSGroupList.Length; i++)
			{
				tree = new GroupTree(BSGroupList[i]);
				if(tree.root.HasAccountWithNonZeroCmptAmount())
				{
					tree.root.RemoveEntriesWithZeroCmptAmount();
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.group;
					ent.tree = tree.root;
					ent.amount = tree.root.amt;
					if(tree.root.amt < 0) liablilities.Add(ent);
					else assets.Add(ent);
				}
			}
			// NetProfitCurrent is the revenue net for the year, adjusted by stock. The closing
			// stock at ason is subtracted and the stock held the day before the year began is
			// added. Example: a revenue net of -500, closing stock 200 and earlier stock 150 give
			// -500 - 200 + 150 = -550, a net credit.
			decimal NetProfitCurrent = tCyAmt - OLManager.StockBals.GetClosingBalance(stockAccs, drange.To) + OLManager.StockBals.GetClosingBalance(stockAccs, drange.From.AddDays(-1));
			// NetProfitPrev combines the revenue balances before the year, the stock change
			// between DataBase.MinDate and the day before the year, and the profit and loss
			// accounts' balances before the year. UnAdjustedBFLoss is the profit and loss
			// accounts' movement within the year, and the three add up to the amount carried over.
			decimal NetProfitPrev = tPyDr - OLManager.StockBals.GetClosingBalance(stockAccs, drange.From.AddDays(-1)) + OLManager.StockBals.GetClosingBalance(stockAccs, DataBase.MinDate) + tCyDr;
			decimal UnAdjustedBFLoss = tPyAmt;
			decimal UnAdjustedCarriedOver = NetProfitCurrent + NetProfitPrev + UnAdjustedBFLoss;

			bool showAsLoss;

			// A nonzero carried-over total decides the side by its sign alone. When it is exactly
			// zero, NetProfitCurrent decides: zero or negative takes the first branch. Example:
			// carried over 0 with NetProfitCurrent 0 goes the same way as carried over -550.
			if(UnAdjustedCarriedOver == 0)
			{
				if(NetProfitCurrent <= 0)
				{
					showAsLoss = true;
				}
				else
				{
					showAsLoss = false;
				}
			}
			else
			{
				if(UnAdjustedCarriedOver < 0)
				{
					showAsLoss = true;
				}
				else
				{
					showAsLoss = false;
				}
			}
			// A negative or tied carried-over total adds profit-type rows to the liabilities list;
			// the else branch adds loss-type rows to assets. The first row carries the combined
			// amount and the component rows are marked noTotals. The made row is always added,
			// while the previous and adjustment rows appear only when nonzero.
			if(showAsLoss)
			{
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.unadj_profit;
				ent.amount = UnAdjustedCarriedOver;
				liablilities.Add(ent);
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.made_profit;
				ent.amount = NetProfitCurrent;
				ent.noTotals = true;
				liablilities.Add(ent);
				if(NetProfitPrev != 0)
				{
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.prev_profit;
					ent.amount = NetProfitPrev;
					ent.noTotals = true;
					liablilities.Add(ent);
				}
				if(UnAdjustedBFLoss != 0)
				{
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.adj_profit;
					ent.amount = UnAdjustedBFLoss;
					ent.noTotals = true;
					liablilities.Add(ent);
				}
			}
			else
			{
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.unadj_loss;
				ent.amount = UnAdjustedCarriedOver;
				assets.Add(ent);
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.made_loss;
				ent.amount = NetProfitCurrent;
				ent.noTotals = true;
				assets.Add(ent);
				if(NetProfitPrev != 0)
				{
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.prev_loss;
					ent.amount = NetProfitPrev;
					ent.noTotals = true;
					assets.Add(ent);
				}
				if(UnAdjustedBFLoss != 0)
				{
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.adj_loss;
					ent.amount = UnAdjustedBFLoss;
					ent.noTotals = true;
					assets.Add(ent);
				}
			}
			// tOp is nonzero when the opening balances of all accounts do not net to zero. The
			// difference is shown negated. Example: openings summing to +40 give an opbaldiff
			// entry of -40 on the liabilities list.
			if(tOp != 0)
			{
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.opbaldiff;
				ent.amount = 0 - tOp;
				
				if(ent.amount < 0)
				{
					liablilities.Add(ent);
				}
				else
				{
					assets.Add(ent);
				}
			}

			//
			// See for previous year data if needed
			//
			if(PrevYearDet)
			{
				// Recurses once for the same date a year earlier. PrevYearDet is false, so the
				// recursion stops there. keepRootGroups is true and cleanup is false, so the
				// earlier lists keep every entry for MergeBSPLEntries to match.
				DateTime prevAson = ason.AddYears(-1);

				List<BSPLEnty> oldliablilities;
				List<BSPLEnty> oldassets;

				ComputeBalanceSheet_slow(prevAson, prog, false, true, out oldliablilities, out oldassets, false);
				
				MergeBSPLEntries(liablilities, assets, oldliablilities, oldassets);
			}
			
			// Cleanup runs after the merge, so entries already carry their prevYear amounts before
			// empty ones are removed.
			if(cleanup)
			{
				DumpBSPLList("left", liablilities);
				DumpBSPLList("right", assets);
				CleanupBLPLList(liablilities, keepRootGroups);
				CleanupBLPLList(assets, keepRootGroups);
				DumpBSPLList("left", liablilities);
				DumpBSPLList("right", assets);
			}
			
			DumpBSPLList("left", liablilities);
			DumpBSPLList("right", assets);
		}


		/// <summary>
		/// Gives the same result layout as ComputeBalanceSheet_slow. The difference is that
		/// transactions come from three drangTansactions objects built once per date range, instead
		/// of separate GetTransactions queries per account.
		/// </summary>
		public void ComputeBalanceSheet(DateTime ason, AqProgress prog, bool PrevYearDet, bool keepRootGroups, out List<BSPLEnty> liablilities, out List<BSPLEnty> assets, bool cleanup)
		{
			List<Guid> stockAccs = GetAccountsUnder(GroupList.PDG_STOCK);
			dateRange py;
			dateRange tot;
			dateRange drange = new dateRange(Util.GetFirstDayInAccYear(Util.GetAccountingYear(ason)), ason);
			py = new dateRange(DataBase.MinDate, drange.From.AddDays(-1));
			tot = new dateRange(DataBase.MinDate, ason);
			int i;
			decimal cyAmt;
			decimal pyAmt;
			decimal dramt;
			decimal cramt;
			decimal op;
			decimal tOp = 0;

			decimal tPyDr = 0;
			decimal tPyAmt = 0;
			decimal tCyDr = 0;
			decimal tCyAmt = 0;
			AccountInfo accInfo;

			// One object each for the pre-year range, the whole span to ason and the current year.
			// Each is then asked per account id for its debit and credit totals.
			drangTansactions pyTrans = new drangTansactions(py);
			drangTansactions amountTrans = new drangTansactions(tot);
			drangTansactions cyTrans = new drangTansactions(drange);

			// Copies the stock account ids into a set, so the per-account test in the loop is a
			// hash lookup rather than a list scan.
			HashSet<Guid> hssStocks = new HashSet<Guid>();
			foreach(Guid temp in stockAccs)
			{
				hssStocks.Add(temp);
			}
			AccountsLoop loop = new AccountsLoop();
			while(loop.Read())
			{
				accInfo = (AccountInfo) gcGet(loop.Id);
				op = OLManager.Accounts.GetOpeningBalance(loop.Id);
				tOp += op;
				
				if(OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_REVENUE))
				{
					pyAmt = op + pyTrans.GetDr(loop.Id) - pyTrans.GetCr(loop.Id);

					cramt = cyTrans.GetCr(loop.Id);
					dramt = cyTrans.GetDr(loop.Id);
					accInfo.cmpt_op =0;
					accInfo.cmpt_dr = dramt;
					accInfo.cmpt_cr = cramt;
					cyAmt = dramt - cramt;

					tPyDr += pyAmt;
					tCyAmt += cyAmt;
				}
				else if(OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_PANDL))
				{
					pyAmt = op + pyTrans.GetDr(loop.Id) - pyTrans.GetCr(loop.Id);

					dramt = cyTrans.GetDr(loop.Id);
					cramt =  cyTrans.GetCr(loop.Id);
					accInfo.cmpt_op = 0;
					accInfo.cmpt_dr = dramt;
					accInfo.cmpt_cr = cramt;
					cyAmt = dramt - cramt;

					tCyDr += pyAmt;
					tPyAmt += cyAmt;
				}
				else if(hssStocks.Contains(loop.Id))
				{
					accInfo.cmpt_amt = OLManager.StockBals.GetClosingBalance(loop.Id, tot.To);
				}
				else
				{
					dramt = amountTrans.GetDr(loop.Id);
					cramt = amountTrans.GetCr(loop.Id);
					accInfo.cmpt_amt = op + dramt - cramt;

				}
			}

			//
			// Computed balance bheet entries
			// 
			liablilities = new List<BSPLEnty>();
			assets = new List<BSPLEnty>();
			GroupTree tree;
			BSPLEnty ent;

			for(i = 0; i < BSGroupList.Length; i++)
			{
				tree = new GroupTree(BSGroupList[i]);
				if(tree.root.HasAccountWithNonZeroCmptAmount())
				{
					tree.root.RemoveEntriesWithZeroCmptAmount();
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.group;
					ent.tree = tree.root;
					ent.amount = tree.root.amt;
					if(tree.root.amt < 0) liablilities.Add(ent);
					else assets.Add(ent);
				}
			}
			decimal NetProfitCurrent = tCyAmt - OLManager.StockBals.GetClosingBalance(stockAccs, drange.To) + OLManager.StockBals.GetClosingBalance(stockAccs, drange.From.AddDays(-1));
			decimal NetProfitPrev = tPyDr - OLManager.StockBals.GetClosingBalance(stockAccs, drange.From.AddDays(-1)) + OLManager.StockBals.GetClosingBalance(stockAccs, DataBase.MinDate) + tCyDr;
			decimal UnAdjustedBFLoss = tPyAmt;
			decimal UnAdjustedCarriedOver = NetProfitCurrent + NetProfitPrev + UnAdjustedBFLoss;

			bool showAsLoss;

			if(UnAdjustedCarriedOver == 0)
			{
				if(NetProfitCurrent <= 0)
				{
					showAsLoss = true;
				}
				else
				{
					showAsLoss = false;
				}
			}
			else
			{
				if(UnAdjustedCarriedOver < 0)
				{
					showAsLoss = true;
				}
				else
				{
					showAsLoss = false;
				}
			}
			if(showAsLoss)
			{
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.unadj_profit;
				ent.amount = UnAdjustedCarriedOver;
				liablilities.Add(ent);
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.made_profit;
				ent.amount = NetProfitCurrent;
				ent.noTotals = true;
				liablilities.Add(ent);
				if(NetProfitPrev != 0)
				{
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.prev_profit;
					ent.amount = NetProfitPrev;
					ent.noTotals = true;
					liablilities.Add(ent);
				}
				if(UnAdjustedBFLoss != 0)
				{
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.adj_profit;
					ent.amount = UnAdjustedBFLoss;
					ent.noTotals = true;
					liablilities.Add(ent);
				}
			}
			else
			{
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.unadj_loss;
				ent.amount = UnAdjustedCarriedOver;
				assets.Add(ent);
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.made_loss;
				ent.amount = NetProfitCurrent;
				ent.noTotals = true;
				assets.Add(ent);
				if(NetProfitPrev != 0)
				{
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.prev_loss;
					ent.amount = NetProfitPrev;
					ent.noTotals = true;
					assets.Add(ent);
				}
				if(UnAdjustedBFLoss != 0)
				{
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.adj_loss;
					ent.amount = UnAdjustedBFLoss;
					ent.noTotals = true;
					assets.Add(ent);
				}
			}
			if(tOp != 0)
			{
				ent = new BSPLEnty();
				ent.type = BSPLEntryType.opbaldiff;
				ent.amount = 0 - tOp;
				
				if(ent.amount < 0)
				{
					liablilities.Add(ent);
				}
				else
				{
					assets.Add(ent);
				}
			}

			//
			// See for previous year data if needed
			//
			if(PrevYearDet)
			{
				DateTime prevAson = ason.AddYears(-1);

				List<BSPLEnty> oldliablilities;
				List<BSPLEnty> oldassets;

				ComputeBalanceSheet(prevAson, prog, false, true, out oldliablilities, out oldassets, false);
				
				MergeBSPLEntries(liablilities, assets, oldliablilities, oldassets);
			}
			
			if(cleanup)
			{
				DumpBSPLList("left", liablilities);
				DumpBSPLList("right", assets);
				CleanupBLPLList(liablilities, keepRootGroups);
				CleanupBLPLList(assets, keepRootGroups);
				DumpBSPLList("left", liablilities);
				DumpBSPLList("right", assets);
			}
			
			DumpBSPLList("left", liablilities);
			DumpBSPLList("right", assets);
		}

		/// <summary>
		/// Puts each account's balance before dRange.From into cmpt_amt. Through
		/// GetOpeningBalance(acc, date), revenue accounts count only from the start of their
		/// accounting year.
		/// </summary>
		private void SetComputedValuesToOpening(dateRange dRange)
		{
			AccountInfo accInfo;
			AccountsLoop loop = new AccountsLoop();
			while(loop.Read())
			{
				accInfo = (AccountInfo) gcGet(loop.Id);
				accInfo.cmpt_amt = OLManager.Accounts.GetOpeningBalance(accInfo.id, dRange.From);
			}
		}

		/// <summary>
		/// Stores the negated closing balance at dRange.To. A debit closing balance of 300, for
		/// example, becomes -300.
		/// </summary>
		private void SetComputedValuesToClosing(dateRange dRange)
		{
			AccountInfo accInfo;
			AccountsLoop loop = new AccountsLoop();
			while(loop.Read())
			{
				accInfo = (AccountInfo) gcGet(loop.Id);
				accInfo.cmpt_amt = - OLManager.Accounts.GetClosingBalance(accInfo.id, dRange.To);
			}
		}

		/// <summary>
		/// Builds one group tree, prunes zero rows and appends it to the given list whatever its
		/// sign. The cellattr tag is what later lets AreBSPLEntysSame tell opening and closing cash
		/// trees apart.
		/// </summary>
		private void AddTreeNode(List<BSPLEnty> list, Guid grp, uint cellattr)
		{
			GroupTree grpTree = new GroupTree(grp);
			if(grpTree.root.HasAccountWithNonZeroCmptAmount())
			{
				grpTree.root.RemoveEntriesWithZeroCmptAmount();
				BSPLEnty ent = new BSPLEnty();
				ent.type = BSPLEntryType.group;
				ent.tree = grpTree.root;
				ent.amount = grpTree.root.amt;
				ent.cellattr = cellattr;
				list.Add(ent);
			}
		}
		/// <summary>
		/// Blank entries carry no amount. CleanupBLPLList never removes them.
		/// </summary>
		private void AddBlankLine(List<BSPLEnty> list)
		{
			BSPLEnty ent = new BSPLEnty();
			ent.type = BSPLEntryType.blank;
			list.Add(ent);
		}
		/// <summary>
		/// Receipts start with opening cash, bank and overdraft trees, tagged bit 28, followed by a
		/// blank row. The counter-accounts of every cash or bank voucher in the range then go to
		/// the receipts or payments list by sign. Payments end with a blank row and the closing
		/// cash trees, tagged bit 29. The differing tags stop opening and closing entries from
		/// matching each other when prior-year figures are merged.
		/// </summary>
		public void ComputeRctPymt(dateRange dRange, AqProgress prog, bool PrevYearDet, bool keepRootGroups, out List<BSPLEnty> rcpt,  out List<BSPLEnty> pymt, bool cleanup)
		{
			List<Guid> stockAccs = GetAccountsUnder(GroupList.PDG_STOCK);
			dateRange dr;


			DateTime tdNow = dRange.From;
			dr = new dateRange(tdNow.AddYears(-1) , dRange.To.AddYears(-1));


			bool isCashBankPresent;
			VoucherInfo cvd = new VoucherInfo();
			int i;
			GroupTree grpTree;
			BSPLEnty ent;

			rcpt = new List<BSPLEnty>();
			pymt = new List<BSPLEnty>();

			// The opening values must be in cmpt_amt when the opening trees are built, and
			// ResetComputedAmounts must come only after those trees exist. Otherwise the opening
			// balances would be mixed into the voucher flows summed next.
			SetComputedValuesToOpening(dRange);

			AddTreeNode(rcpt, GroupList.PDG_BANK, (1<<28));
			AddTreeNode(rcpt, GroupList.PDG_CASH, (1<<28));
			AddTreeNode(rcpt, GroupList.PDG_BANKODACC, (1<<28));

			AddBlankLine(rcpt);

			ResetComputedAmounts();

			VoucherLoop loop = new VoucherLoop(dRange);
			while(loop.Read())
			{
				cvd.hdr = loop.info;
				// Vouchers are skipped if they are unposted, cancelled, or of a type that does not
				// post to accounts.
				if(!cvd.hdr.IsUnposted && !cvd.hdr.IsCanceled && VouDef.def[cvd.hdr.type].postAcc && cvd.hdr.type != const_voutype.unknown)
				{
					// Loads the voucher's account splits into cvd.aSplit. Only these splits are
					// examined.
					cvd.ReadASplits();
					
					// A voucher counts only if at least one split hits a cash, bank or overdraft
					// account; the search stops at the first such split.
					isCashBankPresent = false;
					for(i = 0; i < cvd.aSplit.Count; i++)
					{
						if(OLManager.Accounts.IsUnder(cvd.aSplit[i].aSplit.acc, GroupList.PDG_CASH) || 
							OLManager.Accounts.IsUnder(cvd.aSplit[i].aSplit.acc, GroupList.PDG_BANK) ||
							OLManager.Accounts.IsUnder(cvd.aSplit[i].aSplit.acc, GroupList.PDG_BANKODACC))
						{
							isCashBankPresent = true;
							break;
						}
					}

					if(isCashBankPresent)
					{
						// Every split of a counted voucher is subtracted from its account. A sale
						// credited as -500, for example, raises the sales account's cmpt_amt to
						// +500, which then lands on the receipts list.
						for(i = 0; i < cvd.aSplit.Count; i++)
						{
							((AccountInfo)gcGet(cvd.aSplit[i].aSplit.acc)).cmpt_amt -= cvd.aSplit[i].aSplit.Amount;
						}
					}

				}
				prog.DoneOneMore();
			}
			// Cash, bank and overdraft accounts carry the other side of every counted voucher.
			// Zeroing them keeps those amounts out of the root group trees built next.
			AccountsLoop loop1 = new AccountsLoop();
			while(loop1.Read())
			{

				if(OLManager.Accounts.IsUnder(loop1.Id, GroupList.PDG_CASH) || 
					OLManager.Accounts.IsUnder(loop1.Id, GroupList.PDG_BANK) ||
					OLManager.Accounts.IsUnder(loop1.Id, GroupList.PDG_BANKODACC))
				{
					((AccountInfo)gcGet(loop1.Id)).cmpt_amt = 0;
				}
			}

			// Positive root totals are money received and go to receipts; negative ones go to
			// payments.
			for(i = 0; i < AllRootGroupList.Length; i++)
			{
				grpTree = new GroupTree(AllRootGroupList[i]);
				if(grpTree.root.HasAccountWithNonZeroCmptAmount())
				{
					grpTree.root.RemoveEntriesWithZeroCmptAmount();

					ent = new BSPLEnty();
					ent.type = BSPLEntryType.group;
					ent.tree = grpTree.root;
					ent.amount = grpTree.root.amt;

					if(grpTree.root.amt < 0) pymt.Add(ent);
					else rcpt.Add(ent);
				}
			}
			// Every entry above already holds its amount. This call now overwrites cmpt_amt with
			// negated closing balances for the closing cash trees that follow.
			SetComputedValuesToClosing(dRange);

			AddBlankLine(pymt);
			AddTreeNode(pymt, GroupList.PDG_BANK, (1<<29));
			AddTreeNode(pymt, GroupList.PDG_CASH, (1<<29));
			AddTreeNode(pymt, GroupList.PDG_BANKODACC, (1<<29));

			if(PrevYearDet)
			{
				tdNow = dRange.From;
				dr = new dateRange(tdNow.AddYears(-1) , dRange.To.AddYears(-1));

				List<BSPLEnty> rctPyList;
				List<BSPLEnty> pymtPyList;

				// The prior-year pass runs over the same range shifted back a year. It passes
				// keepRootGroups through unchanged and disables cleanup and further recursion.
				ComputeRctPymt(dr, prog, false, keepRootGroups, out rctPyList, out pymtPyList, false);
				
				MergeBSPLEntries(rcpt, pymt, rctPyList, pymtPyList);
			}

			if(cleanup)
			{
				CleanupBLPLList(rcpt, keepRootGroups);
				CleanupBLPLList(pymt, keepRootGroups);
			}
		}

		/// <summary>
		/// Only accounts under PDG_REVENUE get cmpt_amt, set to their net for dRange. The trading
		/// part then totals opening stock, negated closing stock and the trading groups into tMade,
		/// and the lower part starts from tMade and adds the profit and loss groups.
		/// </summary>
		public void ComputePandLStatment_slow(dateRange dRange, bool PrevYearDet, bool keepRootGroups, out List<BSPLEnty> drTredingEntries, out List<BSPLEnty> crTredingEntries, out List<BSPLEnty> drPandLEntries, out List<BSPLEnty> crPandLEntries, bool cleanup)
		{
			AccountInfo accInfo;
			decimal dr;
			decimal cr;
			List<Guid> stockAccs = GetAccountsUnder(GroupList.PDG_STOCK);
			dateRange pyRange;
			pyRange = new dateRange(dRange.From.AddYears(-1), dRange.To.AddYears(-1));


			AccountsLoop loop = new AccountsLoop();
			while(loop.Read())
			{
				accInfo = (AccountInfo) gcGet(loop.Id);
				if(OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_REVENUE))
				{
					OLManager.Accounts.GetTransactions(loop.Id, dRange, out dr, out cr);
					accInfo.cmpt_amt = dr - cr;
				}
			}

			decimal tMade = 0;
			int i;
			decimal closing;
			GroupTree grpTree;
			BSPLEnty ent;


			drTredingEntries = new List<BSPLEnty>();
			crTredingEntries = new List<BSPLEnty>();

			// Stock held the day before the period is the opening stock. A nonnegative value goes
			// on the debit side.
			closing = OLManager.StockBals.GetClosingBalance(stockAccs, dRange.From.AddDays(-1));
			tMade += closing;
			ent = new BSPLEnty();
			ent.type = BSPLEntryType.openingstock;
			if(closing < 0) 
			{
				ent.amount = closing;
				crTredingEntries.Add(ent);
			}
			else
			{
				ent.amount = closing;
				drTredingEntries.Add(ent);
			}

			ent = new BSPLEnty();
			// Closing stock is negated, so a normal positive stock value reduces tMade and lands
			// on the credit side.
			ent.amount = 0 - OLManager.StockBals.GetClosingBalance(stockAccs, dRange.To);
			tMade += ent.amount;
			ent.type = BSPLEntryType.closingstock;
			if(ent.amount < 0) crTredingEntries.Add(ent);
			else drTredingEntries.Add(ent);

			for(i = 0; i < TredinGroupList.Length; i++)
			{
				grpTree = new GroupTree(TredinGroupList[i]);
				if(grpTree.root.HasAccountWithNonZeroCmptAmount())
				{
					grpTree.root.RemoveEntriesWithZeroCmptAmount();
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.group;
					ent.tree = grpTree.root;
					ent.amount = grpTree.root.amt;
					ent.prevYear = grpTree.root.pyAmt;
					tMade += ent.amount;
					if(ent.amount < 0) crTredingEntries.Add(ent);
					else drTredingEntries.Add(ent);
				}
			}

			// The gross result row is the negated tMade, so it balances the two sides. Example:
			// opening 100, closing stock -150, purchases 400 and sales -600 give tMade -250. The
			// row is then +250, a grossprofitcarriedover entry on the debit side.
			ent = new BSPLEnty();
			ent.amount = 0 - tMade;
			if(ent.amount < 0) 
			{
				ent.type = BSPLEntryType.grosslosscarriedover;
				crTredingEntries.Add(ent);
			}
			else
			{
				ent.type = BSPLEntryType.grossprofitcarriedover;
				drTredingEntries.Add(ent);
			}


			// The lower part starts from tMade. With tMade -250, the brought-forward row is
			// negative and goes to the credit side as grossprofitbroughtforward.
			decimal netProfit = tMade;
			drPandLEntries = new List<BSPLEnty>();
			crPandLEntries = new List<BSPLEnty>();

			ent = new BSPLEnty();
			ent.amount = tMade;
			if(ent.amount < 0)
			{
				ent.type = BSPLEntryType.grossprofitbroughtforward;
				crPandLEntries.Add(ent);
			}
			else
			{
				ent.type = BSPLEntryType.grosslossbroughtforward;
				drPandLEntries.Add(ent);
			}

			for(i = 0; i < PandLGroupList.Length; i++)
			{
				grpTree = new GroupTree(PandLGroupList[i]);
				if(grpTree.root.HasAccountWithNonZeroCmptAmount())
				{
					grpTree.root.RemoveEntriesWithZeroCmptAmount();
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.group;
					ent.tree = grpTree.root;
					ent.amount = grpTree.root.amt;
					ent.prevYear = grpTree.root.pyAmt;
					netProfit += ent.amount;

					if(ent.amount < 0) crPandLEntries.Add(ent);
					else drPandLEntries.Add(ent);
				}
			}

			// As in the trading part, the negated running total balances the sides. A positive
			// netProfit gives a negative netloss row on the credit side; otherwise a netproft row
			// goes on the debit side.
			ent = new BSPLEnty();
			ent.amount = 0 - netProfit;
			if(ent.amount < 0) 
			{
				ent.type = BSPLEntryType.netloss;
				crPandLEntries.Add(ent);
			}
			else
			{
				ent.type = BSPLEntryType.netproft;
				drPandLEntries.Add(ent);
			}

			if(PrevYearDet)
			{
				List<BSPLEnty> lst1;
				List<BSPLEnty> lst2;
				List<BSPLEnty> lst3;
				List<BSPLEnty> lst4;
				DateTime tdNow = dRange.From;
				pyRange = new dateRange(tdNow.AddYears(-1) , dRange.To.AddYears(-1));

				// The prior-year pass keeps every entry (keepRootGroups true, no cleanup), so the
				// trading and profit and loss lists can each be matched against their own
				// prior-year lists.
				ComputePandLStatment_slow(pyRange, false, true, out lst1, out lst2, out lst3, out lst4, false);
				
				MergeBSPLEntries(drTredingEntries, crTredingEntries, lst1, lst2);
				MergeBSPLEntries(drPandLEntries, crPandLEntries, lst3, lst4);
			}
			if(cleanup)
			{
				DumpBSPLList("top left", drTredingEntries);
				DumpBSPLList("top right", crTredingEntries);
				DumpBSPLList("bottom left", drPandLEntries);
				DumpBSPLList("bottom right", crPandLEntries);
                
				CleanupBLPLList(drTredingEntries, keepRootGroups);
				CleanupBLPLList(crTredingEntries, keepRootGroups);
				CleanupBLPLList(drPandLEntries, keepRootGroups);
				CleanupBLPLList(crPandLEntries, keepRootGroups);

				DumpBSPLList("top left", drTredingEntries);
				DumpBSPLList("top right", crTredingEntries);
				DumpBSPLList("bottom left", drPandLEntries);
				DumpBSPLList("bottom right", crPandLEntries);
			}
		}

		/// <summary>
		/// Same statement as ComputePandLStatment_slow, reading revenue transactions for dRange
		/// from one drangTansactions object. It also returns grProfit, the trading total, and
		/// ntProfit, the final total. Both follow the sign convention above, so -250 means a credit
		/// excess, i.e. a profit.
		/// </summary>
		public void ComputePandLStatment(dateRange dRange, bool PrevYearDet, bool keepRootGroups, out List<BSPLEnty> drTredingEntries, out List<BSPLEnty> crTredingEntries, out List<BSPLEnty> drPandLEntries, out List<BSPLEnty> crPandLEntries, out decimal grProfit, out decimal ntProfit, bool cleanup)
		{
			AccountInfo accInfo;
			
			List<Guid> stockAccs = GetAccountsUnder(GroupList.PDG_STOCK);
			dateRange pyRange;
			drangTansactions transObj;
			pyRange = new dateRange(dRange.From.AddYears(-1), dRange.To.AddYears(-1));
			transObj = new drangTansactions(dRange);

			AccountsLoop loop = new AccountsLoop();
			while(loop.Read())
			{
				accInfo = (AccountInfo) gcGet(loop.Id);
				if(OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_REVENUE))
				{
					accInfo.cmpt_amt = transObj.GetDr(loop.Id) - transObj.GetCr(loop.Id);
				}
			}

			decimal tMade = 0;
			int i;
			decimal closing;
			GroupTree grpTree;
			BSPLEnty ent;


			drTredingEntries = new List<BSPLEnty>();
			crTredingEntries = new List<BSPLEnty>();

			closing = OLManager.StockBals.GetClosingBalance(stockAccs, dRange.From.AddDays(-1));
			tMade += closing;
			ent = new BSPLEnty();
			ent.type = BSPLEntryType.openingstock;
			if(closing < 0) 
			{
				ent.amount = closing;
				crTredingEntries.Add(ent);
			}
			else
			{
				ent.amount = closing;
				drTredingEntries.Add(ent);
			}

			ent = new BSPLEnty();
			ent.amount = 0 - OLManager.StockBals.GetClosingBalance(stockAccs, dRange.To);
			tMade += ent.amount;
			ent.type = BSPLEntryType.closingstock;
			if(ent.amount < 0) crTredingEntries.Add(ent);
			else drTredingEntries.Add(ent);

			for(i = 0; i < TredinGroupList.Length; i++)
			{
				grpTree = new GroupTree(TredinGroupList[i]);
				if(grpTree.root.HasAccountWithNonZeroCmptAmount())
				{
					grpTree.root.RemoveEntriesWithZeroCmptAmount();
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.group;
					ent.tree = grpTree.root;
					ent.amount = grpTree.root.amt;
					ent.prevYear = grpTree.root.pyAmt;
					tMade += ent.amount;
					if(ent.amount < 0) crTredingEntries.Add(ent);
					else drTredingEntries.Add(ent);
				}
			}
			// Taken before the row is negated, so grProfit keeps tMade's sign.
			grProfit = tMade;
			ent = new BSPLEnty();
			ent.amount = 0 - tMade;
			if(ent.amount < 0) 
			{
				ent.type = BSPLEntryType.grosslosscarriedover;
				crTredingEntries.Add(ent);
			}
			else
			{
				ent.type = BSPLEntryType.grossprofitcarriedover;
				drTredingEntries.Add(ent);
			}


			decimal netProfit = tMade;
			drPandLEntries = new List<BSPLEnty>();
			crPandLEntries = new List<BSPLEnty>();

			ent = new BSPLEnty();
			ent.amount = tMade;
			if(ent.amount < 0)
			{
				ent.type = BSPLEntryType.grossprofitbroughtforward;
				crPandLEntries.Add(ent);
			}
			else
			{
				ent.type = BSPLEntryType.grosslossbroughtforward;
				drPandLEntries.Add(ent);
			}

			for(i = 0; i < PandLGroupList.Length; i++)
			{
				grpTree = new GroupTree(PandLGroupList[i]);
				if(grpTree.root.HasAccountWithNonZeroCmptAmount())
				{
					grpTree.root.RemoveEntriesWithZeroCmptAmount();
					ent = new BSPLEnty();
					ent.type = BSPLEntryType.group;
					ent.tree = grpTree.root;
					ent.amount = grpTree.root.amt;
					ent.prevYear = grpTree.root.pyAmt;
					netProfit += ent.amount;

					if(ent.amount < 0) crPandLEntries.Add(ent);
					else drPandLEntries.Add(ent);
				}
			}
			ntProfit = netProfit;
			ent = new BSPLEnty();
			ent.amount = 0 - netProfit;
			if(ent.amount < 0) 
			{
				ent.type = BSPLEntryType.netloss;
				crPandLEntries.Add(ent);
			}
			else
			{
				ent.type = BSPLEntryType.netproft;
				drPandLEntries.Add(ent);
			}

			if(PrevYearDet)
			{
				List<BSPLEnty> lst1;
				List<BSPLEnty> lst2;
				List<BSPLEnty> lst3;
				List<BSPLEnty> lst4;

				decimal a1;
				decimal a2;

				DateTime tdNow = dRange.From;
				pyRange = new dateRange(tdNow.AddYears(-1) , dRange.To.AddYears(-1));

				// a1 and a2 receive the prior year's gross and net totals. Only the entry lists
				// are merged.
				ComputePandLStatment(pyRange, false, true, out lst1, out lst2, out lst3, out lst4, out a1, out a2, false);
				
				MergeBSPLEntries(drTredingEntries, crTredingEntries, lst1, lst2);
				MergeBSPLEntries(drPandLEntries, crPandLEntries, lst3, lst4);
			}
			if(cleanup)
			{
				DumpBSPLList("top left", drTredingEntries);
				DumpBSPLList("top right", crTredingEntries);
				DumpBSPLList("bottom left", drPandLEntries);
				DumpBSPLList("bottom right", crPandLEntries);
                
				CleanupBLPLList(drTredingEntries, keepRootGroups);
				CleanupBLPLList(crTredingEntries, keepRootGroups);
				CleanupBLPLList(drPandLEntries, keepRootGroups);
				CleanupBLPLList(crPandLEntries, keepRootGroups);

				DumpBSPLList("top left", drTredingEntries);
				DumpBSPLList("top right", crTredingEntries);
				DumpBSPLList("bottom left", drPandLEntries);
				DumpBSPLList("bottom right", crPandLEntries);
			}
		}

		/// <summary>
		/// Calls Dump at level 1 on the tree of every group entry in the list; other entry types
		/// are passed over.
		/// </summary>
		private void DumpBSPLList(string name, List<BSPLEnty> enties)
		{
			foreach(BSPLEnty e in enties)
			{
				if(e.type == BSPLEntryType.group)
				{
					e.tree.Dump(1);
				}
			}
		}
		/// <summary>
		/// Group entries are kept or dropped on the result of the tree's Cleenup. Other entries are
		/// dropped when their amount is zero, and blank rows always stay. Dropping happens only
		/// when keepRootGroups is false. After RemoveAt, i steps back so the entry that shifted
		/// into the freed slot is checked next and not skipped.
		/// </summary>
		private void CleanupBLPLList(List<BSPLEnty> lst, bool keepRootGroups)
		{
			for(int i = 0; i < lst.Count; i++)
			{
				if(lst[i].type == BSPLEntryType.group)
				{
					if(lst[i].tree.Cleenup())
					{
						if(!keepRootGroups)
						{
							lst.RemoveAt(i);
							--i;
						}
					}
				}
				else
				{
					if(lst[i].type != BSPLEntryType.blank)
					{
						if(lst[i].amount == 0)
						{
							if(!keepRootGroups)
							{
								lst.RemoveAt(i);
								--i;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// For each prior-year entry on either side, the current left list and then the right list
		/// are searched for the first matching entry. Group entries must also share the root group
		/// id, and their prevYear comes from CopyPrevYearAmount on the tree. Other entries take the
		/// prior amount, through the hasSideChanged check. Prior-year entries with no match are
		/// dropped.
		/// </summary>
		private void MergeBSPLEntries(List<BSPLEnty> cyLeft, List<BSPLEnty> cyRight, List<BSPLEnty> pyLeft, List<BSPLEnty> pyRight)
		{
			bool found;
			int i;
			bool hasSideChanged;

			foreach(BSPLEnty pyEnt in pyLeft)
			{
				found = false;
				for(i = 0; i < cyLeft.Count && !found; i++)
				{
					if(AreBSPLEntysSame(pyEnt, cyLeft[i], out hasSideChanged))
					{
						// All group entries share one type, so a type match alone is not enough.
						// Without a group id match, found stays false and the search moves on to
						// the next current entry.
						if(pyEnt.type == BSPLEntryType.group)
						{
							if(pyEnt.tree.grp.id == cyLeft[i].tree.grp.id)
							{
								cyLeft[i].prevYear = cyLeft[i].tree.CopyPrevYearAmount(pyEnt.tree);
								found = true;
							}
						}
						else
						{
							cyLeft[i].prevYear = ((hasSideChanged)? 0 - pyEnt.amount: pyEnt.amount);
							found = true;
						}
					}
				}
				// This search runs only if the left-side search did not set found, so a prior-year
				// entry updates at most one current entry.
				for(i = 0; i < cyRight.Count && !found; i++)
				{
					if(AreBSPLEntysSame(pyEnt, cyRight[i], out hasSideChanged))
					{
						if(pyEnt.type == BSPLEntryType.group)
						{
							if(pyEnt.tree.grp.id == cyRight[i].tree.grp.id)
							{
								cyRight[i].prevYear = cyRight[i].tree.CopyPrevYearAmount(pyEnt.tree);
								found = true;
							}
						}
						else
						{
							cyRight[i].prevYear = ((hasSideChanged)? 0 - pyEnt.amount: pyEnt.amount);
							found = true;
						}
					}
				}
			}
			foreach(BSPLEnty pyEnt in pyRight)
			{
				found = false;
				for(i = 0; i < cyLeft.Count && !found; i++)
				{
					if(AreBSPLEntysSame(pyEnt, cyLeft[i], out hasSideChanged))
					{
						if(pyEnt.type == BSPLEntryType.group)
						{
							if(pyEnt.tree.grp.id == cyLeft[i].tree.grp.id)
							{
								cyLeft[i].prevYear = cyLeft[i].tree.CopyPrevYearAmount(pyEnt.tree);
								found = true;
							}
						}
						else
						{
							cyLeft[i].prevYear = ((hasSideChanged)? 0 - pyEnt.amount: pyEnt.amount);
							found = true;
						}
					}
				}
				for(i = 0; i < cyRight.Count && !found; i++)
				{
					if(AreBSPLEntysSame(pyEnt, cyRight[i], out hasSideChanged))
					{
						if(pyEnt.type == BSPLEntryType.group)
						{
							if(pyEnt.tree.grp.id == cyRight[i].tree.grp.id)
							{
								cyRight[i].prevYear = cyRight[i].tree.CopyPrevYearAmount(pyEnt.tree);
								found = true;
							}
						}
						else
						{
							cyRight[i].prevYear = ((hasSideChanged)? 0 - pyEnt.amount: pyEnt.amount);
							found = true;
						}
					}
				}
			}
		}
		/// <summary>
		/// Two entries match when they have the same type and the same cellattr. The profit and
		/// loss pairs below also match each other regardless of cellattr. This lets a year that
		/// turned from profit to loss still line up with its counterpart, such as a current netloss
		/// with a prior netproft.
		/// </summary>
		private bool AreBSPLEntysSame(BSPLEnty t1, BSPLEnty t2, out bool hasSideChanged)
		{
			hasSideChanged = false;

			if(t1.type == t2.type && t1.cellattr == t2.cellattr) return true;
			switch(t1.type)
			{
				case BSPLEntryType.grossprofitcarriedover:
					if(t2.type == BSPLEntryType.grosslosscarriedover) return true;
					break;
				case BSPLEntryType.grosslosscarriedover:
					if(t2.type == BSPLEntryType.grossprofitcarriedover) return true;
					break;
				case BSPLEntryType.grossprofitbroughtforward:
					if(t2.type == BSPLEntryType.grosslossbroughtforward) return true;
					break;
				case BSPLEntryType.grosslossbroughtforward:
					if(t2.type == BSPLEntryType.grossprofitbroughtforward) return true;
					break;
				case BSPLEntryType.netproft:
					if(t2.type == BSPLEntryType.netloss) return true;
					break;
				case BSPLEntryType.netloss:
					if(t2.type == BSPLEntryType.netproft) return true;
					break;
				case BSPLEntryType.unadj_loss:
					if(t2.type == BSPLEntryType.unadj_profit) return true;
					break;
				case BSPLEntryType.unadj_profit:
					if(t2.type == BSPLEntryType.unadj_loss) return true;
					break;
				case BSPLEntryType.made_loss:
					if(t2.type == BSPLEntryType.made_profit) return true;
					break;
				case BSPLEntryType.made_profit:
					if(t2.type == BSPLEntryType.made_loss) return true;
					break;
				case BSPLEntryType.prev_loss:
					if(t2.type == BSPLEntryType.prev_profit) return true;
					break;
				case BSPLEntryType.prev_profit:
					if(t2.type == BSPLEntryType.prev_loss) return true;
					break;
				case BSPLEntryType.adj_loss:
					if(t2.type == BSPLEntryType.adj_profit) return true;
					break;
				case BSPLEntryType.adj_profit:
					if(t2.type == BSPLEntryType.adj_loss) return true;
					break;
			}
			return false;
		}

		/// Computes the profit and loss balance up to the given date, not inclusive.
		public decimal GetPAndLOpeningBalance(DateTime asOn)
		{
			// The range ends the day before asOn, so transactions on asOn itself are left out.
			dateRange dr = new dateRange(DataBase.MinDate, asOn.AddDays(-1));

			decimal tCyAmt;
			decimal tPyAmt;
			decimal netProfit;
			List<Guid> stockAccs = GetAccountsUnder(GroupList.PDG_STOCK);
			drangTansactions trObj = new drangTansactions(dr);

			tCyAmt = 0;tPyAmt = 0;
			AccountsLoop loop = new AccountsLoop();
			while(loop.Read())
			{

				// Both revenue and profit and loss accounts are summed over their whole history to
				// that day. The stock change from DataBase.MinDate to that day is then subtracted
				// to give the figure returned.
				if(OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_REVENUE))
				{
					tCyAmt += OLManager.Accounts.GetOpeningBalance(loop.Id) + trObj.GetDr(loop.Id) - trObj.GetCr(loop.Id);
				}
				else if(OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_PANDL))
				{
					tPyAmt += OLManager.Accounts.GetOpeningBalance(loop.Id) + trObj.GetDr(loop.Id) - trObj.GetCr(loop.Id);
				}
			}
			netProfit = tPyAmt + tCyAmt - OLManager.StockBals.GetClosingBalance(stockAccs, dr.To) + OLManager.StockBals.GetClosingBalance(stockAccs, DataBase.MinDate);
			return netProfit;
		}
		
		/// <summary>
		/// Fills the trial balance fields for every account. cmpt_op is the balance before
		/// drange.From, and cmpt_dr and cmpt_cr are the movement within drange. Revenue balances
		/// from earlier accounting years are not kept on their own accounts. They are folded into
		/// the profit and loss account's opening amount instead.
		/// </summary>
		public void ComputeTrialBalance(dateRange drange, AqProgress prog)
		{
			dateRange pyTo;
			drangTansactions pyTransObj;
			dateRange cyFrom;
			drangTansactions cyTransObj;
			dateRange drFrom;
			drangTansactions drTransObj;
			drangTansactions cyAccTransObj;

			List<Guid> stockAccs = GetAccountsUnder(GroupList.PDG_STOCK);
			prog.BeginStep(OLManager.Accounts.list.Count);
			bool isFirstDayOfAccYear;
			DateTime accStart;
			decimal netProfit;

			AccountInfo accInfo;
			AccountInfo pAndLAccInfo = null;

			decimal op;
			decimal tPandLOp = 0;

			cyFrom = null;
			drFrom = new dateRange(DataBase.MinDate, drange.From.AddDays(-1));
			accStart = Util.GetFirstDayInAccYear(Util.GetAccountingYear(drange.From));
			pyTo = new dateRange(DataBase.MinDate, accStart.AddDays(-1));
			// When the range starts on the accounting year's first day, there is no earlier part
			// of the year, so cyFrom and cyTransObj stay null. In that case drFrom ends on the
			// same day as pyTo.
			if(drange.From == accStart)
			{
				isFirstDayOfAccYear = true;
			}
			else
			{
				isFirstDayOfAccYear = false;
				cyFrom = new dateRange(accStart, drange.From.AddDays(-1));
			}
			pyTransObj = new drangTansactions(pyTo);
			drTransObj = new drangTansactions(drFrom);
			if(!isFirstDayOfAccYear)
			{
				cyTransObj = new drangTansactions(cyFrom);
			}
			else
			{
				cyTransObj =null;
			}
			cyAccTransObj = new drangTansactions(drange);

			netProfit = 0;
			AccountsLoop accLoop = new AccountsLoop();
			while(accLoop.Read())
			{
				accInfo = (AccountInfo) gcGet(accLoop.Id);
				op = OLManager.Accounts.GetOpeningBalance(accLoop.Id);
				
				// Revenue balances before the year go into netProfit. The part of the current year
				// before drange.From becomes the account's own cmpt_op, which is 0 when the range
				// starts the year.
				if(OLManager.Groups.IsUnder(accLoop.Parent, GroupList.PDG_REVENUE))
				{
					if(isFirstDayOfAccYear)
					{
						netProfit += op + drTransObj.GetDr(accLoop.Id) - drTransObj.GetCr(accLoop.Id);
						accInfo.cmpt_op = 0;
						accInfo.cmpt_dr = cyAccTransObj.GetDr(accLoop.Id);
						accInfo.cmpt_cr = cyAccTransObj.GetCr(accLoop.Id);
					}
					else
					{
						netProfit += op + pyTransObj.GetDr(accLoop.Id) - pyTransObj.GetCr(accLoop.Id);
						accInfo.cmpt_op = cyTransObj.GetDr(accLoop.Id) - cyTransObj.GetCr(accLoop.Id);
						accInfo.cmpt_dr = cyAccTransObj.GetDr(accLoop.Id);
						accInfo.cmpt_cr = cyAccTransObj.GetCr(accLoop.Id);
					}
				}
				else if(OLManager.Groups.IsUnder(accLoop.Parent, GroupList.PDG_STOCK))
				{
					accInfo.cmpt_op = OLManager.Accounts.GetOpeningBalance(accInfo.id, drange.From);
					OLManager.Accounts.GetTransactions(accInfo.id, drange, out accInfo.cmpt_dr, out accInfo.cmpt_cr);
				}
				else if(OLManager.Groups.IsUnder(accLoop.Parent, GroupList.PDG_PANDL))
				{
					// Profit and loss accounts sum their balances before the range into tPandLOp.
					// pAndLAccInfo keeps the last such account read, and the combined opening is
					// placed on it after the loop.
					tPandLOp += op + drTransObj.GetDr(accLoop.Id) - drTransObj.GetCr(accLoop.Id);
					accInfo.cmpt_dr = cyAccTransObj.GetDr(accLoop.Id);
					accInfo.cmpt_cr = cyAccTransObj.GetCr(accLoop.Id);
					pAndLAccInfo = accInfo;
				}
				else
				{
					accInfo.cmpt_op = op + drTransObj.GetDr(accLoop.Id) - drTransObj.GetCr(accLoop.Id);
					accInfo.cmpt_dr = cyAccTransObj.GetDr(accLoop.Id);
					accInfo.cmpt_cr = cyAccTransObj.GetCr(accLoop.Id);
				}
				prog.DoneOneMore();
			}
			if(pAndLAccInfo != null) 
			{
				// The opening is the stored profit and loss balance plus earlier revenue balances,
				// less the stock change up to the day before the range. Other accounts under
				// PDG_PANDL keep their cmpt_op unchanged.
				pAndLAccInfo.cmpt_op = tPandLOp + netProfit - OLManager.StockBals.GetClosingBalance(stockAccs, drFrom.To) + OLManager.StockBals.GetClosingBalance(stockAccs, DataBase.MinDate);
			}
		}

		/// <summary>
		/// Works like the receipts and payments scan, but it splits each counter-account into
		/// cmpt_dr and cmpt_cr. A credit split of -500 adds 500 to cmpt_dr, and a debit split of
		/// 200 adds 200 to cmpt_cr. Cash, bank and overdraft accounts are then zeroed.
		/// </summary>
		public void ComputeCashFlow(dateRange dr, AqProgress prog)
		{
			VoucherInfo vcc = new VoucherInfo(); 

			ResetComputedAmounts();
			prog.BeginStep();

			bool involesCashOrBank;

			VoucherLoop vcLoop = new VoucherLoop(dr);
			while(vcLoop.Read())
			{
				vcc.hdr = vcLoop.info;
				if(!vcc.hdr.IsUnposted && !vcc.hdr.IsCanceled && VouDef.def[vcc.hdr.type].postAcc && vcc.hdr.type != const_voutype.unknown)
				{
					vcc.ReadASplits();
					
					involesCashOrBank = false;
					for(int i = 0; i < vcc.aSplit.Count; i++)
					{
						if(OLManager.Accounts.IsUnder(vcc.aSplit[i].aSplit.acc, GroupList.PDG_CASH) || 
							OLManager.Accounts.IsUnder(vcc.aSplit[i].aSplit.acc, GroupList.PDG_BANK) ||
							OLManager.Accounts.IsUnder(vcc.aSplit[i].aSplit.acc, GroupList.PDG_BANKODACC))
						{
							involesCashOrBank = true;
							break;
						}
					}

					if(involesCashOrBank)
					{
						for(int i = 0; i < vcc.aSplit.Count; i++)
						{
							if(vcc.aSplit[i].aSplit.Amount < 0) ((AccountInfo)gcGet(vcc.aSplit[i].aSplit.acc)).cmpt_dr-= vcc.aSplit[i].aSplit.Amount;
							else ((AccountInfo)gcGet(vcc.aSplit[i].aSplit.acc)).cmpt_cr += vcc.aSplit[i].aSplit.Amount;
						}
					}

				}
				prog.DoneOneMore();
			}
			AccountsLoop accLoop = new AccountsLoop();
			while(accLoop.Read())
			{

				if(OLManager.Accounts.IsUnder(accLoop.Id, GroupList.PDG_CASH) || 
					OLManager.Accounts.IsUnder(accLoop.Id, GroupList.PDG_BANK) ||
					OLManager.Accounts.IsUnder(accLoop.Id, GroupList.PDG_BANKODACC))
				{
					((AccountInfo)gcGet(accLoop.Id)).cmpt_dr = 0;
					((AccountInfo)gcGet(accLoop.Id)).cmpt_cr = 0;
				}
			}

			return;
		}

		/// <summary>
		/// Produces the same fields as ComputeTrialBalance, with separate GetTransactions queries
		/// for each account and period. Stock accounts have no branch of their own here, so they go
		/// through the general branch, where GetTransactions adds their stock value change.
		/// </summary>
		public void ComputeTrialBalanceSlow(dateRange drange, AqProgress prog)
		{
			dateRange pyTo;
			dateRange cyFrom;
			dateRange drFrom;
			List<Guid> stockAccs = GetAccountsUnder(GroupList.PDG_STOCK);
			prog.BeginStep(OLManager.Accounts.list.Count);
			bool isFirstDayOfAccYear;
			DateTime accStart;
			decimal netProfit;

			decimal drAmt;
			decimal crAmt;
			AccountInfo accInfo;
			AccountInfo pAndLAccInfo = null;

			decimal op;
			decimal tPandLOp = 0;

			cyFrom = null;
			drFrom = new dateRange(DataBase.MinDate, drange.From.AddDays(-1));
			accStart = Util.GetFirstDayInAccYear(Util.GetAccountingYear(drange.From));
			pyTo = new dateRange(DataBase.MinDate, accStart.AddDays(-1));
			if(drange.From == accStart)
			{
				isFirstDayOfAccYear = true;
			}
			else
			{
				isFirstDayOfAccYear = false;
				cyFrom = new dateRange(accStart, drange.From.AddDays(-1));
			}

			netProfit = 0;
			AccountsLoop accLoop = new AccountsLoop();
			while(accLoop.Read())
			{
				accInfo = (AccountInfo) gcGet(accLoop.Id);

				op = OLManager.Accounts.GetOpeningBalance(accLoop.Id);
				
				if(OLManager.Groups.IsUnder(accLoop.Parent, GroupList.PDG_REVENUE))
				{
					if(isFirstDayOfAccYear)
					{
						OLManager.Accounts.GetTransactions(accLoop.Id, drFrom, out drAmt, out crAmt);
						netProfit += op + drAmt - crAmt;
						OLManager.Accounts.GetTransactions(accInfo.id, drange, out drAmt, out crAmt);
						accInfo.cmpt_op = 0;
						accInfo.cmpt_dr = drAmt;
						accInfo.cmpt_cr = crAmt;
					}
					else
					{
						OLManager.Accounts.GetTransactions(accLoop.Id, pyTo, out drAmt, out crAmt);
						netProfit += op + drAmt - crAmt;
						OLManager.Accounts.GetTransactions(accInfo.id, cyFrom, out drAmt, out crAmt);
						accInfo.cmpt_op = drAmt - crAmt;
						OLManager.Accounts.GetTransactions(accInfo.id, drange, out drAmt, out crAmt);
						accInfo.cmpt_dr = drAmt;
						accInfo.cmpt_cr = crAmt;
					}
				}
				else if(OLManager.Groups.IsUnder(accLoop.Parent, GroupList.PDG_PANDL))
				{
					OLManager.Accounts.GetTransactions(accLoop.Id, drFrom, out drAmt, out crAmt);
					tPandLOp += op + drAmt - crAmt;
					OLManager.Accounts.GetTransactions(accInfo.id, drange, out drAmt, out crAmt);
					accInfo.cmpt_dr = drAmt;
					accInfo.cmpt_cr = crAmt;
					pAndLAccInfo = accInfo;
				}
				else
				{
					OLManager.Accounts.GetTransactions(accLoop.Id, drFrom, out drAmt, out crAmt);
					accInfo.cmpt_op = op + drAmt - crAmt;
					OLManager.Accounts.GetTransactions(accInfo.id, drange, out drAmt, out crAmt);
					accInfo.cmpt_dr = drAmt;
					accInfo.cmpt_cr = crAmt;
				}
				prog.DoneOneMore();
			}
			if(pAndLAccInfo != null) 
			{
				pAndLAccInfo.cmpt_op = tPandLOp + netProfit - OLManager.StockBals.GetClosingBalance(stockAccs, drFrom.To) + OLManager.StockBals.GetClosingBalance(stockAccs, DataBase.MinDate);
			}
		}

		/// <summary>
		/// Returns null for an unknown account. cr is the total credit over both halves, and dr1
		/// and dr2 are the debits in each half. Credits first reduce the first-half base, opbal +
		/// dr1, then the second-half additions. The full-year rate applies to what remains of the
		/// first base and the half-year rate to what remains of the second, each rounded by the
		/// company settings.
		/// </summary>
		public DepreciationDetails GetDepreciation(Guid id, dateRange firstHalf, dateRange secondHalf)
		{
			DepreciationDetails det = new DepreciationDetails();
			AccountInfo accInfo;

			accInfo = gcGet(id) as AccountInfo;
			if(accInfo != null)
			{
				det.opbal = GetOpeningBalance(id, firstHalf.From);
				det.cr = det.cr;
				decimal dr;
				GetTransactions(id, firstHalf, out det.dr1, out dr);
				det.cr += dr;
				GetTransactions(id, secondHalf, out det.dr2, out dr);
				det.cr += dr;
				det.rateFull = accInfo.deprpercYear;
				det.rateHalf  = accInfo.deprpercHalfYear;
				// An account with no opening balance whose debits are exactly offset by credits
				// gets no depreciation.
				if(det.opbal == 0 && det.dr1 + det.dr2 == det.cr) 
				{
					det.depFull = 0;
					det.depHalf = 0;
				}
				else
				{
					decimal openAmount1 = det.opbal + det.dr1;
					decimal openAmount2 = det.dr2;
					decimal closingAmount = det.cr;

					// Credits that cover the whole base also mean no depreciation. Example: opbal
					// 1000, dr1 200, dr2 300 and cr 1500 give 1500 >= 1500.
					if(closingAmount >= openAmount1 + openAmount2)
					{
						det.depFull = 0;
						det.depHalf = 0;
					}
					else
					{
						// Example: with cr 500 the first base falls from 1200 to 700, so at 10%
						// depFull is 70. With dr2 300 at 5%, depHalf is 15. With cr 1400 the first
						// base goes to 0, the leftover 200 reduces dr2 to 100, and depHalf becomes
						// 5.
						if(closingAmount > 0)
						{
							if(openAmount1 >= closingAmount)
							{
								openAmount1 -= closingAmount;
								closingAmount = 0;
							}
							else
							{
								closingAmount -= openAmount1;
								openAmount1 = 0;
							}
						}
						if(closingAmount > 0)
						{
							openAmount2 -= closingAmount;
						}
						det.depFull = accInfo.deprpercYear * openAmount1 / 100;
						det.depFull = det.depFull.RoundAmt(Company.info.deprpRoundMethod, Company.info.deprpRoundTo);
						det.depHalf = accInfo.deprpercHalfYear * openAmount2 / 100;
						det.depHalf = det.depHalf.RoundAmt(Company.info.deprpRoundMethod, Company.info.deprpRoundTo);
					}
				}
				return det;
			}
			return null;

		}
		/// <summary>
		/// For stock accounts, the change in stock closing balance across the range is put first
		/// into dr when positive or into cr when negative. For every account, rows are then summed
		/// from the daily table for the leading part, the monthly table for the middle and the
		/// daily table for the trailing part, each only when range.chunks marks it required.
		/// </summary>
		public void GetTransactions(Guid acc, dateRange range, out decimal dr, out decimal cr)
		{
			dr = 0;
			cr = 0;
			decimal amt;
			if(OLManager.Groups.IsUnder(((AccountInfo)OLManager.Accounts.gcGet(acc)).parent, GroupList.PDG_STOCK))
			{
				amt = OLManager.StockBals.GetClosingBalance(acc, range.To) - OLManager.StockBals.GetClosingBalance(acc, range.From.AddDays(-1));
				if(amt < 0)
				{
					cr = 0 - amt;
				}
				else
				{
					dr = amt;
				}
			}
			if(range.chunks.d1Required)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranAcc(acc, range.chunks.d1From, range.chunks.d1To));
				while(rs.Read())
				{
					dr += (decimal) rs[0];
					cr += (decimal) rs[1];
				}
				rs.Close();
			}
			if(range.chunks.mRequired)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectMonthlyTranAcc(acc, range.chunks.mFrom, range.chunks.mTo));
				while(rs.Read())
				{
					dr += (decimal) rs[0];
					cr += (decimal) rs[1];
				}
				rs.Close();
			}
			if(range.chunks.d2Required)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranAcc(acc, range.chunks.d2From, range.chunks.d2To));
				while(rs.Read())
				{
					dr += (decimal) rs[0];
					cr += (decimal) rs[1];
				}
				rs.Close();
			}
            
		}

		/// <summary>
		/// Returns one entry per daily-table row in the range, read directly without the monthly
		/// chunking, in the order the query returns them.
		/// </summary>
		public List<DailyTransactions>GetDailyTransactions(Guid accId, dateRange dr)
		{
			List<DailyTransactions> tranLst = new List<DailyTransactions>();
			DateTime dt;
			decimal dramt;
			decimal cramt;

			DbDataReader rs = DataBase.Reader (HCSQL.SelectDailyTranWithDateAcc(accId, dr.From, dr.To));
			
			while(rs.Read())
			{
				dt = (DateTime)rs[0];
				dramt = (decimal)rs[1];
				cramt = (decimal)rs[2];
				tranLst.Add(new DailyTransactions{dt = dt, dr = dramt, cr = cramt});
			}
			rs.Close();
			return tranLst;
		}

		/// <summary>
		/// Sums the first column of the daily and monthly queries over the same three chunks used
		/// by GetTransactions; amt is 0 when no chunk is required.
		/// </summary>
		public void GetDBTransactions(dateRange range, out decimal amt)
		{
			amt = 0;

			if(range.chunks.d1Required)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranDB(range.chunks.d1From, range.chunks.d1To));
				while(rs.Read())
				{
					amt += (decimal) rs[0];
				}
				rs.Close();
			}
			if(range.chunks.mRequired)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectMonthlyTranDB(range.chunks.mFrom, range.chunks.mTo));
				while(rs.Read())
				{
					amt += (decimal) rs[0];
				}
				rs.Close();
			}
			if(range.chunks.d2Required)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranDB(range.chunks.d2From, range.chunks.d2To));
				while(rs.Read())
				{
					amt += (decimal) rs[0];
				}
				rs.Close();
			}
		}

		/// <summary>
		/// Same chunked summing as GetDBTransactions, filtered by the given type.
		/// </summary>
		public void GetRegTransactions(int type, dateRange range, out decimal amt)
		{
			amt = 0;

			if(range.chunks.d1Required)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranReg(type, range.chunks.d1From, range.chunks.d1To));
				while(rs.Read())
				{
					amt += (decimal) rs[0];
				}
				rs.Close();
			}
			if(range.chunks.mRequired)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectMonthlyTranReg(type, range.chunks.mFrom, range.chunks.mTo));
				while(rs.Read())
				{
					amt += (decimal) rs[0];
				}
				rs.Close();
			}
			if(range.chunks.d2Required)
			{
				DbDataReader rs = DataBase.Reader(HCSQL.SelectDailyTranReg(type, range.chunks.d2From, range.chunks.d2To));
				while(rs.Read())
				{
					amt += (decimal) rs[0];
				}
				rs.Close();
			}
		}


		/// <summary>
		/// Returns the stored opening balance from the AccOpBal query, or 0 when the query returns
		/// no row.
		/// </summary>
		public decimal GetOpeningBalance(Guid acc)
		{
			decimal amt = 0;
			
			DbDataReader rs = DataBase.Reader(HCSQL.AccOpBal(acc));
			if(rs.Read())
			{
				amt = (decimal) rs[0];
			}
			rs.Close();

			return amt;
		}

		/// <summary>
		/// Stock accounts return the stock closing balance. Other known accounts return the stored
		/// opening balance plus all debits less all credits from DataBase.MinDate to ason
		/// inclusive. An unknown account returns 0.
		/// </summary>
		public decimal GetClosingBalanceAbs(Guid acc, DateTime ason)
		{
			AccountInfo accInfo;

			if(OLManager.Groups.IsUnder(((AccountInfo)OLManager.Accounts.gcGet(acc)).parent, GroupList.PDG_STOCK))
			{
				return OLManager.StockBals.GetClosingBalance(acc, ason);
			}
			accInfo = (AccountInfo) gcGet(acc);
			if(accInfo != null)
			{
				dateRange dr = new dateRange(DataBase.MinDate, ason);
				decimal dramt;
				decimal cramt;

				OLManager.Accounts.GetTransactions(acc, dr, out dramt, out cramt);
				return GetOpeningBalance(acc) + dramt - cramt;
			}
			return 0;
		}


		/// <summary>
		/// Revenue accounts start again at each accounting year, so their opening is the net from
		/// the year's first day to the day before ason, and exactly 0 on the first day. Other
		/// accounts return their cumulative balance at the day before ason.
		/// </summary>
		public decimal GetOpeningBalance(Guid acc, DateTime ason)
		{
			AccountInfo accInfo;

			accInfo = (AccountInfo) gcGet(acc);
			if(accInfo != null)
			{
				DateTime accRange; 

				if(OLManager.Groups.IsUnder(accInfo.parent, GroupList.PDG_REVENUE))
				{
					accRange = Util.GetFirstDayInAccYear(Util.GetAccountingYear(ason));
					if(ason == accRange ) return 0;
					decimal dramt;
					decimal cramt;
					dateRange dr = new dateRange(accRange, ason.AddDays(-1));
					OLManager.Accounts.GetTransactions(acc, dr, out dramt, out cramt);
					return dramt - cramt;
				}
				else
				{
					return GetClosingBalanceAbs(acc, ason.AddDays(-1));
				}
			}
			return 0;
		}

		/// <summary>
		/// Revenue accounts count from the year's first day through ason inclusive; other accounts
		/// use the cumulative balance. An unknown id returns 0.
		/// </summary>
		public decimal GetClosingBalance(Guid acc, DateTime ason)
		{
			AccountInfo accInfo;

			accInfo = (AccountInfo) gcGet(acc);
			if(accInfo != null)
			{
				DateTime accRange; 

				if(OLManager.Groups.IsUnder(accInfo.parent, GroupList.PDG_REVENUE))
				{
					accRange = Util.GetFirstDayInAccYear(Util.GetAccountingYear(ason));
					decimal dramt;
					decimal cramt;
					dateRange dr = new dateRange(accRange, ason);
					OLManager.Accounts.GetTransactions(acc, dr, out dramt, out cramt);
					return dramt - cramt;
				}
				else
				{
					return GetClosingBalanceAbs(acc, ason);
				}
			}
			return 0;
		}




		//-----------------------------------------------------------------------------------
		// Rebuild functions
		//-----------------------------------------------------------------------------------

		public void ResetTransactionsForRebuild()
		{
			// Empties the daily and monthly account and register tables. Until they are filled
			// again, balance queries that read these tables return opening balances only.
			DataBase.NonQuery(HCSQL.DeleteDAccTransactions());
			DataBase.NonQuery(HCSQL.DeleteMAccTransactions());
			DataBase.NonQuery(HCSQL.DeleteDRegTransactions());
			DataBase.NonQuery(HCSQL.DeleteMRegTransactions());
		}
		
		public void Rebuild()
		{
			// Any account whose price list no longer resolves is moved to the default list and
			// saved through gcSet.
			for(int i = 0; i < list.Count; i++)
			{
				if(OLManager.plHeaders.gcGet(list[i].prList) == null)
				{
					list[i].prList = plHeaderList.defaultPrListId;
					gcSet(list[i]);
				}
			}
		}
		/// <summary>
		/// Only accounts whose direct parent is the given group are named, not accounts in
		/// subgroups. CSVList formats the names into one string.
		/// </summary>
		public string GetGroupUsedList(Guid id)
		{
			CSVList lst = new CSVList();
			for(int i = 0; i < list.Count; i++)
			{
				if(list[i].parent == id)
				{
					lst.Add(list[i].name);
				}
			}
			return lst.GetListString();
		}

		/// <summary> 
		/// Computes, for each account, the amounts set against the given account in its vouchers.
		/// These values are used to draw ledger totals.
		/// </summary>
		public void ComputeLedgerAbstract(dateRange dr, AqProgress prog, Guid accId)
		{
			// The totals are accumulated into cmpt_dr and cmpt_cr of the other accounts, after
			// ResetComputedAmounts clears them. Vouchers of account kind are attributed only when
			// the split pattern makes the counterpart clear. Other kinds treat the first split as
			// the header account.
			int i;
			Guid id1 = Guid.Empty;
			int simSplitForMe;
			int simSplitAgainstMe;
			Guid idForMySimSplit = Guid.Empty;
			decimal amtForMySim;

			VoucherInfo vcc;

			vcc = new VoucherInfo(); 

			ResetComputedAmounts();
			prog.BeginStep();

			bool hasMe;
			VoucherLoop vcLoop = new VoucherLoop(dr, accId);
			while(vcLoop.Read())
			{
				vcc.hdr = vcLoop.info;
				if(VouDef.def[vcc.hdr.type].postAcc)
				{
					vcc.ReadASplits();
					if(VouDef.def[vcc.hdr.type].kind == VouKind.acc)
					{
						// For each voucher, the given account's split amounts are summed, and the
						// other splits are counted by sign. id1 and idForMySimSplit keep the last
						// other account of each sign, which is only used when that count is
						// exactly 1.
						amtForMySim = 0;
						simSplitForMe = 0;
						simSplitAgainstMe = 0;
						hasMe = false;
						for(i = 0; i < vcc.aSplit.Count; i++)
						{
							if(vcc.aSplit[i].aSplit.acc == accId)
							{
								hasMe = true;
								amtForMySim += vcc.aSplit[i].aSplit.Amount;
							}
							else
							{
								if(vcc.aSplit[i].aSplit.Amount > 0)
								{
									simSplitForMe++;
									id1 = vcc.aSplit[i].aSplit.acc;
								}
								else
								{
									simSplitAgainstMe++;
									idForMySimSplit = vcc.aSplit[i].aSplit.acc;
								}
							}
						}
						if(hasMe)
						{
							// When the given account is net credited, the whole amount goes to the
							// single debited account if there is exactly one. If there are several
							// debited accounts and none credited, each one adds its own amount to
							// cmpt_cr. Example: our -100 against A +60 and B +40 gives A 60 and B
							// 40. Other patterns are skipped.
							if(amtForMySim < 0)
							{
								if(simSplitForMe == 1)
								{
									((AccountInfo) gcGet(id1)).cmpt_cr -= amtForMySim;
								}
								else if(simSplitAgainstMe == 0)
								{
									for(i = 0; i < vcc.aSplit.Count; i++)
									{
										if(vcc.aSplit[i].aSplit.acc != accId)
										{
											((AccountInfo) gcGet(vcc.aSplit[i].aSplit.acc)).cmpt_cr += vcc.aSplit[i].aSplit.Amount;
										}
									}
								}
							}
							else
							{
								// Mirror of the credit case: a net debit of zero or more is
								// charged to the single credited account if there is one.
								// Otherwise, when no other account is debited, each credited
								// account adds the magnitude of its own amount to cmpt_dr.
								if(simSplitAgainstMe == 1)
								{
									((AccountInfo) gcGet(idForMySimSplit)).cmpt_dr += amtForMySim;
								}
								else if(simSplitForMe == 0)
								{
									for(i = 0; i < vcc.aSplit.Count; i++)
									{
										if(vcc.aSplit[i].aSplit.acc != accId)
										{
											((AccountInfo) gcGet(vcc.aSplit[i].aSplit.acc)).cmpt_dr -= vcc.aSplit[i].aSplit.Amount;
										}
									}
								}
							}
						}
					}
					else
					{
						// If the given account is the header split, each other split is recorded
						// on its own account by sign. If the given account appears among the later
						// splits, its amounts are recorded on the header account's cmpt_cr or
						// cmpt_dr instead.
						if(vcc.aSplit[0].aSplit.acc == accId)
						{
							for(i = 1; i <  vcc.aSplit.Count; i++)
							{
								if(vcc.aSplit[i].aSplit.Amount < 0)
								{
									((AccountInfo)gcGet(vcc.aSplit[i].aSplit.acc)).cmpt_dr -= vcc.aSplit[i].aSplit.Amount;
								}
								else
								{
									((AccountInfo)gcGet(vcc.aSplit[i].aSplit.acc)).cmpt_cr += vcc.aSplit[i].aSplit.Amount;
								}
							}
						}
						else
						{
							for(i = 1; i < vcc.aSplit.Count; i++)
							{
								if(vcc.aSplit[i].aSplit.acc == accId)
								{
									if(vcc.aSplit[i].aSplit.Amount < 0)
									{
										((AccountInfo)gcGet(vcc.aSplit[0].aSplit.acc)).cmpt_cr -= vcc.aSplit[i].aSplit.Amount;
									}
									else
									{
										((AccountInfo)gcGet(vcc.aSplit[0].aSplit.acc)).cmpt_dr += vcc.aSplit[i].aSplit.Amount;
									}
								}
							}
						}
					}
				}
				prog.DoneOneMore();
			}
		}

		/// <summary>
		/// Computes the debit and credit totals of the given account per voucher type.
		/// </summary>
		public VouTypeSummary [] ComputeVoucherTypeSummary(dateRange dr, AqProgress prog, Guid accId)
		{
			VouTypeSummary [] vouSummary;
			// The array is indexed directly by the voucher header type, so every voucher type
			// value met here must be below 27. Credits are stored as positive totals.
			vouSummary = new VouTypeSummary[27];
			VoucherInfo vcc;

			vcc = new VoucherInfo(); 

			for(int i = 0; i < vouSummary.Length; i++)
			{
				vouSummary[i] = new VouTypeSummary();
			}

			prog.BeginStep();

			VoucherLoop vcLoop = new VoucherLoop(dr, accId);
			while(vcLoop.Read())
			{
				vcc.hdr = vcLoop.info;
				if(VouDef.def[vcc.hdr.type].postAcc)
				{
					vcc.ReadASplits();
					foreach(CashedASplitInfo csi in vcc.aSplit)
					{
						if(csi.aSplit.acc == accId)
						{
							if(csi.aSplit.Amount < 0)
							{
								vouSummary[vcc.hdr.type].cr -= csi.aSplit.Amount;
							}
							else
							{
								vouSummary[vcc.hdr.type].dr+= csi.aSplit.Amount;
							}
						}
					}
					// Progress advances only for vouchers that post to accounts.
					prog.DoneOneMore();
				}
			}
			return vouSummary;
		}
		
		public IGridData GetLccGridData(int ContextType, List<LccDef> lcc)
		{
			EditGridData gridData = new EditGridData();

			// Calls EnableAll(true), so this replaces visibleList with every cached account as a
			// side effect before accounts under duties and taxes are picked.
			EnableAll(true);
			gridData.Init(new List<GridColumn>
				{
					new GridColumn{Title = "t_name", Width = 200, type = ColumnType.CT_STRING}
				}
				);
			int i;
			for(i = 0; i < visibleList.Count; i++)
			{
				if(OLManager.Groups.IsUnder(visibleList[i].parent, GroupList.PDG_DUTIES_TAXES))
				{
					gridData.BegingRow(visibleList[i].id);
					gridData.AddCell(visibleList[i].name);
					gridData.EndRow();
				}
			}
			return gridData;
		}

		/// <summary>
		/// Includes accounts in nested groups through IsUnder, in list order. The reports use it to
		/// gather the stock accounts.
		/// </summary>
		public List<Guid> GetAccountsUnder(Guid grp)
		{
			List<Guid> accs = new List<Guid>();

			int i;
			for(i = 0; i < list.Count; i++)
			{
				if(OLManager.Groups.IsUnder(list[i].parent, grp))
				{
					accs.Add(list[i].id);
				}
			}
			return accs;
		}

		public Guid GetParent(Guid id)
		{
			// An unknown id gives Guid.Empty, which the group checks built on GetParent receive as
			// the parent.
			AccountInfo info = (AccountInfo)gcGet(id);
			if(info != null)
			{
				return info.parent;
			}
			return Guid.Empty;
		}
		internal bool IsUnder(Guid accId, Guid grpId)
		{
			return OLManager.Groups.IsUnder(GetParent(accId), grpId);
		}
		internal bool IsDistributedForAssableValue(Guid id)
		{
			// distType 1 and 2 both count. The two methods below separate them, 1 for by value and
			// 2 for by quantity.
			AccountInfo acc = (AccountInfo)gcGet(id);
			if(acc != null)
			{
				return acc.distType == 1 || acc.distType == 2;
			}
			return false;
		}
		internal bool IsDistributedForAssableValueByValue(Guid id)
		{
			AccountInfo acc = (AccountInfo)gcGet(id);
			if(acc != null)
			{
				return acc.distType == 1;
			}
			return false;
		}
		internal bool IsDistributedForAssableValueByQty(Guid id)
		{
			AccountInfo acc = (AccountInfo)gcGet(id);
			if(acc != null)
			{
				return acc.distType == 2;
			}
			return false;
		}
		/// <summary>
		/// Only accounts under sundry creditors or debtors are checked. A missing party type is
		/// treated as unregistered and flagged. A missing address or state sets errNoState, plus
		/// errNoGstn for registered or composition parties, and returns isOutsideState false.
		/// Otherwise the state is compared case-insensitively with the company's. Example: an
		/// unregistered party with a blank state gets errNoState only.
		/// </summary>
		internal void GetPartyAttribs(Guid id, Guid addresId, int partyType, out bool isOutsideState, out bool errNoState, out bool errNoPartyType, out bool errNoGstn)
		{
			AccountInfo acc = (AccountInfo)gcGet(id);
			errNoState = false;
			errNoGstn = false;
			errNoPartyType = false;

			if(acc != null)
			{
				if(OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_SUNDRY_CRED) || OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_SUNDRY_DEBT))
				{
					if(partyType == PartyType.NA)
					{
						// partyType is passed by value, so this substitution affects only the
						// checks below and never the caller's value.
						partyType = PartyType.Unreg;
						errNoPartyType = true;
					}
					AddressInfo addr = OLManager.Addresss.Get(addresId);
					if(addr == null || addr.state == "")
					{
						errNoState = true;
						if(partyType == PartyType.Reg || partyType == PartyType.Composition)
						{
							errNoGstn = true;
						}
						isOutsideState = false;
						return;
					}
					isOutsideState = addr.state.ToLower() != Company.info.addrstate.ToLower();
					if(partyType == PartyType.Reg || partyType == PartyType.Composition)
					{
						if(addr.gstnNum == "")
						{
							errNoGstn = true;
							return;
						}
					}
				}
				else
				{
					partyType = PartyType.Unreg;
					isOutsideState = false;
					return;
				}
			}
			else
			{
				partyType = PartyType.Unreg;
				isOutsideState = false;
			}
		}
		internal string GetAttr_Description(Guid accId)
		{
			AccountInfo acc = (AccountInfo)gcGet(accId);
			if(acc != null) return acc.descr;
			return "";
		}
		/// <summary>
		/// An unknown account reports DataBase.MinDate, the same value CanDelete reads as no lock.
		/// </summary>
		internal DateTime GetAttr_LockDate(Guid accId)
		{
			AccountInfo acc = (AccountInfo)gcGet(accId);
			if(acc != null) return acc.lockdate;
			return DataBase.MinDate;
		}

		//
		// OBJLIST stuff
		//
		public List<AccountInfo> gcGetList()
		{
			// Returns the cached list itself, not a copy, so a caller that changes it changes the
			// cache.
			return list;
		}
		public int GetListCount()
		{
			return list.Count;
		}
		public object GetFromListAt(int index)
		{
			// Indexes the full list, while the indexer below indexes visibleList. The same number
			// can therefore mean different accounts in the two.
			return list[index];
		}
		public AccountInfo this[int index]
		{
			get
			{
				return visibleList[index];
			}
		}

		//
		// OLGRID stuff
		//
		public void SetLlc(List<LccDef> lcc)
		{
			// AllCols is static, so custom columns set here apply to every AccountList instance
			// until SetLlc is called again.
			this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
		}

		static List<GridColumn> AllCols = null;
		/// <summary>
		/// The order of these seven columns matches cases 0 to 6 of GetDefCellData. Custom columns
		/// start at index 7.
		/// </summary>
		public static List<GridColumn> cols = new List<GridColumn>
			{
				new	GridColumn {Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
				new	GridColumn {Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120},
				new	GridColumn {Title = "ct_opbal", type = ColumnType.CT_SAMT, Width = 140},
				new	GridColumn {Title = "ct_pgrp", type = ColumnType.CT_STRING, Width = 140},
				new	GridColumn {Title = "ct_lockupto", type = ColumnType.CT_DATE, Width = 140},
				new	GridColumn {Title = "ct_pr_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
				new	GridColumn {Title = "ct_hsn", type = ColumnType.CT_STRING, Width = 140, StringLength = 25, gstOnlyColumn = true}
			};
		/// <summary>
		/// One entry per column, in the same order as the SQL column lists and the reader casts.
		/// </summary>
		public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>
			{
				new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
				new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
				new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
				new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
				new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
				new ObjFldInfo("createdon", "", 0, ObjFldType.datetime, "", false),
				new ObjFldInfo("createdby", "", 0, ObjFldType.objid, "user", false),
				new ObjFldInfo("editon", "", 0, ObjFldType.datetime, "", false),
				new ObjFldInfo("editdby", "", 0, ObjFldType.objid, "user", false),
				new ObjFldInfo("openingbalance", "ct_opbal", 0, ObjFldType.sdec, "", false),
				new ObjFldInfo("voucount", "", 0, ObjFldType.num, "", false),
				new ObjFldInfo("parent", "ct_pgrp", 0, ObjFldType.objid, "group", false),
				new ObjFldInfo("prList", "", 0, ObjFldType.objid, "plHeader", false),
				new ObjFldInfo("note", "", 0, ObjFldType.para, "", false),
				new ObjFldInfo("trackBills", "", 0, ObjFldType.flag, "", false),
				new ObjFldInfo("lockdate", "ct_lockupto", 0, ObjFldType.date, "", false),
				new ObjFldInfo("deprpercYear", "", 0, ObjFldType.udec, "", false),
				new ObjFldInfo("deprpercHalfYear", "", 0, ObjFldType.udec, "", false),
				new ObjFldInfo("creditperiod", "", 0, ObjFldType.num, "", false),
				new ObjFldInfo("noInheritCsSplit", "", 0, ObjFldType.flag, "", false),
				new ObjFldInfo("prName", "ct_pr_name", 60, ObjFldType.str, "", false),
				new ObjFldInfo("distType", "", 0, ObjFldType.eint, "", false),
				new ObjFldInfo("gstApplicable", "", 0, ObjFldType.flag, "", false),
				new ObjFldInfo("hsnSac", "ct_hsn", 25, ObjFldType.str, "", false),
				new ObjFldInfo("partyType", "", 0, ObjFldType.eint, "", false),
				new ObjFldInfo("isService", "", 0, ObjFldType.flag, "", false),
				new ObjFldInfo("distTarget", "", 0, ObjFldType.eint, "", false),
				new ObjFldInfo("isECom", "", 0, ObjFldType.flag, "", false),
				new ObjFldInfo("taxCat", "", 0, ObjFldType.objid, "TaxCat", false)
			};
		public List<GridColumn> GetColumns()
		{
			// Without custom columns set, only the fixed columns are returned.
			if(AllCols == null) return cols;
			return AllCols;
		}
		public string GetRowError(int row)
		{
			return null;
		}
		public string GetRowWarning(int row)
		{
			return null;
		}
		public object[] GetRowErrorArgs(int row)
		{
			return null;
		}
		public object[] GetRowWarningArgs(int row)
		{
			return null;
		}
		public object GetFooterData(int row, int col)
		{
			return null;
		}
		public object GetDefCellData(int row, int col)
		{
			switch(col)
			{
				case 0:
					return (visibleList[row].name);
				case 1:
					return (visibleList[row].descr);
				case 2:
					return (visibleList[row].openingbalance);
				case 3:
					// The parent group's name is looked up through the group list on every call.
					return(OLManager.GetObjList("group").GetName(visibleList[row].parent));
				case 4:
					return (visibleList[row].lockdate);
				case 5:
					return (visibleList[row].prName);
				case 6:
					return (visibleList[row].hsnSac);
				default:
					return("");
			}
		}
		public object GetCellData(int row, int col)
		{
			object o;

			// Custom columns are read directly. For fixed columns GetCusCellData returns null, so
			// the default data is used.
			if(col >= cols.Count)
			{
				return GetCusCellData(row, col);
			}
			o = GetCusCellData(row, col);
			if(o == null) 
			{
				o = GetDefCellData(row, col);
			}
			return o;
		}
		//
		// IOBJLIST stuff
		//
		public AccountInfo GetFromReader(DbDataReader rs, bool includeDeleted)
		{
			// Moves the reader forward until a row is accepted: any row when includeDeleted is
			// true, otherwise only non-deleted rows. It returns null when the rows run out. The
			// reader is left open at the accepted row, so the caller can call again for the next
			// one and must close it.
			while(rs.Read())
			{
				AccountInfo info = new AccountInfo();
				info.SetDefaults();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.createdon = (DateTime)rs[5];
				info.createdby = (Guid)rs[6];
				info.editon = (DateTime)rs[7];
				info.editdby = (Guid)rs[8];
				info.openingbalance = (decimal)rs[9];
				info.voucount = (int)rs[10];
				info.parent = (Guid)rs[11];
				info.prList = (Guid)rs[12];
				info.note = (string)rs[13];
				info.trackBills = (bool)rs[14];
				info.lockdate = (DateTime)rs[15];
				info.deprpercYear = (decimal)rs[16];
				info.deprpercHalfYear = (decimal)rs[17];
				info.creditperiod = (int)rs[18];
				info.noInheritCsSplit = (bool)rs[19];
				info.prName = (string)rs[20];
				info.distType = (int)rs[21];
				info.gstApplicable = (bool)rs[22];
				info.hsnSac = (string)rs[23];
				info.partyType = (int)rs[24];
				info.isService = (bool)rs[25];
				info.distTarget = (int)rs[26];
				info.isECom = (bool)rs[27];
				info.taxCat = (Guid)rs[28];
				if(!includeDeleted && info.deleted)
				{
					continue;
				}
				else
				{
					return info;
				}
			}
			return null;
		}
		public bool GetFromReader(DbDataReader rs, AccountInfo info, bool includeDeleted)
		{
			// Fills the caller's object instead of creating one. When it returns false, info may
			// still hold the values of the last deleted row that was read and skipped.
			while(rs.Read())
			{
				info.SetDefaults();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.createdon = (DateTime)rs[5];
				info.createdby = (Guid)rs[6];
				info.editon = (DateTime)rs[7];
				info.editdby = (Guid)rs[8];
				info.openingbalance = (decimal)rs[9];
				info.voucount = (int)rs[10];
				info.parent = (Guid)rs[11];
				info.prList = (Guid)rs[12];
				info.note = (string)rs[13];
				info.trackBills = (bool)rs[14];
				info.lockdate = (DateTime)rs[15];
				info.deprpercYear = (decimal)rs[16];
				info.deprpercHalfYear = (decimal)rs[17];
				info.creditperiod = (int)rs[18];
				info.noInheritCsSplit = (bool)rs[19];
				info.prName = (string)rs[20];
				info.distType = (int)rs[21];
				info.gstApplicable = (bool)rs[22];
				info.hsnSac = (string)rs[23];
				info.partyType = (int)rs[24];
				info.isService = (bool)rs[25];
				info.distTarget = (int)rs[26];
				info.isECom = (bool)rs[27];
				info.taxCat = (Guid)rs[28];
				if(!includeDeleted && info.deleted)
				{
					continue;
				}
				else
				{
					return true;
				}
			}
			return false;
		}

		public AccountInfo GetFromReader(DbDataReader rs)
		{
			// Returns the next row whether or not it is marked deleted.
			while(rs.Read())
			{
				AccountInfo info = new AccountInfo();
				info.SetDefaults();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.createdon = (DateTime)rs[5];
				info.createdby = (Guid)rs[6];
				info.editon = (DateTime)rs[7];
				info.editdby = (Guid)rs[8];
				info.openingbalance = (decimal)rs[9];
				info.voucount = (int)rs[10];
				info.parent = (Guid)rs[11];
				info.prList = (Guid)rs[12];
				info.note = (string)rs[13];
				info.trackBills = (bool)rs[14];
				info.lockdate = (DateTime)rs[15];
				info.deprpercYear = (decimal)rs[16];
				info.deprpercHalfYear = (decimal)rs[17];
				info.creditperiod = (int)rs[18];
				info.noInheritCsSplit = (bool)rs[19];
				info.prName = (string)rs[20];
				info.distType = (int)rs[21];
				info.gstApplicable = (bool)rs[22];
				info.hsnSac = (string)rs[23];
				info.partyType = (int)rs[24];
				info.isService = (bool)rs[25];
				info.distTarget = (int)rs[26];
				info.isECom = (bool)rs[27];
				info.taxCat = (Guid)rs[28];
				return info;
			}
			return null;
		}

        public AccountInfo GetFromDatabase(Guid id)
		{
			AccountInfo info;

			// Formats the id into getItemSQL. Deleted rows are returned as well, and unlike the
			// reader methods above, SetDefaults is not called first.
			DbDataReader rs = DataBase.Reader(string.Format(getItemSQL, id));
			info = null;

			if(rs.Read())
			{
				info = new AccountInfo();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.createdon = (DateTime)rs[5];
				info.createdby = (Guid)rs[6];
				info.editon = (DateTime)rs[7];
				info.editdby = (Guid)rs[8];
				info.openingbalance = (decimal)rs[9];
				info.voucount = (int)rs[10];
				info.parent = (Guid)rs[11];
				info.prList = (Guid)rs[12];
				info.note = (string)rs[13];
				info.trackBills = (bool)rs[14];
				info.lockdate = (DateTime)rs[15];
				info.deprpercYear = (decimal)rs[16];
				info.deprpercHalfYear = (decimal)rs[17];
				info.creditperiod = (int)rs[18];
				info.noInheritCsSplit = (bool)rs[19];
				info.prName = (string)rs[20];
				info.distType = (int)rs[21];
				info.gstApplicable = (bool)rs[22];
				info.hsnSac = (string)rs[23];
				info.partyType = (int)rs[24];
				info.isService = (bool)rs[25];
				info.distTarget = (int)rs[26];
				info.isECom = (bool)rs[27];
				info.taxCat = (Guid)rs[28];
			}
			rs.Close();

			return info;

		}

        public Guid GetIdFromDatabase(string name)
        {
            // Deleted rows are excluded. Single quotes in the name are doubled to keep the literal
            // intact.
            return DataBase.IdQuery("select id from tblAccount where name='" + name.Replace("'", "''") + "' and deleted=0");
        }
		public void UpdateDatabaseRecord(AccountInfo info)
		{
			// The invariant culture keeps decimal points as '.' whatever the machine locale is.
			// The timestamps are written with milliseconds, while lockdate is written as a date
			// only, so any time part is lost on save. Replace is called on every text field, so
			// none of them may be null.
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL,
				info.name.Replace("'", "''"),
				info.id,
				info.deleted?1:0,
				info.inactive?1:0,
				info.descr.Replace("'", "''"),
				info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"),
				info.createdby,
				info.editon.ToString("yyyyMMdd HH:mm:ss.fff"),
				info.editdby,
				info.openingbalance,
				info.voucount,
				info.parent,
				info.prList,
				info.note.Replace("'", "''"),
				info.trackBills?1:0,
				info.lockdate.ToString("yyyyMMdd"),
				info.deprpercYear,
				info.deprpercHalfYear,
				info.creditperiod,
				info.noInheritCsSplit?1:0,
				info.prName.Replace("'", "''"),
				info.distType,
				info.gstApplicable?1:0,
				info.hsnSac.Replace("'", "''"),
				info.partyType,
				info.isService?1:0,
				info.distTarget,
				info.isECom?1:0,
				info.taxCat
				));
		}
		public void Create()
		{
			// Every column is NOT NULL, so each field of an AccountInfo needs a value before it is
			// inserted.
			DataBase.NonQuery ("create table "
				+ "tblAccount "
				+ "(name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, createdon datetime NOT NULL, createdby uniqueidentifier NOT NULL, editon datetime NOT NULL, editdby uniqueidentifier NOT NULL, openingbalance numeric(28,4) NOT NULL, voucount int NOT NULL, parent uniqueidentifier NOT NULL, prList uniqueidentifier NOT NULL, note ntext NOT NULL, trackBills bit NOT NULL, lockdate datetime NOT NULL, deprpercYear numeric(28,4) NOT NULL, deprpercHalfYear numeric(28,4) NOT NULL, creditperiod int NOT NULL, noInheritCsSplit bit NOT NULL, prName nvarchar(60) NOT NULL, distType int NOT NULL, gstApplicable bit NOT NULL, hsnSac nvarchar(25) NOT NULL, partyType int NOT NULL, isService bit NOT NULL, distTarget int NOT NULL, isECom bit NOT NULL, taxCat uniqueidentifier NOT NULL)"
				);
		}

		public int Find(object id)
		{
			// The key must be a Guid, since the cast fails otherwise. It searches visibleList, so
			// a hidden account returns -1.
			Guid eid = (Guid)id;

			for(int i = 0; i < visibleList.Count; i++)
			{
				if(visibleList[i].id == eid)
				{
					return i;
				}
			}
			return -1;
		}

		public object GetKey(int index)
		{
			return visibleList[index].id;
		}

		public void CacheList()
		{
			DbDataReader rs;

			// All three collections are created anew. The grid shows nothing until Enable or
			// EnableAll fills visibleList.
			list = new List<AccountInfo>();
			visibleList = new List<AccountInfo>();
			idlookup = new Dictionary<Guid,AccountInfo>();

            rs = DataBase.Reader(readListSQL + 
                    " order by inactive, name");

			AccountInfo info;

			while(rs.Read())
			{
				info = new AccountInfo();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.createdon = (DateTime)rs[5];
				info.createdby = (Guid)rs[6];
				info.editon = (DateTime)rs[7];
				info.editdby = (Guid)rs[8];
				info.openingbalance = (decimal)rs[9];
				info.voucount = (int)rs[10];
				info.parent = (Guid)rs[11];
				info.prList = (Guid)rs[12];
				info.note = (string)rs[13];
				info.trackBills = (bool)rs[14];
				info.lockdate = (DateTime)rs[15];
				info.deprpercYear = (decimal)rs[16];
				info.deprpercHalfYear = (decimal)rs[17];
				info.creditperiod = (int)rs[18];
				info.noInheritCsSplit = (bool)rs[19];
				info.prName = (string)rs[20];
				info.distType = (int)rs[21];
				info.gstApplicable = (bool)rs[22];
				info.hsnSac = (string)rs[23];
				info.partyType = (int)rs[24];
				info.isService = (bool)rs[25];
				info.distTarget = (int)rs[26];
				info.isECom = (bool)rs[27];
				info.taxCat = (Guid)rs[28];
				// Deleted rows are skipped, so neither list nor idlookup ever holds a deleted
				// account after loading.
				if(info.deleted) continue;

				list.Add(info);
				idlookup[info.id] = info;
			}
			rs.Close();
		}

		
		private void AddToBuffers(AccountInfo info)
		{
			// Appends at the end, so the inactive-then-name order from CacheList is not kept.
			// visibleList is not touched.
			list.Add(info);
			idlookup[info.id] = info;
		}

		/// <summary>
		/// Serves the cache when it can; otherwise it reads the database. A deleted row is returned
		/// without being cached, so every lookup of a deleted id queries the database again.
		/// </summary>
		public object gcGet(Guid id)
		{
			if(idlookup.ContainsKey(id))
			{
				return idlookup[id];
			}

			AccountInfo info = GetFromDatabase(id);

			if(info!= null && !info.deleted) AddToBuffers(info);
			return info;
		}

		public object gcGetDeep(Guid id)
		{
			// Always reloads from the database and puts the new object in place of the cached one,
			// or appends it, even when the row is deleted. Code that still holds the old object,
			// including visibleList, keeps the old values.
			AccountInfo info = GetFromDatabase(id);
			if(info != null)
			{
				int i = FindIndex(info.id);
				if(i == -1)
				{
					list.Add(info);
				}
				else
				{
					list[i] = info;
				}
				idlookup[info.id] = info;
			}
			return info;
		}

		private int FindIndex(Guid id)
		{
			int i;
			for(i = 0; i < list.Count; i++)
			{
				if(list[i].id == id)
				{
					return i;
				}
			}
			return -1;
		}
		public void gcSet(object obj)
		{
			AccountInfo info = obj as AccountInfo;
			// Only an account already in list is saved; for any other account the call returns
			// without writing anything.
			int index = FindIndex(info.id);
			if(index == -1) return;
			idlookup[info.id] = info;
			list[index] = info;
			UpdateDatabaseRecord(info);
		}

		public void gcDel(object obj)
		{
			// Deletion is a soft delete. The account leaves list and idlookup, and its row is
			// rewritten with deleted set. visibleList is not rebuilt here.
			AccountInfo info = obj as AccountInfo;
			int index = FindIndex(info.id);
			if(index == -1) return;
			if(idlookup.ContainsKey(info.id)) idlookup.Remove(info.id);
			list.RemoveAt(index);

			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		public void gcActiveInactive(bool inactive, object obj)
		{
			AccountInfo info = obj as AccountInfo;
			// Writes the flag directly, without checking the cache. The list keeps its current
			// order even though CacheList sorts by the inactive flag.
			info.inactive = inactive;
			UpdateDatabaseRecord(info);
		}

		public void gcAdd(object obj)
		{
			AccountInfo info = obj as AccountInfo;
			// A new Guid is assigned before caching and inserting, so any id the caller set is
			// replaced.
			info.id = Guid.NewGuid();
			AddToBuffers(info);
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
				info.name.Replace("'", "''"),
				info.id,
				info.deleted?1:0,
				info.inactive?1:0,
				info.descr.Replace("'", "''"),
				info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"),
				info.createdby,
				info.editon.ToString("yyyyMMdd HH:mm:ss.fff"),
				info.editdby,
				info.openingbalance,
				info.voucount,
				info.parent,
				info.prList,
				info.note.Replace("'", "''"),
				info.trackBills?1:0,
				info.lockdate.ToString("yyyyMMdd"),
				info.deprpercYear,
				info.deprpercHalfYear,
				info.creditperiod,
				info.noInheritCsSplit?1:0,
				info.prName.Replace("'", "''"),
				info.distType,
				info.gstApplicable?1:0,
				info.hsnSac.Replace("'", "''"),
				info.partyType,
				info.isService?1:0,
				info.distTarget,
				info.isECom?1:0,
				info.taxCat
				));
		}
		public void gcAdd(object obj, Guid id)
		{
			AccountInfo info = obj as AccountInfo;
			// Uses the caller's id as it is. CreateBuiltinAccount relies on this to store the
			// account under PDA_PANDL.
			info.id = id;
			AddToBuffers(info);
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
				info.name.Replace("'", "''"),
				info.id,
				info.deleted?1:0,
				info.inactive?1:0,
				info.descr.Replace("'", "''"),
				info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"),
				info.createdby,
				info.editon.ToString("yyyyMMdd HH:mm:ss.fff"),
				info.editdby,
				info.openingbalance,
				info.voucount,
				info.parent,
				info.prList,
				info.note.Replace("'", "''"),
				info.trackBills?1:0,
				info.lockdate.ToString("yyyyMMdd"),
				info.deprpercYear,
				info.deprpercHalfYear,
				info.creditperiod,
				info.noInheritCsSplit?1:0,
				info.prName.Replace("'", "''"),
				info.distType,
				info.gstApplicable?1:0,
				info.hsnSac.Replace("'", "''"),
				info.partyType,
				info.isService?1:0,
				info.distTarget,
				info.isECom?1:0,
				info.taxCat
				));
		}

		public void gcAddToDB(object obj)
		{
			AccountInfo info = obj as AccountInfo;
			// Inserts the row with the id already on the object and leaves the caches untouched.
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
				info.name.Replace("'", "''"),
				info.id,
				info.deleted?1:0,
				info.inactive?1:0,
				info.descr.Replace("'", "''"),
				info.createdon.ToString("yyyyMMdd HH:mm:ss.fff"),
				info.createdby,
				info.editon.ToString("yyyyMMdd HH:mm:ss.fff"),
				info.editdby,
				info.openingbalance,
				info.voucount,
				info.parent,
				info.prList,
				info.note.Replace("'", "''"),
				info.trackBills?1:0,
				info.lockdate.ToString("yyyyMMdd"),
				info.deprpercYear,
				info.deprpercHalfYear,
				info.creditperiod,
				info.noInheritCsSplit?1:0,
				info.prName.Replace("'", "''"),
				info.distType,
				info.gstApplicable?1:0,
				info.hsnSac.Replace("'", "''"),
				info.partyType,
				info.isService?1:0,
				info.distTarget,
				info.isECom?1:0,
				info.taxCat
				));
		}

		public void EnableFilteredIndices(List<int> indices)
		{
			List<AccountInfo>newList = new List<AccountInfo>();

			// The indices refer to positions in the current visibleList, and the new list follows
			// their order. A repeated index shows the same account twice.
			for(int i = 0; i < indices.Count; i++)
			{
				newList.Add(visibleList[indices[i]]);
			}
			visibleList = newList;
		}

		/// <summary>
		/// Makes all accounts visible; inactive ones only if showInactive is true.
		/// </summary>
		/// <param name="showInactive"></param>
		public void EnableAll(bool showInactive)
		{
			// A new list object is made each time, so a caller holding the previous visibleList
			// keeps the old rows. Accounts stay in list order.
			visibleList = new List<AccountInfo>();
			if(showInactive)
			{
				visibleList.AddRange(list);
			}
			else
			{
				for(int i = 0; i < list.Count; i++)
				{
					if(!list[i].inactive)
					{
						visibleList.Add(list[i]);
					}
				}
			}
		}

		public Type objType
		{
			get
			{
				return typeof(AccountInfo);
			}
		}

		public string ObjName
		{
			get
			{
				return "Account";
			}
		}


		public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
		{
			List<AccountInfo> visList = new List<AccountInfo>();
			// The text is first tried as an exact account name, case-insensitively, over the full
			// list. If that account is visible, the whole visibleList is returned with id set.
			// Otherwise id is reset to Guid.Empty and visible accounts are filtered by the search
			// condition. An empty condition returns the live visibleList itself.
			id = GetId(strFind);

			if(id != Guid.Empty)
			{
				if(Find(id) != -1) 
				{
					return visibleList;
				}
				id = Guid.Empty;
			}
			if(sc == null) sc = new ComboSearchCondition(strFind);
			if(sc.IsEmpty) return visibleList;
			foreach(AccountInfo info in visibleList)
			{
				if(sc.IsMatch(info.name))
				{
					visList.Add(info);
				}
			}
			return visList;
		}

		public List<ObjFldInfo> FieldsInfo
		{
			get {return fldInfo; }
		}

		public int GetVisibleCount()
		{
			return visibleList.Count;
		}

		public string GetTag(int row)
		{
			return "";
		}

		public void GetCounts(out int count, out int inactive)
		{
			// Both counts cover only the visible rows. For example, ten visible rows with two
			// inactive give count 10 and inactive 2.
			count = visibleList.Count;
			inactive = 0;
			foreach(AccountInfo info in visibleList)
			{
				if(info.inactive)
				{
					inactive++;
				}
			}
		}
		public Guid GetId(int row)
		{
			return visibleList[row].id;
		}

		public int GetIntId(int row)
		{
			// Accounts are keyed by Guid only, so no integer id is offered.
			return -1;
		}
		public Guid GetId(string name)
		{
			int i;
			// Names are compared in upper case, and the first match in list order wins. Guid.Empty
			// means no match.
			for(i = 0; i < list.Count; i++)
			{
				if(list[i].name.ToUpper() == name.ToUpper())
				{
					return list[i].id;
				}
			}
			return Guid.Empty;
		}
		public string GetName(Guid id)
		{
			// Returns an empty string for Guid.Empty and "<<ERROR>>" when the account cannot be
			// found.
			if(id == Guid.Empty) return "";
			AccountInfo a;

			a = (AccountInfo)gcGet(id);
			if(a == null) return "<<ERROR>>";
			return ((AccountInfo)a).name;
		}
		public bool IsDeleted(Guid id)
		{
			AccountInfo a;
			if(id == Guid.Empty) return false;
			// Cached accounts are never deleted, so this returns true only for an id that gcGet
			// loaded from the database with its deleted flag set.
			a = (AccountInfo)gcGet(id);
			if(a == null) return false;
			if(a.deleted) return true;
			return false;
		}

		public void Sort(int[] sortCol, bool[] isDescending)
		{
			// The sort settings are static on AccountInfo, so they apply to every list of that
			// type. This overload leaves any earlier search condition in place. List.Sort is not
			// stable, so accounts that compare equal may change places.
			AccountInfo.sortCol = sortCol;
			AccountInfo.isDescending = isDescending;
			visibleList.Sort();
		}
		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
			// Also sets the search condition that AccountInfo's comparison uses.
			AccountInfo.sc = sc;
			AccountInfo.sortCol = sortCol;
			AccountInfo.isDescending = isDescending;
			visibleList.Sort();
		}
		public int GetCellAttrib(int row, int col)
		{
			int ret = 0;
			if(col >= cols.Count)
			{
				ret = GetCusCellAttrib(row, col);
			}
			// The deleted bit 8 takes precedence over the inactive bit 2, and the result is OR'd
			// with any custom attribute bits. An inactive row in a fixed column, for example,
			// gives 2.
			return ret | (visibleList[row].deleted?8:visibleList[row].inactive?2:0);
		}
    }
}
