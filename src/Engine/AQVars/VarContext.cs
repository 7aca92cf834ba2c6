/*
 * Resolves the placeholder variables printed on vouchers and reports. Each context type implements
 * IVarContext: Resolve takes one path segment and returns the next context or null, and ToString
 * gives the printed text, so "company->gstn" walks from the root VarContext to a VCString. The
 * root's voucher, entry, page, serial number and totals must be set through SetVoucher, SetEntry
 * or SetTaxEntry, its public fields and UpdateVouTotals before text is resolved. The static
 * SetInfo methods register, under each context's class name, the names it offers and the context
 * type each leads to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.GST;
using GARTEVEX.Core.Common;

namespace Gartevex.Engine.AQVars {
	public class VarContext : IVarContext {
		VoucherInfo vou;
		Dictionary<string, string> vars;

		public int PageCount;
		GARTEVEX.Core.ObjList.aSplitInfo vouEntry;
		Gartevex.Core.GST.VTCHSNSummary taxEntry;
		/// <summary>
		/// Shared by SetEntry and SetTaxEntry, so it holds the index from whichever was called
		/// last; "entry" uses it to pick the matching tax split.
		/// </summary>
		int entryIndex;

		public decimal vouTotal;
		public decimal vouDrTotal;
		public decimal vouCrTotal;
		public decimal tableTotal;

		public Dictionary<String, decimal> amtCusFldRunningTotal;
		public Dictionary<String, int> intCusFldRunningTotal;

		public int PageNum;
		public int BandNum;
		public int srNum;
		public String addLess;

		internal void SetDateRange(dateRange dateRange) {
			this.dateRange = dateRange;
		}

		internal void SetReportName(string ReportName) {
			this.ReportName = ReportName;
		}

		public String CopyName = "";
		public Boolean OnFirstHeader = true;
		public Boolean OnLastFooter = false;
		Gartevex.Core.GST.VTDetails vouTaxInfo;
		public GARTEVEX.Core.Common.dateRange  dateRange;
		public string ReportName;
		
		public VarContext() {
			vouTotal = 0;
			vouDrTotal = 0;
			vouCrTotal = 0;
			tableTotal = 0;
			PageNum = 0;
			// -1 means no band and no serial number: pgnum then prints only the page number, and
			// srnum resolves to VCEmpty.
			BandNum = -1;
			srNum = -1;
			addLess = "";
			amtCusFldRunningTotal = new Dictionary<string, decimal>();
			intCusFldRunningTotal = new Dictionary<string, int>();
			// Whole year until SetDateRange replaces it.
			dateRange=dateRange.WholeYear();
		}

		public void SetVoucher( GARTEVEX.Core.OLHelper.VoucherInfo vou, Gartevex.Core.GST.VTDetails vouTaxInfo, Dictionary<string, string> vars) {			
			this.vou = vou;
			this.vouTaxInfo = vouTaxInfo;
			this.vars = vars;
		}

		public void SetEntry(GARTEVEX.Core.ObjList.aSplitInfo vouEntry, int entryIndex) {
			this.vouEntry = vouEntry;
			this.entryIndex = entryIndex;
		}
		internal void SetTaxEntry(Gartevex.Core.GST.VTCHSNSummary taxEntry, int entryIndex) {
			this.taxEntry = taxEntry;
			this.entryIndex = entryIndex;
		}

		/// <summary>
		/// The third argument of each entry is the VarInfo.list key that describes what the name
		/// resolves to; "company", for example, leads to the VCCompany list.
		/// </summary>
		public static void SetInfo() {
			VarInfo.list["root"] = new List<VarInfo>() {
				new VarInfo("accounts","Accounts","VCAccounts"),
				new VarInfo("pgnum","Page Number","VCString"),
				new VarInfo("pgcount","Page Count","VCString"),
				new VarInfo("party","Party","VCAccount"),
				new VarInfo("reportname","Report Name","VCString"),
				new VarInfo("date_printed","Date on which voucher / report printed","VCDate"),
				new VarInfo("daterange","Date Range","VCDateRange"),
				new VarInfo("company","Company","VCCompany"),
				new VarInfo("vou","Voucher","VCVou"),
				new VarInfo("addless","Add/less","VCString"),
				new VarInfo("copyname","Copy Name","VCString"),
				new VarInfo("srnum","Serial Number","VCInt"),
				new VarInfo("entry","Voucher Entry","VCEntry"),
				new VarInfo("taxentry","Tax Entry","VCTaxEntry"),
				new VarInfo("total","Total","VCAmount"),
				new VarInfo("drtotal","Debit Total","VCAmount"),
				new VarInfo("crtotal","Credit Total","VCAmount"),
				new VarInfo("tabletotal","Table Total","VCAmount")
			};
		}

		/// <summary>
		/// Matches the segment after trimming and lower-casing, so " VOU" and "vou" are the same.
		/// Unknown names, and vou, entry or taxentry when nothing was set for them, return null,
		/// which ends the path in GetVarVal with an empty result.
		/// </summary>
		public IVarContext Resolve(string @var, VarContext rootContext) {
			IVarContext ret = null;

			string variable = @var.Trim().ToLower();
			switch (variable) {
				case "accounts": return new VCAccounts();
				// PageNum 3 with BandNum 2 prints "3 (2)"; with BandNum -1 it prints just "3".
				case "pgnum": return (BandNum == -1) ? new VCString(PageNum.ToString()) : new VCString(this.PageNum + " (" + this.BandNum + ")");
				case "pgcount": return new VCString(this.PageCount.ToString());
				// The party is the account of the first split in the voucher's aSplit list.
				case "party": return new VCAccount(vou.aSplit[0].aSplit.acc);
				case "date_printed": return new VCDate(DateTime.Now);

				case "reportname": return new VCString(ReportName);
				case "daterange": return new VCDateRange(dateRange);

				case "company": return new VCCompany();
				case "vou": 
					if (vou != null) return new VCVou(vou,vouTaxInfo, vars);
					break;
				case "addless":			return new VCString(addLess);
				case "copyname":		return new VCString(CopyName);
				case "srnum":			return (srNum != -1) ? new VCInt(srNum) : new VCEmpty();
				case "entry":
					if (vouEntry != null) {
						VoucherInfo tm_vou = vou;
						STDetails std=null;
						// Tax details are attached only when entryIndex falls inside splitTaxes;
						// otherwise the entry is built with null tax details.
						if (vouTaxInfo != null && vouTaxInfo.splitTaxes != null &&
							entryIndex >= 0 && entryIndex < vouTaxInfo.splitTaxes.Count) {
							std = vouTaxInfo.splitTaxes[entryIndex];
						}
						return new VCEntry(tm_vou, std, vouEntry);
					}
					break;
				case "taxentry":
					if (taxEntry != null) {
						return new VCTaxEntry(vou, taxEntry);
					}
					break;
				case "total":			return new VCAmount(vouTotal);
				case "tabletotal":		return new VCAmount(tableTotal);
				case "drtotal":			return new VCAmount(vouDrTotal);
				case "crtotal":			return new VCAmount(vouCrTotal);

			}

			return ret;
		}

		/// <summary>
		/// Parses prefix[path~path]postfix. Text before the first '[' and after the next ']' is
		/// added only when a value is found, and '~' separates alternative paths, tried in order
		/// until one prints non-empty. For example, "Sr. [srnum]." gives "Sr. 4." when srNum is 4
		/// but "" when srNum is -1, so the label vanishes too. Without brackets the whole string is
		/// the path list.
		/// </summary>
		public string GetVarVal(string @var) {
			String prefix="";
			String postfix="";			
			int i;
			i = @var.IndexOf('[');
			if( i!=-1) {
				prefix=@var.Substring(0,i);			
				@var=@var.Substring(i+1);
			}
			i = @var.IndexOf(']');
			if( i!=-1) {
				postfix=@var.Substring(i+1);
				@var=@var.Substring(0,i);
			}
			string ret="";
			foreach (String v in @var.Split('~')) {
				IVarContext prev_context = this;
				// Each path starts at this root, and every segment is resolved against the context
				// returned by the one before; resolution stops early at the first null.
				string[] resolvers = v.Split(new string[] { "->" }, StringSplitOptions.None);
				int j = 0;
				while (prev_context != null && j < resolvers.Length) {
					prev_context = prev_context.Resolve(resolvers[j], this);
					j++;
				}
				// A null end, or a value that trims to empty, moves on to the next alternative.
				if (prev_context == null)
					ret="";
				else
					ret = prev_context.ToString().Trim();
				if( ret!="") break;
			}
			if( ret!="") return prefix+ret+postfix;
			return "";
		}

		/// <summary>
		/// Replaces each {path} with GetVarVal of its contents, scanning left to right without
		/// nesting: "Page {pgnum} of {pgcount}" with PageNum 3, BandNum -1 and PageCount 5 gives
		/// "Page 3 of 5". A '{' with no later '}' is kept as literal text, along with the rest of
		/// the string.
		/// </summary>
		public string ReplaceVaiables(string str) {
			int index = str.IndexOf('{');
			if (index == -1) return str;
			string ret = "";
			string text = str;
			while (index != -1) {
				int index2 = text.IndexOf('}', index);
				if (index2 == -1) return ret + text;
				ret += text.Substring(0, index);
				// An exception while resolving is swallowed, so that placeholder prints nothing.
				try {
					ret += GetVarVal(text.Substring(index + 1, index2 - index - 1));
				} catch { }
				text = text.Substring(index2 + 1);
				index = text.IndexOf('{');
			}
			return ret + text;
		}

		
		/// <summary>
		/// Positive amounts count as debits and the others as credits, which are summed as a
		/// positive value: amounts 100 and -40 give vouTotal 60, vouDrTotal 100, vouCrTotal 40 and
		/// tableTotal 60.
		/// </summary>
		public void UpdateVouTotals(GARTEVEX.Core.ObjList.aSplitInfo split) {			
			tableTotal +=split.Amount;
			vouTotal += split.Amount;
			if (split.Amount > 0) {
				vouDrTotal += split.Amount;
			} else {
				vouCrTotal -= split.Amount;
			}
		}

		/// <summary>
		/// Clears only the per-table total; the voucher totals keep accumulating.
		/// </summary>
		internal void ResetTableTotals() {
			tableTotal = 0;
		}
	}

	/// <summary>
	/// Reads the shared Company.info on every Resolve and ToString call, so it prints whatever that
	/// object holds at that moment.
	/// </summary>
	public class VCCompany : IVarContext {

		public static void SetInfo() {
			VarInfo.list["VCCompany"] = new List<VarInfo>() {
				new VarInfo("name","name","VCString"),
				new VarInfo("prname","Print Name","VCString"),
				new VarInfo("address","Address","VCAddress"),
				new VarInfo("addr","Address","VCString"),
				new VarInfo("addr1","Address Line 1","VCString"),
				new VarInfo("addr2","Address Line 2","VCString"),
				new VarInfo("city","City","VCString"),
				new VarInfo("pin","Pin code / Zip","VCString"),
				new VarInfo("zip","Pin code / Zip","VCString"),
				new VarInfo("state","State","VCString"),
				new VarInfo("country","Country","VCString"),
				new VarInfo("lockdate","Data Locked Upto Date","VCDate"),
				new VarInfo("gstn","GSTIN","VCString"),
			};
		}

		public IVarContext Resolve(string var, VarContext rootContext) {
			IVarContext ret = null;

			switch (var.Trim().ToLower()) {
				case "name":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.name);
				// Falls back to name when the print name is blank after trimming.
				case "prname":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.prName.Trim() != "" ? GARTEVEX.Core.OLHelper.Company.info.prName : GARTEVEX.Core.OLHelper.Company.info.name);

				case "address":		return new VCAddress(new GARTEVEX.Core.ObjList.AddressInfo() { 
															name     = GARTEVEX.Core.OLHelper.Company.info.name, 
															addr1    = GARTEVEX.Core.OLHelper.Company.info.addrLine1,
															addr2    = GARTEVEX.Core.OLHelper.Company.info.addrLine2,
															city     = GARTEVEX.Core.OLHelper.Company.info.addrcity,
															state    = GARTEVEX.Core.OLHelper.Company.info.addrstate,
															country  = GARTEVEX.Core.OLHelper.Company.info.addrcountry,
															pincode  = GARTEVEX.Core.OLHelper.Company.info.addrpin,
															gstnNum  = GARTEVEX.Core.OLHelper.Company.info.gstnNum,
		
									});

				// Joins both address lines with one space; pin and zip below return the same
				// value.
				case "addr":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.addrLine1 + " " + GARTEVEX.Core.OLHelper.Company.info.addrLine2);
				case "addr1":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.addrLine1);
				case "addr2":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.addrLine2);
				case "city":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.addrcity);
				case "pin":
				case "zip":			return new VCString(GARTEVEX.Core.OLHelper.Company.info.addrpin);
				case "state":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.addrstate);
				case "country":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.addrcountry);
				case "lockdate":    return new VCDate(GARTEVEX.Core.OLHelper.Company.info.lockdate);
				case "gstn":		return new VCString(GARTEVEX.Core.OLHelper.Company.info.gstnNum);
			}

			return ret;
		}

		public override string ToString() {
			return GARTEVEX.Core.OLHelper.Company.info.name;
		}
	}



	/// <summary>
	/// Resolves no names and prints an empty string, which GetVarVal treats as no value, so it
	/// moves on to the next alternative.
	/// </summary>
	public class VCEmpty : IVarContext {
		public static void SetInfo() {

		}

		public IVarContext Resolve(string var, VarContext rootContext) {
			IVarContext ret = null;

			return ret;
		}


		public override string ToString() {
			return "";
		}
	}

	public class VCString : IVarContext {
		String val;

		public static void SetInfo() {
			VarInfo.list["VCString"] = new List<VarInfo>() {
				new VarInfo("lower","Lower case","VCString"),
				new VarInfo("upper","Upper case","VCString"),
				new VarInfo("amttrim","Trimmed Amount","VCString"),
				new VarInfo("remove_comma","Remove Commas","VCString"),
				new VarInfo("cusfld_date","Convert Custom Field to Date","VCDate"),
				new VarInfo("cusfld_amt","Convert Custom Field to Amount","VCAmount"),
			};
		}

		public VCString(String val) {
			this.val = val;
		}

		public IVarContext Resolve(string var, VarContext rootContext) {
			IVarContext ret = null;
			switch (var.Trim().ToLower()) {
				case "lower": return new VCString(val.ToLower());
				case "remove_comma": 
					try {
						return new VCString(val.Replace(",", ""));
					} catch (Exception ) {
						return new VCString(val);
					}
				case "upper": return new VCString(val.ToUpper());
				// Strips leading zeros, then trailing zeros only if a '.' is present, then a
				// trailing '.': "00120.500" gives "120.5", "100.00" gives "100", "100" stays
				// "100", and "0.00" becomes "", which GetVarVal treats as empty.
				case "amttrim":
					decimal n;

					String t = val;
					while (t.Length > 0 && t[0] == '0') {
						t = t.Substring(1);
					}
					while (t.IndexOf('.') != -1 && t.Length > 0 && t[t.Length - 1] == '0') {
						t = t.Substring(0, t.Length - 1);
					}
					if (t.Length > 0 && t[t.Length - 1] == '.') {
						t = t.Substring(0, t.Length - 1);
					}
					return new VCString(t);
				case "cusfld_date":				return new VCDate(GARTEVEX.Core.Common.Util.StoreFmtToDate(val.Trim()));
				// A value that does not parse as a decimal gives an amount of 0.
				case "cusfld_amt":				return new VCAmount(decimal.TryParse(val.Trim(), out n) ? n : 0);
			}
			return ret;
		}

		public override string ToString() {
			return val;
		}
	}
	/// <summary>
	/// Offers no sub-names, so every segment resolves to null; it prints the integer as text.
	/// </summary>
	public class VCInt : IVarContext {
		int val;

		public static void SetInfo() {
			VarInfo.list["VCInt"] = new List<VarInfo>() {
			};
		}

		public VCInt(int val) {
			this.val = val;
		}

		public IVarContext Resolve(string var, VarContext rootContext) {
			IVarContext ret = null;
			switch (var.Trim().ToLower()) {
			}
			return ret;
		}

		public override string ToString() {
			return val.ToString();
		}
	}

	public class VCAccounts : IVarContext {
		public static void SetInfo() {
			VarInfo.list["VCAccounts"] = new List<VarInfo>() {
			};
		}

		public VCAccounts() {

		}

		/// <summary>
		/// The segment is used as an account name as given, without trimming or lower-casing; a
		/// lookup that yields Guid.Empty means no match and returns null.
		/// </summary>
		public IVarContext Resolve(string name, VarContext rootContext) {
			IVarContext ret = null;
			Guid accountId = GARTEVEX.Core.ObjList.OLManager.Accounts.GetId(name);
			if (accountId != Guid.Empty) {
				return new VCAccount(accountId);
			}
			return ret;
		}
		public override string ToString() {
			return GARTEVEX.Core.ObjList.OLManager.Accounts.GetCount() + " account";
		}
	}

	public class VCCusFld : IVarContext {
		Guid docId;
		public static void SetInfo() {
			VarInfo.list["VCCusFld"] = new List<VarInfo>() {
			};
		}

		public VCCusFld(Guid docId) {
			this.docId = docId;
		}

		/// <summary>
		/// Reads the custom fields of docId afresh on every call and finds the field definition id
		/// from the segment text; a field with no stored value gives null.
		/// </summary>
		public IVarContext Resolve(string cfName, VarContext rootContext) {
			IVarContext ret = null;
			GARTEVEX.Core.ObjList.CachedCustomFields cf = new GARTEVEX.Core.ObjList.CachedCustomFields();
			cf.Read(docId);
			Guid fldId = GARTEVEX.Core.ObjList.OLManager.CusFldDefs.GetId(cfName);
			if (cf.data.ContainsKey(fldId)) {
				return new VCString(cf.data[fldId]);
			}
			return ret;
		}
		public override string ToString() {
			return "CusField";
		}
	}

	public class VCDateFormat : IVarContext {
		DateTime dt;
		public static void SetInfo() {
			VarInfo.list["VCDateFormat"] = new List<VarInfo>() {
			};
		}

		public VCDateFormat(DateTime dt) {
			this.dt = dt;
		}

		/// <summary>
		/// The segment is used untrimmed as a DateTime format string, such as "dd-MM-yyyy"; the
		/// database minimum date prints as empty.
		/// </summary>
		public IVarContext Resolve(string format, VarContext rootContext) {
			if (dt == GARTEVEX.Core.Database.DataBase.MinDate) return new VCString("");
			return new VCString(dt.ToString(format));
		}
		public override string ToString() {
			return "Date Format";
		}
	}

	public class VCItem : IVarContext {
		GARTEVEX.Core.ObjList.ItemInfo info;

		public static void SetInfo() {
			VarInfo.list["VCItem"] = new List<VarInfo>() {
				new VarInfo("name","Name","VCString"),
				new VarInfo("descr","Description","VCString"),
				new VarInfo("prname","Print Name","VCString"),
				new VarInfo("prname_name","Print Name or Name","VCString"),
				new VarInfo("code","Item Code","VCString"),
				new VarInfo("hsn","HSN/SAC code","VCString"),
				new VarInfo("cusfld","Custom Field","VCString"){ paramType=VarInfoParamTyoe.cusfld},
			};
		}

		public VCItem(Guid val) {
			info = (GARTEVEX.Core.ObjList.ItemInfo)GARTEVEX.Core.ObjList.OLManager.Items.gcGet(val);
		}

		/// <summary>
		/// Every name gives null when the id did not load an ItemInfo. descr_name and prname_name
		/// fall back to name when the first field is blank, and cusfld passes the item id to
		/// VCCusFld, so the next segment names the custom field.
		/// </summary>
		public IVarContext Resolve(string var, VarContext rootContext) {
			IVarContext ret = null;
			if (info == null) return ret;
			switch (var.Trim().ToLower()) {
				case "name": return new VCString(info.name);
				case "descr": return new VCString(info.descr);
				case "descr_name": return new VCString(info.descr.Trim()!="" ? info.descr : info.name);
				case "prname": return new VCString(info.prName);
				case "prname_name": return new VCString(info.prName.Trim() != "" ? info.prName : info.name);
				case "code": return new VCString(info.code);
				case "hsn": return new VCString(info.hsnSac);
				case "cusfld": return new VCCusFld(info.id);
			}
			return ret;
		}

		public override string ToString() {
			// Prints the print name when it is set, otherwise the name, and an empty string when
			// no item was loaded.
			if (info == null) return "";
			return (info.prName.Trim() != "") ? info.prName : info.name;
		}
	}
}
