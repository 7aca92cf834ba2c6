/*
 * Edits a batch's name, manufacture date, expiry date and custom fields in a dialog. SetValues
 * fills the controls from the batch and ReadData writes them back into the same object.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
	public class frmBatchInfo : af
	{
        /// <summary>
        /// Custom field values shown in the panel under context id 8.
        /// </summary>
        public CachedCustomFields CusData;
        public BatchInfo batch;
		private System.ComponentModel.IContainer components = null;
		private AqString fldName;
		private pfCusFields fldCusFld;
		private AqDate fldExpDate;
		private AqDate fldMfgDate;

		public frmBatchInfo(BatchInfo batch)
		{
			this.batch = batch;
            this.CusData = new CachedCustomFields();
			this.InitializeComponent();
			// Only a batch with a non-empty id has stored custom fields to read. A new batch
			// starts with an empty set.
			if (batch.id != System.Guid.Empty) {
                this.CusData.Read(batch.id);
            }
		}

		protected override void SetValues()
		{
			fldName.Set(batch.name);
            fldCusFld.SetContext(new CFContextId(8, Guid.Empty, 0), CusData.data, null);
			fldMfgDate.Set(batch.mfgDate);
			fldExpDate.Set(batch.expDate);
		}

		public override void ReadData()
		{
			batch.name = fldName.Get();
			batch.mfgDate = fldMfgDate.Get();
			batch.expDate = fldExpDate.Get();
			fldCusFld.ReadValues();
		}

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
			this.fldName = new AqString();
			this.fldCusFld = new pfCusFields();
			this.fldMfgDate = new AqDate();
			this.fldExpDate = new AqDate();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(520, 360);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldExpDate);
			this.panCtrls.Controls.Add(this.fldMfgDate);
			this.panCtrls.Controls.Add(this.fldCusFld);
			this.panCtrls.Controls.Add(this.fldName);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(425, 352);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(433, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 289);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(433, 297);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// fldName
			// 
			this.fldName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldName.AqIsTrimed = true;
			this.fldName.aqStrID = "t_name";
			this.fldName.BackColor = System.Drawing.Color.Transparent;
			this.fldName.Error = "";
			this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldName.IsFieldRequired = true;
			this.fldName.LableAlignID = "1";
			this.fldName.Location = new System.Drawing.Point(13, 6);
			this.fldName.Margin = new Padding(1);
			this.fldName.MaxLength = 32767;
			this.fldName.Name = "fldName";
			this.fldName.Size = new System.Drawing.Size(406, 31);
			this.fldName.TabIndex = 1007;
			// 
			// fldCusFld
			// 
			this.fldCusFld.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCusFld.Location = new System.Drawing.Point(5, 103);
			this.fldCusFld.Name = "fldCusFld";
			this.fldCusFld.Size = new System.Drawing.Size(416, 240);
			this.fldCusFld.TabIndex = 1008;
			// 
			// fldMfgDate
			// 
			this.fldMfgDate.aqStrID = "t_mfg_dt";
			this.fldMfgDate.BackColor = System.Drawing.Color.Transparent;
			this.fldMfgDate.Error = "";
			this.fldMfgDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldMfgDate.IsNonAccounting = true;
			this.fldMfgDate.LableAlignID = "4";
			this.fldMfgDate.Location = new System.Drawing.Point(13, 38);
			this.fldMfgDate.Margin = new Padding(0);
			this.fldMfgDate.Name = "fldMfgDate";
			this.fldMfgDate.Size = new System.Drawing.Size(243, 31);
			this.fldMfgDate.TabIndex = 1009;
			// 
			// fldExpDate
			// 
			this.fldExpDate.aqStrID = "t_exp_date";
			this.fldExpDate.BackColor = System.Drawing.Color.Transparent;
			this.fldExpDate.Error = "";
			this.fldExpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldExpDate.IsNonAccounting = true;
			this.fldExpDate.LableAlignID = "4";
			this.fldExpDate.Location = new System.Drawing.Point(13, 69);
			this.fldExpDate.Margin = new Padding(0);
			this.fldExpDate.Name = "fldExpDate";
			this.fldExpDate.Size = new System.Drawing.Size(243, 31);
			this.fldExpDate.TabIndex = 1009;
			// 
			// frmBatchInfo
			// 
			this.aqButtons = "b_ok|b_cancel";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(520, 399);
			this.ControlBox = false;
			this.Name = "frmBatchInfo";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
