/*
 * Shows the detail records of one session: the grid lists them and choosing a row renders a
 * preview beside it. The session is looked up by id in the constructor and the grid is filled on
 * Load from info.id. For voucher add, edit and delete records the preview is the voucher's
 * rendered text, with a banner when the voucher was later deleted or edited; the other listed
 * actions clear the preview.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmSessDetails : af
    {
        private SessionInfo info;

        public frmSessDetails(Guid sessId)
        {
            info = OLManager.Sessions.Get(sessId);
            InitializeComponent();
        }

        private void frmSessDetails_Load(object sender, EventArgs e)
        {
            list.Init(Company.GetSessionDetailsGridData(info.id));
        }

        private void list_aqValueChanged()
        {
            Guid selId = list.GetSelectedGuid();
            // No selection, or a detail id that finds no record, clears the preview.
            if (selId == Guid.Empty)
            {
                smlPreview.SMLText = "";
                return;
            }

            SessionDetInfo detInfo = OLManager.SessionDets.Get(selId);

            if (detInfo == null)
            {
                smlPreview.SMLText = "";
                return;
            }

            // An action value not listed here leaves the previous preview text in place, since the
            // switch has no default.
            switch (detInfo.action)
            {
                case (int)ChgLogFlag.add:
                case (int)ChgLogFlag.delete:
                case (int)ChgLogFlag.edit:
                    VoucherInfo voucher = VoucherList.Read(detInfo.objid);
                    string s = (new VoucherPreview(voucher, VoucherPreviewType.none, voucher)).Get();

                    // A deleted voucher takes precedence; its editon is shown as the deletion
                    // time, and the after-add edit note is then skipped.
                    if (voucher.hdr.deleted)
                    {
                        s = "[vp_error,right]Voucher was deleted on " + Util.DateTimeToStringDisp(voucher.hdr.editon) + "\n\n" + s;
                    }
                    else if ( detInfo.action == (int)ChgLogFlag.add && voucher.hdr.editon != voucher.hdr.createdon)
                    {
                        s = "[vp_warning,right]After adding, voucher was edited on " + Util.DateTimeToStringDisp(voucher.hdr.editon) + "\n\n" + s;
                    }

                    smlPreview.SMLText = s;
                    break;

                case (int)ChgLogFlag.acc_hide:
                case (int)ChgLogFlag.acc_show:
                case (int)ChgLogFlag.acc_groupChanged:
                    smlPreview.SMLText = "";
                    break;

                case (int)ChgLogFlag.pref_set:
                case (int)ChgLogFlag.pref_clear:
                case (int)ChgLogFlag.pref_other:
                    smlPreview.SMLText = "";
                    break;
            }
        }
    }
}
