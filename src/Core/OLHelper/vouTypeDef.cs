using System;
using System.Collections.Generic;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Definition of one built-in voucher type (an entry of VouDef.def): which groups its lines
    /// may use, what it posts, where it can be pulled from and what can be raised from it.
    /// </summary>
    public class vouTypeDef
    {
        public Guid id;
        public VouKind kind;
        public bool isFirstEntryCredit;
        public bool isPartyDr;
        public bool postAcc;
        public bool postItems;
        public bool postItemsOnFlag;
        public Guid vnumSerId;
        /// <summary>
        /// This starts as empty rather than null, so it can be read without a check.
        /// </summary>
        public string vnumSerFormat = "";
        public string partyDocStrId;
        public bool exItems;
        public bool exExpItems;
        public bool exAssetItems;
        public bool noShippingBillingAddr;
        public bool HasNoAccount;
        public bool HasNoGodown;
        public bool CanAddOnlyOSD;
        public HashSet<int> OptionalFields = new HashSet<int>();

        // Groups offered for each kind of line; a type may share one collection between slots.
        public Dictionary<Guid, bool> scParty = new Dictionary<Guid, bool>();
        public Dictionary<Guid, bool> scSalePurc = new Dictionary<Guid, bool>();
        public Dictionary<Guid, bool> scSundry = new Dictionary<Guid, bool>();
        public Dictionary<Guid, bool> scDrFirst = new Dictionary<Guid, bool>();
        public Dictionary<Guid, bool> scCrFirst = new Dictionary<Guid, bool>();
        public Dictionary<Guid, bool> scDrRest = new Dictionary<Guid, bool>();
        public Dictionary<Guid, bool> scCrRest = new Dictionary<Guid, bool>();

        /// <summary>
        /// These start as empty arrays, so loops over them need no null check.
        /// </summary>
        public OSDSource[] srcDocTypesPostItems = new OSDSource[0];
        public OSDSource[] srcDocTypesNoPostItems = new OSDSource[0];
        public TargetVouInfo[] targetVouTypes = new TargetVouInfo[0];

        public vouTypeDef(bool isFirstEntryCredit)
        {
            // isFirstEntryCredit is set only here.
            this.isFirstEntryCredit = isFirstEntryCredit;
        }

        public void AddIds(Dictionary<Guid, bool> set, Guid[] ids)
        {
            // Adding an id that is already present leaves it true. A slot shared with another one
            // gains the id in both.
            foreach (Guid id in ids)
                set[id] = true;
        }

        public void RemoveIds(Dictionary<Guid, bool> set, Guid[] ids)
        {
            // An id that is not in the set is ignored. A slot shared with another one loses the id
            // in both.
            foreach (Guid id in ids)
                set.Remove(id);
        }
    }
}
