#pragma warning disable 1591

namespace Gartevex.Engine
{
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.Database;
    using GARTEVEX.Core.OLHelper;
    using GARTEVEX.Core.ObjList;
    using Gartevex.LorroVik;
    using Gartevex.LorroVik.Engine.Common;
    using Gartevex.LorroVik.Engine.Forms;
    using Gartevex.LorroVik.Forms.Comp;
    using Gartevex.LorroVik.Forms.Cnf;
    using Gartevex.LorroVik.Forms.Lic;
    using Gartevex.LorroVik.Forms.ForceBal;
    using Gartevex.LorroVik.Forms.ObjList;
    using Gartevex.LorroVik.Forms.Other;
    using Gartevex.LorroVik.Forms.User;
    using Gartevex.LorroVik.Forms.VouEdit;
    using Gartevex.Core.Common;
    using Gartevex.Core.UIProvider;
    using System;
    using System.Linq;
    using System.Text;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.IO;

    #region --[ EngineUIProvider ]--

    /// <summary>
    /// UIProvider to be used in GARTEVEX.NET Win32 Applications.
    /// </summary>
    internal class EngineUIProvider
    {
        /// <summary>
        /// Show given background Progress.
        /// </summary>
        /// <param name="bt">Progress.</param>
        public static void ShowBackgroundProgress(AqProgress bt)
        {
            frmBGProc bgProc = new frmBGProc(bt);
            // Blocks until the progress form closes, so the caller resumes only after the
            // background work ends.
            bgProc.ShowDialog();
        }

        /// <summary>
        /// Edit the datapath.
        /// </summary>
        /// <returns>Returns true, if the datapath is updated.</returns>
        public static bool EditDataPath(string message)
        {
            // The same dialog instance is shown again on every pass, so whatever the user entered
            // stays in place until the datapath becomes usable.
            frmDataPath frmDPath = new frmDataPath(message);
            do
            {
                // Loops until DataBase.CanUseDatapath() accepts the path. An OK result alone does
                // not end the loop; a rejected path reopens the dialog.
                DialogResult resDPathView = frmDPath.ShowDialog();

                // check DPath
                if (resDPathView != DialogResult.OK)
                {
                    // Cancelling asks the user whether to quit. Only a response of 0 exits; any
                    // other answer falls through to the datapath check and, if that fails, reopens
                    // the dialog.
                    if ((int)MsgBox.Show("y_quit") == 0)
                    {
                        // Application.Exit only posts the shutdown, so the method still has to
                        // return false to the caller.
                        Application.Exit();
                        return false;
                    }
                }
            } while (!DataBase.CanUseDatapath());
            return true;
        }

        /// <summary>
        /// Initialize ScreenCapture engine.
        /// </summary>
        public static void ScreenCaptureInitialize()
        {
        }

        /// <summary>
        /// Begin a session. Note that a session begins with start of application or user logout.
        /// </summary>
        public static void ScreenCaptureBeginSession()
        {
        }

        /// <summary>
        /// Close a session. Note that a session ends with closing of application or user login.
        /// </summary>
        public static void ScreenCaptureCloseSession()
        {
        }

        /// <summary>
        /// Generates a dump on the give browser.
        /// </summary>
        /// <param name="brow">Browser which needs to be dumped.</param>
        public static void DumpOnBrowserCreate(LoadedBrowser brow)
        {
        }

        /// <summary>
        /// Show message alerts.
        /// </summary>
        /// <param name="msgid">Message.</param>
        /// <param name="vals">Values to be used in the message.</param>
        public static MessageResponce ShowMessage(string msgid, params object[] vals)
        {
            return MsgBox.Show(msgid, vals);
        }

        /// <summary>
        /// Show Error message.
        /// </summary>
        /// <param name="szMsg">Message.</param>
        public static void ShowError(string szMsg)
        {
            MsgBox.Show("e_str", szMsg);
        }

        /// <summary>
        /// Show message for Lite user.
        /// </summary>
        /// <param name="msg">Message</param>
        public static void ShowLiteLimitMessage(string msg)
        {
            frmLiteLimit frmLLimit = new frmLiteLimit(msg);
            frmLLimit.ShowDialog();
        }

