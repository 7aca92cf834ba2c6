/*
 * Holds the in-memory form of an address row, and the per-parent collection used to load and save
 * a whole set of addresses with their custom fields. CachedAddresses.Read fills its list from the
 * rows stored under one parent. Callers then edit that list and call Update (or AddNew) with the
 * same parent, which compares the edited list with a fresh read and writes the differences through
 * OLManager.Addresss. AddressInfo supplies the comparison, trimming and copying that this process
 * uses.
 */
using System;
using System.Collections.Generic;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList {
	public class AddressInfo {
        public bool deleted;
		public Guid id;
        public Guid parent;
        public string name;
        public string addr1;
        public string addr2;
        public string city;
        public string state;
        public string country;
        public string pincode;
        public bool isDefault;
        public string gstnNum;
        public string partyname;
        public string cp;
        public string phone;
        public string email;
        public bool inactive;
        internal bool IsSame(AddressInfo a2) {
            // Compares only the postal and contact fields, ignoring case. name, isDefault,
            // inactive, id, parent and deleted are not compared, so an edit to just those still
            // counts as the same address in CachedAddresses.Update. Throws if any compared string
            // is null.
            return addr1.ToLower() == a2.addr1.ToLower() &&
            cp.ToLower() == a2.cp.ToLower() &&
            phone.ToLower() == a2.phone.ToLower() &&
            email.ToLower() == a2.email.ToLower() &&
            addr2.ToLower() == a2.addr2.ToLower() &&
            city.ToLower() == a2.city.ToLower() &&
            state.ToLower() == a2.state.ToLower() &&
            country.ToLower() == a2.country.ToLower() &&
            pincode.ToLower() == a2.pincode.ToLower() &&
            gstnNum.ToLower() == a2.gstnNum.ToLower() &&
            partyname.ToLower() == a2.partyname.ToLower();
        }
        internal bool IsHomeStateAddr() {
            // True only when every postal and contact field is empty and state and country equal
            // the company's own values, compared exactly, including case; name is not checked.
            if (addr1 == "" &&
            cp == "" &&
            phone == "" &&
            email == "" &&
            addr2 == "" &&
            city == "" &&
            pincode == "" &&
            gstnNum == "" &&
            partyname == "" &&
            state == Company.info.addrstate &&
            country == Company.info.addrcountry) return true;
            else return false;
        }
        internal void Truncate() {
            // These limits match the nvarchar widths in AddressList.Create.
            name = name.Truncate(60);
            addr1 = addr1.Truncate(120);
            addr2 = addr2.Truncate(120);
            city = city.Truncate(30);
            state = state.Truncate(30);
            country = country.Truncate(30);
            pincode = pincode.Truncate(30);
            gstnNum = gstnNum.Truncate(25);
            partyname = partyname.Truncate(60);
            cp = cp.Truncate(60);
            phone = phone.Truncate(20);
            email = email.Truncate(255);
        }
		public void SetDefaults() {
			// Empty strings rather than null keep the Replace calls in AddressList's writers and
			// the ToLower calls in IsSame from throwing.
			deleted = false;
			id = Guid.Empty;
			parent = Guid.Empty;
			name = "";
			addr1 = "";
			addr2 = "";
			city = "";
			state = "";
			country = "";
			pincode = "";
			isDefault = false;
			gstnNum = "";
			partyname = "";
			cp = "";
			phone = "";
			email = "";
			inactive = false;
		}
		public AddressInfo GetCopy() {
			// Copies field by field into a new object. Strings are shared, which has no effect on
			// the original because .NET strings are immutable.
			AddressInfo info = new AddressInfo();
			info.SetDefaults();
			info.deleted = this.deleted;
			info.id = this.id;
			info.parent = this.parent;
			info.name = this.name;
			info.addr1 = this.addr1;
			info.addr2 = this.addr2;
			info.city = this.city;
			info.state = this.state;
			info.country = this.country;
			info.pincode = this.pincode;
			info.isDefault = this.isDefault;
			info.gstnNum = this.gstnNum;
			info.partyname = this.partyname;
			info.cp = this.cp;
			info.phone = this.phone;
			info.email = this.email;
			info.inactive = this.inactive;
			return info;
		}
	}
    public class CachedAddressesInfo {
        public AddressInfo addr;
        public CachedCustomFields cusdata;
        //CONSTRUCTOR
        public CachedAddressesInfo() {
            addr = new AddressInfo();
            cusdata = new CachedCustomFields();
        }
        public CachedAddressesInfo(AddressInfo addr) {
            this.addr = addr;
            this.cusdata = new CachedCustomFields();
        }

    }
    public class CachedAddresses {
        public List<CachedAddressesInfo> list;
        //CONSTRUCTOR
        public CachedAddresses() {
            list = new List<CachedAddressesInfo>();
        }
        internal void Update(Guid parent) {
            // this.list is the edited set, and ca is a fresh read of the non-deleted rows stored
            // under parent. The local HashSet, also named list, collects the ids inserted in the
            // first loop; their new ids match no stored row, so without it the second loop would
            // insert them again. Example: with A and B stored, and an edited list holding A with a
            // changed city plus a new C, A's old row is detached and made inactive, A is
            // reinserted under a new id, B is detached, and C is inserted.
            CachedAddresses ca = new CachedAddresses();
            ca.Read(parent);
            int i, j;
            HashSet<Guid> list = new HashSet<Guid>();
            for (i = 0; i < ca.list.Count; i++) {
                CachedAddressesInfo cai1 = ca.list[i];
                for (j = 0; j < this.list.Count; j++) {
                    CachedAddressesInfo cai2 = this.list[j];
                    if (cai2.addr.id == cai1.addr.id) break;
                }
                if (j == this.list.Count) {
                    // A stored address missing from the edited list is detached by clearing its
                    // parent, so later reads for this parent no longer return it; the row itself
                    // stays in the table.
                    ca.list[i].addr.parent = Guid.Empty;
                    OLManager.Addresss.Set(ca.list[i].addr);
                }
                else {
                    if (ca.list[i].addr.IsSame(this.list[j].addr)) {
                        // The address is unchanged apart from the ignored fields, so the edited
                        // copy overwrites the row in place and keeps its id.
                        OLManager.Addresss.Set(this.list[j].addr);
                    }
                    else {
                        // The address changed: the old row is detached and made inactive, and the
                        // edited one is inserted as a new row, with AddNew replacing its id.
                        ca.list[i].addr.parent = Guid.Empty;
                        OLManager.Addresss.Set(ca.list[i].addr);
                        OLManager.Addresss.SetInactive(ca.list[i].addr.id);
                        this.list[j].addr.parent = parent;
                        OLManager.Addresss.AddNew(this.list[j].addr);
                        list.Add(this.list[j].addr.id);
                    }
                    // This runs in both matched cases, after any reinsert, so the custom fields
                    // are saved under the id the address now has.
                    this.list[j].cusdata.AddNew(this.list[j].addr.id);
                }
            }
            for (j = 0; j < this.list.Count; j++) {
                if (!list.Contains(this.list[j].addr.id)) {
                    CachedAddressesInfo cai2 = this.list[j];
                    for (i = 0; i < ca.list.Count; i++) {
                        CachedAddressesInfo cai1 = ca.list[i];
                        if (cai2.addr.id == cai1.addr.id) break;
                    }
                    // Only entries whose id matches no stored row are inserted here; matched
                    // entries were handled in the first loop.
                    if (i == ca.list.Count) {
                        this.list[j].addr.parent = parent;
                        OLManager.Addresss.AddNew(this.list[j].addr);
                        this.list[j].cusdata.AddNew(this.list[j].addr.id);
                    }
                }
            }
        }
        internal void AddNew(Guid parent) {
            // When nothing is stored under parent yet, Update inserts every entry in the list.
            Update(parent);
        }
        internal void Read(Guid parent) {
            AddressInfo info;
            // Clear below makes each Read replace the list's earlier contents instead of appending
            // to them.
            System.Data.Common.DbDataReader rs = DataBase.Reader("select deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gstnNum, partyname, cp, phone, email, inactive from tblAddress with(nolock) where parent='" + parent.ToString() + "'");
            try {
                list.Clear();
                // GetFromReader skips deleted rows and returns null at the end of the reader,
                // which ends the loop; each address also loads its custom fields by its id.
                while ((info = OLManager.Addresss.GetFromReader(rs, false)) != null) {
                    CachedAddressesInfo cai = new CachedAddressesInfo(info);
                    cai.cusdata.Read(info.id);
                    list.Add(cai);
                }
            }
            finally {
                // The reader is disposed even if a read or a custom-field load throws; list then
                // keeps whatever was added before the failure.
                if(rs != null) rs.Dispose();
            }
        }
        internal void Truncate() {
            foreach (CachedAddressesInfo cai in list) {
                cai.addr.Truncate();
            }
        }
    }

}
