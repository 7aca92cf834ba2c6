/*
 * Builds proposed GST adjustment journal vouchers for a date range and checks whether such a
 * voucher has already been saved. AdjJVList creates one AdjJV subclass per adjustment kind and
 * walks the range's GST vouchers through BGGenerateDetails. It passes each voucher, with its
 * computed taxes and registration type, to every AdjJV's ProcessVou. Each subclass picks which tax
 * amounts to move and calls AddEntry, which keeps per-account totals and a per-voucher breakdown.
 * CleanUp then drops zero totals, and FindJV compares those totals with saved vouchers found for
 * the subclass's SysId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using System.Data.Common;

namespace Gartevex.Core.GST
{
    public class AdjJVList
    {
        public dateRange dr;
        public List<AdjJV> jvs;
        public AdjJVList(dateRange dr)
        {
            this.dr = dr;
            jvs = new List<AdjJV>();
            jvs.Add(new AdjJVIeITC(dr));
            jvs.Add(new AdjJVCompPurc(dr));
            
            Dictionary<string, object> args = new Dictionary<string, object>();
            args.Add("dr", dr);            
            // Runs BGGenerateDetails with the range passed in args. FindJV below compares against
            // entries, so it relies on this call having filled them first.
            eng.BGProc("Generating Data", new string[]{"Generating Data"}, args, BGGenerateDetails, false);

            // The search date comes from dr.To alone, so the start of the range plays no part in
            // which saved vouchers are found.
            foreach(AdjJV jv in jvs)
                jv.FindJV(Util.GetMonthsLastDay(dr.To)); //on the last day!
        }
        /// <summary>
        /// One VoucherInfo is reused for every voucher: its header is replaced and its splits are
        /// reread on each pass, so anything kept from it past ProcessVou would change with the next
        /// voucher.
        /// </summary>
        public void BGGenerateDetails(object sender, DoWorkEventArgs arg)
        {
            AqProgress p = (AqProgress)sender;
            dateRange dr = (dateRange)((Dictionary<string, object>)arg.Argument)["dr"];
            VoucherInfo vou = new VoucherInfo();            
            VTDetails vt;
            DateTime D = DataBase.MinDate;
            int regType = 0;

            using (VoucherLoop vl = new VoucherLoop(dr))
            {
                while (vl.Read())
                {
                    // Non-GST voucher types, canceled vouchers and unposted vouchers contribute
                    // nothing to any adjustment.
                    if (!const_voutype.IsGSTType(vl.info.type) || vl.info.IsCanceled || vl.info.IsUnposted)
                        continue;
                    vou.hdr = vl.info;
                    vou.ReadASplits();
                    // Taxes are computed as of the voucher's own date. The result may be null,
                    // which both subclasses treat as nothing to adjust.
                    vt = VTC.GetVoucherTaxes(vou, vou.hdr.date);

                    // The registration type is looked up only when the date differs from the
                    // previous voucher's, so a run of same-dated vouchers costs one lookup. D
                    // starts at DataBase.MinDate to force the first lookup.
                    if (D != vou.hdr.date)
                    {
                        D = vou.hdr.date;
                        regType = Gartevex.Core.OLHelper.CompSettingManager.settings.GetRegTypeForDate(D);
                    }

                    foreach (AdjJV jv in jvs)
                        jv.ProcessVou(vou, vt, regType);
                }
            }

            // Zero totals are removed only after all vouchers are read, since an account can net
            // to zero across several vouchers.
            foreach (AdjJV jv in jvs)
                jv.CleanUp();
        }    
    }

    /// <summary>
    /// Running total for one account. amt starts at zero and AddEntry adds to it.
    /// </summary>
    public class AccAmt
    {
        public Guid acc;
        public decimal amt;
        public AccAmt(Guid accid)
        {
            acc = accid;
            amt = 0;
        }
    }
    public class AdjJVEntries
    {
        public List<AccAmt> list;
        public AdjJVEntries()
        {
            list = new List<AccAmt>();
        }
    }

    /// <summary>
    /// Breakdown for one source voucher: the amount each account received from it, summed when the
    /// same account is hit more than once.
    /// </summary>
    public class AdjJVDetails
    {
        public Guid vouId;
        public Dictionary<Guid, decimal> accamt;
        public AdjJVDetails()
        {
            accamt = new Dictionary<Guid,decimal>();
        }
    }
    /// <summary>
    /// Base class for one kind of adjustment voucher. entries holds account totals in first-seen
    /// order, details holds one record per run of calls with the same voucher id, and FindJV sets
    /// the two flags.
    /// </summary>
    public class AdjJV
    {
        public List<AccAmt> entries;
        public List<AdjJVDetails> details;
        protected Guid curVouId;
        AdjJVDetails curDtetails;

        /// <summary>
        /// Maps an account to its AccAmt in entries, so a repeated account updates one object
        /// instead of adding a duplicate.
        /// </summary>
        Dictionary<Guid, AccAmt> lookup; //this is for generating entries

        /// <summary>
        /// Account totals summed from the saved vouchers. It stays null when FindJV finds none.
        /// </summary>
        Dictionary<Guid, decimal> addedJVs;

        public bool JVFound; //is there any adj JV?
        public bool JVMismatch; //does the detection algo detect the same thing, if it does, it's probably been created

        public dateRange dr;
        /// <summary>
        /// Identifies the adjustment kind when saved vouchers are searched. The base returns
        /// Guid.Empty and each subclass overrides it.
        /// </summary>
        public virtual Guid SysId
        {
            get { return Guid.Empty; }
        }
        public virtual string Name
        {
            get { return ""; }
        }
        public AdjJV(dateRange dr)
        { 
            entries = new List<AccAmt>();
            details = new List<AdjJVDetails>();            
            curVouId = Guid.Empty;
            curDtetails = null;
            lookup = new Dictionary<Guid, AccAmt>();
            JVFound = false;
            JVMismatch = false;
            addedJVs = null;
            this.dr = dr;
        }


        //Find out if any JV has been created
        public void FindJV(DateTime date)
        {
            // The first column of each row is read as a voucher id. Every split of every such
            // voucher is summed per account into addedJVs, so two saved vouchers posting 40 and 60
            // to one account give 100.
            Guid accid;
            VoucherInfo vou;
            using (DbDataReader r = DataBase.Reader(HCSQL.FindSysJV(SysId,date)))
            {
                while (r.Read())
                {
                    accid = (Guid)r[0];
                    if (addedJVs == null)
                        addedJVs = new Dictionary<Guid, decimal>();
                    vou = VoucherList.Read(accid);
                    if (vou != null)
                    {
                        foreach (CashedASplitInfo aci in vou.aSplit)
                        {
                            if (addedJVs.ContainsKey(aci.aSplit.acc))
                            {
                                addedJVs[aci.aSplit.acc] += aci.aSplit.Amount;
                            }
                            else
                            {
                                addedJVs[aci.aSplit.acc] = aci.aSplit.Amount;
                            }
                        }
                        // JVFound is set only when a listed voucher can actually be read.
                        JVFound = true;
                    }

                }
            }
            // Each computed total must appear in addedJVs with exactly the same amount. For
            // example, entries P 18 and T -18 match saved splits P 18 and T -18, while a saved P
            // 20 sets JVMismatch. The loop stops at the first mismatch, accounts present only in
            // saved vouchers are not checked, and with no saved voucher JVMismatch stays false.
            if (addedJVs != null)
                for (int i = 0; i < entries.Count && !JVMismatch; i++)
                {
                    AccAmt e = entries[i];
                    if (!addedJVs.ContainsKey(e.acc))
                        JVMismatch = true;
                    else if (addedJVs[e.acc] != e.amt)
                        JVMismatch = true;
                }
        }
        /// <summary>
        /// Called once per qualifying voucher with its computed taxes and registration type. The
        /// base ignores all of them.
        /// </summary>
        public virtual void ProcessVou(VoucherInfo vou, VTDetails vtDet, int regType)
        {
            
        }
        public void CleanUp()
        {
            // Walks backwards so that RemoveAt does not shift entries not yet checked. Only the
            // totals list is pruned; lookup and details keep their zero amounts.
            for (int i = entries.Count - 1; i >= 0; i--)
                if (entries[i].amt == 0)
                    entries.RemoveAt(i);
        }
        /// <summary>
        /// Adds amt both to the account's running total and to the current voucher's breakdown.
        /// </summary>
        protected void AddEntry(Guid vouId, Guid accId, decimal amt)
        {
            if (!lookup.ContainsKey(accId))
            {
                lookup[accId] = new AccAmt(accId);
                entries.Add(lookup[accId]);
            }
            lookup[accId].amt += amt;    

            
            // A new breakdown record starts whenever the voucher id differs from the previous
            // call's. One record per voucher therefore relies on each voucher's calls coming
            // together, as ProcessVou makes them.
            if (vouId != curVouId)
            {
                curDtetails = new AdjJVDetails();
                details.Add(curDtetails);
                curVouId = vouId;
                curDtetails.vouId = vouId;
            }
            if(!curDtetails.accamt.ContainsKey(accId))
                curDtetails.accamt[accId] = 0;
            curDtetails.accamt[accId] += amt;
        }

    }

    public class AdjJVIeITC : AdjJV
    {
        public static Guid sysId = new Guid("B289DB2E-A906-4410-B19A-91603A3504D1");
        public override Guid SysId
        {
            get { return sysId; }
        }
        public override string Name
        {
            get { return "Compensate taxes paid for input supplies with ineligible ITC"; }
        }
        public AdjJVIeITC(dateRange dr)
            : base(dr)
        {

        }
        /// <summary>
        /// Moves each non-zero entered tax from its tax account back to the split's own account.
        /// For example, tax 18 posted to account T on a purchase split for account P adds P 18 and
        /// T -18, so each pair nets to zero.
        /// </summary>
        public override void ProcessVou(VoucherInfo vou, VTDetails vtDet, int regType)
        {
            // Skips regType 3, the only case AdjJVCompPurc handles, so a voucher feeds at most one
            // of the two adjustments.
            if (regType == 3)
                return;
            if(vtDet != null && const_voutype.IsGSTPurchaseType(vou.hdr.type))
                for (int i = 0; i < vou.aSplit.Count; i++)
                {
                    // Splits beyond the end of splitTaxes are treated as having no tax details.
                    STDetails sts = vtDet.splitTaxes.Count <= i ? null : vtDet.splitTaxes[i];
                    // Only non-RCM splits whose rates are flagged isNoITC qualify.
                    if (sts != null && sts.rates != null && !sts.isRCM && sts.rates.gstRates.isNoITC)
                        foreach (STaxInfo ti in sts.taxes)
                            if (ti.enteredTaxamt != 0)
                            {
                                AddEntry(vou.hdr.id, vou.aSplit[i].aSplit.acc, ti.enteredTaxamt);
                                AddEntry(vou.hdr.id, ti.taxacc, -ti.enteredTaxamt);
                            }
                }
        }

    }
    public class AdjJVCompPurc : AdjJV
    {
        public static Guid sysId = new Guid("A6263F5C-1082-4DB3-8853-B7EAAFBA67F6");
        public override Guid SysId
        {
            get { return sysId; }
        }
        public override string Name
        {
            get { return "Transfer taxes paid for input supplies to purchase/expense accounts (Composition)"; }
        }
        public AdjJVCompPurc(dateRange dr)
            : base(dr)
        {

        }
        public override void ProcessVou(VoucherInfo vou, VTDetails vtDet, int regType)
        {
            // Unlike AdjJVIeITC, this handles only regType 3. It moves tax from every non-RCM
            // split that has rates, without the isNoITC check.
            if (regType != 3)
                return;
            if (vtDet != null && const_voutype.IsGSTPurchaseType(vou.hdr.type))
                for (int i = 0; i < vou.aSplit.Count; i++)
                {
                    STDetails sts = vtDet.splitTaxes.Count <= i ? null : vtDet.splitTaxes[i];
                    if (sts != null && sts.rates != null && !sts.isRCM)
                        foreach (STaxInfo ti in sts.taxes)
                            if (ti.enteredTaxamt != 0)
                            {
                                AddEntry(vou.hdr.id, vou.aSplit[i].aSplit.acc, ti.enteredTaxamt);
                                AddEntry(vou.hdr.id, ti.taxacc, -ti.enteredTaxamt);
                            }
                }
        }

    }
}
