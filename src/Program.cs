/*
 * Starts the Windows Forms application: it installs exception handlers, registers the UI callbacks
 * with UIProvider, initializes engine state, then either runs the main form or, when a downloaded
 * update is accepted, skips the form and installs the update after shutdown. The static fields
 * args, mainform and installNewVersion hold this state. Both paths run the same close sequence of
 * Company, UsageInfo and GartevexLicence, and ReportException repeats that sequence before it ends
 * the process.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using Gartevex.Core.UIProvider;
using Gartevex.Engine;


namespace Gartevex
{
    public static class Program
    {
        /// <summary>
        /// Set only when the user accepts the update prompt; it decides both whether MainForm runs
        /// and whether the installer runs after the close calls.
        /// </summary>
        public static bool installNewVersion = false;
        /// <summary>
        /// Has the same name as Main's parameter, which is why Main assigns it through
        /// Program.args.
        /// </summary>
        public static string[] args = null;
        public static MainForm mainform = null;
        [STAThread]
        static void Main(string[] args)
        {
            Program.args = args;
            int newVer = -1;

            // With CatchException mode, UI-thread exceptions reach this handler instead of the
            // default Windows Forms error dialog; Windows Forms requires the mode to be set before
            // any window is created.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // Catches exceptions from non-UI threads, which the ThreadException event does not
            // see.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Both calls must come before the first form is created;
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Registered before the initialization calls below, so every callback is in place
            // before later engine code runs.
            UIProvider.Register(
                new UIProvider.dShowBackgroundProgress(EngineUIProvider.ShowBackgroundProgress),
                new UIProvider.dEditDataPath(EngineUIProvider.EditDataPath),
                new UIProvider.dDisposeImage(EngineUIProvider.DisposeImage),
                new UIProvider.dCreateImageFromStream(EngineUIProvider.CreateImageFromStream),
                new UIProvider.dSaveImageToStream(EngineUIProvider.SaveImageToStream),
                new UIProvider.dEditVoucher(EngineUIProvider.EditVoucher),
                new UIProvider.dShowWebQueryDebugDetails(EngineUIProvider.ShowWebQueryDebugDetails),
                new UIProvider.dAcceptBrParamAccount(EngineUIProvider.AcceptBrParamAccount),
                new UIProvider.dAcceptBrParamItem(EngineUIProvider.AcceptBrParamItem),
                new UIProvider.dAcceptBrParamGroup(EngineUIProvider.AcceptBrParamGroup),
                new UIProvider.dAcceptBrParamGodown(EngineUIProvider.AcceptBrParamGodown),
                new UIProvider.dAcceptBrParamPrList(EngineUIProvider.AcceptBrParamPrList),
                new UIProvider.dAcceptBrParamCsDef(EngineUIProvider.AcceptBrParamCsDef),
                new UIProvider.dAcceptBrParamCsGrp(EngineUIProvider.AcceptBrParamCsGrp),
                new UIProvider.dAcceptBrParamSaleType(EngineUIProvider.AcceptBrParamSaleType),
                new UIProvider.dSelectUserOnLogin(EngineUIProvider.SelectUserOnLogin),
                new UIProvider.dShowMaxUserError(EngineUIProvider.ShowMaxUserError),
                new UIProvider.dGetCSVFileName(EngineUIProvider.GetCSVFileName),
                new UIProvider.dDoEvents(EngineUIProvider.DoEvents),
                new UIProvider.dScreenCaptureInitialize(EngineUIProvider.ScreenCaptureInitialize),
                new UIProvider.dScreenCaptureBeginSession(EngineUIProvider.ScreenCaptureBeginSession),
                new UIProvider.dScreenCaptureCloseSession(EngineUIProvider.ScreenCaptureCloseSession),
                new UIProvider.dShowEditOSBDialog(EngineUIProvider.ShowEditOSBDialog),
                new UIProvider.dDumpOnBrowserCreate(EngineUIProvider.DumpOnBrowserCreate),
                new UIProvider.dShowMessage(EngineUIProvider.ShowMessage),
                new UIProvider.dShowError(EngineUIProvider.ShowError),
                new UIProvider.dShowLiteLimitMessage(EngineUIProvider.ShowLiteLimitMessage),
                new UIProvider.dEditForcedBalance(EngineUIProvider.EditForcedBalance));
            GARTEVEX.Core.Common.eng.Initialize();
            GARTEVEX.Core.OLHelper.RecentVou.Initialize();
            Gartevex.LorroVik.Engine.BaloonHelp.InDlgHelp.Read();

            // newVer starts at -1 and is passed by reference so the check can return the
            // downloaded version number.
            if (Gartevex.Engine.AutoUpdate.IsNewVersionDownloaded(ref newVer))
            {
                // The prompt shows the running version and the downloaded one as display strings,
                // and the flag is set only on a yes answer.
                if (Gartevex.LorroVik.Engine.Common.MsgBox.Show("y_dload_install", Util.VersionToDisplayString(aqVersion.FullVersion), Util.VersionToDisplayString(newVer)) == Gartevex.Core.UIProvider.MessageResponce.yes)
                {
                    installNewVersion = true;
                }
            }

            if (!installNewVersion)
            {
                mainform = new MainForm(args);
                Application.Run(mainform);
            }

            // Reached after Application.Run returns when the main form closes, or at once when the
            // update was accepted.
            Company.Close();
            UsageInfo.CloseAndSave();
            GartevexLicence.Close();

            if (installNewVersion)
            {
                // newVer is reset and read again so that InstallGartevex receives the value from
                // this second check, made after the close calls.
                newVer = -1;
                if (Gartevex.Engine.AutoUpdate.IsNewVersionDownloaded(ref newVer))
                {
                    Gartevex.Engine.AutoUpdate.InstallGartevex(newVer);
                }
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so ToString is used; for an Exception this gives
            // its type, message and stack trace.
            string sExMessage = e.ExceptionObject.ToString();
            ReportException(sExMessage);
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string sExMessage = e.Exception.ToString();
            ReportException(sExMessage);
        }

        private static void ReportException(string report)
        {
            try
            {
                // Any failure here is swallowed so that the error report dialog is still shown.
                Company.MarkClosedOnexception();
            }
            catch (Exception) { }
            Gartevex.LorroVik.Forms.Comp.frmErrorReport frm = new Gartevex.LorroVik.Forms.Comp.frmErrorReport(report);
            // Modal, so the close sequence and exit wait until the user dismisses the report.
            frm.ShowDialog();

            Company.Close();
            UsageInfo.CloseAndSave();
            GartevexLicence.Close();

            // Ends the process even when the handler runs on a non-UI thread, with exit code 0.
            Environment.Exit(0);
        }
    }
}
