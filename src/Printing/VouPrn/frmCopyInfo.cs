using System;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// Edits one print copy of a format: its name and when it prints. The copy passed in is
    /// changed only when the dialog is accepted.
    /// </summary>
    public partial class frmCopyInfo : Gartevex.LorroVik.Engine.Forms.af
    {
        VPFCopyInfo info;

        /// <summary>
        /// The copy is held by reference, and ReadData writes into this same object rather than a
        /// new one.
        /// </summary>
        public frmCopyInfo(VPFCopyInfo info)
        {
            InitializeComponent();
            this.info = info;
        }

        private void frmCopyInfo_Load(object sender, EventArgs e)
        {
            // A copy with no name yet opens with an empty field.
            fldName.Set(info.name ?? "");
            chkAuto.Checked = info.autoPrint;
            chkManual.Checked = info.manualPrint;
        }

        /// <summary>
        /// A copy that prints neither automatically nor manually would never print.
        /// </summary>
        public override bool PreAcceptData()
        {
            // Refusing here keeps the dialog open and leaves the copy unchanged.
            if (!chkAuto.Checked && !chkManual.Checked)
            {
                MsgBox.Show("e_vpfc_noautoman");
                return false;
            }
            return true;
        }

        public override void ReadData()
        {
            // A tab would split the saved copy text in the wrong place.
            info.name = fldName.Get().Replace('\t', ' ');
            info.autoPrint = chkAuto.Checked;
            info.manualPrint = chkManual.Checked;
        }
    }
}
