using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Forms.VouEdit;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Opens the voucher entry screen of a voucher's kind, and maps keys to hotkey slots.
    /// </summary>
    public static class ObjDataHelper
    {
        /// <summary>
        /// The entry screen for the voucher's kind: accounting, godown transfer, production, or
        /// the sale/purchase screen (which also takes job work), with the voucher pulled from
        /// (pullInfo), a fixed sale/purchase type and a voucher to paste, each when given.
        /// </summary>
        public static VouEditForm GetEditForm(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext,
            VoucherPullInfo pullInfo, Guid spType, Guid pasteVouId)
        {
            // Any kind other than acc, gtr and prod opens the sale/purchase screen. Only that
            // screen receives pullInfo and spType.
            switch (VouDef.def[vou.hdr.type].kind)
            {
                case VouKind.acc:
                    return new frmEditVouAcc(vou, CanNextPrev, HasPrev, HasNext, pasteVouId);
                case VouKind.gtr:
                    return new frmEditVouGtr(vou, CanNextPrev, HasPrev, HasNext, pasteVouId);
                case VouKind.prod:
                    return new frmEditVouProd(vou, CanNextPrev, HasPrev, HasNext, pasteVouId);
                default:
                    return new frmEditVouSP(vou, CanNextPrev, HasPrev, HasNext, pullInfo, spType, pasteVouId);
            }
        }

        /// <summary>
        /// Opens the entry screen for a new voucher of the type and returns whether one was saved.
        /// Nothing opens for a null type, or when the screen was given up while it was being set
        /// up (such as the party choice cancelled).
        /// </summary>
        public static bool AddVoucher(VoucherType vt, VoucherPullInfo pullInfo, Guid spType, Guid pasteVouId)
        {
            if (vt == null)
                return false;
            VoucherInfo vou = new VoucherInfo(vt.vouType, vt.cvId);
            // The voucher date is today's date or the user's set working date.
            vou.hdr.date = UserConfigManager.config.curDateToday ? DateTime.Now.Date : UserConfigManager.config.CurDate;
            vou.hdr.postItems = vt.cumChallan;
            // The using block disposes the screen on every return path, including the cancelled
            // one.
            using (VouEditForm frm = GetEditForm(vou, false, false, false, pullInfo, spType, pasteVouId))
            {
                // IsCanceled is tested before ShowDialog because the screen can give up while it
                // is being constructed.
                if (frm.IsCanceled)
                    return false;
                frm.ShowDialog();
                return frm.isSaved;
            }
        }

        /// <summary>
        /// The hotkey slot of a key (see Hotkeys): A-Z give 0-25 and F1-F12 26-37, plus 38 with
        /// Ctrl, 76 with Shift and 114 with both. Other keys, and any key with Alt, give -1.
        /// </summary>
        public static int GetKeyIndex(KeyEventArgs e)
        {
            if (e.Alt)
                return -1;
            int key;
            // Keys A-Z and F1-F12 each run in one unbroken range of the Keys enum, so a
            // subtraction gives the offset.
            if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
                key = e.KeyCode - Keys.A;
            else if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12)
                key = 26 + (e.KeyCode - Keys.F1);
            else
                return -1;
            // Block 0 is plain, 1 Ctrl, 2 Shift and 3 Ctrl+Shift, each 38 slots wide. For example,
            // Ctrl+Shift+F1 gives 3*38+26 = 140, and the highest slot is 3*38+37 = 151.
            int block = e.Control ? (e.Shift ? 3 : 1) : (e.Shift ? 2 : 0);
            return block * 38 + key;
        }
    }
}
