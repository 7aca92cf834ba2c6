namespace Gartevex.LorroVik.Forms.User
{
    partial class frmVouAccess
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldVouType = new Gartevex.LorroVik.Engine.Fields.AqTree();
            this.panDetails = new System.Windows.Forms.Panel();
            this.fldInherate = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panAttribs = new System.Windows.Forms.Panel();
            this.panDateRistrict = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.fldFutuDays = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldPastDays = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDaysFutu = new System.Windows.Forms.Label();
            this.lblDaysPast = new System.Windows.Forms.Label();
            this.fldRistrictFutu = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldRistrictPast = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldView = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldViewRistricDR = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldUnLock = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldLock = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldEditDel = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldEditDelRistricDR = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldAddRistricDR = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldAdd = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panDetails.SuspendLayout();
            this.panAttribs.SuspendLayout();
            this.panDateRistrict.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(857, 541);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panDetails);
            this.panCtrls.Controls.Add(this.fldVouType);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(762, 533);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(770, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 533);
            // 
            // fldVouType
            // 
            this.fldVouType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fldVouType.aqIdType = Gartevex.Engine.UniqueIDType.objId;
            this.fldVouType.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldVouType.aqStrID = "f_vou_type";
            this.fldVouType.BackColor = System.Drawing.Color.Transparent;
            this.fldVouType.Error = "";
            this.fldVouType.LableAlignID = null;
            this.fldVouType.Location = new System.Drawing.Point(6, 6);
            this.fldVouType.Margin = new System.Windows.Forms.Padding(1);
            this.fldVouType.Name = "fldVouType";
            this.fldVouType.Size = new System.Drawing.Size(208, 523);
            this.fldVouType.TabIndex = 1;
            this.fldVouType.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldVouType_aqValueChangedByUser);
            // 
            // panDetails
            // 
            this.panDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panDetails.Controls.Add(this.fldInherate);
            this.panDetails.Controls.Add(this.panAttribs);
            this.panDetails.Location = new System.Drawing.Point(218, 6);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new System.Drawing.Size(536, 519);
            this.panDetails.TabIndex = 2;
            // 
            // fldInherate
            // 
            this.fldInherate.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldInherate.aqStrID = "f_inherit";
            this.fldInherate.BackColor = System.Drawing.Color.Transparent;
            this.fldInherate.Error = "";
            this.fldInherate.LableAlignID = null;
            this.fldInherate.Location = new System.Drawing.Point(4, 4);
            this.fldInherate.Margin = new System.Windows.Forms.Padding(1);
            this.fldInherate.Name = "fldInherate";
            this.fldInherate.Size = new System.Drawing.Size(256, 32);
            this.fldInherate.TabIndex = 110;
            this.fldInherate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldInherate_aqValueChangedByUser);
            // 
            // panAttribs
            // 
            this.panAttribs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panAttribs.AutoScroll = true;
            this.panAttribs.Controls.Add(this.panDateRistrict);
            this.panAttribs.Controls.Add(this.fldView);
            this.panAttribs.Controls.Add(this.fldViewRistricDR);
            this.panAttribs.Controls.Add(this.fldUnLock);
            this.panAttribs.Controls.Add(this.fldLock);
            this.panAttribs.Controls.Add(this.fldEditDel);
            this.panAttribs.Controls.Add(this.fldEditDelRistricDR);
            this.panAttribs.Controls.Add(this.fldAddRistricDR);
            this.panAttribs.Controls.Add(this.fldAdd);
            this.panAttribs.Controls.Add(this.label1);
            this.panAttribs.Location = new System.Drawing.Point(0, 40);
            this.panAttribs.Name = "panAttribs";
            this.panAttribs.Size = new System.Drawing.Size(536, 478);
            this.panAttribs.TabIndex = 109;
            // 
            // panDateRistrict
            // 
            this.panDateRistrict.aqStrID = "t_drange_ristrict";
            this.panDateRistrict.BackColor = System.Drawing.Color.Transparent;
            this.panDateRistrict.Controls.Add(this.fldFutuDays);
            this.panDateRistrict.Controls.Add(this.fldPastDays);
            this.panDateRistrict.Controls.Add(this.label3);
            this.panDateRistrict.Controls.Add(this.lblDaysFutu);
            this.panDateRistrict.Controls.Add(this.lblDaysPast);
            this.panDateRistrict.Controls.Add(this.fldRistrictFutu);
            this.panDateRistrict.Controls.Add(this.fldRistrictPast);
            this.panDateRistrict.Location = new System.Drawing.Point(15, 310);
            this.panDateRistrict.Name = "panDateRistrict";
            this.panDateRistrict.Size = new System.Drawing.Size(431, 156);
            this.panDateRistrict.TabIndex = 114;
            this.panDateRistrict.Text = "Date Range Restrictions";
            // 
            // fldFutuDays
            // 
            this.fldFutuDays.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldFutuDays.aqStrID = null;
            this.fldFutuDays.BackColor = System.Drawing.Color.Transparent;
            this.fldFutuDays.Error = "";
            this.fldFutuDays.LableAlignID = null;
            this.fldFutuDays.Location = new System.Drawing.Point(270, 62);
            this.fldFutuDays.Margin = new System.Windows.Forms.Padding(1);
            this.fldFutuDays.Name = "fldFutuDays";
            this.fldFutuDays.Size = new System.Drawing.Size(44, 31);
            this.fldFutuDays.TabIndex = 113;
            // 
            // fldPastDays
            // 
            this.fldPastDays.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldPastDays.aqStrID = null;
            this.fldPastDays.BackColor = System.Drawing.Color.Transparent;
            this.fldPastDays.Error = "";
            this.fldPastDays.LableAlignID = null;
            this.fldPastDays.Location = new System.Drawing.Point(270, 29);
            this.fldPastDays.Margin = new System.Windows.Forms.Padding(1);
            this.fldPastDays.Name = "fldPastDays";
            this.fldPastDays.Size = new System.Drawing.Size(44, 31);
            this.fldPastDays.TabIndex = 113;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(405, 37);
            this.label3.TabIndex = 112;
            this.label3.Text = "Leave the checkbox unchecked (clear) to allow unristricted access. Set days to zero (0) for no access";
            // 
            // lblDaysFutu
            // 
            this.lblDaysFutu.AutoSize = true;
            this.lblDaysFutu.Location = new System.Drawing.Point(318, 70);
            this.lblDaysFutu.Name = "lblDaysFutu";
            this.lblDaysFutu.Size = new System.Drawing.Size(32, 15);
            this.lblDaysFutu.TabIndex = 112;
            this.lblDaysFutu.Text = "days";
            // 
            // lblDaysPast
            // 
            this.lblDaysPast.AutoSize = true;
            this.lblDaysPast.Location = new System.Drawing.Point(318, 37);
            this.lblDaysPast.Name = "lblDaysPast";
            this.lblDaysPast.Size = new System.Drawing.Size(32, 15);
            this.lblDaysPast.TabIndex = 112;
            this.lblDaysPast.Text = "days";
            // 
            // fldRistrictFutu
            // 
            this.fldRistrictFutu.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldRistrictFutu.aqStrID = "f_ua_vou_fut";
            this.fldRistrictFutu.BackColor = System.Drawing.Color.Transparent;
            this.fldRistrictFutu.Error = "";
            this.fldRistrictFutu.LableAlignID = null;
            this.fldRistrictFutu.Location = new System.Drawing.Point(9, 62);
            this.fldRistrictFutu.Margin = new System.Windows.Forms.Padding(1);
            this.fldRistrictFutu.Name = "fldRistrictFutu";
            this.fldRistrictFutu.Size = new System.Drawing.Size(267, 32);
            this.fldRistrictFutu.TabIndex = 109;
            this.fldRistrictFutu.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cbChanged);
            // 
            // fldRistrictPast
            // 
            this.fldRistrictPast.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldRistrictPast.aqStrID = "f_ua_vou_past";
            this.fldRistrictPast.BackColor = System.Drawing.Color.Transparent;
            this.fldRistrictPast.Error = "";
            this.fldRistrictPast.LableAlignID = null;
            this.fldRistrictPast.Location = new System.Drawing.Point(9, 28);
            this.fldRistrictPast.Margin = new System.Windows.Forms.Padding(1);
            this.fldRistrictPast.Name = "fldRistrictPast";
            this.fldRistrictPast.Size = new System.Drawing.Size(259, 32);
            this.fldRistrictPast.TabIndex = 109;
            this.fldRistrictPast.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cbChanged);
            // 
            // fldView
            // 
            this.fldView.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldView.aqStrID = "f_ua_view";
            this.fldView.BackColor = System.Drawing.Color.Transparent;
            this.fldView.Error = "";
            this.fldView.LableAlignID = null;
            this.fldView.Location = new System.Drawing.Point(15, 230);
            this.fldView.Margin = new System.Windows.Forms.Padding(1);
            this.fldView.Name = "fldView";
            this.fldView.Size = new System.Drawing.Size(166, 32);
            this.fldView.TabIndex = 111;
            this.fldView.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cbChanged);
            // 
            // fldViewRistricDR
            // 
            this.fldViewRistricDR.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldViewRistricDR.aqStrID = "f_ua_ristrict";
            this.fldViewRistricDR.BackColor = System.Drawing.Color.Transparent;
            this.fldViewRistricDR.Error = "";
            this.fldViewRistricDR.LableAlignID = null;
            this.fldViewRistricDR.Location = new System.Drawing.Point(41, 264);
            this.fldViewRistricDR.Margin = new System.Windows.Forms.Padding(1);
            this.fldViewRistricDR.Name = "fldViewRistricDR";
            this.fldViewRistricDR.Size = new System.Drawing.Size(242, 32);
            this.fldViewRistricDR.TabIndex = 109;
            this.fldViewRistricDR.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cbChanged);
            // 
            // fldUnLock
            // 
            this.fldUnLock.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldUnLock.aqStrID = "ua_unlock";
            this.fldUnLock.BackColor = System.Drawing.Color.Transparent;
            this.fldUnLock.Error = "";
            this.fldUnLock.LableAlignID = null;
            this.fldUnLock.Location = new System.Drawing.Point(13, 60);
            this.fldUnLock.Margin = new System.Windows.Forms.Padding(1);
            this.fldUnLock.Name = "fldUnLock";
            this.fldUnLock.Size = new System.Drawing.Size(94, 32);
            this.fldUnLock.TabIndex = 110;
            this.fldUnLock.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldUnLock_aqValueChanged);
            // 
            // fldLock
            // 
            this.fldLock.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldLock.aqStrID = "ua_lock";
            this.fldLock.BackColor = System.Drawing.Color.Transparent;
            this.fldLock.Error = "";
            this.fldLock.LableAlignID = null;
            this.fldLock.Location = new System.Drawing.Point(13, 26);
            this.fldLock.Margin = new System.Windows.Forms.Padding(1);
            this.fldLock.Name = "fldLock";
            this.fldLock.Size = new System.Drawing.Size(94, 32);
            this.fldLock.TabIndex = 110;
            this.fldLock.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldLock_aqValueChanged);
            // 
            // fldEditDel
            // 
            this.fldEditDel.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldEditDel.aqStrID = "f_ua_editdel";
            this.fldEditDel.BackColor = System.Drawing.Color.Transparent;
            this.fldEditDel.Error = "";
            this.fldEditDel.LableAlignID = null;
            this.fldEditDel.Location = new System.Drawing.Point(15, 162);
            this.fldEditDel.Margin = new System.Windows.Forms.Padding(1);
            this.fldEditDel.Name = "fldEditDel";
            this.fldEditDel.Size = new System.Drawing.Size(166, 32);
            this.fldEditDel.TabIndex = 110;
            this.fldEditDel.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldEditDel_aqValueChanged);
            // 
            // fldEditDelRistricDR
            // 
            this.fldEditDelRistricDR.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldEditDelRistricDR.aqStrID = "f_ua_ristrict";
            this.fldEditDelRistricDR.BackColor = System.Drawing.Color.Transparent;
            this.fldEditDelRistricDR.Error = "";
            this.fldEditDelRistricDR.LableAlignID = null;
            this.fldEditDelRistricDR.Location = new System.Drawing.Point(41, 196);
            this.fldEditDelRistricDR.Margin = new System.Windows.Forms.Padding(1);
            this.fldEditDelRistricDR.Name = "fldEditDelRistricDR";
            this.fldEditDelRistricDR.Size = new System.Drawing.Size(242, 32);
            this.fldEditDelRistricDR.TabIndex = 109;
            this.fldEditDelRistricDR.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cbChanged);
            // 
            // fldAddRistricDR
            // 
            this.fldAddRistricDR.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAddRistricDR.aqStrID = "f_ua_ristrict";
            this.fldAddRistricDR.BackColor = System.Drawing.Color.Transparent;
            this.fldAddRistricDR.Error = "";
            this.fldAddRistricDR.LableAlignID = null;
            this.fldAddRistricDR.Location = new System.Drawing.Point(41, 128);
            this.fldAddRistricDR.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddRistricDR.Name = "fldAddRistricDR";
            this.fldAddRistricDR.Size = new System.Drawing.Size(242, 32);
            this.fldAddRistricDR.TabIndex = 109;
            this.fldAddRistricDR.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.cbChanged);
            // 
            // fldAdd
            // 
            this.fldAdd.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAdd.aqStrID = "f_ua_add";
            this.fldAdd.BackColor = System.Drawing.Color.Transparent;
            this.fldAdd.Error = "";
            this.fldAdd.LableAlignID = null;
            this.fldAdd.Location = new System.Drawing.Point(15, 94);
            this.fldAdd.Margin = new System.Windows.Forms.Padding(1);
            this.fldAdd.Name = "fldAdd";
            this.fldAdd.Size = new System.Drawing.Size(166, 32);
            this.fldAdd.TabIndex = 109;
            this.fldAdd.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAdd_aqValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(1, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(527, 23);
            this.label1.TabIndex = 107;
            this.label1.Text = "Locking";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmVouAccess
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(857, 580);
            this.ControlBox = false;
            this.Name = "frmVouAccess";
            this.Load += new System.EventHandler(this.frmVouAccess_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVouAccess_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panDetails.ResumeLayout(false);
            this.panAttribs.ResumeLayout(false);
            this.panDateRistrict.ResumeLayout(false);
            this.panDateRistrict.PerformLayout();
            this.ResumeLayout(false);

        }

        private Gartevex.LorroVik.Engine.Fields.AqTree fldVouType;
        private System.Windows.Forms.Panel panDetails;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldInherate;
        private System.Windows.Forms.Panel panAttribs;
        private System.Windows.Forms.Label lblDaysPast;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldEditDel;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldAdd;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldPastDays;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox panDateRistrict;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldEditDelRistricDR;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldAddRistricDR;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldRistrictPast;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldFutuDays;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDaysFutu;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldRistrictFutu;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldView;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldViewRistricDR;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldLock;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldUnLock;
    }
}
