using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.User
{
    partial class frmAccAccess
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
            this.panDetails = new Panel();
            this.fldInherate = new AqCheckBox();
            this.panAttribs = new Panel();
            this.fldReports = new AqCheckBox();
            this.fldDelete = new AqCheckBox();
            this.fldEdit = new AqCheckBox();
            this.fldAdd = new AqCheckBox();
            this.fldCanLockUnlock = new AqCheckBox();
            this.fldGroup = new AqTree();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panDetails.SuspendLayout();
            this.panAttribs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new Point(0, 39);
            this.panExHelp.Size = new Size(797, 543);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panDetails);
            this.panCtrls.Controls.Add(this.fldGroup);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(702, 535);
            // 
            // panButtons
            // 
            this.panButtons.Location = new Point(710, 4);
            this.panButtons.Size = new Size(83, 535);
            // 
            // panDetails
            // 
            this.panDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panDetails.Controls.Add(this.fldInherate);
            this.panDetails.Controls.Add(this.panAttribs);
            this.panDetails.Location = new Point(316, 8);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new Size(378, 515);
            this.panDetails.TabIndex = 4;
            // 
            // fldInherate
            // 
            this.fldInherate.aqLabelPos = LabelPos.None;
            this.fldInherate.aqStrID = "f_inherit";
            this.fldInherate.BackColor = Color.Transparent;
            this.fldInherate.Error = "";
            this.fldInherate.LableAlignID = null;
            this.fldInherate.Location = new Point(4, 4);
            this.fldInherate.Margin = new Padding(1);
            this.fldInherate.Name = "fldInherate";
            this.fldInherate.Size = new Size(256, 32);
            this.fldInherate.TabIndex = 110;
            this.fldInherate.aqValueChangedByUser += new ValueChanged(this.fldInherate_aqValueChangedByUser);
            // 
            // panAttribs
            // 
            this.panAttribs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panAttribs.AutoScroll = true;
            this.panAttribs.Controls.Add(this.fldReports);
            this.panAttribs.Controls.Add(this.fldDelete);
            this.panAttribs.Controls.Add(this.fldEdit);
            this.panAttribs.Controls.Add(this.fldAdd);
            this.panAttribs.Controls.Add(this.fldCanLockUnlock);
            this.panAttribs.Location = new Point(0, 40);
            this.panAttribs.Name = "panAttribs";
            this.panAttribs.Size = new Size(375, 474);
            this.panAttribs.TabIndex = 109;
            // 
            // fldReports
            // 
            this.fldReports.aqLabelPos = LabelPos.None;
            this.fldReports.aqStrID = "f_ua_view_rpt";
            this.fldReports.BackColor = Color.Transparent;
            this.fldReports.Error = "";
            this.fldReports.LableAlignID = null;
            this.fldReports.Location = new Point(22, 143);
            this.fldReports.Margin = new Padding(1);
            this.fldReports.Name = "fldReports";
            this.fldReports.Size = new Size(321, 32);
            this.fldReports.TabIndex = 0;
            // 
            // fldDelete
            // 
            this.fldDelete.aqLabelPos = LabelPos.None;
            this.fldDelete.aqStrID = "f_ua_del_acc";
            this.fldDelete.BackColor = Color.Transparent;
            this.fldDelete.Error = "";
            this.fldDelete.LableAlignID = null;
            this.fldDelete.Location = new Point(22, 109);
            this.fldDelete.Margin = new Padding(1);
            this.fldDelete.Name = "fldDelete";
            this.fldDelete.Size = new Size(321, 32);
            this.fldDelete.TabIndex = 0;
            // 
            // fldEdit
            // 
            this.fldEdit.aqLabelPos = LabelPos.None;
            this.fldEdit.aqStrID = "f_ua_edit_acc";
            this.fldEdit.BackColor = Color.Transparent;
            this.fldEdit.Error = "";
            this.fldEdit.LableAlignID = null;
            this.fldEdit.Location = new Point(22, 75);
            this.fldEdit.Margin = new Padding(1);
            this.fldEdit.Name = "fldEdit";
            this.fldEdit.Size = new Size(321, 32);
            this.fldEdit.TabIndex = 0;
            // 
            // fldAdd
            // 
            this.fldAdd.aqLabelPos = LabelPos.None;
            this.fldAdd.aqStrID = "f_ua_add_acc";
            this.fldAdd.BackColor = Color.Transparent;
            this.fldAdd.Error = "";
            this.fldAdd.LableAlignID = null;
            this.fldAdd.Location = new Point(22, 41);
            this.fldAdd.Margin = new Padding(1);
            this.fldAdd.Name = "fldAdd";
            this.fldAdd.Size = new Size(321, 32);
            this.fldAdd.TabIndex = 0;
            // 
            // fldCanLockUnlock
            // 
            this.fldCanLockUnlock.aqLabelPos = LabelPos.None;
            this.fldCanLockUnlock.aqStrID = "f_ua_can_lockunlock";
            this.fldCanLockUnlock.BackColor = Color.Transparent;
            this.fldCanLockUnlock.Error = "";
            this.fldCanLockUnlock.LableAlignID = null;
            this.fldCanLockUnlock.Location = new Point(22, 7);
            this.fldCanLockUnlock.Margin = new Padding(1);
            this.fldCanLockUnlock.Name = "fldCanLockUnlock";
            this.fldCanLockUnlock.Size = new Size(321, 32);
            this.fldCanLockUnlock.TabIndex = 0;
            // 
            // fldGroup
            // 
            this.fldGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.fldGroup.aqIdType = global::Gartevex.Engine.UniqueIDType.objId;
            this.fldGroup.aqLabelPos = LabelPos.Top;
            this.fldGroup.aqStrID = "f_ua_accundergrp";
            this.fldGroup.BackColor = Color.Transparent;
            this.fldGroup.Error = "";
            this.fldGroup.LableAlignID = null;
            this.fldGroup.Location = new Point(6, 6);
            this.fldGroup.Margin = new Padding(1);
            this.fldGroup.Name = "fldGroup";
            this.fldGroup.Size = new Size(304, 520);
            this.fldGroup.TabIndex = 3;
            this.fldGroup.aqValueChangedByUser += new ValueChanged(this.fldGroup_aqValueChangedByUser);
            // 
            // frmAccAccess
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(797, 582);
            this.ControlBox = false;
            this.Name = "frmAccAccess";
            this.Load += new System.EventHandler(this.frmAccAccess_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmAccAccess_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panDetails.ResumeLayout(false);
            this.panAttribs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panDetails;
        private AqCheckBox fldInherate;
        private Panel panAttribs;
        private AqTree fldGroup;
        private AqCheckBox fldCanLockUnlock;
        private AqCheckBox fldDelete;
        private AqCheckBox fldEdit;
        private AqCheckBox fldAdd;
        private AqCheckBox fldReports;
    }
}
