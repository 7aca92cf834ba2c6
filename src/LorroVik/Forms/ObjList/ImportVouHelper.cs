using System;
using System.Linq;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.ObjList
{
    /// <summary>
    /// Creates one voucher from each pasted row: on its date, the amount debited to one account
    /// and credited to another. The voucher type is named in its column (a journal when none is
    /// mapped); reference, remark and voucher number are optional.
    /// </summary>
    public class ImportVouHelper : ImportHelper
    {
        public ImportVouHelper()
            : base(null)
        {
            stridCreate = "mnu_impvou";
            stridTitle = "mnu_impvou";
            canUpdate = false;
            hasCusFields = false;
        }

        public override void FillAvailableTypes(object FillParam)
        {
            availableTypes.Add(impColType.date);
            availableTypes.Add(impColType.voutype);
            availableTypes.Add(impColType.dr_acc);
            availableTypes.Add(impColType.cr_acc);
            availableTypes.Add(impColType.amount);
            availableTypes.Add(impColType.reference);
            availableTypes.Add(impColType.remark);
            availableTypes.Add(impColType.vnum);
        }

        /// <summary>
        /// Date, both accounts and the amount must be mapped before import starts.
        /// </summary>
        public override bool CanStart()
        {
            foreach (var req in new[] { new { type = impColType.date, strid = "t_date" }, new { type = impColType.dr_acc, strid = "drAcc" },
                new { type = impColType.cr_acc, strid = "crAcc" }, new { type = impColType.amount, strid = "t_amt" } })
            {
                if (map.FindIndex(m => m != null && m.type == req.type) < 0)
                {
                    MsgBox.Show("e_imp_no_col", StrTable.GetString(req.strid));
                    return false;
                }
            }
            data.ErrorCount = 0;
            return true;
        }

        public override bool ProcessLine(ImpEntry entry, bool create)
        {
            DateTime date = DateTime.MinValue;
            int type = const_voutype.journal;
            Guid drAcc = Guid.Empty, crAcc = Guid.Empty;
            decimal amount = 0;
            string refer = "", remark = "", vnum = "";

            for (int c = 0; c < map.Count; c++)
            {
                if (map[c] == null)
                    continue;
                string cell = entry.cols.Count > c ? entry.cols[c].Trim() : "";
                string error = null;
                switch (map[c].type)
                {
                    case impColType.date:
                        if (!Util.TryParseDate(cell, out date, DateTime.Today))
                            error = StrTable.GetString("e_invalid_data");
                        break;
                    case impColType.voutype:
                        type = const_voutype.GetId(cell);
                        if (type == const_voutype.unknown)
                            error = string.Format(StrTable.GetString("e_bad_vtype"), cell,
                                string.Join(", ", Enumerable.Range(1, const_voutype.numTypes - 1).Select(const_voutype.GetName)));
                        break;
                    case impColType.dr_acc:
                    case impColType.cr_acc:
                        Guid acc = OLManager.Accounts.GetIdFromDatabase(cell);
                        if (acc == Guid.Empty)
                            error = string.Format(StrTable.GetString("e_ai_notfound"), cell);
                        else if (map[c].type == impColType.dr_acc)
                            drAcc = acc;
                        else
                            crAcc = acc;
                        break;
                    case impColType.amount:
                        if (!Util.CanGetAmount(cell, out amount))
                            error = string.Format(StrTable.GetString("e_imp_badamt"), StrTable.GetString("t_amt"));
                        break;
                    case impColType.reference:
                        refer = cell;
                        break;
                    case impColType.remark:
                        remark = cell;
                        break;
                    case impColType.vnum:
                        vnum = cell;
                        break;
                }
                if (error != null)
                {
                    entry.error = error;
                    entry.hasError[c] = true;
                    data.ErrorCount++;
                    return true;
                }
            }

            if (create)
            {
                VoucherInfo vou = new VoucherInfo(type, Guid.Empty);
                vou.hdr.date = date;
                vou.hdr.refer = refer;
                vou.hdr.remark = remark;
                vou.hdr.vounum = vnum;
                AddSplit(vou, drAcc, amount);
                AddSplit(vou, crAcc, 0 - amount);
                // A number given in the row is kept as typed; otherwise the series numbers it.
                VoucherList.Add(vou, true, false, vnum != "", false, false);
            }
            return true;
        }

        /// <summary>
        /// A debit is a positive split amount, a credit a negative one.
        /// </summary>
        static void AddSplit(VoucherInfo vou, Guid acc, decimal amount)
        {
            aSplitInfo spl = new aSplitInfo();
            spl.SetDefaults();
            spl.id = Guid.NewGuid();
            spl.acc = acc;
            spl.Amount = amount;
            vou.aSplit.Add(new CashedASplitInfo(spl));
        }
    }
}
