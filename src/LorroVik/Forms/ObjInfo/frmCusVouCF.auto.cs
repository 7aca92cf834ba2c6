/*
 * Builds the dialog's layout: a checked list filling the controls panel, OK and Cancel buttons,
 * and a fixed window without a control box.
 */
using System;
using System.Windows.Forms;
namespace Gartevex.LorroVik.Forms.ObjInfo
{
	partial class frmCusVouCF
	{

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Load handler is attached here, so the list fills only after all controls exist.
		/// </summary>
		private void InitializeComponent()
		{
			this.fldList = new Gartevex.LorroVik.Engine.Fields.AqCheckedList();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(409, 370);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldList);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(314, 362);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(322, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 299);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(322, 307);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// fldList
			// 
			this.fldList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldList.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
			this.fldList.aqStrID = "t_visible_cf";
			this.fldList.BackColor = System.Drawing.Color.Transparent;
			this.fldList.DataSource = null;
			this.fldList.Error = "";
			this.fldList.FillingItems = false;
			this.fldList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldList.LableAlignID = null;
			this.fldList.Location = new System.Drawing.Point(5, 5);
			this.fldList.Margin = new System.Windows.Forms.Padding(0);
			this.fldList.Name = "fldList";
			this.fldList.Size = new System.Drawing.Size(304, 352);
			this.fldList.TabIndex = 0;
			// 
			// aqButtons
			// 
			this.aqButtons = "b_ok|b_cancel";
			// 
			// frmCusVouCF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(409, 409);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmCusVouCF";
			this.Load += new System.EventHandler(this.frmCusVouCF_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Gartevex.LorroVik.Engine.Fields.AqCheckedList fldList;
	}
}
