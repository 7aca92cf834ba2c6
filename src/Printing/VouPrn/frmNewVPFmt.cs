/*
 * Sets up a new voucher print format. The constructor first asks for a voucher template and,
 * unless that is cancelled, puts one default copy and the apply entries for the chosen voucher
 * type into the passed-in info. Load fills the paper size and printer fields from info.
 * PreAcceptData checks that the name is unique and that copies and apply entries exist, and
 * ReadData writes the fields back into the same info object.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using System.Windows.Forms;

namespace Gartevex.Printing.VouPrn
{
    public partial class frmNewVPFmt : Gartevex.LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// Set when the template picker is not confirmed with OK; the constructor then returns
        /// early, leaving copies null, although the load handler and PreAcceptData both read
        /// copies.
        /// </summary>
        public bool IsCanceled = false;
        VPFmtInfo info;
        /// <summary>
        /// Positions match lstCopies rows because FillCopyList adds the copies in list order.
        /// </summary>
        List<VPFCopyInfo> copies;

        public frmNewVPFmt(VPFmtInfo info, VoucherInfo vInfo)
        {
            this.info = info;
            InitializeComponent();
            frmVPFTmpl d = new frmVPFTmpl(vInfo);
            if (d.ShowDialog() != DialogResult.OK)
            {
                IsCanceled = true;
                return;
            }
            // Starts with one manual-print copy named Original, so the copy check in PreAcceptData
            // passes unless that copy is deleted.
            copies = new List<VPFCopyInfo>();
            copies.Add(new VPFCopyInfo() { autoPrint = false, manualPrint = true, name = "Original" });
            // Apply entries are appended straight to the caller's info object, not to a local
            // copy.
            info.applyList.lst.Add(new VPFApplyInfo() { vouType = d.result_voutype.vouType, cvId = d.result_voutype.cvId, spType = Guid.Empty, cumChallan = false });

            // A voucher type whose definition has postItemsOnFlag gets a second entry with
            // cumChallan set, so it ends up with two entries instead of one.
            if (VouDef.def[d.result_voutype.vouType].postItemsOnFlag)
            {
                info.applyList.lst.Add(new VPFApplyInfo() { vouType = d.result_voutype.vouType, cvId = d.result_voutype.cvId, spType = Guid.Empty, cumChallan = true });
            }
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        public override bool PreAcceptData()
        {
            string name = fldName.Get();
            // A name stored under another id is a duplicate; a match on info.id is this same
            // format, and Guid.Empty means no match.
            Guid id = OLManager.VPFmts.GetIdFromDatabase(name);
            if (id != Guid.Empty && id != this.info.id)
            {
                MsgBox.Show("e_dup", Gartevex.Core.Common.StrTable.GetString("on_" + OLManager.VPFmts.ObjName.ToLower()), name);
                fldName.Focus();
                return false;
            }
            if (copies.Count < 1)
            {
                MsgBox.Show("e_nocopy");
                return false;
            }
            if (info.applyList.lst.Count < 1)
            {
                MsgBox.Show("e_noapply");
                return false;
            }
            return base.PreAcceptData();
        }
        public override void ReadData()
        {
            info.name = fldName.Get().Trim();
            info.descr = fldDescr.Get();
            info.defPrinter = fldPrinter.GetName();
            System.Drawing.Size s = fldPaperSize.Get();
            info.width = s.Width;
            info.height = s.Height;
            // All copies are stored as one string built by CopiesToStr.
            info.copies = VPFmtInfo.CopiesToStr(copies);
            // Called only after every field above has been assigned.
            info.Code();
        }

        private void dlgNewVPFmt_Load(object sender, EventArgs e)
        {
            fldPaperSize.Set(info.width, info.height);
            // Each installed printer name is added with its position as the value; SetName then
            // selects info.defPrinter by name.
            QList l = new QList();
            for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                l.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[i], i);
            }
            fldPrinter.DataSource = l;
            fldPrinter.FillList();
            fldPrinter.SetName(info.defPrinter);
            FillCopyList();
            FillApplyList();
        }

        void FillCopyList()
        {
            // Rebuilt from scratch after every change, so row i always shows copies[i].
            lstCopies.Items.Clear();
            foreach (VPFCopyInfo c in copies)
            {
                lstCopies.Items.Add(c.ToString());
            }
        }

        private void cmdLAdd_Click(object sender, EventArgs e)
        {
            // The dialog fills newCopy in place, and the copy joins the list only on OK.
            VPFCopyInfo newCopy = new VPFCopyInfo();
            frmCopyInfo d = new frmCopyInfo(newCopy);
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                copies.Add(newCopy);
                FillCopyList();
            }
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (lstCopies.SelectedIndex != -1)
            {
                // The dialog edits the stored copy object itself, so on OK only a redraw is
                // needed.
                frmCopyInfo d = new frmCopyInfo(copies[lstCopies.SelectedIndex]);
                if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FillCopyList();
                }
            }
        }

        private void cmdLDel_Click(object sender, EventArgs e)
        {
            if (lstCopies.SelectedIndex != -1)
            {
                copies.RemoveAt(lstCopies.SelectedIndex);
                FillCopyList();
            }
        }

        #region ApplyEntryList
        void FillApplyList()
        {
            aplyEntryList.Init(info.applyList.GetEGList(), null);
        }
        //-------------------------------------------------------------------------------------------
        private void cmdAddApply_Click(object sender, EventArgs e)
        {
            VPFApplyInfo nn = new VPFApplyInfo();
            frmVPFApplyEntry dlg = new frmVPFApplyEntry(nn, info.applyList);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                info.applyList.lst.Add(nn);
                FillApplyList();
            }
        }
        //-------------------------------------------------------------------------------------------
        private void cmdDelApply_Click(object sender, EventArgs e)
        {
            // The selected row number is used directly as an index into applyList.lst.
            int a = aplyEntryList.GetSelectedInt();
            if (a != -1)
            {
                info.applyList.lst.RemoveAt(a);
                FillApplyList();
            }
        }
        #endregion
    }
}
