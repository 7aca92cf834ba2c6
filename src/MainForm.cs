/*
 * Hosts the application's main window, which switches between a company-list screen and, once a
 * company is open, a flip panel showing a dashboard, report browser tabs or a POS panel. Menus,
 * toolbar buttons, hotkeys, the dashboard panel's command event and other screens all send command
 * strings of the form "prefix:name" into DoCommand. DoCommand first offers each command to a
 * script hook, then checks read-only mode and user access, and then opens the matching dialog,
 * browser tab or action. curCompTab records which screen should show, and CompTabChanged must run
 * after it changes so the flip panel animates there. Engine events wired in MainForm_Load rebuild
 * the menu, title and license state, and a one-minute timer drives license heartbeats,
 * dirty-marking and update download messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Browsers;
using Gartevex.LorroVik.PanelControls;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.ObjList;
using Gartevex.LorroVik.Engine.BaloonHelp;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Forms.Comp;
using Gartevex.LorroVik.Forms.Cnf;
using Gartevex.POS;
using Gartevex.LorroVik.Forms.VouEdit;
using Gartevex.LorroVik.Forms.Lic;
using Gartevex.Core.Common;
using Gartevex.Core.UIProvider;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.LorroVik.Forms.Accept;
using Gartevex.Engine;
using Gartevex.LorroVik.Forms.Reminder;
using Gartevex.Core.GST;
using Gartevex.LorroVik.Forms.SpTax;
using Gartevex.LorroVik.Forms.BarCode;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.ForceBal;
using Gartevex.LorroVik.Forms.User;
using Gartevex.LorroVik.Forms.Browser.Printing;
using Gartevex.LorroVik.Forms.CusFld;
using Gartevex.UI.other;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.GST.GSTR2A;

using Gartevex.LorroVik.Engine.Panels;

using Gartevex.OLDUI;

using Gartevex.Internal;
namespace Gartevex
{
    public partial class MainForm : Form
    {
        #region Constants

        /// <summary>
        /// Number of one-minute HeartBit ticks between license heartbeats. With the designer's
        /// 60000 ms interval this is about every ten minutes while the window is visible.
        /// </summary>
        private const int MAX_LIC_COUNT = 10;
        /// <summary>
        /// Number of HeartBit ticks between calls to Company.MarkDirty, which is about every thirty
        /// minutes at the 60000 ms interval.
        /// </summary>
        private const int MAX_MARK_DIRTY_COUNT = 30;

        #endregion

        #region Private Fields

        /// <summary>
        /// Which screen the flip panel should show while a company is open. A change takes effect
        /// only through CompTabChanged, and several callers compare against it first so the panel
        /// does not animate to the screen it already shows.
        /// </summary>
        private CompTabs curCompTab;
        private bool isBrowsserShown;
        private bool isPOSShown;

        /// <summary>
        /// Set when MainForm_Load exits because of an unsupported decimal separator.
        /// MainForm_FormClosing then skips the exit confirmation and the shutdown events.
        /// </summary>
        private bool isPreflightClose;

        /// <summary>
        /// Timer utility tht counts down once every minute. Used to do some 
        /// perodic processing
        /// </summary>
        private int hbCounterLicense;
        /// <summary>
        /// Counts down ticks until the next Company.MarkDirty call. It starts at zero, so the first
        /// tick calls it at once.
        /// </summary>
        private int hbCounterMarkDirty;

        #endregion

        #region Constructor and InitializeComponents

        /// <summary>
        /// The command-line arguments are received but not used. The window state is set to
        /// maximized before InitializeComponent lays out the designer controls.
        /// </summary>
        public MainForm(string[] args)
        {
            this.WindowState = FormWindowState.Maximized;
            InitializeComponent();
            // Commands raised by the dashboard panel go through the same DoCommand path as menu
            // and toolbar clicks, so they get the same script, read-only and access checks.
            panDB.cmdFp += this.DoCommand;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Watches for the Windows WM_ACTIVATEAPP message, which is sent when the application as a
        /// whole gains or loses activation, and relays it to engine events. Every message, this one
        /// included, still reaches the base handler, so normal form processing continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_ACTIVATEAPP = 0x1C;

            if (m.Msg == WM_ACTIVATEAPP)
            {
                // For WM_ACTIVATEAPP a zero WParam means the application is being deactivated; any
                // non-zero value means it is being activated.
                if (m.WParam == IntPtr.Zero)
                {
                    EngineEvents.AppDeactivated();
                }
                else
                {
                    EngineEvents.AppActivated();
                }
            }
            base.WndProc(ref m);
        }

        #endregion

        #region Privtes

        /// <summary>
        /// Animates the flip panel to the child that matches curCompTab, and shows the menu bar
        /// only on the dashboard. The dashboard slides in from the right when the panel is leaving
        /// POS and from the left otherwise: POS to dashboard uses FromRight, browser to dashboard
        /// uses FromLeft. The POS case leaves isBrowsserShown as it was and calls panPOS.Shown
        /// after starting the animation. Any other value does nothing.
        /// </summary>
        private void CompTabChanged()
        {
            switch (curCompTab)
            {
                case CompTabs.dashboard:
                    this.menuCompOpen.Visible = true;
                    this.isBrowsserShown = false;

                    panComp.Animate(panComp.curPanel == panPOS ? AnimationType.FromRight : AnimationType.FromLeft,
                        panDB);

                    break;
                case CompTabs.browser:
                    this.menuCompOpen.Visible = false;
                    this.isBrowsserShown = true;
                    panComp.Animate(AnimationType.FromRight, tabBrowsers);
                    break;
                case CompTabs.pos:
                    this.menuCompOpen.Visible = false;
                    panComp.Animate(AnimationType.FromLeft, panPOS);
                    panPOS.Shown();
                    break;
                default:
                    break;
            }
        }

        private void SetTitle()
        {
            if (Company.isOpen)
            {
                // The caption joins the company name, the current year string, the selected user
                // in brackets and the full version, for example "<name> - <year>    (<user>)
                // GARTEVEX <version>". SetTitle is also subscribed to OnAccountingYearChanged, so
                // the year part follows year switches.
                this.Text = Company.info.name + " - " + GARTEVEX.Core.Common.Util.GetCurYearString() +
                    "    (" + GARTEVEX.Core.ObjList.OLManager.Users.SelectedUserName + ")" +
                    "    GARTEVEX " + GARTEVEX.Core.Common.Util.VersionToString(GARTEVEX.Core.Common.aqVersion.FullVersion);
            }
            else
            {
                // With no company open the caption is fixed.
                this.Text = "GARTEVEX - Accounting Software";
            }
        }

        /// <summary>
        /// Brings the UI in line with whether a company is open. When one is open, the first screen
        /// is hidden and the flip panel goes straight to the dashboard without animation, with
        /// curCompTab reset to match. When none is open, the company-list screen is shown instead.
        /// The title is refreshed in both cases. This runs after every open, close, create and user
        /// switch.
        /// </summary>
        void CompanySelectionChanged()
        {
            if (Company.isOpen)
            {
                this.menuCompOpen.Visible = true;
                pcFirstScreen.Visible = false;
                panComp.Visible = true;
                panComp.Focus();

                curCompTab = CompTabs.dashboard;
                this.isBrowsserShown = false;
                panComp.Show(panDB);

                // The reminders dialog opens only if at least one visible reminder exists and the
                // user config allows reminders.
                if (OLManager.Reminders.GetVisibleReminderCount() > 0)
                {
                    if (UserConfigManager.config.ShowReminders)
                    {
                        // Going through DoCommand instead of opening the dialog directly means the
                        // script hook and the access checks also apply to reminders.
                        DoCommand("mc:rmdr");
                    }
                }
            }
            else
            {
                this.menuCompOpen.Visible = false;
                pcFirstScreen.Visible = true;
                panComp.Visible = false;
                pcFirstScreen.Shown();
            }
            SetTitle();
        }

        /// <summary>
        /// Repaints the form after a skin change. It is subscribed to both the old skin class and
        /// the engine skin event.
        /// </summary>
        void SkinChanged()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Runs once when the form loads. It refuses to start unless the current culture's decimal
        /// separator is a period, and in that case it exits before subscribing to any event.
        /// Otherwise it installs menu renderers, subscribes to engine and first-screen events, sets
        /// up the first screen, and may offer an update check.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".")
            {
                MsgBox.Show("e_bad_dec_sep");
                // Marks the close as preflight so MainForm_FormClosing lets it through without
                // asking.
                isPreflightClose = true;
                Application.Exit();
                return;
            }

            // The menu bar and the dashboard toolbar share the same custom renderer. RecreateMenu
            // later replaces their items but leaves the renderer in place.
            this.menuCompOpen.Renderer = new MainWindowMenuRenderar();
            this.panDB.GetToolBar().Renderer = new MainWindowMenuRenderar();

            // events
            EngineEvents.OnLicenseChanged += new EngineStateChangeEvent(LicenceChanged);


            // Docking to Fill on the next lines overrides this width.
            this.pcFirstScreen.Width = 0;


            this.pcFirstScreen.Dock = DockStyle.Fill;
            this.panComp.Dock = DockStyle.Fill;


            // This runs before the first-screen and skin handlers are subscribed, so the starting
            // screen is set up by a direct call and not through an event.
            CompanySelectionChanged();

            skinOld.SkinChanged += SkinChanged;
            EngineEvents.OnSkinChanged += this.SkinChanged;

            pcFirstScreen.CreateClicked += CreateNewCompany;
            pcFirstScreen.CompanySelected += CompanySelectionChanged;
            // RecreateMenu is subscribed to both main-menu and license changes. A license change
            // therefore runs LicenceChanged and also rebuilds the menu and toolbar. RecreateMenu
            // itself returns early while no company is open.
            EngineEvents.OnMainMenuChanged += RecreateMenu;
            EngineEvents.OnLicenseChanged += RecreateMenu;


            SkinChanged();

            EngineEvents.OnAccountingYearChanged += this.SetTitle;

            // When the update reminder is due, its dialog can lead on to the update dialog.
            // Choosing to install sets Program.installNewVersion before exiting, and that flag
            // makes MainForm_FormClosing skip the exit confirmation.
            if (Config.IsUpdateReminderDue())
            {
                frmUpdateReninder frm = new frmUpdateReninder();
                frm.ShowDialog();
                if (frm.result_checkUpdates)
                {
                    frmUpdates frm2 = new frmUpdates(true);
                    frm2.ShowDialog();
                    if (frm2.result_InslallNewVersion)
                    {
                        Program.installNewVersion = true;
                        Application.Exit();
                    }
                }
            }

            EngineEvents.OnCompanyClosing += new EngineStateChangeEvent(EngineEvents_OnCompanyClosing);
        }

        /// <summary>
        /// Runs when the engine reports that a company is closing. It closes every open browser tab
        /// and removes the script browsers kept by BrowserManager.
        /// </summary>
        void EngineEvents_OnCompanyClosing()
        {
            tabBrowsers.CloseAllBrowsers();
            BrowserManager.RemoveScriptBrowsers();
        }

        /// <summary>
        /// Rebuilds the menu bar and the dashboard toolbar from the command tree supplied by
        /// AqCommands. Both item collections are cleared first, so each call on a menu, license or
        /// language change replaces the items instead of adding to them. While no company is open
        /// it returns at once and leaves the existing items as they are.
        /// </summary>
        private void RecreateMenu()
        {
            if (!Company.isOpen)
            {
                return;
            }

            // The direct children of the root command become the top-level menus.
            Gartevex.Core.Common.AqCommand mainMenuCmd = AqCommands.GetMainMenu(true);
            menuCompOpen.Items.Clear();
            foreach (Gartevex.Core.Common.AqCommand cmd in mainMenuCmd.subCommands)
            {
                this.AddMenu( cmd);
            }

            Gartevex.Core.Common.AqCommand toolbarCmd = AqCommands.GetToolbarCommands();
            var tb = panDB.GetToolBar();
            tb.Items.Clear();
            foreach (Gartevex.Core.Common.AqCommand cmd in toolbarCmd.subCommands)
            {
                // Toolbar buttons are fixed 32 by 32 items. Their Tag holds the command id, which
                // MenuClicked passes to DoCommand.
                ToolStripItem item = new ToolStripButton();
                item.AutoSize = false;
                item.Tag = cmd.cmd;
                item.Size = new Size(32, 32);
                item.Name = cmd.cmd;

                // A command whose string id is "-" becomes a separator, and the button built above
                // is discarded.
                if (cmd.strid == "-")
                {
                    tb.Items.Add(new ToolStripSeparator());
                    continue;
                }

                // Commands that have an image in AqImages show only the image; the rest show their
                // localized text. The tooltip always carries the localized text.
                if (Gartevex.UI.other.AqImages.cmdImages.ContainsKey(cmd.cmd))
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    item.Image = (Image)Gartevex.UI.other.AqImages.cmdImages[cmd.cmd];
                }
                else
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.Text = Gartevex.Core.Common.StrTable.GetString(cmd.strid);
                }

                item.ToolTipText = Gartevex.Core.Common.StrTable.GetString(cmd.strid);

                // The quick-help and report buttons are pushed to the right end of the toolbar.
                if (cmd.cmd == "mc:qhelp" || cmd.cmd == "mc:rpt")
                {
                    item.Alignment = ToolStripItemAlignment.Right;
                }

                // A button ends up enabled only if the command is not marked disabled, the user's
                // access allows it (when an access object exists), and, in read-only mode, the
                // command is available in read-only. Failing any one of these checks disables it.
                bool on = true;
                if (cmd.isDiabled)
                {
                    on = false;
                }
                if (OLManager.Users.access != null)
                {
                    if (!OLManager.Users.access.HasAccessToCommand(cmd.cmd))
                    {
                        on = false;
                    }
                }
                if (Company.ReadOnlyMode)
                {
                    if (!cmd.isAvailableInReadonly)
                    {
                        on = false;
                    }
                }

                item.Click += new EventHandler(MenuClicked);
                item.Enabled = on;

                tb.Items.Add(item);
            }

            // After an abnormal close has been detected, a red "Rebuild Required" button is added
            // at the right. Its Tag "mc:RebuildReq" reaches the RebuildReq case in DoCommand,
            // which asks before rebuilding the books.
            if (GARTEVEX.Core.OLHelper.Company.WasAbnormalCloseDitecred)
            {
                ToolStripItem item = new ToolStripButton();
                item.BackColor = Color.Red;
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                item.Font = new Font(new FontFamily("Tahoma"), 9.75f, FontStyle.Bold);
                item.ForeColor = Color.FromArgb(255, 255, 128);
                item.Name = "cmdRebuildReq";
                item.Padding = new Padding(2, 0, 2, 0);
                item.Text = "Rebuild Required";
                item.Alignment = ToolStripItemAlignment.Right;
                item.Click += new EventHandler(MenuClicked);
                item.Tag = "mc:RebuildReq";
                tb.Items.Add(item);
            }
        }

        /// <summary>
        /// Adds one top-level menu entry, and a "-" entry becomes a top-level separator. An entry
        /// with a command gets it as Tag and is disabled in read-only mode when the command is not
        /// available there. Entries without a command get no Tag and no click handler and act as
        /// headers for the submenus that AddMenuRec builds. User access is not checked here;
        /// DoCommand checks it when the item is clicked.
        /// </summary>
        private void AddMenu( Gartevex.Core.Common.AqCommand m)
        {
            if (m.strid == "-")
            {
                menuCompOpen.Items.Add(new ToolStripSeparator());
                return;
            }
            ToolStripMenuItem ms = new ToolStripMenuItem(Gartevex.Core.Common.StrTable.GetString(m.strid));
            if (!string.IsNullOrEmpty(m.cmd))
            {
                bool on = true;
                if (Company.ReadOnlyMode)
                {
                    if (!m.isAvailableInReadonly)
                    {
                        on = false;
                    }
                }
                ms.Tag = m.cmd;
                ms.Enabled = on;
                ms.Click += new EventHandler(MenuClicked);
            }
            foreach (Gartevex.Core.Common.AqCommand c in m.subCommands)
            {
                AddMenuRec(ms, c);
            }
            menuCompOpen.Items.Add(ms);
        }

        /// <summary>
        /// Recursively builds the dropdown under ms, following the same rules as AddMenu. Items
        /// with a command also get their image from AqImages. isDiabled is applied after the
        /// read-only check, so a disabled command stays off even where read-only mode would allow
        /// it. Children are added depth first, before the item is attached to its parent. A null or
        /// empty subCommands list ends the recursion.
        /// </summary>
        private void AddMenuRec(ToolStripMenuItem ms, Gartevex.Core.Common.AqCommand m)
        {
            if (m.strid == "-")
            {
                ms.DropDownItems.Add(new ToolStripSeparator());
                return;
            }
            ToolStripMenuItem mr = new ToolStripMenuItem(Gartevex.Core.Common.StrTable.GetString(m.strid));
            if (!string.IsNullOrEmpty(m.cmd))
            {
                bool on = true;

                if (Company.ReadOnlyMode)
                {
                    if (!m.isAvailableInReadonly)
                    {
                        on = false;
                    }
                }
                mr.Tag = m.cmd;
                mr.Enabled = on;

                mr.Click += this.MenuClicked;

                if (Gartevex.UI.other.AqImages.cmdImages.ContainsKey(m.cmd))
                {
                    mr.Image = (Image)Gartevex.UI.other.AqImages.cmdImages[m.cmd];
                }
            }
            if (m.isDiabled)
            {
                mr.Enabled = false;
            }
            if ((m.subCommands != null) && (m.subCommands.Count != 0))
            {
                foreach (Gartevex.Core.Common.AqCommand n in m.subCommands)
                {
                    this.AddMenuRec(mr, n);
                }
            }
            ms.DropDownItems.Add(mr);
        }
        /// <summary>
        /// Handler for the first screen's create request. It runs the new-company command and then
        /// refreshes the UI for whatever company state results.
        /// </summary>
        private void CreateNewCompany()
        {
            DoCommand("mc:cmpNew");
            CompanySelectionChanged();
        }

        /// <summary>
        /// Switches the user config to the company's first accounting year and raises the
        /// year-changed event, which also retitles the window through SetTitle.
        /// </summary>
        public void FirstYear()
        {
            UserConfigManager.config.curYear = Company.info.firstYear;
            EngineEvents.AccountingYearChanged();
        }

        /// <summary>
        /// Central dispatcher for every command string, and the order of steps matters. The script
        /// hook runs first and can fully replace any command. For ids that contain a colon, the
        /// read-only and access checks then run before the switch on the prefix. An id without a
        /// colon passes the script hook and then does nothing. A null or empty id, such as the
        /// missing Tag of a menu header, returns at once.
        /// </summary>
        public void DoCommand(string cmdid)
        {
            if (string.IsNullOrEmpty(cmdid))
            {
                return;
            }

            //handle command by aqurascript
            object volvalue = GARTEVEX.Core.AqScript.AqScriptManager.CallFunc("DoCommand", new Dictionary<string,object>() { { "cmdid",cmdid } });
            // Only a returned boolean true counts as handled. Null, false or any other type lets
            // the built-in handling continue.
            if (volvalue != null && volvalue is bool && (bool)volvalue)
            {
                return; //command handled by scirt
            }

            if (cmdid.IndexOf(':') != -1)
            {
                // "mc:rmdr" splits into ["mc", "rmdr"], and for "av:<guid>" the second part is the
                // voucher type's guid text. The browser prefixes use the whole id instead.
                string[] cmdids = cmdid.Split(':');
                // In read-only mode a command is blocked only if it appears in the AqCommands
                // lookup and is marked unavailable in read-only. Ids missing from the lookup pass
                // this check.
                if (Company.ReadOnlyMode)
                {
                    if (Gartevex.Core.Common.AqCommands.lookup.ContainsKey(cmdid))
                    {
                        if (!Gartevex.Core.Common.AqCommands.lookup[cmdid].isAvailableInReadonly)
                        {
                            MsgBox.Show("e_readonly");
                            return;
                        }
                    }
                }
                // When an access object exists, the user must have access to the full command id,
                // or the command is refused with a message.
                if (OLManager.Users.access != null)
                {
                    if (!OLManager.Users.access.HasAccessToCommand(cmdid))
                    {
                        MsgBox.Show("e_no_access");
                        return;
                    }
                }

                switch (cmdids[0])
                {

                    // Browser ids are passed whole to BrowserManager.Create, and a null result
                    // leaves the screen unchanged. The first new tab switches to the browser
                    // screen; later tabs only add to it. The "sbr" prefix here differs from the
                    // "mc:sbr" case further down, which opens the saved-browser list.
                    case "sbr":
                    case "br":
                        LoadedBrowser lb = BrowserManager.Create(cmdid);
                        if (lb != null)
                        {
                            tabBrowsers.CreateNewTab(lb);
                            if (curCompTab != CompTabs.browser)
                            {
                                curCompTab = CompTabs.browser;
                                CompTabChanged();
                            }
                        }
                        break;

                    // Adding a voucher repeats the read-only check explicitly and then requires
                    // the lite voucher-count limit check to pass. The second part must be a guid
                    // string, because new Guid throws a FormatException otherwise.
                    case "av":
                    case "acv":
                        if (Company.ReadOnlyMode)
                        {
                            MsgBox.Show("e_readonly");
                            return;
                        }
                        if (Gartevex.Core.Common.LiteLimits.Check(Gartevex.Core.Common.LiteLimitTypes.VoucherCount))
                        {
                            Guid vouTypeGuid = new Guid(cmdids[1]);
                            VoucherType vouType = VoucherType.GetFromGuid(vouTypeGuid);
                            ObjDataHelper.AddVoucher(vouType, null, Guid.Empty, Guid.Empty);
                        }
                        break;
                    case "mc":
                        // Most commands under "mc" open a modal dialog with ShowDialog, and some
                        // then save or refresh afterwards. Names that match no case fall to the
                        // empty default.
                        switch (cmdids[1])
                        {
                            case "pos":
                                // Completeness is tested twice: first to decide whether to show
                                // the POS setup dialog, and again afterwards so the POS screen
                                // opens only if that dialog left the setup complete.
                                if (!POSUtil.IsConfigComplete())
                                {
                                    frmPOSConfig pf = new frmPOSConfig();
                                    pf.ShowDialog();
                                }

                                if (POSUtil.IsConfigComplete())
                                {
                                    if (curCompTab != CompTabs.pos)
                                    {
                                        curCompTab = CompTabs.pos;
                                        CompTabChanged();
                                    }
                                }
                                break;
                            case "imptxt":
                                OpenFileDialog of2 = new OpenFileDialog();
                                of2.DefaultExt = ".txt";
                                if (of2.ShowDialog() == DialogResult.OK)
                                {
                                    Import.ImportFromTextFile(of2.FileName);
                                }
                                break;
                            case "skinEdit":
                                dlgEdSkinScr frmSkinEd = new dlgEdSkinScr();
                                frmSkinEd.ShowDialog();
                                break;
                            case "tmpFrm":
                                frmNewListTest frmTest = new frmNewListTest();
                                frmTest.ShowDialog();
                                break;
                            case "tmpLoadVou":
                                break;
                            case "tmpAddVouDay":
                                break;
                            case "tmpAddVou":
                                break;
                            case "dnpap":
                                DNPaperCreater.Create();
                                break;
                            case "closeallbrow":
                                tabBrowsers.CloseAllBrowsers();
                                break;
                            case "objlist":
                                Gartevex.Internal.dlgObjectLists frmObj = new Gartevex.Internal.dlgObjectLists();
                                frmObj.ShowDialog();
                                break;
                            case "RebuildReq":
                                if (MsgBox.Show("y_rebuild_crash") == MessageResponce.yes)
                                {
                                    Company.RebuildBooks();
                                }
                                break;
                            // After the company closes, the UI refresh brings back the company
                            // list in place of the flip panel.
                            case "cmpClose":
                                Company.Close();
                                CompanySelectionChanged();
                                break;
                            case "cmpEdit":
                                frmEditComp frmE = new frmEditComp(Company.info);
                                // Editing needs an exclusive lock on the company; without the lock
                                // nothing happens. After a confirmed edit the company record is
                                // saved, the title and options are refreshed and CompanyEdited is
                                // raised. A rebuild follows when the dialog reports one is
                                // required. EndExclusive runs whether the dialog was confirmed or
                                // cancelled.
                                if (Company.BeginExclusive("edit company"))
                                {
                                    if (frmE.ShowDialog() == DialogResult.OK)
                                    {
                                        OLManager.Companys.Set(Company.info);
                                        SetTitle();
                                        OLManager.Configs.SaveOptions();
                                        EngineEvents.CompanyEdited();
                                        if (frmE.result_rebuidRequired)
                                        {
                                            if (Company.BeginExclusive("rebuid"))
                                            {
                                                Company.RebuildBooks();
                                                Company.EndExclusive();
                                            }
                                        }
                                    }
                                    Company.EndExclusive();
                                }
                                break;
                            case "cmpNew":
                                // A new company starts from defaults with one year, the database's
                                // minimum date as its backup date, and the default price list. It
                                // is created only if the dialog is confirmed, and the UI then
                                // refreshes to show it.
                                CompanyInfo cinf = new CompanyInfo();
                                cinf.SetDefaults();
                                cinf.numYears = 1;
                                cinf.backedupOn = DataBase.MinDate;
                                cinf.gtrUseSale = false;
                                cinf.gtrPrList = GARTEVEX.Core.ObjList.plHeaderList.defaultPrListId;

                                frmNewComp frmN = new frmNewComp(cinf);
                                if (frmN.ShowDialog() == DialogResult.OK)
                                {
                                    Company.Create(cinf, frmN.result_gst, false);
                                    CompanySelectionChanged();
                                }
                                break;
                            case "cmpClone":
                                frmCloneComp frmClone = new frmCloneComp();
                                if (frmClone.ShowDialog() == DialogResult.OK)
                                {
                                    CloneComp.Clone(frmClone.result_params);
                                }
                                break;
                            case "cmpRegNo":
                                frmRegNoGrid frmR = new frmRegNoGrid(ObjListMode.manage, Guid.Empty, SelectionCriteria.all);
                                frmR.ShowDialog();
                                break;
                            case "posConfig":
                                frmPOSConfig pfCfg = new frmPOSConfig();
                                pfCfg.ShowDialog();
                                break;
                            case "createYear":
                                Company.CreateYear();
                                break;
                            case "nextYear":
                                // After moving to the next or previous year, all browser tabs are
                                // closed.
                                Company.NextYear();
                                tabBrowsers.CloseAllBrowsers();
                                break;
                            case "prevYear":
                                Company.PrevYear();
                                tabBrowsers.CloseAllBrowsers();
                                break;
                            case "rebuild":
                                // The rebuild runs only when the exclusive lock is granted, and
                                // the lock is released right after it.
                                if (Company.BeginExclusive("rebuid"))
                                {
                                    Company.RebuildBooks();
                                    Company.EndExclusive();
                                }
                                break;
                            case "usage":
                                frmCompUsage frmU = new frmCompUsage();
                                frmU.ShowDialog();
                                break;
                            case "users":
                                frmUserGrid frmUser = new frmUserGrid(ObjListMode.manage, Guid.Empty, SelectionCriteria.all);
                                frmUser.ShowDialog();
                                break;
                            case "prodProc":
                                frmProdProcGrid frmPP = new frmProdProcGrid(ObjListMode.manage, Guid.Empty, SelectionCriteria.all);
                                frmPP.ShowDialog();
                                break;
                            case "roles":
                                frmRoleGrid frmRole = new frmRoleGrid(ObjListMode.manage, Guid.Empty, SelectionCriteria.all);
                                frmRole.ShowDialog();
                                break;
                            case "swuser":
                                // Switching user needs more than one user. The current database
                                // path is captured before the company closes so the same database
                                // can be set again and reopened with Company.Open(false); browser
                                // tabs are closed first and the UI refreshes last.
                                if (OLManager.Users.HasMultipleUsers())
                                {
                                    string curDatabasePath = DataPath.GetCurrentDatabase();
                                    tabBrowsers.CloseAllBrowsers();
                                    Company.Close();
                                    DataPath.SetCurrentDatabase(curDatabasePath);
                                    Company.Open(false);
                                    CompanySelectionChanged();
                                }
                                else
                                {
                                    MsgBox.Show("e_no_user_to_switch");
                                }
                                break;
                            case "changepw":
                                frmChangePW frmChangePW = new frmChangePW(OLManager.Users.SelectedUserPassword);
                                if (frmChangePW.ShowDialog() == DialogResult.OK)
                                {
                                    OLManager.Users.ChangePassword(frmChangePW.result_newPassword);
                                    MsgBox.Show("pw_chaned");
                                }
                                break;
                            case "rmdr":
                                frmRemindersList frmReminderList = new frmRemindersList();
                                frmReminderList.ShowDialog();
                                // Reminders are reloaded after the list dialog closes so changes
                                // made in it take effect.
                                OLManager.Reminders.ReloadReminders();
                                break;
                            case "search":
                                frmSearchCmd frmSearchCmd = new frmSearchCmd();
                                if (frmSearchCmd.ShowDialog() == DialogResult.OK)
                                {
                                    // The command chosen in the search dialog is dispatched
                                    // recursively through DoCommand, so it passes the same script,
                                    // read-only and access checks.
                                    DoCommand(frmSearchCmd.result.cmd);
                                }
                                break;

                            #region object list

                            case "dtGrp":
                                frmGroupGrid ag = new frmGroupGrid(ObjListMode.manage, Guid.Empty, SelectionCriteria.all);
                                ag.ShowDialog();
                                break;


                            case "dtAcc":
                                frmAccountGrid aga = new frmAccountGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                aga.ShowDialog();
                                break;

                            case "dtParty":
                                frmPartyDetails pd = new frmPartyDetails();
                                pd.ShowDialog();
                                break;

                            case "dtCsGrp":
                                frmcsGroupGrid cs = new frmcsGroupGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                cs.ShowDialog();
                                break;

                            case "dtCsDef":
                                frmcsDefGrid csf = new frmcsDefGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                csf.ShowDialog();
                                break;

                            case "dtGodown":
                                frmGodownGrid fg = new frmGodownGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                fg.ShowDialog();
                                break;

                            case "dtMRP":
                                frmEditPrices frmep = new frmEditPrices(plHeaderList.MRPPrListId);
                                frmep.ShowDialog();
                                break;

                            case "dtPrList":
                                frmplHeaderGrid pg = new frmplHeaderGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                pg.ShowDialog();
                                break;

                            case "dtIGrp":
                                frmIGroupGrid dg = new frmIGroupGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                dg.ShowDialog();
                                break;

                            case "dtItems":
                                frmItemGrid gg = new frmItemGrid(ObjListMode.manage, Guid.Empty, SelectionCriteria.all);
                                gg.ShowDialog();
                                break;

                            case "dtForceBal":
                                // For forced balances, a header dialog picks the godown and date,
                                // the list for them is loaded, and it is saved only if the editing
                                // dialog is confirmed.
                                frmForceBalHeader frmForcheader = new frmForceBalHeader();
                                if (frmForcheader.ShowDialog() == DialogResult.OK)
                                {
                                    ForceBalList forcelist = new ForceBalList(frmForcheader.result_godown, frmForcheader.result_date);
                                    forcelist.Load();
                                    frmForceBal frmforce = new frmForceBal(forcelist, Guid.Empty);
                                    if (frmforce.ShowDialog() == DialogResult.OK)
                                    {
                                        forcelist.Save();
                                    }
                                }
                                break;

                            case "taxGrp":
                                frmTaxGroupGrid gtg = new frmTaxGroupGrid(ObjListMode.manage, Guid.Empty, SelectionCriteria.all);
                                gtg.ShowDialog();
                                break;

                            case "saleType":
                                // Sale and purchase types share one grid, and the isPurc flag in
                                // the selection criteria picks which set is managed. The tax
                                // calculation cases below follow the same pattern.
                                frmpartytypeGrid pgSa = new frmpartytypeGrid(ObjListMode.manage, Guid.Empty, new SelectionCriteria(scType.spType) { isPurc = false });
                                pgSa.ShowDialog();
                                break;

                            case "purcType":
                                frmpartytypeGrid pgPu = new frmpartytypeGrid(ObjListMode.manage, Guid.Empty, new SelectionCriteria(scType.spType) { isPurc = true });
                                pgPu.ShowDialog();
                                break;

                            case "saleTaxCalcs":
                                frmTaxCalcGrid pgTcSa = new frmTaxCalcGrid(ObjListMode.manage, Guid.Empty, new SelectionCriteria(scType.spType) { isPurc = false });
                                pgTcSa.ShowDialog();
                                break;

                            case "purcTaxCalcs":
                                frmTaxCalcGrid pgTcPu = new frmTaxCalcGrid(ObjListMode.manage, Guid.Empty, new SelectionCriteria(scType.spType) { isPurc = true });
                                pgTcPu.ShowDialog();
                                break;

                            #endregion

                            #region custom field

                            case "cusfld":
                                frmCusFldGrid frmCusf = new frmCusFldGrid(ObjListMode.manage, Guid.Empty, SelectionCriteria.all);
                                frmCusf.ShowDialog();
                                break;

                            case "cfcontext":
                                frmCfContext frmCtx = new frmCfContext(null);
                                frmCtx.ShowDialog();
                                break;

                            #endregion

                            case "vpfmt":
                                frmVPFmtGrid frmVPFmt = new frmVPFmtGrid(ObjListMode.manage,Guid.Empty,new SelectionCriteria(scType.all));
                                frmVPFmt.ShowDialog();
                                break;

                            case "rpthdr":
                                // Report header and footer stationery is saved after the dialog
                                // closes, however it was closed. Options and barcode definitions
                                // below are saved the same way after their dialogs.
                                frmSelHdrFtr frmSelHdr = new frmSelHdrFtr();
                                frmSelHdr.ShowDialog();
                                OLManager.Configs.SaveReportStationary();
                                break;

                            case "opt":
                                frmOptions frmOpt = new frmOptions();
                                frmOpt.ShowDialog();
                                OLManager.Configs.SaveOptions();
                                break;

                            case "lang_english":
                                // Changing language rebuilds the menu and toolbar so their
                                // localized text follows the new language.
                                Config.SetLanguage(languages.english);
                                RecreateMenu();
                                break;

                            case "lang_marathi":
                                Config.SetLanguage(languages.marathi);
                                RecreateMenu();
                                break;

                            case "stdrem":
                                frmStdRemGrid frmStdRem = new frmStdRemGrid();
                                frmStdRem.ShowDialog();
                                break;

                            #region multivou & search & summary

                            case "dtMultVou":
                                frmMultiVou frm24 = new frmMultiVou();
                                frm24.ShowDialog();
                                break;

                            case "dtSearchVou":
                                frmVouSearch frm23 = new frmVouSearch();
                                frm23.ShowDialog();
                                break;

                            case "dtVou":
                                frmAddVou frm25 = new frmAddVou();
                                frm25.ShowDialog();
                                break;

                            case "dtVouCount":
                                frmVouCount frm36 = new frmVouCount();
                                frm36.ShowDialog();
                                break;

                            case "dtStock":
                                frmStock frm37 = new frmStock();
                                frm37.ShowDialog();
                                break;

                            case "dtCbVou":
                                // The cash or bank voucher screen first asks for an account
                                // limited to the bank, bank overdraft and cash groups, and it
                                // opens only if one is chosen.
                                GroupSet gs13 = new GroupSet();
                                gs13.Add(GroupList.PDG_BANK);
                                gs13.Add(GroupList.PDG_BANKODACC);
                                gs13.Add(GroupList.PDG_CASH);
                                frmAcceptAccount frm40 = new frmAcceptAccount(Guid.Empty,
                                    new SelectionCriteria(scType.grplist) { grplist = gs13 }, "f_cb_acc");
                                if (frm40.ShowDialog() == DialogResult.OK)
                                {
                                    frmCBVou frm41 = new frmCBVou(frm40.result_acc);
                                    frm41.ShowDialog();
                                }
                                break;
                            case "dtLock":
                                frmDataLock frm38 = new frmDataLock();
                                frm38.ShowDialog();
                                break;

                            case "cmpLock":
                                frmCompLock fcl = new frmCompLock();
                                fcl.ShowDialog();
                                break;

                            #endregion

                            #region spl tax

                            case "applyGSTspType":
                                // Two SQL statements from HCSQL run directly against the database
                                // to apply GST to sale and purchase types, with no dialog or
                                // confirmation.
                                DataBase.NonQuery(HCSQL.GetApplyGSTSaleType());
                                DataBase.NonQuery(HCSQL.GetApplyGSTPurcType());
                                break;

                            case "taxCalcSale":
                                frmApplyTax frm5 = new frmApplyTax(false);
                                frm5.ShowDialog();
                                break;

                            case "taxGrpEdit":
                                frmEditTaxCalc frm28 = new frmEditTaxCalc();
                                frm28.ShowDialog();
                                break;

                            #endregion

                            #region gst

                            case "reconGstr2":
                                // The GSTR-2A form opens only if reading returns at least one
                                // record.
                                List<JsonValue> result_data = frmGSTR2A.Read2A();
                                if ((result_data != null) && (result_data.Count > 0))
                                {
                                    frmGSTR2A frm35 = new frmGSTR2A(result_data);
                                    frm35.ShowDialog();
                                }
                                break;

                            case "purcRecon":
                                frmPurcRecon frm43 = new frmPurcRecon();
                                frm43.ShowDialog();
                                break;

                            case "gstscreen":
                                frmGSTScreen frm39 = new frmGSTScreen();
                                frm39.ShowDialog();
                                break;

                            case "adjjv":
                                frmAdjJV frm31 = new frmAdjJV();
                                frm31.ShowDialog();
                                break;

                            case "aplyTaxGrp":
                                frmAcceptDate frm1 = new frmAcceptDate(DateTime.Now, "t_date",
                                    "t_aply_date", false, true);
                                if (frm1.ShowDialog() == DialogResult.OK)
                                {
                                    frmApplyTaxToItems frm0 = new frmApplyTaxToItems(frm1.result);
                                    frm0.ShowDialog();
                                }
                                break;

                            #endregion



                            case "rpt":
                                // Switches to the browser screen only when the tab panel allows
                                // the switch, and opens no new tab.
                                if (tabBrowsers.CanSwitch())
                                {
                                    if (curCompTab != CompTabs.browser)
                                    {
                                        curCompTab = CompTabs.browser;
                                        CompTabChanged();
                                    }
                                }
                                break;

                            case "csv_tmpl":
                                OpenFileDialog ofCsv = new OpenFileDialog();
                                ofCsv.DefaultExt = ".csv";
                                if (ofCsv.ShowDialog() == DialogResult.OK)
                                {
                                    CSVTmpl.RunTemplate(ofCsv.FileName);
                                }
                                break;

                            case "sbr":
                                // This is the "mc:sbr" command. Deletable saved browsers are
                                // enabled before the saved-browser grid is shown.
                                OLManager.SavedBrows.EnableDeletableBrowsers();
                                frmSavedBrowGrid frmSavedBrow = new frmSavedBrowGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                frmSavedBrow.ShowDialog();
                                break;

                            #region hotkeys

                            case "hkey":
                                frmHotkeys frmHotkeys = new frmHotkeys();
                                frmHotkeys.ShowDialog();
                                // After hotkeys are edited, the flip panel and all its children
                                // are invalidated so they repaint.
                                this.panComp.Invalidate(true);
                                break;

                            #endregion

                            case "printbc":
                                frmPrintBarCodes frmPrintBc = new frmPrintBarCodes(null);
                                frmPrintBc.ShowDialog();
                                break;

                            case "bcdef":
                                frmBarCodeDef frmbcdef = new frmBarCodeDef();
                                frmbcdef.ShowDialog();
                                OLManager.Configs.SaveBarcodeDef();
                                break;

                            case "impstat":
                                // Statement import also asks for an account first, limited to the
                                // bank and bank overdraft groups.
                                GroupSet gs23 = new GroupSet();
                                gs23.Add(GroupList.PDG_BANK);
                                gs23.Add(GroupList.PDG_BANKODACC);

                                frmAcceptAccount frm50 = new frmAcceptAccount(Guid.Empty,
                                    new SelectionCriteria(scType.grplist) { grplist = gs23 }, "frm_sel_bank");
                                if (frm50.ShowDialog() == DialogResult.OK)
                                {
                                    frmImpStat frm51 = new frmImpStat(frm50.result_acc);
                                    frm51.ShowDialog();
                                }
                                break;

                            case "impvou":
                                ImportVouHelper iv = new ImportVouHelper();
                                frmImpCSV frm52 = new frmImpCSV(iv);
                                frm52.ShowDialog();
                                break;

                            case "vnumSer":
                                frmvnumSerGrid frmsgrid = new frmvnumSerGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                frmsgrid.ShowDialog();
                                break;

                            case "cusVou":
                                frmcusVouGrid frmCVGrid = new frmcusVouGrid(ObjListMode.manage, Guid.Empty,
                                    SelectionCriteria.all);
                                frmCVGrid.ShowDialog();
                                break;
                            case "scripts":
                                frmScriptGrid frmScpt = new frmScriptGrid(ObjListMode.manage, Guid.Empty,
                                        SelectionCriteria.all);
                                frmScpt.ShowDialog();
                                break;
                            case "calc":
                                frmCalc frmCalc = new frmCalc();
                                frmCalc.ShowDialog();
                                break;

                            case "qhelp":
                                // The help control is built from the menu height and this form.
                                // MainForm_KeyDown removes a help control on Escape when it is the
                                // form's first control.
                                new pcInDlgHelp(this.menuCompOpen.Height, this,
                                       InDlgHelp.GetHelp("mainform"));
                                break;

                            case "about":
                                frmAbout frmAbt = new frmAbout();
                                frmAbt.ShowDialog();
                                break;

                            case "chkupdates":
                                frmUpdates frmUpd = new frmUpdates(true);
                                frmUpd.ShowDialog();
                                // Choosing to install sets Program.installNewVersion before Close,
                                // so MainForm_FormClosing skips its exit prompt.
                                if (frmUpd.result_InslallNewVersion)
                                {
                                    Program.installNewVersion = true;
                                    Close();
                                }
                                break;

                            case "aqlic":
                                frmLicInfo frmLic = new frmLicInfo();
                                frmLic.ShowDialog();
                                break;


                            default:
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Shared click handler for menu items and toolbar buttons, whose Tag holds the command id.
        /// An item with no string Tag yields null, which DoCommand ignores.
        /// </summary>
        private void MenuClicked(object sender, EventArgs e)
        {
            this.DoCommand(((ToolStripItem)sender).Tag as string);
        }


        /// <summary>
        /// When the last browser tab closes, the screen returns to the dashboard. The guard avoids
        /// restarting the animation if the dashboard is already showing.
        /// </summary>
        private void tabBrowsers_LastTabClosed()
        {
            if (curCompTab != CompTabs.dashboard)
            {
                curCompTab = CompTabs.dashboard;
                CompTabChanged();
            }
        }

        /// <summary>
        /// The same return-to-dashboard rule applies when the POS panel reports that it closed.
        /// </summary>
        private void panPOS_Closed()
        {
            if (curCompTab != CompTabs.dashboard)
            {
                curCompTab = CompTabs.dashboard;
                CompTabChanged();
            }
        }

        /// <summary>
        /// Runs the same steps as CreateNewCompany: the new-company command, then a UI refresh.
        /// </summary>
        private void cmdCreate_Click(object sender, EventArgs e)
        {
            DoCommand("mc:cmpNew");
            CompanySelectionChanged();
        }


        /// <summary>
        /// Keyboard handling works because KeyPreview is on, so the form sees keys before the
        /// focused child control does. It acts only while a company is open and the dashboard is
        /// showing. Escape removes a help control if it is the form's first control. Any other key
        /// is mapped to a hotkey index and, if that index has a command, dispatched through
        /// DoCommand; an index of -1 or a null command does nothing.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (Company.isOpen)
            {
                if (curCompTab == CompTabs.dashboard)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        if (this.Controls[0] is pcInDlgHelp)
                        {
                            this.Controls.RemoveAt(0);
                        }
                    }
                    else
                    {
                        int index = ObjDataHelper.GetKeyIndex(e);

                        if (index != -1)
                        {
                            string command = Hotkeys.GetCommand(index);

                            if (command != null)
                            {
                                DoCommand(command);
                            }
                        }
                    }
                }
            }
        }

        private void cmdDataPath_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the form's outer size into UIParams on every resize.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            UIParams.MainFormWidth = Width;
            UIParams.MainFormHeight = Height;
        }

        /// <summary>
        /// Confirms and prepares shutdown, and a preflight close returns at once. Unless a new
        /// version is being installed, the user must confirm the exit. If an update download is
        /// running, its percentage is shown and answering no cancels the close; otherwise the
        /// download is stopped. The closing event is raised and the server connection dropped only
        /// after both prompts pass, so cancelling leaves everything running.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isPreflightClose)
            {
                return;
            }
            if (!Program.installNewVersion)
            {
                if (MsgBox.Show("y_exit") != MessageResponce.yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            int percent;
            if (AutoUpdate.Isdownloading(out percent))
            {
                if (MsgBox.Show("n_abort_download", percent) == MessageResponce.no)
                {
                    e.Cancel = true;
                    return;
                }
                AutoUpdate.Stop();
            }
            EngineEvents.GARTEVEXClosing();
            ServerComm.Disconnect();
        }

        /// <summary>
        /// Acts on license changes only while the window is visible and can take focus. With
        /// auto-validate on, a professional license that was never validated, is overdue or is in
        /// warning gets a validation attempt first. The state is read again afterwards, and the
        /// license dialog opens for any state other than success, no-warning professional or lite.
        /// A successful validation can therefore avoid the dialog.
        /// </summary>
        private void LicenceChanged()
        {
            if (Visible && CanFocus)
            {
                if (Config.AutoValidate)
                {
                    if (GartevexLicence.state == LicenseState.prof_nevervalidated ||
                        GartevexLicence.state == LicenseState.prof_validation_overdue ||
                        GartevexLicence.state == LicenseState.prof_validation_warning)
                    {
                        GartevexLicence.TryValidate();
                    }
                }
                if (GartevexLicence.state != LicenseState.success &&
                    GartevexLicence.state != LicenseState.prof_no_warning
                    && GartevexLicence.state != LicenseState.lite
                    )
                {
                    frmLicInfo frm = new frmLicInfo();
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs every 60000 ms on the HeartBit timer. While the company is importing nothing
        /// happens, and the counters are not decremented either.
        /// </summary>
        private void HeartBit_Tick(object sender, EventArgs e)
        {
            if (Company.IsImporting)
            {
                return;
            }

            // License heartbeat, with MAX_LIC_COUNT at 10. The counter starts at 0, so tick 1
            // sends a heartbeat, sets 10 and decrements to 9. Ticks 2 to 10 bring it to 0, and
            // tick 11 sends the next heartbeat. While the window is hidden or cannot take focus,
            // the counter stays at or below zero and the heartbeat is retried on every tick.
            if (hbCounterLicense <= 0)
            {
                if (Visible && CanFocus)
                {
                    GartevexLicence.HeartBeat();
                    hbCounterLicense = MAX_LIC_COUNT;
                }
            }
            hbCounterLicense--;


            // Dirty-marking follows the same pattern without the visibility test, so ticks 1, 31,
            // 61 and so on call Company.MarkDirty.
            if (hbCounterMarkDirty <= 0)
            {
                Company.MarkDirty();
                hbCounterMarkDirty = MAX_MARK_DIRTY_COUNT;
            }
            hbCounterMarkDirty--;

            // Download results are reported only while the window can interact. On success,
            // answering yes marks the install and closes the form, and the method returns so
            // nothing else runs on this tick. A failed download only shows a message.
            if (Visible && CanFocus && AutoUpdate.HasDownloadMessage())
            {
                if (AutoUpdate.IsdownloadSuccess())
                {
                    if (MsgBox.ShowWithParent("y_dload_succ", this) == MessageResponce.yes)
                    {
                        Program.installNewVersion = true;
                        Close();
                        return;
                    }
                }
                else
                {
                    MsgBox.Show("i_dload_fail");
                }
            }
        }


        #endregion

        /// <summary>
        /// Returns a label for the current screen. While the flip panel is animating it returns the
        /// "$$animating" marker instead, and with no company open it returns "Company List". A
        /// curCompTab value outside the three cases also falls through to "Company List".
        /// </summary>
        private string GetTitleText()
        {
            if (Company.isOpen)
            {
                if (panComp.IsAnimating())
                {
                    return "$$animating";
                }

                switch (curCompTab)
                {
                    case CompTabs.dashboard:
                        return "Main Screen";
                    case CompTabs.browser:
                        return tabBrowsers.GetTitleText();
                    case CompTabs.pos:
                        return "POS Screen";
                    default:
                        break;
                }
            }
            return "Company List";
        }

        /// <summary>
        /// Returns an identifier for the current screen: "cmplist" with no company, "$$animating"
        /// during animation, the tab panel's name for browsers, "POS Screen" for POS, and the
        /// form's Name for the dashboard.
        /// </summary>
        private string GetWindowName()
        {
            if (!GARTEVEX.Core.OLHelper.Company.isOpen)
            {
                return "cmplist";
            }
            if (panComp.IsAnimating())
            {
                return "$$animating";
            }

            switch (curCompTab)
            {
                case CompTabs.browser:
                    return tabBrowsers.GetWindowName();
                case CompTabs.pos:
                    return "POS Screen";
            }
            return this.Name;
        }

        /// <summary>
        /// Returns a fixed text.
        /// </summary>
        public string GetDump()
        {
            return "main window dump";
        }
    }
}
