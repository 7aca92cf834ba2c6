/*
 * A settings dialog that copies user preferences from UserConfigManager.config and Options into
 * its controls in SetValues, then writes them back in ReadData. The date display combo is rebuilt
 * from one of two parallel format tables whenever the day/month order radio changes, so index i
 * always means the same slot in either table. The unmute button only raises a flag that ReadData
 * acts on, while a skin chosen in lstSkin is applied and stored at once.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.OLDUI;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using GARTEVEX.Core.Common;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Forms.Cnf
{
    public class frmOptions : af
    {
        /// <summary>
        /// Both tables are indexed in parallel and differ only in the numeric slots. For example,
        /// index 2 is "dd/MM/yyyy" here and "MM/dd/yyyy" in the MM/DD table.
        /// </summary>
        private static string[] dateFmtListDDMM = new string[]{"dd MMM yyyy", "dd MMM yy", "dd/MM/yyyy", "dd/MM/yy","MMM dd, yyyy", "ddd, dd MMM yyyy", "dd/MM/yyyy, ddd"};
        private static string[] dateFmtListMMDD = new string[]{"dd MMM yyyy", "dd MMM yy", "MM/dd/yyyy", "MM/dd/yy","MMM dd, yyyy", "ddd, dd MMM yyyy", "MM/dd/yyyy, ddd"};

        /// <summary>
        /// Replaced with a fresh list on each call to fldDateEdit_aqValueChanged.
        /// </summary>
        private QList lstDispFmt;
        /// <summary>
        /// Set by cmdUnmute_Click. Messages are unmuted only later, when ReadData runs.
        /// </summary>
        private bool MessagedUnmuted;

        private System.ComponentModel.IContainer components;
        private AqRadioList fldDateEdit;
        private AqQComboBox fldDateDispFmt;
        private AqCheckBox fldRefreshBrowser;
        private TrackBar fldLineSpacing;
        private AqCheckBox fldHideInactiveMenus;
        private acButton cmdUnmute;
        private acEditGrid SkinList;
        private acLabel acLabel1;
        private pfSML pfSML1;
        private AqQListBox lstSkin;
        private AqRadioList fldAmtFormat;
        private AqCheckBox fldZeroAsBlank;
        private AqCheckBox fldShowMS;
        private AqCheckBox fldGrpDet;
        private pVertStack pVertStack1;
        private acGroupBox acGroupBox2;
        private acGroupBox acGroupBox3;
        private acLabel acLabel3;
        private acGroupBox acGroupBox4;
        private acGroupBox acGroupBox5;
        private AqCheckBox fldVouPrevEntryCusFld;
        private AqCheckBox fldVouPrevEntryRemark;
        private acGroupBox gbVouPreview;
        private AqCheckBox fldCurDateToday;
        private acGroupBox acGroupBox1;
        private acRadioButton rbRecentSPAccount;
        private acRadioButton rbPerItemSPAccount;
        private acGroupBox acGroupBox6;
        private AqCheckBox fldRepeatVouEntry;

        public frmOptions()
            : base()
        {
            this.InitializeComponent(); 
            // InitializeComponent sets DataSource to null, so the skin list must be attached after
            // it.
            this.lstSkin.DataSource = UIUtils.skinlist.GetQIList();
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            // Starts the scrolling stack of group boxes at the top each time the form loads.
            pVertStack1.VerticalScroll.Value = 0;
        }

        protected override void SetValues()
        {
            this.fldRefreshBrowser.Set(UserConfigManager.config.autoRefreshBrowser);
            // TrackBar rejects values outside Minimum..Maximum (0..8) with an exception, so the
            // stored offset must stay in that range.
            this.fldLineSpacing.Value = UserConfigManager.config.brLineSpacingOffset;
            this.fldZeroAsBlank.Set(UserConfigManager.config.zeroAsBlank);
            this.fldRepeatVouEntry.Set(UserConfigManager.config.repeatVouEntry);
            this.fldShowMS.Set(UserConfigManager.config.showMS);
            this.fldDateEdit.Set(Options.IsDateMMDDYY ? 1 : 0);
            this.fldAmtFormat.Set(Options.amtFormat);
            this.fldCurDateToday.Set(UserConfigManager.config.curDateToday);
            this.fldVouPrevEntryRemark.Set(UserConfigManager.config.vouPrevEntryRemark);
            this.fldVouPrevEntryCusFld.Set(UserConfigManager.config.vouPrevEntryCusFld);
            this.fldAmtFormat.Set(Options.amtFormat);
            this.fldGrpDet.Set(Options.RememberGrpDetails);
            this.lstSkin.Set(skinOld.curSkin);
            this.fldHideInactiveMenus.Set(UserConfigManager.config.hideInactiveMenus);
            // Fills the display-format combo for the order just set. Because no entry is selected
            // yet, the saved Options.dateDispForamt picks the initial entry.
            fldDateEdit_aqValueChanged();
            // One bool drives both radios, so exactly one of them starts checked.
            rbPerItemSPAccount.Checked = (!UserConfigManager.config.UserRecentSPAcc);
            rbRecentSPAccount.Checked = (UserConfigManager.config.UserRecentSPAcc);
        }

        public override void ReadData()
        {
            // Radio index 1 means MM/DD order.
            Options.IsDateMMDDYY = this.fldDateEdit.Get() == 1;
            Options.amtFormat = this.fldAmtFormat.Get();
            Options.RememberGrpDetails = this.fldGrpDet.Get();
            int dispFmtIndex = this.fldDateDispFmt.GetInt();
            // IsDateMMDDYY is assigned first, so the index is resolved against the new order. For
            // example, index 2 under MM/DD stores "MM/dd/yyyy". Index -1 (nothing selected) keeps
            // the previous format.
            if (dispFmtIndex != -1) Options.dateDispForamt = Options.IsDateMMDDYY ? dateFmtListMMDD[dispFmtIndex] : dateFmtListDDMM[dispFmtIndex];

            UserConfigManager.config.autoRefreshBrowser = this.fldRefreshBrowser.Get();
            UserConfigManager.config.showMS = this.fldShowMS.Get();
            UserConfigManager.config.zeroAsBlank = this.fldZeroAsBlank.Get();
            UserConfigManager.config.repeatVouEntry = this.fldRepeatVouEntry.Get();
            UserConfigManager.config.curDateToday = this.fldCurDateToday.Get();
            UserConfigManager.config.vouPrevEntryRemark = this.fldVouPrevEntryRemark.Get();
            UserConfigManager.config.vouPrevEntryCusFld = this.fldVouPrevEntryCusFld.Get();
            // MainMenuChanged fires only when the setting actually changes.
            if (UserConfigManager.config.hideInactiveMenus != this.fldHideInactiveMenus.Get())
            {
                UserConfigManager.config.hideInactiveMenus = this.fldHideInactiveMenus.Get();
                EngineEvents.MainMenuChanged();
            }
            UserConfigManager.config.brLineSpacingOffset = this.fldLineSpacing.Value;

            if (this.MessagedUnmuted) UserConfigManager.config.UnmuteMessages();

            // Only rbRecentSPAccount is read. Any state other than checked saves as per-item.
            UserConfigManager.config.UserRecentSPAcc = rbRecentSPAccount.Checked;
        }

        private void cmdUnmute_Click(object sender, EventArgs e)
        {
            this.MessagedUnmuted = true;
        }

        private void SkinList_aqValueChangedByUser()
        {
        }

        private void fldDateEdit_aqValueChanged()
        {
            bool isMMDD = fldDateEdit.Get() == 1;
            // The current index is read before the data source is replaced. Since the tables are
            // parallel, switching order keeps the same slot selected.
            int selIndex = this.fldDateDispFmt.GetInt();
            string[] list = isMMDD ? dateFmtListMMDD : dateFmtListDDMM;
            lstDispFmt = new QList();

            // Day 15 cannot be read as a month number, so the preview makes the day/month order
            // visible.
            DateTime dt = new DateTime(DateTime.Now.Year, 8, 15);
            for (int i = 0; i < list.Length; i++)
            {
                // The display text is a sample date and the value is the table index that ReadData
                // uses.
                lstDispFmt.Add(dt.ToString(list[i]), i);
                // With no current selection, the saved format is looked up in the new table. If it
                // is absent, selIndex stays -1 and nothing is selected.
                if (selIndex == -1 && list[i] == Options.dateDispForamt) selIndex = i;
            }
            this.fldDateDispFmt.DataSource = lstDispFmt;
            this.fldDateDispFmt.FillList();
            if(selIndex != -1) this.fldDateDispFmt.Set(selIndex);
        }

        private void lstSkin_aqValueChangedByUser()
        {
            // A skin takes effect immediately and is written to config here rather than in
            // ReadData. Index -1 is ignored.
            int index = lstSkin.GetInt();
            if(index != -1)
            {
                skinOld.Select(index);
                UIUtils.SelectSkin(index);
                UserConfigManager.config.selectedSkin = index;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The group boxes sit in pVertStack1, which scrolls, and the
        /// value-changed, click and load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.fldDateEdit = new AqRadioList();
            this.fldDateDispFmt = new AqQComboBox();
            this.fldRefreshBrowser = new AqCheckBox();
            this.fldLineSpacing = new TrackBar();
            this.fldHideInactiveMenus = new AqCheckBox();
            this.cmdUnmute = new acButton();
            this.SkinList = new acEditGrid();
            this.acLabel1 = new acLabel();
            this.pfSML1 = new pfSML();
            this.lstSkin = new AqQListBox();
            this.fldAmtFormat = new AqRadioList();
            this.fldZeroAsBlank = new AqCheckBox();
            this.fldGrpDet = new AqCheckBox();
            this.fldShowMS = new AqCheckBox();
            this.pVertStack1 = new pVertStack();
            this.acGroupBox6 = new acGroupBox();
            this.fldRepeatVouEntry = new AqCheckBox();
            this.acGroupBox1 = new acGroupBox();
            this.rbRecentSPAccount = new acRadioButton();
            this.rbPerItemSPAccount = new acRadioButton();
            this.acGroupBox2 = new acGroupBox();
            this.fldCurDateToday = new AqCheckBox();
            this.acGroupBox3 = new acGroupBox();
            this.acLabel3 = new acLabel();
            this.gbVouPreview = new acGroupBox();
            this.fldVouPrevEntryCusFld = new AqCheckBox();
            this.fldVouPrevEntryRemark = new AqCheckBox();
            this.acGroupBox4 = new acGroupBox();
            this.acGroupBox5 = new acGroupBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldLineSpacing)).BeginInit();
            this.pVertStack1.SuspendLayout();
            this.acGroupBox6.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.acGroupBox2.SuspendLayout();
            this.acGroupBox3.SuspendLayout();
            this.gbVouPreview.SuspendLayout();
            this.acGroupBox4.SuspendLayout();
            this.acGroupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(624, 499);
            // 
            // panCtrls
            // 
            this.panCtrls.BackColor = System.Drawing.Color.Transparent;
            this.panCtrls.Controls.Add(this.pVertStack1);
            this.panCtrls.Controls.Add(this.acLabel1);
            this.panCtrls.Controls.Add(this.SkinList);
            this.panCtrls.Controls.Add(this.lstSkin);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(529, 491);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(537, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 428);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(537, 436);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldDateEdit
            // 
            this.fldDateEdit.aqButtons = "@DD / MM / YYYY|@MM / DD / YYYY";
            this.fldDateEdit.aqStrID = "t_date_fmt_edit";
            this.fldDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.fldDateEdit.Error = "";
            this.fldDateEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDateEdit.LableAlignID = "1";
            this.fldDateEdit.Location = new System.Drawing.Point(10, 31);
            this.fldDateEdit.Margin = new Padding(1);
            this.fldDateEdit.Name = "fldDateEdit";
            this.fldDateEdit.Size = new System.Drawing.Size(397, 28);
            this.fldDateEdit.TabIndex = 0;
            this.fldDateEdit.aqValueChanged += new ValueChanged(this.fldDateEdit_aqValueChanged);
            // 
            // fldDateDispFmt
            // 
            this.fldDateDispFmt.aqStrID = "t_date_fmt";
            this.fldDateDispFmt.BackColor = System.Drawing.Color.Transparent;
            this.fldDateDispFmt.DataSource = null;
            this.fldDateDispFmt.Error = "";
            this.fldDateDispFmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDateDispFmt.LableAlignID = "1";
            this.fldDateDispFmt.Location = new System.Drawing.Point(10, 61);
            this.fldDateDispFmt.Margin = new Padding(1);
            this.fldDateDispFmt.Name = "fldDateDispFmt";
            this.fldDateDispFmt.Size = new System.Drawing.Size(257, 33);
            this.fldDateDispFmt.TabIndex = 1;
            // 
            // fldRefreshBrowser
            // 
            this.fldRefreshBrowser.aqLabelPos = LabelPos.None;
            this.fldRefreshBrowser.aqStrID = "t_rpt_auto_refresh";
            this.fldRefreshBrowser.BackColor = System.Drawing.Color.Transparent;
            this.fldRefreshBrowser.Error = "";
            this.fldRefreshBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRefreshBrowser.LableAlignID = null;
            this.fldRefreshBrowser.Location = new System.Drawing.Point(15, 30);
            this.fldRefreshBrowser.Margin = new Padding(1);
            this.fldRefreshBrowser.Name = "fldRefreshBrowser";
            this.fldRefreshBrowser.Size = new System.Drawing.Size(240, 29);
            this.fldRefreshBrowser.TabIndex = 3;
            // 
            // fldLineSpacing
            // 
            this.fldLineSpacing.BackColor = System.Drawing.Color.White;
            this.fldLineSpacing.Location = new System.Drawing.Point(170, 156);
            this.fldLineSpacing.Maximum = 8;
            this.fldLineSpacing.Name = "fldLineSpacing";
            this.fldLineSpacing.Size = new System.Drawing.Size(128, 42);
            this.fldLineSpacing.TabIndex = 4;
            // 
            // fldHideInactiveMenus
            // 
            this.fldHideInactiveMenus.aqLabelPos = LabelPos.None;
            this.fldHideInactiveMenus.aqStrID = "t_hide_dis_menu";
            this.fldHideInactiveMenus.BackColor = System.Drawing.Color.Transparent;
            this.fldHideInactiveMenus.Error = "";
            this.fldHideInactiveMenus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldHideInactiveMenus.LableAlignID = null;
            this.fldHideInactiveMenus.Location = new System.Drawing.Point(10, 31);
            this.fldHideInactiveMenus.Margin = new Padding(1);
            this.fldHideInactiveMenus.Name = "fldHideInactiveMenus";
            this.fldHideInactiveMenus.Size = new System.Drawing.Size(240, 29);
            this.fldHideInactiveMenus.TabIndex = 3;
            // 
            // cmdUnmute
            // 
            this.cmdUnmute.aqStrID = "t_unmute";
            this.cmdUnmute.BackColor = System.Drawing.Color.Transparent;
            this.cmdUnmute.FlatAppearance.BorderSize = 0;
            this.cmdUnmute.FlatStyle = FlatStyle.Flat;
            this.cmdUnmute.Location = new System.Drawing.Point(306, 132);
            this.cmdUnmute.Name = "cmdUnmute";
            this.cmdUnmute.Size = new System.Drawing.Size(179, 23);
            this.cmdUnmute.TabIndex = 9;
            this.cmdUnmute.Text = "Un-mute All Messages";
            this.cmdUnmute.UseVisualStyleBackColor = true;
            this.cmdUnmute.Click += new EventHandler(this.cmdUnmute_Click);
            // 
            // SkinList
            // 
            this.SkinList.aqCusPaintWidht = 0;
            this.SkinList.BorderStyle = BorderStyle.FixedSingle;
            this.SkinList.Enabled = false;
            this.SkinList.Location = new System.Drawing.Point(32, 567);
            this.SkinList.Name = "SkinList";
            this.SkinList.Size = new System.Drawing.Size(177, 69);
            this.SkinList.TabIndex = 10;
            this.SkinList.Visible = false;
            this.SkinList.aqValueChangedByUser += new ValueChanged(this.SkinList_aqValueChangedByUser);
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "t_skin";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(29, 540);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(31, 15);
            this.acLabel1.TabIndex = 11;
            this.acLabel1.Text = "Skin";
            // 
            // pfSML1
            // 
            this.pfSML1.aqStrID = "str_unmute";
            this.pfSML1.BackColor = System.Drawing.Color.Transparent;
            this.pfSML1.Location = new System.Drawing.Point(7, 27);
            this.pfSML1.Name = "pfSML1";
            this.pfSML1.Size = new System.Drawing.Size(478, 99);
            this.pfSML1.SMLText = resources.GetString("pfSML1.SMLText");
            this.pfSML1.TabIndex = 12;
            // 
            // lstSkin
            // 
            this.lstSkin.aqLabelPos = LabelPos.Top;
            this.lstSkin.aqStrID = "t_skin";
            this.lstSkin.BackColor = System.Drawing.Color.Transparent;
            this.lstSkin.DataSource = null;
            this.lstSkin.Error = "";
            this.lstSkin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSkin.LableAlignID = null;
            this.lstSkin.Location = new System.Drawing.Point(227, 572);
            this.lstSkin.Margin = new Padding(0);
            this.lstSkin.Name = "lstSkin";
            this.lstSkin.Size = new System.Drawing.Size(153, 64);
            this.lstSkin.TabIndex = 13;
            this.lstSkin.Visible = false;
            this.lstSkin.aqValueChangedByUser += new ValueChanged(this.lstSkin_aqValueChangedByUser);
            // 
            // fldAmtFormat
            // 
            this.fldAmtFormat.aqButtons = "@Lacs, Crores|@Millions, Billions";
            this.fldAmtFormat.aqStrID = "t_amt_fmt";
            this.fldAmtFormat.BackColor = System.Drawing.Color.Transparent;
            this.fldAmtFormat.Error = "";
            this.fldAmtFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmtFormat.LableAlignID = "1";
            this.fldAmtFormat.Location = new System.Drawing.Point(10, 96);
            this.fldAmtFormat.Margin = new Padding(1);
            this.fldAmtFormat.Name = "fldAmtFormat";
            this.fldAmtFormat.Size = new System.Drawing.Size(388, 35);
            this.fldAmtFormat.TabIndex = 0;
            this.fldAmtFormat.aqValueChanged += new ValueChanged(this.fldDateEdit_aqValueChanged);
            // 
            // fldZeroAsBlank
            // 
            this.fldZeroAsBlank.aqLabelPos = LabelPos.None;
            this.fldZeroAsBlank.aqStrID = "t_zero_show_blank";
            this.fldZeroAsBlank.BackColor = System.Drawing.Color.Transparent;
            this.fldZeroAsBlank.Error = "";
            this.fldZeroAsBlank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldZeroAsBlank.LableAlignID = null;
            this.fldZeroAsBlank.Location = new System.Drawing.Point(15, 61);
            this.fldZeroAsBlank.Margin = new Padding(1);
            this.fldZeroAsBlank.Name = "fldZeroAsBlank";
            this.fldZeroAsBlank.Size = new System.Drawing.Size(240, 29);
            this.fldZeroAsBlank.TabIndex = 3;
            // 
            // fldGrpDet
            // 
            this.fldGrpDet.aqLabelPos = LabelPos.None;
            this.fldGrpDet.aqStrID = "t_remember_grp_det";
            this.fldGrpDet.BackColor = System.Drawing.Color.Transparent;
            this.fldGrpDet.Error = "";
            this.fldGrpDet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrpDet.LableAlignID = null;
            this.fldGrpDet.Location = new System.Drawing.Point(15, 123);
            this.fldGrpDet.Margin = new Padding(1);
            this.fldGrpDet.Name = "fldGrpDet";
            this.fldGrpDet.Size = new System.Drawing.Size(404, 29);
            this.fldGrpDet.TabIndex = 3;
            // 
            // fldShowMS
            // 
            this.fldShowMS.aqLabelPos = LabelPos.None;
            this.fldShowMS.aqStrID = "t_ms_on_led";
            this.fldShowMS.BackColor = System.Drawing.Color.Transparent;
            this.fldShowMS.Error = "";
            this.fldShowMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldShowMS.LableAlignID = null;
            this.fldShowMS.Location = new System.Drawing.Point(15, 92);
            this.fldShowMS.Margin = new Padding(1);
            this.fldShowMS.Name = "fldShowMS";
            this.fldShowMS.Size = new System.Drawing.Size(404, 29);
            this.fldShowMS.TabIndex = 3;
            // 
            // pVertStack1
            // 
            this.pVertStack1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pVertStack1.AutoScroll = true;
            this.pVertStack1.Controls.Add(this.acGroupBox6);
            this.pVertStack1.Controls.Add(this.acGroupBox1);
            this.pVertStack1.Controls.Add(this.acGroupBox2);
            this.pVertStack1.Controls.Add(this.acGroupBox3);
            this.pVertStack1.Controls.Add(this.gbVouPreview);
            this.pVertStack1.Controls.Add(this.acGroupBox4);
            this.pVertStack1.Controls.Add(this.acGroupBox5);
            this.pVertStack1.Location = new System.Drawing.Point(7, 11);
            this.pVertStack1.Name = "pVertStack1";
            this.pVertStack1.Size = new System.Drawing.Size(516, 474);
            this.pVertStack1.TabIndex = 15;
            // 
            // acGroupBox6
            // 
            this.acGroupBox6.aqStrID = "@Voucher Entry";
            this.acGroupBox6.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox6.Controls.Add(this.fldRepeatVouEntry);
            this.acGroupBox6.Location = new System.Drawing.Point(3, 3);
            this.acGroupBox6.Name = "acGroupBox6";
            this.acGroupBox6.Size = new System.Drawing.Size(494, 86);
            this.acGroupBox6.TabIndex = 4;
            this.acGroupBox6.Text = "Voucher Entry";
            // 
            // fldRepeatVouEntry
            // 
            this.fldRepeatVouEntry.aqLabelPos = LabelPos.None;
            this.fldRepeatVouEntry.aqStrID = "t_repeat_vou_entry";
            this.fldRepeatVouEntry.BackColor = System.Drawing.Color.Transparent;
            this.fldRepeatVouEntry.Error = "";
            this.fldRepeatVouEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRepeatVouEntry.LableAlignID = null;
            this.fldRepeatVouEntry.Location = new System.Drawing.Point(10, 30);
            this.fldRepeatVouEntry.Margin = new Padding(1);
            this.fldRepeatVouEntry.Name = "fldRepeatVouEntry";
            this.fldRepeatVouEntry.Size = new System.Drawing.Size(305, 29);
            this.fldRepeatVouEntry.TabIndex = 4;
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.aqStrID = "@Default Sale / Purchase Account in Vouchers";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.rbRecentSPAccount);
            this.acGroupBox1.Controls.Add(this.rbPerItemSPAccount);
            this.acGroupBox1.Location = new System.Drawing.Point(3, 95);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(494, 86);
            this.acGroupBox1.TabIndex = 3;
            this.acGroupBox1.Text = "Default Sale / Purchase Account in Vouchers";
            // 
            // rbRecentSPAccount
            // 
            this.rbRecentSPAccount.aqStrID = "@Use the Most Recently Used Account";
            this.rbRecentSPAccount.AutoSize = true;
            this.rbRecentSPAccount.FlatStyle = FlatStyle.Flat;
            this.rbRecentSPAccount.Location = new System.Drawing.Point(15, 55);
            this.rbRecentSPAccount.Name = "rbRecentSPAccount";
            this.rbRecentSPAccount.Size = new System.Drawing.Size(224, 19);
            this.rbRecentSPAccount.TabIndex = 0;
            this.rbRecentSPAccount.TabStop = true;
            this.rbRecentSPAccount.Text = "Use the Most Recently Used Account";
            this.rbRecentSPAccount.UseVisualStyleBackColor = true;
            // 
            // rbPerItemSPAccount
            // 
            this.rbPerItemSPAccount.aqStrID = "@Remember for Every Item";
            this.rbPerItemSPAccount.AutoSize = true;
            this.rbPerItemSPAccount.FlatStyle = FlatStyle.Flat;
            this.rbPerItemSPAccount.Location = new System.Drawing.Point(15, 30);
            this.rbPerItemSPAccount.Name = "rbPerItemSPAccount";
            this.rbPerItemSPAccount.Size = new System.Drawing.Size(163, 19);
            this.rbPerItemSPAccount.TabIndex = 0;
            this.rbPerItemSPAccount.TabStop = true;
            this.rbPerItemSPAccount.Text = "Remember for Every Item";
            this.rbPerItemSPAccount.UseVisualStyleBackColor = true;
            // 
            // acGroupBox2
            // 
            this.acGroupBox2.aqStrID = "@Date and Amount";
            this.acGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox2.Controls.Add(this.fldCurDateToday);
            this.acGroupBox2.Controls.Add(this.fldDateEdit);
            this.acGroupBox2.Controls.Add(this.fldDateDispFmt);
            this.acGroupBox2.Controls.Add(this.fldAmtFormat);
            this.acGroupBox2.Location = new System.Drawing.Point(3, 187);
            this.acGroupBox2.Name = "acGroupBox2";
            this.acGroupBox2.Size = new System.Drawing.Size(494, 163);
            this.acGroupBox2.TabIndex = 1;
            this.acGroupBox2.Text = "Date and Amount";
            // 
            // fldCurDateToday
            // 
            this.fldCurDateToday.aqLabelPos = LabelPos.None;
            this.fldCurDateToday.aqStrID = "t_cur_date_today";
            this.fldCurDateToday.BackColor = System.Drawing.Color.Transparent;
            this.fldCurDateToday.Error = "";
            this.fldCurDateToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCurDateToday.LableAlignID = null;
            this.fldCurDateToday.Location = new System.Drawing.Point(15, 124);
            this.fldCurDateToday.Margin = new Padding(1);
            this.fldCurDateToday.Name = "fldCurDateToday";
            this.fldCurDateToday.Size = new System.Drawing.Size(377, 29);
            this.fldCurDateToday.TabIndex = 4;
            // 
            // acGroupBox3
            // 
            this.acGroupBox3.aqStrID = "@Report Settings";
            this.acGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox3.Controls.Add(this.acLabel3);
            this.acGroupBox3.Controls.Add(this.fldLineSpacing);
            this.acGroupBox3.Controls.Add(this.fldGrpDet);
            this.acGroupBox3.Controls.Add(this.fldRefreshBrowser);
            this.acGroupBox3.Controls.Add(this.fldShowMS);
            this.acGroupBox3.Controls.Add(this.fldZeroAsBlank);
            this.acGroupBox3.Location = new System.Drawing.Point(3, 356);
            this.acGroupBox3.Name = "acGroupBox3";
            this.acGroupBox3.Size = new System.Drawing.Size(494, 209);
            this.acGroupBox3.TabIndex = 2;
            this.acGroupBox3.Text = "Report Settings";
            // 
            // acLabel3
            // 
            this.acLabel3.aqStrID = "t_line_spacing_rpt";
            this.acLabel3.AutoSize = true;
            this.acLabel3.BackColor = System.Drawing.Color.Transparent;
            this.acLabel3.Location = new System.Drawing.Point(22, 169);
            this.acLabel3.Name = "acLabel3";
            this.acLabel3.Size = new System.Drawing.Size(142, 15);
            this.acLabel3.TabIndex = 12;
            this.acLabel3.Text = "Line Spacing for Reports";
            // 
            // gbVouPreview
            // 
            this.gbVouPreview.aqStrID = "@Voucher Preview";
            this.gbVouPreview.BackColor = System.Drawing.Color.Transparent;
            this.gbVouPreview.Controls.Add(this.fldVouPrevEntryCusFld);
            this.gbVouPreview.Controls.Add(this.fldVouPrevEntryRemark);
            this.gbVouPreview.Location = new System.Drawing.Point(3, 571);
            this.gbVouPreview.Name = "gbVouPreview";
            this.gbVouPreview.Size = new System.Drawing.Size(494, 102);
            this.gbVouPreview.TabIndex = 0;
            this.gbVouPreview.Text = "Voucher Preview";
            // 
            // fldVouPrevEntryCusFld
            // 
            this.fldVouPrevEntryCusFld.aqLabelPos = LabelPos.None;
            this.fldVouPrevEntryCusFld.aqStrID = "@Show Entry Custom Fields";
            this.fldVouPrevEntryCusFld.BackColor = System.Drawing.Color.Transparent;
            this.fldVouPrevEntryCusFld.Error = "";
            this.fldVouPrevEntryCusFld.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldVouPrevEntryCusFld.LableAlignID = null;
            this.fldVouPrevEntryCusFld.Location = new System.Drawing.Point(7, 57);
            this.fldVouPrevEntryCusFld.Margin = new Padding(1);
            this.fldVouPrevEntryCusFld.Name = "fldVouPrevEntryCusFld";
            this.fldVouPrevEntryCusFld.Size = new System.Drawing.Size(240, 29);
            this.fldVouPrevEntryCusFld.TabIndex = 3;
            // 
            // fldVouPrevEntryRemark
            // 
            this.fldVouPrevEntryRemark.aqLabelPos = LabelPos.None;
            this.fldVouPrevEntryRemark.aqStrID = "@Show Entry Remark";
            this.fldVouPrevEntryRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldVouPrevEntryRemark.Error = "";
            this.fldVouPrevEntryRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldVouPrevEntryRemark.LableAlignID = null;
            this.fldVouPrevEntryRemark.Location = new System.Drawing.Point(7, 26);
            this.fldVouPrevEntryRemark.Margin = new Padding(1);
            this.fldVouPrevEntryRemark.Name = "fldVouPrevEntryRemark";
            this.fldVouPrevEntryRemark.Size = new System.Drawing.Size(240, 29);
            this.fldVouPrevEntryRemark.TabIndex = 3;
            // 
            // acGroupBox4
            // 
            this.acGroupBox4.aqStrID = "@Muted Messaged";
            this.acGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox4.Controls.Add(this.cmdUnmute);
            this.acGroupBox4.Controls.Add(this.pfSML1);
            this.acGroupBox4.Location = new System.Drawing.Point(3, 679);
            this.acGroupBox4.Name = "acGroupBox4";
            this.acGroupBox4.Size = new System.Drawing.Size(494, 168);
            this.acGroupBox4.TabIndex = 1;
            this.acGroupBox4.Text = "Muted Messaged";
            // 
            // acGroupBox5
            // 
            this.acGroupBox5.aqStrID = "@Miscellaneous Settings";
            this.acGroupBox5.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox5.Controls.Add(this.fldHideInactiveMenus);
            this.acGroupBox5.Location = new System.Drawing.Point(3, 853);
            this.acGroupBox5.Name = "acGroupBox5";
            this.acGroupBox5.Size = new System.Drawing.Size(494, 131);
            this.acGroupBox5.TabIndex = 1;
            this.acGroupBox5.Text = "Miscellaneous Settings";
            // 
            // frmOptions
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(624, 538);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmOptions";
            this.Load += new EventHandler(this.frmOptions_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldLineSpacing)).EndInit();
            this.pVertStack1.ResumeLayout(false);
            this.acGroupBox6.ResumeLayout(false);
            this.acGroupBox1.ResumeLayout(false);
            this.acGroupBox1.PerformLayout();
            this.acGroupBox2.ResumeLayout(false);
            this.acGroupBox3.ResumeLayout(false);
            this.acGroupBox3.PerformLayout();
            this.gbVouPreview.ResumeLayout(false);
            this.acGroupBox4.ResumeLayout(false);
            this.acGroupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
