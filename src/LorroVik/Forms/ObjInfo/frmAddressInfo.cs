/*
 * Edits one cached address entry from a party's address list in a dialog. The constructor keeps
 * the list, the entry's position and the entry itself, and lays out the state inputs for the
 * company's GST setting. SetValues copies the entry into the controls and ValidateValues checks
 * them. ReadData writes the controls back into the same entry and, when needed, clears the default
 * flag on the other entries.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
	public class frmAddressInfo : af
	{
		/// <summary>
		/// The full address list; it is read for the empty-list default rule, for duplicate names
		/// and for clearing other defaults.
		/// </summary>
		private CachedAddresses addrList;
		/// <summary>
		/// Position of the edited entry in addrList, skipped by the duplicate-name check so that an
		/// entry does not clash with itself.
		/// </summary>
		private int index;
		private CachedAddressesInfo ca;
		private int partyType;
		private System.ComponentModel.IContainer components = null;
		private AqString fldName;
		private AqString fldAddr1;
		private AqString fldAddr2;
		private AqString fldPin;
		private AqString fldStateOther;
		private AqString fldCountry;
		private AqString fldCity;
		private pfCusFields fldCusFld;
		private AqQComboBox fldState;
		private acCheckBox chkIsDefault;
		private AqString fldGSTN;
		private AqString fldPartyName;
		private AqString fldEmail;
		private AqString fldPhone;
		private AqString fldCP;

		public frmAddressInfo(CachedAddresses addrList, int index, CachedAddressesInfo ca, int partyType)
		{
			this.addrList = addrList;
			this.index = index;
			this.ca = ca;
			this.partyType = partyType;

			this.InitializeComponent();

			this.fldGSTN.GetControl().CharacterCasing = CharacterCasing.Upper;

			this.fldName.MaxLength = 60;
			this.fldPartyName.MaxLength = 60;
			this.fldAddr1.MaxLength = 120;
			this.fldAddr2.MaxLength = 120;
			this.fldCity.MaxLength = 30;
			this.fldStateOther.MaxLength = 30;
			this.fldCountry.MaxLength = 30;
			this.fldPin.MaxLength = 30;
            this.fldGSTN.MaxLength = 25;
			this.fldCP.MaxLength = 60;
			this.fldPhone.MaxLength = 20;
			this.fldEmail.MaxLength = 255;

            this.fldState.DataSource = IndianStates.GetIQList(true);

            // Without India GST the state combo is hidden and the free-text state field takes over
            // its position, width and label settings.
            if (!Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST) {
				fldState.Visible = false;
				fldState.Clear();
				fldState.Enabled = false;
				fldStateOther.Left = fldState.Left;
				fldStateOther.aqStrID = fldState.aqStrID;
				fldStateOther.Width = fldState.Width;
				fldStateOther.LableAlignID = fldState.LableAlignID;
				fldStateOther.aqLabelPos = fldState.aqLabelPos;
            }
			fldGSTN.Visible = Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST;
		}

		protected override void SetValues()
		{
			fldCusFld.SetContext(new CFContextId(7, Guid.Empty, 0), ca.cusdata.data, null);

			// The first address in an empty list is forced to be the default and cannot be
			// unticked.
			if (addrList.list.Count == 0)
			{
				chkIsDefault.Checked = true;
				chkIsDefault.Enabled = false;
			}
			else
			{
				// An entry that is already the default stays locked on, so the default can only
				// move by ticking it on another entry.
				chkIsDefault.Checked = ca.addr.isDefault;
				chkIsDefault.Enabled = !ca.addr.isDefault;
			}
			fldName.Set(ca.addr.name);
            fldPartyName.Set(ca.addr.partyname);
            fldCP.Set(ca.addr.cp);
            fldPhone.Set(ca.addr.phone);
            fldEmail.Set(ca.addr.email);
			fldAddr1.Set(ca.addr.addr1);
			fldAddr2.Set(ca.addr.addr2);
			fldCity.Set(ca.addr.city);
			fldStateOther.Set(ca.addr.state);
			fldCountry.Set(ca.addr.country);
			fldPin.Set(ca.addr.pincode);
			fldGSTN.Set(ca.addr.gstnNum);

            if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST) {
                fldState.Set(IndianStates.GetIndex(ca.addr.state));
            }
		}

		public override void ReadData()
		{
			ca.addr.name = fldName.Get();
            ca.addr.partyname = fldPartyName.Get();
            ca.addr.cp = fldCP.Get();
            ca.addr.phone = fldPhone.Get();
            ca.addr.email = fldEmail.Get();
            ca.addr.addr1 = fldAddr1.Get();
			ca.addr.addr2 = fldAddr2.Get();
			ca.addr.city = fldCity.Get();
            // A combo value of -1 means no listed state is chosen, so the free-text state is
            // stored instead of the combo's name.
            if (fldState.GetInt() == -1) {
                ca.addr.state = fldStateOther.Get();
            }
            else {
                    ca.addr.state = fldState.GetName();
            }

			ca.addr.country = fldCountry.Get();
			ca.addr.pincode = fldPin.Get();
			ca.addr.gstnNum = fldGSTN.Get();

			// Every entry's flag is cleared before this entry's flag is set, so at most one entry
			// in the list stays default, even when this entry is itself in the list.
			if (chkIsDefault.Checked)
			{
				foreach (CachedAddressesInfo a in addrList.list)
				{
					a.addr.isDefault = false;
				}
			}
			ca.addr.isDefault = chkIsDefault.Checked;

			fldCusFld.ReadValues();
		}

		public override bool ValidateValues()
		{
			string name = fldName.Get();

			// Name matching ignores case, so "Office" and "OFFICE" count as the same location.
			for (int i = 0; i < addrList.list.Count; i++)
			{
				if (i != this.index)
				{
					if (addrList.list[i].addr.name.ToUpper() == name.ToUpper())
					{
						fldName.Error = "Location name " + name + " already used.";
					}
				}
			}

			String errStr;
            if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST && iePartyType.IsGSTINRequired(partyType)) {
				if (!Util.ValidateGSTN(fldGSTN.Get(), fldState.GetName(), out errStr))
				{
					// A failed GSTIN check with an empty message passes. Otherwise the message is
					// shown, and saving continues only if the user answers yes.
					if (errStr != "" && MsgBox.Show(errStr) != Gartevex.Core.UIProvider.MessageResponce.yes)
					{
						return false;
					}
				}
			}

			return true;
		}

		private void fldState_aqValueChanged()
		{
			// The free-text state field is editable and required only while the combo is at -1.
			// Otherwise it is cleared so no stale text sits beside a chosen state.
			this.fldStateOther.Enabled = (this.fldState.GetInt() == -1);
			if (!this.fldStateOther.Enabled)
			{
				this.fldStateOther.Set("");
				this.fldStateOther.IsFieldRequired = false;
			}
			else
			{
				this.fldStateOther.IsFieldRequired = true;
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

		private void InitializeComponent()
		{
			this.fldName = new AqString();
			this.fldAddr1 = new AqString();
			this.fldAddr2 = new AqString();
			this.fldCity = new AqString();
			this.fldStateOther = new AqString();
			this.fldCountry = new AqString();
			this.fldPin = new AqString();
			this.fldCusFld = new pfCusFields();
			this.fldState = new AqQComboBox();
			this.chkIsDefault = new acCheckBox();
			this.fldGSTN = new AqString();
			this.fldPartyName = new AqString();
			this.fldCP = new AqString();
			this.fldPhone = new AqString();
			this.fldEmail = new AqString();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(587, 543);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.chkIsDefault);
			this.panCtrls.Controls.Add(this.fldState);
			this.panCtrls.Controls.Add(this.fldCusFld);
			this.panCtrls.Controls.Add(this.fldPin);
			this.panCtrls.Controls.Add(this.fldStateOther);
			this.panCtrls.Controls.Add(this.fldGSTN);
			this.panCtrls.Controls.Add(this.fldCountry);
			this.panCtrls.Controls.Add(this.fldCity);
			this.panCtrls.Controls.Add(this.fldAddr2);
			this.panCtrls.Controls.Add(this.fldAddr1);
			this.panCtrls.Controls.Add(this.fldPartyName);
			this.panCtrls.Controls.Add(this.fldEmail);
			this.panCtrls.Controls.Add(this.fldPhone);
			this.panCtrls.Controls.Add(this.fldCP);
			this.panCtrls.Controls.Add(this.fldName);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(492, 535);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(500, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 472);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(500, 480);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// fldName
			// 
			this.fldName.AqIsTrimed = true;
			this.fldName.aqStrID = "t_loc";
			this.fldName.BackColor = System.Drawing.Color.Transparent;
			this.fldName.Error = "";
			this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldName.IsFieldRequired = true;
			this.fldName.LableAlignID = "1";
			this.fldName.Location = new System.Drawing.Point(9, 12);
			this.fldName.Margin = new Padding(1);
			this.fldName.MaxLength = 32767;
			this.fldName.Name = "fldName";
			this.fldName.Size = new System.Drawing.Size(262, 31);
			this.fldName.TabIndex = 1;
			// 
			// fldAddr1
			// 
			this.fldAddr1.AqIsTrimed = true;
			this.fldAddr1.aqStrID = "t_addr1";
			this.fldAddr1.BackColor = System.Drawing.Color.Transparent;
			this.fldAddr1.Error = "";
			this.fldAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldAddr1.LableAlignID = "1";
			this.fldAddr1.Location = new System.Drawing.Point(9, 171);
			this.fldAddr1.Margin = new Padding(1);
			this.fldAddr1.MaxLength = 32767;
			this.fldAddr1.Name = "fldAddr1";
			this.fldAddr1.Size = new System.Drawing.Size(480, 31);
			this.fldAddr1.TabIndex = 1;
			// 
			// fldAddr2
			// 
			this.fldAddr2.AqIsTrimed = true;
			this.fldAddr2.aqStrID = "t_addr2";
			this.fldAddr2.BackColor = System.Drawing.Color.Transparent;
			this.fldAddr2.Error = "";
			this.fldAddr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldAddr2.LableAlignID = "1";
			this.fldAddr2.Location = new System.Drawing.Point(9, 204);
			this.fldAddr2.Margin = new Padding(1);
			this.fldAddr2.MaxLength = 32767;
			this.fldAddr2.Name = "fldAddr2";
			this.fldAddr2.Size = new System.Drawing.Size(480, 31);
			this.fldAddr2.TabIndex = 1;
			// 
			// fldCity
			// 
			this.fldCity.AqIsTrimed = true;
			this.fldCity.aqStrID = "t_city";
			this.fldCity.BackColor = System.Drawing.Color.Transparent;
			this.fldCity.Error = "";
			this.fldCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldCity.LableAlignID = "1";
			this.fldCity.Location = new System.Drawing.Point(9, 237);
			this.fldCity.Margin = new Padding(1);
			this.fldCity.MaxLength = 32767;
			this.fldCity.Name = "fldCity";
			this.fldCity.Size = new System.Drawing.Size(281, 31);
			this.fldCity.TabIndex = 1;
			// 
			// fldStateOther
			// 
			this.fldStateOther.AqIsTrimed = true;
			this.fldStateOther.aqLabelPos = LabelPos.None;
			this.fldStateOther.aqStrID = "t_state";
			this.fldStateOther.BackColor = System.Drawing.Color.Transparent;
			this.fldStateOther.Error = "";
			this.fldStateOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldStateOther.LableAlignID = null;
			this.fldStateOther.Location = new System.Drawing.Point(303, 270);
			this.fldStateOther.Margin = new Padding(1);
			this.fldStateOther.MaxLength = 32767;
			this.fldStateOther.Name = "fldStateOther";
			this.fldStateOther.Size = new System.Drawing.Size(128, 31);
			this.fldStateOther.TabIndex = 1;
			// 
			// fldCountry
			// 
			this.fldCountry.AqIsTrimed = true;
			this.fldCountry.aqStrID = "t_country";
			this.fldCountry.BackColor = System.Drawing.Color.Transparent;
			this.fldCountry.Error = "";
			this.fldCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldCountry.LableAlignID = "1";
			this.fldCountry.Location = new System.Drawing.Point(9, 305);
			this.fldCountry.Margin = new Padding(1);
			this.fldCountry.MaxLength = 32767;
			this.fldCountry.Name = "fldCountry";
			this.fldCountry.Size = new System.Drawing.Size(281, 31);
			this.fldCountry.TabIndex = 1;
			// 
			// fldPin
			// 
			this.fldPin.AqIsTrimed = true;
			this.fldPin.aqStrID = "t_pin";
			this.fldPin.BackColor = System.Drawing.Color.Transparent;
			this.fldPin.Error = "";
			this.fldPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldPin.LableAlignID = "1";
			this.fldPin.Location = new System.Drawing.Point(9, 338);
			this.fldPin.Margin = new Padding(1);
			this.fldPin.MaxLength = 32767;
			this.fldPin.Name = "fldPin";
			this.fldPin.Size = new System.Drawing.Size(281, 31);
			this.fldPin.TabIndex = 1;
			// 
			// fldCusFld
			// 
			this.fldCusFld.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCusFld.Location = new System.Drawing.Point(5, 431);
			this.fldCusFld.Name = "fldCusFld";
			this.fldCusFld.Size = new System.Drawing.Size(481, 97);
			this.fldCusFld.TabIndex = 2;
			// 
			// fldState
			// 
			this.fldState.aqStrID = "t_state";
			this.fldState.BackColor = System.Drawing.Color.Transparent;
			this.fldState.DataSource = null;
			this.fldState.Error = "";
			this.fldState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldState.LableAlignID = "1";
			this.fldState.Location = new System.Drawing.Point(9, 270);
			this.fldState.Margin = new Padding(0);
			this.fldState.Name = "fldState";
			this.fldState.Size = new System.Drawing.Size(281, 33);
			this.fldState.TabIndex = 5;
			this.fldState.aqValueChanged += new ValueChanged(this.fldState_aqValueChanged);
			// 
			// chkIsDefault
			// 
			this.chkIsDefault.aqStrID = "t_def_addr";
			this.chkIsDefault.AutoSize = true;
			this.chkIsDefault.BackColor = System.Drawing.Color.Transparent;
			this.chkIsDefault.FlatStyle = FlatStyle.Flat;
			this.chkIsDefault.Location = new System.Drawing.Point(147, 373);
			this.chkIsDefault.Name = "chkIsDefault";
			this.chkIsDefault.Size = new System.Drawing.Size(124, 19);
			this.chkIsDefault.TabIndex = 6;
			this.chkIsDefault.Text = "Is Default Location";
			this.chkIsDefault.UseVisualStyleBackColor = false;
			// 
			// fldGSTN
			// 
			this.fldGSTN.AqIsTrimed = true;
			this.fldGSTN.aqStrID = "t_gstn_num";
			this.fldGSTN.BackColor = System.Drawing.Color.Transparent;
			this.fldGSTN.Error = "";
			this.fldGSTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldGSTN.LableAlignID = "1";
			this.fldGSTN.Location = new System.Drawing.Point(9, 396);
			this.fldGSTN.Margin = new Padding(1);
			this.fldGSTN.MaxLength = 32767;
			this.fldGSTN.Name = "fldGSTN";
			this.fldGSTN.Size = new System.Drawing.Size(281, 31);
			this.fldGSTN.TabIndex = 1;
			// 
			// fldPartyName
			// 
			this.fldPartyName.AqIsTrimed = true;
			this.fldPartyName.aqStrID = "t_name";
			this.fldPartyName.BackColor = System.Drawing.Color.Transparent;
			this.fldPartyName.Error = "";
			this.fldPartyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldPartyName.IsFieldRequired = true;
			this.fldPartyName.LableAlignID = "1";
			this.fldPartyName.Location = new System.Drawing.Point(12, 138);
			this.fldPartyName.Margin = new Padding(1);
			this.fldPartyName.MaxLength = 32767;
			this.fldPartyName.Name = "fldPartyName";
			this.fldPartyName.Size = new System.Drawing.Size(480, 31);
			this.fldPartyName.TabIndex = 1;
			// 
			// fldCP
			// 
			this.fldCP.AqIsTrimed = true;
			this.fldCP.aqStrID = "t_cp";
			this.fldCP.BackColor = System.Drawing.Color.Transparent;
			this.fldCP.Error = "";
			this.fldCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldCP.LableAlignID = "1";
			this.fldCP.Location = new System.Drawing.Point(9, 45);
			this.fldCP.Margin = new Padding(1);
			this.fldCP.MaxLength = 32767;
			this.fldCP.Name = "fldCP";
			this.fldCP.Size = new System.Drawing.Size(477, 31);
			this.fldCP.TabIndex = 1;
			// 
			// fldPhone
			// 
			this.fldPhone.AqIsTrimed = true;
			this.fldPhone.aqStrID = "t_phone";
			this.fldPhone.BackColor = System.Drawing.Color.Transparent;
			this.fldPhone.Error = "";
			this.fldPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldPhone.LableAlignID = "1";
			this.fldPhone.Location = new System.Drawing.Point(9, 78);
			this.fldPhone.Margin = new Padding(1);
			this.fldPhone.MaxLength = 32767;
			this.fldPhone.Name = "fldPhone";
			this.fldPhone.Size = new System.Drawing.Size(216, 31);
			this.fldPhone.TabIndex = 1;
			// 
			// fldEmail
			// 
			this.fldEmail.AqIsTrimed = true;
			this.fldEmail.aqStrID = "t_email";
			this.fldEmail.BackColor = System.Drawing.Color.Transparent;
			this.fldEmail.Error = "";
			this.fldEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.fldEmail.LableAlignID = null;
			this.fldEmail.Location = new System.Drawing.Point(239, 78);
			this.fldEmail.Margin = new Padding(1);
			this.fldEmail.MaxLength = 32767;
			this.fldEmail.Name = "fldEmail";
			this.fldEmail.Size = new System.Drawing.Size(247, 31);
			this.fldEmail.TabIndex = 1;
			// 
			// frmAddressInfo
			// 
			this.aqButtons = "b_ok|b_cancel";
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(587, 582);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "frmAddressInfo";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
