/*
 * Lets the user edit a voucher print format held in a VPFmtInfo: name, description, default
 * printer, paper size, a list of copies and the entries it applies to. Copies are edited in a
 * separate list taken from info and written back as a string in ReadData. Apply entries are
 * changed in place in info.applyList. PreAcceptData checks the input before ReadData copies the
 * fields into info, and a width change rescales the stored layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.ObjList;
using System.Drawing.Printing;
using System.Drawing;

namespace Gartevex.Printing.VouPrn
{
    public partial class frmEditVPProp : Gartevex.LorroVik.Engine.Forms.af
    {
        VPFmtInfo info;
        /// <summary>
        /// Working list for copy edits; info only gets it back as a string through CopiesToStr in
        /// ReadData.
        /// </summary>
        List<VPFCopyInfo> copies;

        public frmEditVPProp(VPFmtInfo info)
        {
            InitializeComponent();

            this.info = info;

            this.copies = info.GetCopyInfoList();

            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        private void dlgEditVPProp_Load(object sender, EventArgs e)
        {
            fldPaperSize.Set(info.width, info.height);

            fldName.Set(info.name);
            fldDescr.Set(info.descr);
            int i;
            QList ql = new QList();

            // Each installed printer name is stored with its position, and the default is then
            // selected by name.
            for (i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
                ql.Add(PrinterSettings.InstalledPrinters[i], i);
            fldPrinter.DataSource = ql;
            fldPrinter.FillList();
            fldPrinter.SetName(info.defPrinter);

            FillCopyList();

            // Decode runs before FillApplyList, which reads info.applyList.
            info.Decode();
            FillApplyList();
        }
        public override bool PreAcceptData()
        {
            string n = fldName.Get();
            Guid id = OLManager.VPFmts.GetIdFromDatabase(n);
            // A name found in the database is a duplicate only when it belongs to a format with a
            // different id, so the format being edited can keep its own name.
            if (id != Guid.Empty && id != info.id)
            {
                MsgBox.Show("e_dup", Gartevex.Core.Common.StrTable.GetString("on_" + OLManager.VPFmts.ObjName.ToLower()), n);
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
        /// <summary>
        /// Add and delete change info.applyList in place, so cancel calls info.Decode again, as
        /// Load does.
        /// </summary>
        protected override bool CanCancel()
        {
            info.Decode();
            return true;
        }
        public override void ReadData()
        {
            Size s = fldPaperSize.Get();

            info.name = fldName.Get();
            info.descr = fldDescr.Get();
            info.defPrinter = fldPrinter.GetName();
            // Only a width change rescales. The layout is rebuilt with the old size and scaled by
            // new width over old width, so 800 to 600 scales by 0.75. It must run before
            // info.width is overwritten below.
            if (s.Width != info.width)
            {
                VouPrnFormat vpf = new VouPrnFormat(info.width, info.height, info.def);
                vpf.Scale((double)s.Width / (double)info.width);
                info.def = vpf.GetSource();
            }
            info.width = s.Width;
            info.height = s.Height;
            // Code runs after name, size and def are set; the copies string is set after it.
            info.Code();

            info.copies = VPFmtInfo.CopiesToStr(copies);
        }
        private void FillCopyList()
        {
            lstCopies.Items.Clear();
            foreach (VPFCopyInfo c in copies)
                lstCopies.Items.Add(c.ToString());
        }
        private void cmdLAdd_Click(object sender, EventArgs e)
        {
            VPFCopyInfo vc = new VPFCopyInfo();

            frmCopyInfo frm = new frmCopyInfo(vc);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                copies.Add(vc);
                FillCopyList();
            }
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            int n;
            if ((n = lstCopies.SelectedIndex) == -1) return;


            // frmCopyInfo gets the list's own object, so the copy is changed in place; OK only
            // refreshes the list text.
            frmCopyInfo frm = new frmCopyInfo(copies[n]);
            if (frm.ShowDialog() == DialogResult.OK)
                FillCopyList();
        }

        private void cmdLDel_Click(object sender, EventArgs e)
        {
            int n;
            if ((n = lstCopies.SelectedIndex) == -1) return;

            copies.RemoveAt(n);
            FillCopyList();
        }

        private void FillApplyList()
        {
            aplyEntryList.Init(info.applyList.GetEGList(), (List<LccDef>)null);
        }
        private void cmdAddApply_Click(object sender, EventArgs e)
        {
            VPFApplyInfo vpfai = new VPFApplyInfo();

            frmVPFApplyEntry frm = new frmVPFApplyEntry(vpfai, info.applyList);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                info.applyList.lst.Add(vpfai);
                FillApplyList();
            }

        }
        private void cmdDelApply_Click(object sender, EventArgs e)
        {
            // -1 means no row is selected; any other value is used as a position in
            // info.applyList.lst.
            int i = aplyEntryList.GetSelectedInt();
            if (i == -1) return;
            info.applyList.lst.RemoveAt(i);
            FillApplyList();
        }
    }
}
