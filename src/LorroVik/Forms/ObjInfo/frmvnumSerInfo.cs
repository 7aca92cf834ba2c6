/*
 * Edits one voucher-numbering series record in a dialog built on the engine's object edit form.
 * The constructor takes the record and looks up where the series is used. SetValues copies the
 * record into the fields and locks the ones that may not change, and ReadData writes the fields
 * back. EnaDis shows either the manual panel or the automatic panel with its reset choice and
 * format pattern, and reruns whenever the user changes the numbering mode. The format buttons
 * splice their Tag codes into the pattern at the caret, and each pattern change refreshes a live
 * preview.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.Core;

using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.ObjInfo {
	public class frmvnumSerInfo : Gartevex.LorroVik.Engine.Forms.ObjEditForm {
		/// <summary>
		/// The record under edit; ReadData writes the field values straight back into this same
		/// object.
		/// </summary>
		private vnumSerInfo info;
		/// <summary>
		/// Both are set once in the constructor: usage holds the text returned by GetUsage, and
		/// isUsed is true when that text is non-empty.
		/// </summary>
		private bool isUsed;
		private string usage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
		private Gartevex.LorroVik.Engine.Fields.AqString fldName;
		private System.Windows.Forms.Label lblUsage;
		private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldVouType;
		private Gartevex.LorroVik.Engine.Fields.AqRadioList fldManual;
		private Gartevex.LorroVik.Engine.Fields.AqRadioList fldReset;
		private Gartevex.LorroVik.Engine.Fields.AqString fldFormat;
		private System.Windows.Forms.GroupBox groupBox1;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton4;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton3;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton2;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton1;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton7;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton6;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton5;
		private System.Windows.Forms.Label lblPreview;
		private System.Windows.Forms.GroupBox groupBox2;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton15;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton14;
		private System.Windows.Forms.GroupBox groupBox3;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton11;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton8;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton10;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton9;
		private System.Windows.Forms.GroupBox groupBox4;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton12;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton13;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton16;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton17;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton18;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton19;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton20;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton23;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton21;
		private Gartevex.LorroVik.Engine.Controls.acButton cButton22;
		private System.Windows.Forms.Panel panManual;
		private System.Windows.Forms.Panel panAuto;
		private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldBlankVNum;

		public frmvnumSerInfo(object obj)
			: base(OLManager.vnumSers, obj) {
			InitializeComponent();

			this.info = (vnumSerInfo)obj;
			this.fldName.MaxLength = 60;
			this.fldDescr.MaxLength = 120;
			this.fldFormat.MaxLength = 25;

			this.usage = OLManager.vnumSers.GetUsage(info.id);
			this.isUsed = (this.usage != "");

			this.fldVouType.DataSource = const_voutype.GetQList();
		}

		protected override void SetValues() {
			this.fldName.Set(this.info.name);
			this.fldDescr.Set(this.info.descr);
			this.fldManual.Set(this.info.type);
			this.fldFormat.Set(this.info.fmt);
			this.fldBlankVNum.Set(this.info.canBeBlank);

			// A record with an empty id keeps the combo box's default voucher type instead of
			// loading one from the record.
			if (this.info.id != Guid.Empty) {
				this.fldVouType.Set(this.info.vouType);
			}

			// Once vouchers use the series, its voucher type is locked and the label shows the
			// usage text.
			if (this.isUsed) {
				this.lblUsage.Text = "The series is used for " + this.usage + " vouchers";
				this.fldVouType.Disable("dm_no_edit_vnum_type");
			} else {
				this.lblUsage.Text = "This series is not used yet.";
			}

			if (this.info.isBuiltin) {
				this.fldName.Disable("dm_no_edit_vnum");
				this.fldDescr.Disable("dm_no_edit_vnum");
			}

			// The record stores reset type from 1 upward while the radio list is zero-based, so a
			// stored 2 selects index 1; a stored 0 leaves the radio list as it is.
			if (info.resetType != 0) {
				this.fldReset.Set(info.resetType - 1);
			}

			EnaDis();
		}

		/// <summary>
		/// Index 1 of fldManual shows the manual panel and hides the automatic one; any other index
		/// shows the automatic panel and makes the reset choice enabled and required.
		/// </summary>
		private void EnaDis() {
			this.fldReset.Enabled = (this.fldManual.Get() != 1);
			this.panManual.Visible = (this.fldManual.Get() == 1);
			this.panAuto.Visible = (this.fldManual.Get() != 1);
			this.fldReset.IsFieldRequired = (this.fldManual.Get() != 1);
		}

		public override bool CanAcceptData() {
			// The GST check is skipped for manual numbering (index 1) and runs for automatic and
			// semi-automatic, only when the company uses Indian GST.
			if (fldManual.Get() != 1 && Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST) {
				// Only voucher types 6 and 16 are checked; every other type passes.
				if (this.fldVouType.GetInt() == 6 || this.fldVouType.GetInt() == 16) {

					// The pattern is formatted with the largest number tried for the chosen reset:
					// reset index 0 reaches case 1 and tries 9999999, index 1 tries 99999 and
					// index 2 tries 9999, while any other index keeps 999999.
					int max = 999999;
					switch (this.fldReset.Get() + 1) {
						case 1:
							max = 9999999;
							break;
						case 2:
							max = 99999;
							break;
						case 3:
							max = 9999;
							break;
					}
					// DateTime.Now is passed, so the checked string reflects today's date as well
					// as the pattern.
					string vnum = vnumSerList.FormatVNum(max, fldFormat.Get(), DateTime.Now);
					string bad = vnumSerList.GetInvalidGSTChars(vnum);
					if (bad != "") {
						MsgBox.Show("e_bad_gst_vnum_char_man", bad);
						return false;
					}

					// A result longer than 16 characters is refused, with the message picked by
					// reset index; for any other index no message is shown, but false is still
					// returned.
					if (vnum.Length > 16) {
						switch (this.fldReset.Get() + 1) {
							case 1:
								MsgBox.Show("e_bad_gst_vnum_len_never", vnum.Length);
								break;
							case 2:
								MsgBox.Show("e_bad_gst_vnum_len_year", vnum.Length);
								break;
							case 3:
								MsgBox.Show("e_bad_gst_vnum_len_mon", vnum.Length);
								break;
						}
						return false;
					}
				}
			}
			return true;
		}

		public override void ReadData() {
			info.name = this.fldName.Get();
			info.descr = this.fldDescr.Get();
			info.vouType = this.fldVouType.GetInt();
			info.type = this.fldManual.Get();
			// Mirrors the minus one in SetValues: radio index 0 is stored as 1.
			info.resetType = this.fldReset.Get() + 1;
			info.fmt = this.fldFormat.Get();
			info.canBeBlank = this.fldBlankVNum.Get();
		}

		/// <summary>
		/// Shared Click handler for every format button; the sender's Tag holds the code to insert.
		/// Example: with text INV- and the caret at 4, clicking #3 appends it to give INV-#3 and
		/// moves the caret to 6.
		/// </summary>
		private void InsertVar(object sender, EventArgs e) {
			TextBox fld = fldFormat.GetControl();
			string code = (string)((Control)sender).Tag;
			int begSel = fld.SelectionStart;
			if (begSel <= 0)
				fld.Text = code + fld.Text;
			else if (begSel >= fld.Text.Length)
				fld.Text += code;
			else
				fld.Text = fld.Text.Substring(0, begSel) + code + fld.Text.Substring(begSel);

			fld.Focus();
			try {
				// Any exception from setting the caret is swallowed, and the inserted text is
				// kept.
				fld.SelectionStart = begSel + code.Length;
			} catch {
			}
			fld.SelectionLength = 0;
		}

		/// <summary>
		/// Runs on every pattern change and previews the pattern by formatting the sample number
		/// 112 with today's date.
		/// </summary>
		private void fldFormat_aqValueChanged() {
			this.lblPreview.Text = vnumSerList.FormatVNum(112, fldFormat.Get(), DateTime.Now);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
			this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
			this.lblUsage = new System.Windows.Forms.Label();
			this.fldVouType = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
			this.fldManual = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
			this.fldReset = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
			this.fldFormat = new Gartevex.LorroVik.Engine.Fields.AqString();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cButton7 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton6 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton4 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton5 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton3 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton2 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton1 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.lblPreview = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cButton15 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton14 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cButton23 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton21 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton11 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton22 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton8 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton10 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton9 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cButton12 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton13 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton16 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton17 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton18 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton19 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cButton20 = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.panAuto = new System.Windows.Forms.Panel();
			this.panManual = new System.Windows.Forms.Panel();
			this.fldBlankVNum = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panAuto.SuspendLayout();
			this.panManual.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Size = new System.Drawing.Size(698, 594);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldManual);
			this.panCtrls.Controls.Add(this.fldVouType);
			this.panCtrls.Controls.Add(this.lblUsage);
			this.panCtrls.Controls.Add(this.fldDescr);
			this.panCtrls.Controls.Add(this.fldName);
			this.panCtrls.Controls.Add(this.panAuto);
			this.panCtrls.Controls.Add(this.panManual);
			this.panCtrls.Size = new System.Drawing.Size(603, 586);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(611, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 523);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(611, 531);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// fldDescr
			// 
			this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fldDescr.aqStrID = "t_descr";
			this.fldDescr.BackColor = System.Drawing.Color.Transparent;
			this.fldDescr.Error = "";
			this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldDescr.LableAlignID = null;
			this.fldDescr.Location = new System.Drawing.Point(7, 39);
			this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
			this.fldDescr.MaxLength = 32767;
			this.fldDescr.Name = "fldDescr";
			this.fldDescr.Size = new System.Drawing.Size(588, 31);
			this.fldDescr.TabIndex = 3;
			// 
			// fldName
			// 
			this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fldName.AqIsTrimed = true;
			this.fldName.aqStrID = "t_name";
			this.fldName.BackColor = System.Drawing.Color.Transparent;
			this.fldName.Error = "";
			this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldName.IsFieldRequired = true;
			this.fldName.LableAlignID = null;
			this.fldName.Location = new System.Drawing.Point(7, 6);
			this.fldName.Margin = new System.Windows.Forms.Padding(1);
			this.fldName.MaxLength = 32767;
			this.fldName.Name = "fldName";
			this.fldName.Size = new System.Drawing.Size(588, 31);
			this.fldName.TabIndex = 2;
			// 
			// lblUsage
			// 
			this.lblUsage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblUsage.BackColor = System.Drawing.Color.Transparent;
			this.lblUsage.Location = new System.Drawing.Point(8, 80);
			this.lblUsage.Name = "lblUsage";
			this.lblUsage.Size = new System.Drawing.Size(584, 50);
			this.lblUsage.TabIndex = 4;
			this.lblUsage.Text = "label1";
			// 
			// fldVouType
			// 
			this.fldVouType.aqStrID = "f_vou_type";
			this.fldVouType.BackColor = System.Drawing.Color.Transparent;
			this.fldVouType.DataSource = null;
			this.fldVouType.Error = "";
			this.fldVouType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldVouType.IsFieldRequired = true;
			this.fldVouType.LableAlignID = null;
			this.fldVouType.Location = new System.Drawing.Point(7, 131);
			this.fldVouType.Margin = new System.Windows.Forms.Padding(1);
			this.fldVouType.Name = "fldVouType";
			this.fldVouType.Size = new System.Drawing.Size(237, 33);
			this.fldVouType.TabIndex = 5;
			// 
			// fldManual
			// 
			this.fldManual.aqButtons = "t_vnum_auto|t_vnum_manual|t_vnum_semiauto";
			this.fldManual.aqIsVertical = true;
			this.fldManual.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
			this.fldManual.aqStrID = null;
			this.fldManual.BackColor = System.Drawing.Color.Transparent;
			this.fldManual.Error = "";
			this.fldManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldManual.LableAlignID = null;
			this.fldManual.Location = new System.Drawing.Point(7, 166);
			this.fldManual.Margin = new System.Windows.Forms.Padding(1);
			this.fldManual.Name = "fldManual";
			this.fldManual.Size = new System.Drawing.Size(522, 76);
			this.fldManual.TabIndex = 6;
			this.fldManual.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.EnaDis);
			// 
			// fldReset
			// 
			this.fldReset.aqButtons = "t_vnum_reset_never|t_vnum_reset_yearly|t_vnum_reset_monthly";
			this.fldReset.aqIsVertical = true;
			this.fldReset.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
			this.fldReset.aqStrID = "t_vnum_reset";
			this.fldReset.BackColor = System.Drawing.Color.Transparent;
			this.fldReset.Error = "";
			this.fldReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldReset.LableAlignID = null;
			this.fldReset.Location = new System.Drawing.Point(11, 10);
			this.fldReset.Margin = new System.Windows.Forms.Padding(1);
			this.fldReset.Name = "fldReset";
			this.fldReset.Size = new System.Drawing.Size(173, 94);
			this.fldReset.TabIndex = 6;
			// 
			// fldFormat
			// 
			this.fldFormat.aqStrID = "t_format";
			this.fldFormat.BackColor = System.Drawing.Color.Transparent;
			this.fldFormat.Error = "";
			this.fldFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldFormat.LableAlignID = null;
			this.fldFormat.Location = new System.Drawing.Point(11, 109);
			this.fldFormat.Margin = new System.Windows.Forms.Padding(1);
			this.fldFormat.MaxLength = 32767;
			this.fldFormat.Name = "fldFormat";
			this.fldFormat.Size = new System.Drawing.Size(265, 31);
			this.fldFormat.TabIndex = 7;
			this.fldFormat.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldFormat_aqValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cButton7);
			this.groupBox1.Controls.Add(this.cButton6);
			this.groupBox1.Controls.Add(this.cButton4);
			this.groupBox1.Controls.Add(this.cButton5);
			this.groupBox1.Controls.Add(this.cButton3);
			this.groupBox1.Controls.Add(this.cButton2);
			this.groupBox1.Controls.Add(this.cButton1);
			this.groupBox1.Location = new System.Drawing.Point(11, 150);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(265, 109);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Voucher Number";
			// 
			// cButton7
			// 
			this.cButton7.aqStrID = "@#8 : 8 Digits";
			this.cButton7.BackColor = System.Drawing.Color.Transparent;
			this.cButton7.FlatAppearance.BorderSize = 0;
			this.cButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton7.Location = new System.Drawing.Point(175, 78);
			this.cButton7.Name = "cButton7";
			this.cButton7.Size = new System.Drawing.Size(77, 23);
			this.cButton7.TabIndex = 0;
			this.cButton7.Tag = "#8";
			this.cButton7.Text = "#8 : 8 Digits";
			this.cButton7.UseVisualStyleBackColor = true;
			this.cButton7.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton6
			// 
			this.cButton6.aqStrID = "@#7 : 7 Digits";
			this.cButton6.BackColor = System.Drawing.Color.Transparent;
			this.cButton6.FlatAppearance.BorderSize = 0;
			this.cButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton6.Location = new System.Drawing.Point(92, 78);
			this.cButton6.Name = "cButton6";
			this.cButton6.Size = new System.Drawing.Size(77, 23);
			this.cButton6.TabIndex = 0;
			this.cButton6.Tag = "#7";
			this.cButton6.Text = "#7 : 7 Digits";
			this.cButton6.UseVisualStyleBackColor = true;
			this.cButton6.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton4
			// 
			this.cButton4.aqStrID = "@#5 : 5 Digits";
			this.cButton4.BackColor = System.Drawing.Color.Transparent;
			this.cButton4.FlatAppearance.BorderSize = 0;
			this.cButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton4.Location = new System.Drawing.Point(175, 49);
			this.cButton4.Name = "cButton4";
			this.cButton4.Size = new System.Drawing.Size(77, 23);
			this.cButton4.TabIndex = 0;
			this.cButton4.Tag = "#5";
			this.cButton4.Text = "#5 : 5 Digits";
			this.cButton4.UseVisualStyleBackColor = true;
			this.cButton4.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton5
			// 
			this.cButton5.aqStrID = "@#6 : 6 Digits";
			this.cButton5.BackColor = System.Drawing.Color.Transparent;
			this.cButton5.FlatAppearance.BorderSize = 0;
			this.cButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton5.Location = new System.Drawing.Point(9, 78);
			this.cButton5.Name = "cButton5";
			this.cButton5.Size = new System.Drawing.Size(77, 23);
			this.cButton5.TabIndex = 0;
			this.cButton5.Tag = "#6";
			this.cButton5.Text = "#6 : 6 Digits";
			this.cButton5.UseVisualStyleBackColor = true;
			this.cButton5.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton3
			// 
			this.cButton3.aqStrID = "@#4 : 4 Digits";
			this.cButton3.BackColor = System.Drawing.Color.Transparent;
			this.cButton3.FlatAppearance.BorderSize = 0;
			this.cButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton3.Location = new System.Drawing.Point(92, 49);
			this.cButton3.Name = "cButton3";
			this.cButton3.Size = new System.Drawing.Size(77, 23);
			this.cButton3.TabIndex = 0;
			this.cButton3.Tag = "#4";
			this.cButton3.Text = "#4 : 4 Digits";
			this.cButton3.UseVisualStyleBackColor = true;
			this.cButton3.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton2
			// 
			this.cButton2.aqStrID = "@#3 : 3 Digits";
			this.cButton2.BackColor = System.Drawing.Color.Transparent;
			this.cButton2.FlatAppearance.BorderSize = 0;
			this.cButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton2.Location = new System.Drawing.Point(9, 49);
			this.cButton2.Name = "cButton2";
			this.cButton2.Size = new System.Drawing.Size(77, 23);
			this.cButton2.TabIndex = 0;
			this.cButton2.Tag = "#3";
			this.cButton2.Text = "#3 : 3 Digits";
			this.cButton2.UseVisualStyleBackColor = true;
			this.cButton2.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton1
			// 
			this.cButton1.aqStrID = "@#0 : Voucher number without zero padding";
			this.cButton1.BackColor = System.Drawing.Color.Transparent;
			this.cButton1.FlatAppearance.BorderSize = 0;
			this.cButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton1.Location = new System.Drawing.Point(9, 20);
			this.cButton1.Name = "cButton1";
			this.cButton1.Size = new System.Drawing.Size(243, 23);
			this.cButton1.TabIndex = 0;
			this.cButton1.Tag = "#0";
			this.cButton1.Text = "#0 : Voucher number without zero padding";
			this.cButton1.UseVisualStyleBackColor = true;
			this.cButton1.Click += new System.EventHandler(this.InsertVar);
			// 
			// lblPreview
			// 
			this.lblPreview.AutoSize = true;
			this.lblPreview.BackColor = System.Drawing.Color.Transparent;
			this.lblPreview.Location = new System.Drawing.Point(287, 115);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(41, 15);
			this.lblPreview.TabIndex = 9;
			this.lblPreview.Text = "label1";
			this.lblPreview.UseMnemonic = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cButton15);
			this.groupBox2.Controls.Add(this.cButton14);
			this.groupBox2.Location = new System.Drawing.Point(11, 265);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(265, 51);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Accounting Year";
			// 
			// cButton15
			// 
			this.cButton15.aqStrID = "@#B : 12-13";
			this.cButton15.BackColor = System.Drawing.Color.Transparent;
			this.cButton15.FlatAppearance.BorderSize = 0;
			this.cButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton15.Location = new System.Drawing.Point(109, 19);
			this.cButton15.Name = "cButton15";
			this.cButton15.Size = new System.Drawing.Size(94, 23);
			this.cButton15.TabIndex = 0;
			this.cButton15.TabStop = false;
			this.cButton15.Tag = "#B";
			this.cButton15.Text = "#B : 12-13";
			this.cButton15.UseVisualStyleBackColor = true;
			this.cButton15.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton14
			// 
			this.cButton14.aqStrID = "@#A : 2012-13";
			this.cButton14.BackColor = System.Drawing.Color.Transparent;
			this.cButton14.FlatAppearance.BorderSize = 0;
			this.cButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton14.Location = new System.Drawing.Point(9, 20);
			this.cButton14.Name = "cButton14";
			this.cButton14.Size = new System.Drawing.Size(94, 23);
			this.cButton14.TabIndex = 0;
			this.cButton14.TabStop = false;
			this.cButton14.Tag = "#A";
			this.cButton14.Text = "#A : 2012-13";
			this.cButton14.UseVisualStyleBackColor = true;
			this.cButton14.Click += new System.EventHandler(this.InsertVar);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.cButton23);
			this.groupBox3.Controls.Add(this.cButton21);
			this.groupBox3.Controls.Add(this.cButton11);
			this.groupBox3.Controls.Add(this.cButton22);
			this.groupBox3.Controls.Add(this.cButton8);
			this.groupBox3.Controls.Add(this.cButton10);
			this.groupBox3.Controls.Add(this.cButton9);
			this.groupBox3.Location = new System.Drawing.Point(282, 150);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(265, 163);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Voucher Date";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 111);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 15);
			this.label2.TabIndex = 9;
			this.label2.Text = "Day";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 15);
			this.label3.TabIndex = 9;
			this.label3.Text = "Year";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 15);
			this.label1.TabIndex = 9;
			this.label1.Text = "Month";
			// 
			// cButton23
			// 
			this.cButton23.aqStrID = "@#E : 07";
			this.cButton23.BackColor = System.Drawing.Color.Transparent;
			this.cButton23.FlatAppearance.BorderSize = 0;
			this.cButton23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton23.Location = new System.Drawing.Point(92, 129);
			this.cButton23.Name = "cButton23";
			this.cButton23.Size = new System.Drawing.Size(77, 23);
			this.cButton23.TabIndex = 0;
			this.cButton23.TabStop = false;
			this.cButton23.Tag = "#E";
			this.cButton23.Text = "#E : 07";
			this.cButton23.UseVisualStyleBackColor = true;
			this.cButton23.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton21
			// 
			this.cButton21.aqStrID = "@#N : Aug";
			this.cButton21.BackColor = System.Drawing.Color.Transparent;
			this.cButton21.FlatAppearance.BorderSize = 0;
			this.cButton21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton21.Location = new System.Drawing.Point(175, 82);
			this.cButton21.Name = "cButton21";
			this.cButton21.Size = new System.Drawing.Size(77, 23);
			this.cButton21.TabIndex = 0;
			this.cButton21.TabStop = false;
			this.cButton21.Tag = "#N";
			this.cButton21.Text = "#N : Aug";
			this.cButton21.UseVisualStyleBackColor = true;
			this.cButton21.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton11
			// 
			this.cButton11.aqStrID = "@#M : 08";
			this.cButton11.BackColor = System.Drawing.Color.Transparent;
			this.cButton11.FlatAppearance.BorderSize = 0;
			this.cButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton11.Location = new System.Drawing.Point(92, 82);
			this.cButton11.Name = "cButton11";
			this.cButton11.Size = new System.Drawing.Size(77, 23);
			this.cButton11.TabIndex = 0;
			this.cButton11.TabStop = false;
			this.cButton11.Tag = "#M";
			this.cButton11.Text = "#M : 08";
			this.cButton11.UseVisualStyleBackColor = true;
			this.cButton11.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton22
			// 
			this.cButton22.aqStrID = "@#D : 7";
			this.cButton22.BackColor = System.Drawing.Color.Transparent;
			this.cButton22.FlatAppearance.BorderSize = 0;
			this.cButton22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton22.Location = new System.Drawing.Point(9, 129);
			this.cButton22.Name = "cButton22";
			this.cButton22.Size = new System.Drawing.Size(77, 23);
			this.cButton22.TabIndex = 0;
			this.cButton22.TabStop = false;
			this.cButton22.Tag = "#D";
			this.cButton22.Text = "#D : 7";
			this.cButton22.UseVisualStyleBackColor = true;
			this.cButton22.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton8
			// 
			this.cButton8.aqStrID = "@#X : 12";
			this.cButton8.BackColor = System.Drawing.Color.Transparent;
			this.cButton8.FlatAppearance.BorderSize = 0;
			this.cButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton8.Location = new System.Drawing.Point(133, 32);
			this.cButton8.Name = "cButton8";
			this.cButton8.Size = new System.Drawing.Size(119, 23);
			this.cButton8.TabIndex = 0;
			this.cButton8.TabStop = false;
			this.cButton8.Tag = "#X";
			this.cButton8.Text = "#X : 12";
			this.cButton8.UseVisualStyleBackColor = true;
			this.cButton8.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton10
			// 
			this.cButton10.aqStrID = "@#L : 8";
			this.cButton10.BackColor = System.Drawing.Color.Transparent;
			this.cButton10.FlatAppearance.BorderSize = 0;
			this.cButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton10.Location = new System.Drawing.Point(9, 82);
			this.cButton10.Name = "cButton10";
			this.cButton10.Size = new System.Drawing.Size(77, 23);
			this.cButton10.TabIndex = 0;
			this.cButton10.TabStop = false;
			this.cButton10.Tag = "#L";
			this.cButton10.Text = "#L : 8";
			this.cButton10.UseVisualStyleBackColor = true;
			this.cButton10.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton9
			// 
			this.cButton9.aqStrID = "@#Y : 2012";
			this.cButton9.BackColor = System.Drawing.Color.Transparent;
			this.cButton9.FlatAppearance.BorderSize = 0;
			this.cButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton9.Location = new System.Drawing.Point(9, 32);
			this.cButton9.Name = "cButton9";
			this.cButton9.Size = new System.Drawing.Size(119, 23);
			this.cButton9.TabIndex = 0;
			this.cButton9.TabStop = false;
			this.cButton9.Tag = "#Y";
			this.cButton9.Text = "#Y : 2012";
			this.cButton9.UseVisualStyleBackColor = true;
			this.cButton9.Click += new System.EventHandler(this.InsertVar);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cButton12);
			this.groupBox4.Controls.Add(this.cButton13);
			this.groupBox4.Controls.Add(this.cButton16);
			this.groupBox4.Controls.Add(this.cButton17);
			this.groupBox4.Controls.Add(this.cButton18);
			this.groupBox4.Controls.Add(this.cButton19);
			this.groupBox4.Controls.Add(this.cButton20);
			this.groupBox4.Location = new System.Drawing.Point(11, 150);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(265, 109);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Voucher Number";
			// 
			// cButton12
			// 
			this.cButton12.aqStrID = "@#8 : 8 Digits";
			this.cButton12.BackColor = System.Drawing.Color.Transparent;
			this.cButton12.FlatAppearance.BorderSize = 0;
			this.cButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton12.Location = new System.Drawing.Point(175, 78);
			this.cButton12.Name = "cButton12";
			this.cButton12.Size = new System.Drawing.Size(77, 23);
			this.cButton12.TabIndex = 0;
			this.cButton12.TabStop = false;
			this.cButton12.Tag = "#8";
			this.cButton12.Text = "#8 : 8 Digits";
			this.cButton12.UseVisualStyleBackColor = true;
			this.cButton12.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton13
			// 
			this.cButton13.aqStrID = "@#7 : 7 Digits";
			this.cButton13.BackColor = System.Drawing.Color.Transparent;
			this.cButton13.FlatAppearance.BorderSize = 0;
			this.cButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton13.Location = new System.Drawing.Point(92, 78);
			this.cButton13.Name = "cButton13";
			this.cButton13.Size = new System.Drawing.Size(77, 23);
			this.cButton13.TabIndex = 0;
			this.cButton13.TabStop = false;
			this.cButton13.Tag = "#7";
			this.cButton13.Text = "#7 : 7 Digits";
			this.cButton13.UseVisualStyleBackColor = true;
			this.cButton13.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton16
			// 
			this.cButton16.aqStrID = "@#5 : 5 Digits";
			this.cButton16.BackColor = System.Drawing.Color.Transparent;
			this.cButton16.FlatAppearance.BorderSize = 0;
			this.cButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton16.Location = new System.Drawing.Point(175, 49);
			this.cButton16.Name = "cButton16";
			this.cButton16.Size = new System.Drawing.Size(77, 23);
			this.cButton16.TabIndex = 0;
			this.cButton16.TabStop = false;
			this.cButton16.Tag = "#5";
			this.cButton16.Text = "#5 : 5 Digits";
			this.cButton16.UseVisualStyleBackColor = true;
			this.cButton16.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton17
			// 
			this.cButton17.aqStrID = "@#6 : 6 Digits";
			this.cButton17.BackColor = System.Drawing.Color.Transparent;
			this.cButton17.FlatAppearance.BorderSize = 0;
			this.cButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton17.Location = new System.Drawing.Point(9, 78);
			this.cButton17.Name = "cButton17";
			this.cButton17.Size = new System.Drawing.Size(77, 23);
			this.cButton17.TabIndex = 0;
			this.cButton17.TabStop = false;
			this.cButton17.Tag = "#6";
			this.cButton17.Text = "#6 : 6 Digits";
			this.cButton17.UseVisualStyleBackColor = true;
			this.cButton17.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton18
			// 
			this.cButton18.aqStrID = "@#4 : 4 Digits";
			this.cButton18.BackColor = System.Drawing.Color.Transparent;
			this.cButton18.FlatAppearance.BorderSize = 0;
			this.cButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton18.Location = new System.Drawing.Point(92, 49);
			this.cButton18.Name = "cButton18";
			this.cButton18.Size = new System.Drawing.Size(77, 23);
			this.cButton18.TabIndex = 0;
			this.cButton18.TabStop = false;
			this.cButton18.Tag = "#4";
			this.cButton18.Text = "#4 : 4 Digits";
			this.cButton18.UseVisualStyleBackColor = true;
			this.cButton18.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton19
			// 
			this.cButton19.aqStrID = "@#3 : 3 Digits";
			this.cButton19.BackColor = System.Drawing.Color.Transparent;
			this.cButton19.FlatAppearance.BorderSize = 0;
			this.cButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton19.Location = new System.Drawing.Point(9, 49);
			this.cButton19.Name = "cButton19";
			this.cButton19.Size = new System.Drawing.Size(77, 23);
			this.cButton19.TabIndex = 0;
			this.cButton19.TabStop = false;
			this.cButton19.Tag = "#3";
			this.cButton19.Text = "#3 : 3 Digits";
			this.cButton19.UseVisualStyleBackColor = true;
			this.cButton19.Click += new System.EventHandler(this.InsertVar);
			// 
			// cButton20
			// 
			this.cButton20.aqStrID = "@#0 : Voucher number without zero padding";
			this.cButton20.BackColor = System.Drawing.Color.Transparent;
			this.cButton20.FlatAppearance.BorderSize = 0;
			this.cButton20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cButton20.Location = new System.Drawing.Point(9, 20);
			this.cButton20.Name = "cButton20";
			this.cButton20.Size = new System.Drawing.Size(243, 23);
			this.cButton20.TabIndex = 0;
			this.cButton20.TabStop = false;
			this.cButton20.Tag = "#0";
			this.cButton20.Text = "#0 : Voucher number without zero padding";
			this.cButton20.UseVisualStyleBackColor = true;
			this.cButton20.Click += new System.EventHandler(this.InsertVar);
			// 
			// panAuto
			// 
			this.panAuto.BackColor = System.Drawing.Color.Transparent;
			this.panAuto.Controls.Add(this.fldReset);
			this.panAuto.Controls.Add(this.lblPreview);
			this.panAuto.Controls.Add(this.fldFormat);
			this.panAuto.Controls.Add(this.groupBox3);
			this.panAuto.Controls.Add(this.groupBox1);
			this.panAuto.Controls.Add(this.groupBox2);
			this.panAuto.Controls.Add(this.groupBox4);
			this.panAuto.Location = new System.Drawing.Point(38, 246);
			this.panAuto.Name = "panAuto";
			this.panAuto.Size = new System.Drawing.Size(557, 321);
			this.panAuto.TabIndex = 10;
			// 
			// panManual
			// 
			this.panManual.BackColor = System.Drawing.Color.Transparent;
			this.panManual.Controls.Add(this.fldBlankVNum);
			this.panManual.Location = new System.Drawing.Point(38, 246);
			this.panManual.Name = "panManual";
			this.panManual.Size = new System.Drawing.Size(557, 321);
			this.panManual.TabIndex = 10;
			// 
			// fldBlankVNum
			// 
			this.fldBlankVNum.aqStrID = "t_vn_blank";
			this.fldBlankVNum.BackColor = System.Drawing.Color.Transparent;
			this.fldBlankVNum.Error = "";
			this.fldBlankVNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldBlankVNum.LableAlignID = null;
			this.fldBlankVNum.Location = new System.Drawing.Point(9, 7);
			this.fldBlankVNum.Margin = new System.Windows.Forms.Padding(0);
			this.fldBlankVNum.Name = "fldBlankVNum";
			this.fldBlankVNum.Size = new System.Drawing.Size(232, 29);
			this.fldBlankVNum.TabIndex = 0;
			// 
			// frmvnumSerInfo
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(698, 633);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmvnumSerInfo";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.panAuto.ResumeLayout(false);
			this.panAuto.PerformLayout();
			this.panManual.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
