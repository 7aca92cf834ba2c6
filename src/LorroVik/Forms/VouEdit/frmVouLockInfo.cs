/*
 * Shows the lock's details message with an unlock button and a close button. Nothing here unlocks
 * the voucher; the form only reports the choice by setting DialogResult.Yes.
 */
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Tells why a voucher is locked. Unlock for Editing closes it with DialogResult.Yes when the
    /// user's rights allow the voucher to be unlocked; otherwise it says they don't.
    /// </summary>
    public class frmVouLockInfo : af
    {
        private readonly VoucherLockInfo lockInfo;
        private pfSML smlDetails;

        public frmVouLockInfo(VoucherLockInfo lockInfo)
        {
            this.lockInfo = lockInfo;
            InitializeComponent();
            smlDetails.SMLText = lockInfo.GetDetailsMessage();
        }

        private void InitializeComponent()
        {
            smlDetails = new pfSML();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            SuspendLayout();
            panExHelp.Location = new Point(0, 39);
            panExHelp.Size = new Size(560, 260);
            panCtrls.Controls.Add(smlDetails);
            panCtrls.Location = new Point(4, 4);
            panCtrls.Size = new Size(420, 252);
            panButtons.Location = new Point(428, 4);
            panButtons.Size = new Size(128, 252);
            smlDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            smlDetails.BackColor = Color.White;
            smlDetails.BorderStyle = BorderStyle.FixedSingle;
            smlDetails.IsMsgParsing = true;
            smlDetails.Location = new Point(0, 0);
            smlDetails.Size = new Size(420, 252);
            smlDetails.TabIndex = 0;
            aqButtons = "b_unlock_vou|b_close";
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(560, 299);
            ControlBox = false;
            Name = "frmVouLockInfo";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            ResumeLayout(false);
        }

        public override void ProcessButton(string btn)
        {
            if (btn == "b_unlock_vou")
            {
                // When unlocking is refused, the form stays open after the message, so the user
                // can still close it.
                if (lockInfo.CanUnlock)
                    DialogResult = DialogResult.Yes;
                else
                    MsgBox.Show("e_nounlock");
                return;
            }
            base.ProcessButton(btn);
        }
    }
}
