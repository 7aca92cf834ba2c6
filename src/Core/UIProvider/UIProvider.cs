/*
 * Holds one static delegate field for each user-interface service the core calls, such as
 * messages, dialogs, image handling, parameter pickers and screen capture. Core code invokes these
 * fields and never refers to interface types. Register assigns every field in one call, and until
 * then every field is null. Invoking a null field throws NullReferenceException. The delegates
 * carry no logic of their own: each field holds whatever was passed, and a later Register replaces
 * all of them at once.
 */
using System;
using System.IO;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.UIProvider
{
    /// <summary>
    /// The callbacks through which the core reaches the user interface. Program.Main fills them
    /// with Register before the engine starts; the core calls them as UIProvider.ShowMessage(...)
    /// or UIProvider.ShowMessage.Invoke(...).
    /// </summary>
    public static class UIProvider
    {
        public delegate void dShowBackgroundProgress(AqProgress bt);
        public delegate bool dEditDataPath(string message);
        /// <summary>
        /// Images are typed as object in these signatures, so the core can hold and pass them
        /// without knowing the interface's image type. DisposeImage and SaveImageToStream take the
        /// same kind of object that CreateImageFromStream returns.
        /// </summary>
        public delegate void dDisposeImage(object pimg);
        public delegate object dCreateImageFromStream(Stream stream);
        public delegate void dSaveImageToStream(object pimg, Stream ms);
        /// <summary>
        /// The handler reports back through the bool result and the two out flags. C# requires a
        /// handler to assign both out parameters on every path before it returns.
        /// </summary>
        public delegate bool dEditVoucher(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext, out bool EditPrevVou, out bool EditNextVou);
        public delegate void dShowWebQueryDebugDetails(WebQuery wq);
        /// <summary>
        /// Each AcceptBrParam delegate follows one pattern: it takes the SelectionCriteria, returns
        /// a bool, and hands back a chosen id through its out parameter. Every handler must assign
        /// that id, even when it returns false.
        /// </summary>
        public delegate bool dAcceptBrParamAccount(SelectionCriteria sc, out Guid accId);
        public delegate bool dAcceptBrParamItem(SelectionCriteria sc, out Guid itemId);
        public delegate bool dAcceptBrParamGroup(SelectionCriteria sc, out Guid grpId);
        public delegate bool dAcceptBrParamGodown(SelectionCriteria sc, out Guid godownId);
        public delegate bool dAcceptBrParamPrList(SelectionCriteria sc, out Guid prListId);
        public delegate bool dAcceptBrParamCsDef(SelectionCriteria sc, out Guid csdefId);
        public delegate bool dAcceptBrParamCsGrp(SelectionCriteria sc, out Guid csGrpId);
        public delegate bool dAcceptBrParamSaleType(SelectionCriteria sc, out Guid saleTypeId);
        /// <summary>
        /// The selected user comes back only as a Guid. Any "no selection" outcome therefore has to
        /// be expressed as a Guid value.
        /// </summary>
        public delegate Guid dSelectUserOnLogin();
        /// <summary>
        /// Receives the grid data together with the user count, so the handler can show both.
        /// </summary>
        public delegate void dShowMaxUserError(EditGridData data, int numUsers);
        public delegate string dGetCSVFileName();
        public delegate void dDoEvents();
        public delegate void dScreenCaptureInitialize();
        public delegate void dScreenCaptureBeginSession();
        public delegate void dScreenCaptureCloseSession();
        public delegate bool dShowEditOSBDialog(VouHeaderInfo hdr, CashedASplitInfo split, bool isAmtChanged, VouEditOSBAction action);
        public delegate void dDumpOnBrowserCreate(LoadedBrowser brow);
        /// <summary>
        /// The only delegate with a params array. Callers pass a message id and any number of
        /// values. The values arrive as an object[], which is empty when the caller passes none.
        /// The handler's MessageResponce is returned to the caller.
        /// </summary>
        public delegate MessageResponce dShowMessage(string msgid, params object[] vals);
        public delegate void dShowError(string szMsg);
        public delegate void dShowLiteLimitMessage(string msg);
        public delegate void dEditForcedBalance(Guid godown, Guid item, DateTime date);

        /// <summary>
        /// The fields are public and writable, so a single handler can be replaced after Register
        /// without touching the others. Reads are plain static field reads.
        /// </summary>
        public static dShowBackgroundProgress ShowBackgroundProgress;
        public static dEditDataPath EditDataPath;
        public static dDisposeImage DisposeImage;
        public static dCreateImageFromStream CreateImageFromStream;
        public static dSaveImageToStream SaveImageToStream;
        public static dEditVoucher EditVoucher;
        public static dShowWebQueryDebugDetails ShowWebQueryDebugDetails;
        public static dAcceptBrParamAccount AcceptBrParamAccount;
        public static dAcceptBrParamItem AcceptBrParamItem;
        public static dAcceptBrParamGroup AcceptBrParamGroup;
        public static dAcceptBrParamGodown AcceptBrParamGodown;
        public static dAcceptBrParamPrList AcceptBrParamPrList;
        public static dAcceptBrParamCsDef AcceptBrParamCsDef;
        public static dAcceptBrParamCsGrp AcceptBrParamCsGrp;
        public static dAcceptBrParamSaleType AcceptBrParamSaleType;
        public static dSelectUserOnLogin SelectUserOnLogin;
        public static dShowMaxUserError ShowMaxUserError;
        public static dGetCSVFileName GetCSVFileName;
        public static dDoEvents DoEvents;
        public static dScreenCaptureInitialize ScreenCaptureInitialize;
        public static dScreenCaptureBeginSession ScreenCaptureBeginSession;
        public static dScreenCaptureCloseSession ScreenCaptureCloseSession;
        public static dShowEditOSBDialog ShowEditOSBDialog;
        public static dDumpOnBrowserCreate DumpOnBrowserCreate;
        public static dShowMessage ShowMessage;
        public static dShowError ShowError;
        public static dShowLiteLimitMessage ShowLiteLimitMessage;
        public static dEditForcedBalance EditForcedBalance;

        /// <summary>
        /// The parameters follow the same order as the fields. Each argument is stored as given,
        /// and a null argument is stored without any check, leaving that service unset.
        /// </summary>
        public static void Register(dShowBackgroundProgress showBackgroundProgress, dEditDataPath editDataPath,
            dDisposeImage disposeImage, dCreateImageFromStream createImageFromStream, dSaveImageToStream saveImageToStream,
            dEditVoucher editVoucher, dShowWebQueryDebugDetails showWebQueryDebugDetails,
            dAcceptBrParamAccount acceptBrParamAccount, dAcceptBrParamItem acceptBrParamItem,
            dAcceptBrParamGroup acceptBrParamGroup, dAcceptBrParamGodown acceptBrParamGodown,
            dAcceptBrParamPrList acceptBrParamPrList, dAcceptBrParamCsDef acceptBrParamCsDef,
            dAcceptBrParamCsGrp acceptBrParamCsGrp, dAcceptBrParamSaleType acceptBrParamSaleType,
            dSelectUserOnLogin selectUserOnLogin, dShowMaxUserError showMaxUserError,
            dGetCSVFileName getCSVFileName, dDoEvents doEvents,
            dScreenCaptureInitialize screenCaptureInitialize, dScreenCaptureBeginSession screenCaptureBeginSession,
            dScreenCaptureCloseSession screenCaptureCloseSession, dShowEditOSBDialog showEditOSBDialog,
            dDumpOnBrowserCreate dumpOnBrowserCreate, dShowMessage showMessage, dShowError showError,
            dShowLiteLimitMessage showLiteLimitMessage, dEditForcedBalance editForcedBalance)
        {
            // The assignments are independent of each other, so their order has no effect.
            ShowBackgroundProgress = showBackgroundProgress;
            EditDataPath = editDataPath;
            DisposeImage = disposeImage;
            CreateImageFromStream = createImageFromStream;
            SaveImageToStream = saveImageToStream;
            EditVoucher = editVoucher;
            ShowWebQueryDebugDetails = showWebQueryDebugDetails;
            AcceptBrParamAccount = acceptBrParamAccount;
            AcceptBrParamItem = acceptBrParamItem;
            AcceptBrParamGroup = acceptBrParamGroup;
            AcceptBrParamGodown = acceptBrParamGodown;
            AcceptBrParamPrList = acceptBrParamPrList;
            AcceptBrParamCsDef = acceptBrParamCsDef;
            AcceptBrParamCsGrp = acceptBrParamCsGrp;
            AcceptBrParamSaleType = acceptBrParamSaleType;
            SelectUserOnLogin = selectUserOnLogin;
            ShowMaxUserError = showMaxUserError;
            GetCSVFileName = getCSVFileName;
            DoEvents = doEvents;
            ScreenCaptureInitialize = screenCaptureInitialize;
            ScreenCaptureBeginSession = screenCaptureBeginSession;
            ScreenCaptureCloseSession = screenCaptureCloseSession;
            ShowEditOSBDialog = showEditOSBDialog;
            DumpOnBrowserCreate = dumpOnBrowserCreate;
            ShowMessage = showMessage;
            ShowError = showError;
            ShowLiteLimitMessage = showLiteLimitMessage;
            EditForcedBalance = editForcedBalance;
        }
    }
}
