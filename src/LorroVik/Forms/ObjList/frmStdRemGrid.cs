/*
 * Edits the standard remarks kept for each voucher type. The left grid lists voucher types, and
 * the right list box shows the remarks of the selected one. Remarks are loaded into list as
 * StdRemEditInfo entries. Add, edit and delete only mark an entry's UserAction instead of writing
 * at once. The pending list goes to OLManager.StdRems.SaveList when another voucher type is picked
 * and when the form closes, so curVouType and list always describe the same type while one is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.Accept;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmStdRemGrid : af
    {
        /// <summary>
        /// The voucher type whose remarks are in list; while it is null, adding is refused and no
        /// save happens.
        /// </summary>
        VoucherType curVouType;
        /// <summary>
        /// The working copy of the remarks for curVouType, including entries marked delete that
        /// FillList hides.
        /// </summary>
        List<StdRemEditInfo> list;

        System.ComponentModel.IContainer components;
        private acListBox lstRemarks;
        private acButton cmdLDel;
        private acButton cmdLAdd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private acEditGrid VouList;
        private acButton cmdEdit;

        
        public frmStdRemGrid()
        {
            InitializeComponent();
        }

        private void cmdLAdd_Click(object sender, EventArgs e)
        {
            // The new entry is marked add and stays only in memory until SaveList runs on a type
            // change or on close.
            if (curVouType == null || list == null) return;
            frmAcceptString frm = new frmAcceptString("", "on_stdrem", "t_text", 500);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                StdRemEditInfo info = new StdRemEditInfo();
                info.remark = frm.result;
                info.action = UserAction.add;
                list.Add(info);
                FillList();
            }
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (lstRemarks.SelectedItem == null) return;
            StdRemEditInfo edit = lstRemarks.SelectedItem as StdRemEditInfo;
            if (edit == null) return;
            frmAcceptString frm = new frmAcceptString(edit.remark, "on_stdrem", "t_text", 500);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // An entry still marked add keeps that mark so it is saved as new. For example, a
                // remark added and then edited before saving stays add, with the new text.
                if (edit.action != UserAction.add)
                {
                    edit.action = UserAction.update;
                }
                edit.remark = frm.result;
                FillList();
            }
        }

        private void cmdLDel_Click(object sender, EventArgs e)
        {
            if (lstRemarks.SelectedItem == null) return;
            StdRemEditInfo edit = lstRemarks.SelectedItem as StdRemEditInfo;
            if (edit == null) return;
            // An entry that was never saved is dropped from list outright. A stored one is only
            // marked delete so that SaveList can remove it, and FillList then hides it.
            if (edit.action == UserAction.add)
                list.Remove(edit);
            else
                edit.action = UserAction.delete;
            FillList();
        }

        private void frmStdRenGrid_Load(object sender, EventArgs e)
        {
            // Fills the voucher-type grid when the form opens; the remark box stays empty until a
            // row is selected.
            EditGridData eg = VouDef.GetEGList(false,false);
            VouList.Init(eg, null);
        }

        /// <summary>
        /// Rebuilds the box from list, skipping entries marked delete. The items are the
        /// StdRemEditInfo objects themselves, which the edit and delete handlers cast back.
        /// </summary>
        private void FillList()
        {
            lstRemarks.Items.Clear();
            foreach (StdRemEditInfo er in list)
            {
                if (er.action == UserAction.delete)
                    continue;
                lstRemarks.Items.Add(er);
            }
        }

        /// <summary>
        /// The previous type's pending edits are saved before switching, then the state is cleared.
        /// With no row selected, curVouType stays null and the add button does nothing.
        /// </summary>
        private void VouList_aqValueChanged()
        {
            if (curVouType != null)
                OLManager.StdRems.SaveList(curVouType, list);
            Guid vID = VouList.GetSelectedGuid();
            lstRemarks.Items.Clear();
            curVouType = null;
            if (vID == Guid.Empty) return;
            curVouType = VoucherType.GetFromGuid(vID);
            list = OLManager.StdRems.LoadList(curVouType);
            FillList();
        }

        /// <summary>
        /// Saves the remarks of the type still shown; if none was selected, nothing is written.
        /// </summary>
        private void frmStdRenGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (curVouType != null)
                OLManager.StdRems.SaveList(curVouType, list);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid's aqValueChanged drives VouList_aqValueChanged. With ControlBox off, the form
        /// offers only its b_close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstRemarks = new acListBox();
            this.cmdLDel = new acButton();
            this.cmdLAdd = new acButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.VouList = new acEditGrid();
            this.cmdEdit = new acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(759, 443);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lstRemarks);
            this.panCtrls.Controls.Add(this.cmdEdit);
            this.panCtrls.Controls.Add(this.cmdLDel);
            this.panCtrls.Controls.Add(this.cmdLAdd);
            this.panCtrls.Controls.Add(this.label3);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.VouList);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(664, 435);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(672, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 435);
            // 
            // lstRemarks
            // 
            this.lstRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstRemarks.FormattingEnabled = true;
            this.lstRemarks.IntegralHeight = false;
            this.lstRemarks.ItemHeight = 15;
            this.lstRemarks.Location = new System.Drawing.Point(294, 25);
            this.lstRemarks.Name = "lstRemarks";
            this.lstRemarks.Size = new System.Drawing.Size(362, 371);
            this.lstRemarks.TabIndex = 18;
            // 
            // cmdLDel
            // 
            this.cmdLDel.aqStrID = "b_del";
            this.cmdLDel.BackColor = System.Drawing.Color.Lavender;
            this.cmdLDel.FlatAppearance.BorderSize = 0;
            this.cmdLDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLDel.Location = new System.Drawing.Point(581, 402);
            this.cmdLDel.Name = "cmdLDel";
            this.cmdLDel.Size = new System.Drawing.Size(75, 25);
            this.cmdLDel.TabIndex = 17;
            this.cmdLDel.Text = "Delete";
            this.cmdLDel.UseVisualStyleBackColor = false;
            this.cmdLDel.Click += new System.EventHandler(this.cmdLDel_Click);
            // 
            // cmdLAdd
            // 
            this.cmdLAdd.aqStrID = "b_add";
            this.cmdLAdd.BackColor = System.Drawing.Color.Lavender;
            this.cmdLAdd.FlatAppearance.BorderSize = 0;
            this.cmdLAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLAdd.Location = new System.Drawing.Point(419, 402);
            this.cmdLAdd.Name = "cmdLAdd";
            this.cmdLAdd.Size = new System.Drawing.Size(75, 25);
            this.cmdLAdd.TabIndex = 16;
            this.cmdLAdd.Text = "Add";
            this.cmdLAdd.UseVisualStyleBackColor = false;
            this.cmdLAdd.Click += new System.EventHandler(this.cmdLAdd_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(289, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "Copies";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 15);
            this.label1.TabIndex = 15;
            this.label1.Text = "Voucher Type";
            // 
            // VouList
            // 
            this.VouList.aqHideToolbar = true;
            this.VouList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VouList.Location = new System.Drawing.Point(8, 25);
            this.VouList.Name = "VouList";
            this.VouList.Size = new System.Drawing.Size(280, 402);
            this.VouList.TabIndex = 13;
            this.VouList.aqValueChanged += new LorroVik.Engine.Fields.ValueChanged(this.VouList_aqValueChanged);
            // 
            // cmdEdit
            // 
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(500, 402);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(75, 25);
            this.cmdEdit.TabIndex = 17;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = false;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // frmStdRemGrid
            // 
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(759, 482);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmStdRemGrid";
            this.Load += new System.EventHandler(this.frmStdRenGrid_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStdRenGrid_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
