/*
 * Holds one company's settings, address, lock state and backup bookkeeping as plain public fields
 * with no behaviour beyond initialising and copying them. SetDefaults puts every field into a
 * neutral state. GetCopy builds a fresh instance, runs SetDefaults on it, then copies each field
 * across from this one. Every field is a value type or a string, so the copy shares nothing
 * mutable with its source.
 */
namespace GARTEVEX.Core.ObjList {
	using System;
	using System.Data.Common;
	using System.Security.Cryptography;

	using GARTEVEX.Core;
	using GARTEVEX.Core.Database;

	public class CompanyInfo {
		public string name;
		public bool deleted;
		public Guid id;
		public string descr;
		public int firstYear;
		public int numYears;
		public int startMonth;
		public int version;
		public int adminpw;
		public DateTime lockdate;
		public int currencyDigits;
		public string currencyHigherr;
		public string currencyLower;
		public string addrLine1;
		public string addrLine2;
		public string addrcity;
		public string addrpin;
		public string addrstate;
		public string addrcountry;
		public bool isChanged;
		public int dataVersion;
		public bool lastBackupFailed;
		public DateTime lastbackuptime;
		public DateTime backedupOn;
		public int deprpRoundMethod;
		public decimal deprpRoundTo;
		public Guid gtrPrList;
		public bool gtrUseSale;
		public bool noCostCenter; public bool noInventory;
		public string settings;
		public string gstnNum;
		public string prName;
		public bool isLocked;
		public Guid lockedBy;
		public DateTime lockedOn;
		public string lockRemark;
		public DateTime lastOpenedOn;
		public string lastOpenedBy;
		public DateTime bksStartDate;

		/// <summary>
		/// Strings become empty rather than null, Guids become Guid.Empty and numbers become zero.
		/// This lets later code read any field without a null check.
		/// </summary>
		public void SetDefaults() {
			name = "";
			deleted = false;
			id = Guid.Empty;
			descr = "";
			firstYear = 0;
			numYears = 0;
			startMonth = 0;
			version = 0;
			adminpw = 0;
			// The lock and start dates use DataBase.MinDate as a "never set" marker rather than
			// DateTime.MinValue. Code comparing these fields should test against DataBase.MinDate.
			lockdate = DataBase.MinDate;
			currencyDigits = 0;
			currencyHigherr = "";
			currencyLower = "";
			addrLine1 = "";
			addrLine2 = "";
			addrcity = "";
			addrpin = "";
			addrstate = "";
			addrcountry = "";
			isChanged = false;
			dataVersion = 0;
			lastBackupFailed = false;
			// Unlike the lock dates, the backup and last-opened times take the current clock. Two
			// instances defaulted at different moments therefore differ in these fields even
			// though nothing was loaded into them.
			lastbackuptime = DateTime.Now;
			backedupOn = DateTime.Now;
			deprpRoundMethod = 0;
			deprpRoundTo = 0m;
			gtrPrList = Guid.Empty;
			gtrUseSale = false;
			noCostCenter = false;
			noInventory = false;
			settings = "";
			gstnNum = "";
			prName = "";
			isLocked = false;
			lockedBy = Guid.Empty;
			lockedOn = DataBase.MinDate;
			lockRemark = "";
			lastOpenedOn = DateTime.Now;
			lastOpenedBy = "";
			bksStartDate = DataBase.MinDate;
		}

		/// <summary>
		/// SetDefaults runs first, so any field missing from the copy list below keeps its default
		/// in the copy instead of the source's value. A field added to the class must also be added
		/// both here and to SetDefaults.
		/// </summary>
		public CompanyInfo GetCopy() {
			CompanyInfo newinfo = new CompanyInfo();
			newinfo.SetDefaults();
			newinfo.name = this.name;
			newinfo.deleted = this.deleted;
			newinfo.id = this.id;
			newinfo.descr = this.descr;
			newinfo.firstYear = this.firstYear;
			newinfo.numYears = this.numYears;
			newinfo.startMonth = this.startMonth;
			newinfo.version = this.version;
			newinfo.adminpw = this.adminpw;
			newinfo.lockdate = this.lockdate;
			newinfo.currencyDigits = this.currencyDigits;
			newinfo.currencyHigherr = this.currencyHigherr;
			newinfo.currencyLower = this.currencyLower;
			newinfo.addrLine1 = this.addrLine1;
			newinfo.addrLine2 = this.addrLine2;
			newinfo.addrcity = this.addrcity;
			newinfo.addrpin = this.addrpin;
			newinfo.addrstate = this.addrstate;
			newinfo.addrcountry = this.addrcountry;
			// The change flag is copied as well, so a copy of an edited instance still reports
			// itself as changed.
			newinfo.isChanged = this.isChanged;
			newinfo.dataVersion = this.dataVersion;
			newinfo.lastBackupFailed = this.lastBackupFailed;
			newinfo.lastbackuptime = this.lastbackuptime;
			newinfo.backedupOn = this.backedupOn;
			newinfo.deprpRoundMethod = this.deprpRoundMethod;
			newinfo.deprpRoundTo = this.deprpRoundTo;
			newinfo.gtrPrList = this.gtrPrList;
			newinfo.gtrUseSale = this.gtrUseSale;
			newinfo.noCostCenter = this.noCostCenter; newinfo.noInventory = this.noInventory;
			newinfo.settings = this.settings;
			newinfo.gstnNum = this.gstnNum;
			newinfo.prName = this.prName;
			newinfo.isLocked = this.isLocked;
			newinfo.lockedBy = this.lockedBy;
			newinfo.lockedOn = this.lockedOn;
			newinfo.lockRemark = this.lockRemark;
			newinfo.lastOpenedOn = this.lastOpenedOn;
			newinfo.lastOpenedBy = this.lastOpenedBy;
			newinfo.bksStartDate = this.bksStartDate;
			return newinfo;
		}
	}
}
