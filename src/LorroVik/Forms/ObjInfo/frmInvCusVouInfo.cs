using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Forms.Accept;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    /// <summary>
    /// A custom voucher based on a sale or purchase voucher type: as frmAccCusVouInfo, but the
    /// restriction is on the party account's groups and the item groups, and the custom fields
    /// hidden are those of the voucher, its sundry entries and its item entries.
    /// </summary>
    public class frmInvCusVouInfo : frmAccCusVouInfo
    {
        public frmInvCusVouInfo(cusVouInfo info)
            : base(info)
        {
        }

        protected override void EnsureDefPart() { if (det.cvdInv == null) det.cvdInv = new CusVouDetInv(); }
        protected override string[] RestrictStrIds { get { return new string[] { "f_ristrict_party", "f_ristrict_items" }; } }
        protected override string[] RestrictButtons { get { return new string[] { "b_party_acc", "b_item_grp" }; } }
        protected override string CustomFieldButtons { get { return "t_cf_vou|t_cf_add|t_cf_less|t_cf_item"; } }

        protected override bool GetRestricted(int i)
        {
            return i == 0 ? det.cvdInv.isRestrictParty : det.cvdInv.isRestrictItem;
        }

        protected override void SetRestricted(int i, bool value)
        {
            if (i == 0) det.cvdInv.isRestrictParty = value;
            else det.cvdInv.isRestrictItem = value;
        }

        protected override bool ProcessDefButton(string btn)
        {
            CusVouDetInv d = det.cvdInv;
            switch (btn)
            {
                case "b_party_acc": EditGroups(d.partyRistrict, btn); return true;
                case "b_item_grp":
                    frmAcceptIGrpList f = new frmAcceptIGrpList(new SelectionCriteria(scType.all), d.itemRistrict, btn);
                    f.ShowDialog();
                    return true;
                case "t_cf_vou": EditHiddenFields(ieCFCotextType.voucher, d.hiddenCFVou); return true;
                case "t_cf_add": EditHiddenFields(ieCFCotextType.drEntry, d.hiddenCFDr); return true;
                case "t_cf_less": EditHiddenFields(ieCFCotextType.crEntry, d.hiddenCFCr); return true;
                case "t_cf_item": EditHiddenFields(ieCFCotextType.ientry, d.hiddenCFItem); return true;
            }
            return false;
        }
    }
}