        /// <summary>
        /// Delete given image.
        /// </summary>
        /// <param name="pimg">Image to be deleted.</param>
        public static void DisposeImage(object pimg)
        {
            // Objects that are not images, and null, are ignored.
            System.Drawing.Image img = pimg as System.Drawing.Image;
            if (img != null)
            {
                img.Dispose();
            }
        }

        /// <summary>
        /// Creates Image from given stream.
        /// </summary>
        /// <param name="stream">Stream to be converted.</param>
        /// <returns>Returns Image from given stream.</returns>
        public static object CreateImageFromStream(Stream stream)
        {
            // System.Drawing requires the stream to stay open for the lifetime of the returned
            // image, so the caller must not dispose it early.
            return System.Drawing.Image.FromStream(stream);
        }

        /// <summary>
        /// Create Stream of given image.
        /// </summary>
        /// <param name="pimg">Image.</param>
        /// <param name="ms">Stream of image.</param>
        public static void SaveImageToStream(object pimg, Stream ms)
        {
            System.Drawing.Image img = pimg as System.Drawing.Image;
            // pimg must be a System.Drawing.Image. Anything else makes the as-cast yield null, and
            // the Save call then throws NullReferenceException. The image is always re-encoded as
            // JPEG whatever its source format.
            img.Save(ms, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Show frmStkBalanceForcing form.
        /// </summary>
        /// <param name="godown">Godown.</param>
        /// <param name="item">Item.</param>
        /// <param name="date">Date.</param>
        public static void EditForcedBalance(Guid godown, Guid item, DateTime date)
        {
            // The balances are loaded for the whole godown and date; the item only selects the row
            // the form works with.
            ForceBalList balList = new ForceBalList(godown, date);
            balList.Load();
            frmForceBal frmFcBalance = new frmForceBal(balList, item);
            if (frmFcBalance.ShowDialog() == DialogResult.OK)
            {
                // Changes are written only on OK; any other close discards the loaded list.
                balList.Save();
            }
        }

        /// <summary>
        /// Shows VouEdit Form.
        /// </summary>
        /// <param name="CanNextPrev">Can do Next/Prev voucher navigation.</param>
        /// <param name="HasPrev">Has previous voucher.</param>
        /// <param name="HasNext">Has Next voucher.</param>
        /// <returns>Returns true, if data is saved.</returns>
        public static bool EditVoucher(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext, out bool EditPrevVou, out bool EditNextVou)
        {
            // Out parameters are cleared first so every return path, including a failed lock,
            // leaves them false.
            EditPrevVou = false;
            EditNextVou = false;
            // The voucher is edited only while its record lock is held. If LockObject fails, no
            // form is shown and the method returns false with both navigation flags false.
            if (OLManager.objLocks.LockObject(vou.hdr.id, true, "voucher", StrTable.GetString("b_edit").ToLower()))
            {
                VouEditForm frmVouEdit = ObjDataHelper.GetEditForm(vou, CanNextPrev, HasPrev, HasNext, null, Guid.Empty, Guid.Empty);
                if (frmVouEdit.ShowDialog() == DialogResult.OK)
                {
                    // Both branches release the lock before returning, so the lock never outlives
                    // the dialog.
                    OLManager.objLocks.UnlockObject(vou.hdr.id);
                    // An OK result reports only whether the form saved. Navigation flags stay
                    // false, so the caller never moves to another voucher after OK.
                    return frmVouEdit.isSaved;
                }
                else
                {
                    OLManager.objLocks.UnlockObject(vou.hdr.id);
                    // A non-OK close is how the form asks for Next/Prev navigation. The caller
                    // reads these flags to open the neighbouring voucher.
                    EditPrevVou = frmVouEdit.EditPrevVou;
                    EditNextVou = frmVouEdit.EditNextVou;
                }
            }
            return false;
        }

        /// <summary>
        /// Show WebQuery debug information.
        /// </summary>
        /// <param name="wq">WebQuery</param>
        public static void ShowWebQueryDebugDetails(WebQuery wq)
        {
        }

        /// <summary>
        /// Returns the accepted group parameter from the user while creating the new webquery.
        /// </summary>
        /// <param name="selectionCriteria">selection criteria for the group</param>
        /// <param name="grpId">selected group id</param>
        /// <returns>return true if user accepts the selected group </returns>
        public static bool AcceptBrParamGroup(SelectionCriteria selectionCriteria, out Guid grpId)
        {
            // The id stays Guid.Empty unless the user confirms with OK, so callers can rely on
            // false meaning an empty id.
            frmGroupGrid check = new frmGroupGrid(ObjListMode.single_select, Guid.Empty, selectionCriteria);
            grpId = Guid.Empty;
            if (check.ShowDialog() != DialogResult.OK)
                return false;
            grpId = check.selectedValue;

            return true;
        }

        /// <summary>
        /// Returns the accepted account parameter from the user while creating the new webquery.
        /// </summary>
        /// <param name="sc">selection criteria for the account</param>
        /// <param name="accId">selected account id</param>
        /// <returns>returns true if user accepts the selected account</returns>
        public static bool AcceptBrParamAccount(SelectionCriteria sc, out Guid accId)
        {
            frmAccountGrid check = new frmAccountGrid(ObjListMode.single_select, Guid.Empty, sc);
            accId = Guid.Empty;
            if (check.ShowDialog() != DialogResult.OK)
                return false;
            accId = check.selectedValue;

            return true;
        }

        /// <summary>
        /// Returns the accepted item parameter from the user while creating the new webquery.
        /// </summary>
        /// <param name="sc">selection criteria for the item</param>
        /// <param name="itemId">selected item id</param>
        /// <returns>returns true if user accepts the selected item</returns>
        public static bool AcceptBrParamItem(SelectionCriteria sc, out Guid itemId)
        {
            frmItemGrid check = new frmItemGrid(ObjListMode.single_select, Guid.Empty, sc);
            itemId = Guid.Empty;
            if (check.ShowDialog() != DialogResult.OK)
                return false;
            itemId = check.selectedValue;

            return true;
        }

        /// <summary>
        /// Returns the accepted godown parameter from the user while creating the new webquery.
        /// </summary>
        /// <param name="selectionCriteria">selection criteria for godown</param>
        /// <param name="godownId">godown selected</param>
        /// <returns>returns true if user accepts the selected godown</returns>
        public static bool AcceptBrParamGodown(SelectionCriteria selectionCriteria, out Guid godownId)
        {
            // The selectionCriteria argument is not passed on; the grid always lists every godown
            // through scType.all.
            frmGodownGrid check = new frmGodownGrid(ObjListMode.single_select, Guid.Empty, new SelectionCriteria(scType.all));
            godownId = Guid.Empty;
            if (check.ShowDialog() != DialogResult.OK)
                return false;
            godownId = check.selectedValue;

            return true;
        }

        /// <summary>
        /// Returns the accepted pricelist parameter from the user while creating the new webquery.
        /// </summary>
        /// <param name="selectionCriteria">selection criteria for pricelist </param>
        /// <param name="prListId">pricelist selected </param>
        /// <returns>returns true if user accepts the selected pricelist</returns>
        public static bool AcceptBrParamPrList(SelectionCriteria selectionCriteria, out Guid prListId)
        {
            // As with godowns, the caller's criteria are replaced with scType.all.
            frmplHeaderGrid check = new frmplHeaderGrid(ObjListMode.single_select, Guid.Empty, new SelectionCriteria(scType.all));
            prListId = Guid.Empty;
            if (check.ShowDialog() != DialogResult.OK)
                return false;
            prListId = check.selectedValue;

            return true;
        }

        /// <summary>
        /// Returns the accepted csdef parameter from the user while creating the new webquery.
        /// </summary>
        /// <param name="selectionCriteria">selection criteria for csdef</param>
        /// <param name="csdefId">csdef selected</param>
        /// <returns>returns true if user accepts the selected csdef</returns>
        public static bool AcceptBrParamCsDef(SelectionCriteria selectionCriteria, out Guid csdefId)
        {
            // The passed criteria are replaced with scType.all here as well.
            frmcsDefGrid check = new frmcsDefGrid(ObjListMode.single_select, Guid.Empty, new SelectionCriteria(scType.all));
            csdefId = Guid.Empty;
            if (check.ShowDialog() != DialogResult.OK)
                return false;
            csdefId = check.selectedValue;

            return true;
        }

        /// <summary>
        /// Returns the accepted csGrp parameter from the user while creating the new webquery.
        /// </summary>
        /// <param name="selectionCriteria">selection criteria for csGrp</param>
        /// <param name="csGrpId">csGrp selected</param>
        /// <returns>returns true if user accepts the selected csGrp</returns>
        public static bool AcceptBrParamCsGrp(SelectionCriteria selectionCriteria, out Guid csGrpId)
        {
            // The passed criteria are replaced with scType.all here as well.
            frmcsGroupGrid check = new frmcsGroupGrid(ObjListMode.single_select, Guid.Empty, new SelectionCriteria(scType.all));
            csGrpId = Guid.Empty;
            if (check.ShowDialog() != DialogResult.OK)
                return false;
            csGrpId = check.selectedValue;

            return true;
        }

        /// <summary>
        /// Returns the accepted sale type parameter from the user while creating the new webquery.
        /// </summary>
        /// <param name="selectionCriteria">selection criteria for sale type</param>
        /// <param name="saleTypeId">sale type selected</param>
        /// <returns>returns true if user accepts the sale type selected</returns>
        public static bool AcceptBrParamSaleType(SelectionCriteria selectionCriteria, out Guid saleTypeId)
        {
            // The out value is set before the dialog, so a cancelled selection returns false with
            // Guid.Empty.
            saleTypeId = Guid.Empty;
            frmpartytypeGrid check = new frmpartytypeGrid(ObjListMode.single_select, Guid.Empty, selectionCriteria);

            if (check.ShowDialog() != DialogResult.OK)
                return false;

            saleTypeId = check.selectedValue;

            return true;
        }

        /// <summary>
        /// Allows to select a user on login.
        /// </summary>
        /// <returns>Returns user's id if, User is logged in. Returns Empty Guid if, User could not be logged in.</returns>
        public static Guid SelectUserOnLogin()
        {
            Guid ret = Guid.Empty;
            frmLogin frm = new frmLogin();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Returns Guid.Empty when the login dialog is cancelled, which callers treat as
                // not logged in.
                ret = frm.result_SelectedUser;
            }
            return ret;
        }

        /// <summary>
        /// Shows Max Users Error.
        /// </summary>
        /// <param name="data">Log Data.</param>
        /// <param name="numUsers">do not use.</param>
        public static void ShowMaxUserError(EditGridData data, int numUsers)
        {
            // The user count comes from the licence, not from numUsers.
            frmMaxUsersError frm = new frmMaxUsersError(data, GartevexLicence.info.NumUsers);
            frm.ShowDialog();
        }

        /// <summary>
        /// Returns CSV file name for writing.
        /// </summary>
        /// <returns>Returns file-name selected by user.</returns>
        public static string GetCSVFileName()
        {
            System.Windows.Forms.SaveFileDialog dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            dlgSaveFile.DefaultExt = ".csv";
            // The text before the bar is the label shown to the user; the pattern after it selects
            // .csv files.
            dlgSaveFile.Filter = "CSV Files | *.csv";
            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                // DefaultExt appends .csv when the user types a name without an extension.
                return dlgSaveFile.FileName;
            }
            else
            {
                // null signals a cancelled dialog; callers must check for it before writing.
                return null;
            }
        }

        /// <summary>
        /// Allows to do the equivalent operation of Application.DoEvents.
        /// </summary>
        public static void DoEvents()
        {
            // Pumps pending window messages so the UI repaints during long work. Event handlers
            // can re-enter the caller while this runs.
            System.Windows.Forms.Application.DoEvents();
        }

        public static bool ShowEditOSBDialog(VouHeaderInfo hdr, CashedASplitInfo split, bool isAmtChanged, VouEditOSBAction action)
        {
            frmEditOSB frm = new frmEditOSB(hdr, split, isAmtChanged, action);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The edited split is written back into the caller's object only on OK. On cancel
                // the split is left unchanged.
                split.osbSplit.osbSplit = frm.rv;
                return true;
            }
            return false;
        }
    }
    #endregion
}
