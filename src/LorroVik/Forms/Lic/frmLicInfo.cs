/*
 * Shows the licence status screen: either a Lite-mode notice or a professional-licence panel with
 * user ID, user count, dates, a status message and actions. UpdateScreen rebuilds the whole view
 * from GartevexLicence and Config, so Load, Validate and Drop call into GartevexLicence and then
 * redraw.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Forms.Lic
{
	public partial class frmLicInfo : Gartevex.LorroVik.Engine.Forms.af
	{
		public frmLicInfo() {
			this.InitializeComponent();
			// Keeps the form's margin around panCtrls while fitting panAqProf in its place; e.g.
			// if the form is 8 pixels wider than panCtrls and panAqProf is 570 wide, the form
			// becomes 578 wide.
			this.Width = this.panAqProf.Width + this.Width - this.panCtrls.Width;
			this.Height = this.panAqProf.Height + this.Height - this.panCtrls.Height;
		}

		private void UpdateScreen() {
			string msgId = "@";
			// Panels, colours and contact labels are reset first because this method runs again
			// after Validate and Drop and must not keep the previous state's settings.
			this.panAqProf.Visible = false;
			this.panAqLite.Visible = false;
			this.panDropUserID.Visible = false;
			this.panSurrender.Visible = false;
            this.panAqProf.Dock = DockStyle.Fill;
            this.panAqLite.Dock = DockStyle.Fill;
            this.panDropUserID.Dock = DockStyle.Fill;
            this.panSurrender.Dock = DockStyle.Fill;
			// Setting Checked raises CheckedChanged when the value differs, which writes the
			// config through chkAutoValidate_CheckedChanged.
			this.chkAutoValidate.Checked = Config.AutoValidate;
			this.lblContactInfo1.Visible = false;
			this.lblContactInfo2.Visible = false;
			this.lblExpDate.ForeColor = System.Drawing.Color.Black;
			this.lblNextValidation.ForeColor = System.Drawing.Color.Black;

			// A UserId of -1 shows only the Lite panel and returns before lblMsg is filled or
			// resized.
			if(GartevexLicence.info.UserId == -1) {
				this.panAqLite.Visible = true;
				return;
			}
			else {
				this.panAqProf.Visible = true;
				msgId = "msg_lic_ok";
				this.lblMsg.ForeColor = System.Drawing.Color.Green;
				this.lblUserId.Text = GartevexLicence.info.UserId.ToString();
				// NumUsers 1 gives "1 User", 3 gives "3 Users".
				this.lblNumUsers.Text = GartevexLicence.info.NumUsers.ToString() + " User" + (GartevexLicence.info.NumUsers == 1 ? "" : "s");

				// A never-validated licence hides both dates and offers only the drop panel.
				if(GartevexLicence.state == LicenseState.prof_nevervalidated) {
					this.lblExpDate.Visible = false;
					this.lblNextValidation.Visible = false;
					this.panDropUserID.Visible = true;
					msgId = "msg_lic_neverval";
					this.lblMsg.ForeColor = System.Drawing.Color.Red;
				}
				else {
					this.lblExpDate.Visible = true;
					this.lblExpDate.Text = GartevexLicence.info.GetExpairyDate();
					this.lblNextValidation.Visible = true;
					this.lblNextValidation.Text = GartevexLicence.info.GetValidationDate();

					// Exactly one of the two panels shows: surrender for the prof type, drop for
					// any other.
					this.panSurrender.Visible = GartevexLicence.GetLicenceType() == AqLicType.prof;
					this.panDropUserID.Visible = GartevexLicence.GetLicenceType() != AqLicType.prof;

					// States not listed keep msg_lic_ok in green.
					switch(GartevexLicence.state) {
						case LicenseState.prof_validation_warning:
							msgId = "msg_lic_val_warn";
							this.lblNextValidation.ForeColor = System.Drawing.Color.Red;
							this.lblMsg.ForeColor = System.Drawing.Color.DarkOrange;
							break;
						case LicenseState.prof_expairy_warning:
							msgId = "msg_lic_exp_warn";
							this.lblExpDate.ForeColor = System.Drawing.Color.Red;
							this.lblMsg.ForeColor = System.Drawing.Color.DarkOrange;
							this.lblContactInfo1.Visible = true;
							this.lblContactInfo2.Visible = true;
							break;
						case LicenseState.prof_validation_overdue:
							this.lblNextValidation.ForeColor = System.Drawing.Color.Red;
							msgId = "msg_lic_val_overdue";
							this.lblMsg.ForeColor = System.Drawing.Color.Red;
							break;
						case LicenseState.prof_expaired:
							msgId = "msg_lic_exp";
							this.lblExpDate.ForeColor = System.Drawing.Color.Red;
							this.lblMsg.ForeColor = System.Drawing.Color.Red;
							this.lblContactInfo1.Visible = true;
							this.lblContactInfo2.Visible = true;
							break;
					}
				}
			}

			// lblMsg ends 3 pixels above the contact lines when shown, otherwise covers their
			// space; with designer positions that is 186 - 42 - 3 = 141 or 232 - 42 - 3 = 187
			// pixels high.
			this.lblMsg.Text = StrTable.GetString(msgId);
			if(this.lblContactInfo1.Visible)
				this.lblMsg.Height = this.lblContactInfo1.Top - this.lblMsg.Top - 3;
			else
				this.lblMsg.Height = this.lblContactInfo2.Bottom - this.lblMsg.Top - 3;
		}

		private void frmLicInfo_Load(object sender, EventArgs e) {
			// HeartBeat runs before the first draw, so the screen shows the state after that call.
			GartevexLicence.HeartBeat();
			this.UpdateScreen();
		}

		private void cmdSurrender_Click(object sender, EventArgs e) {
			Forms.Lic.frmSurrender frm = new Forms.Lic.frmSurrender();
			// This form closes after the dialog whatever its outcome.
			frm.ShowDialog();
			this.Close();
		}

		private void cmdDrop_Click(object sender, EventArgs e) {
			GartevexLicence.DropUserId();
			this.UpdateScreen();
		}

		private void cmdValidate_Click(object sender, EventArgs e) {
			GartevexLicence.TryValidate();
			this.UpdateScreen();
		}

		private void chkAutoValidate_CheckedChanged(object sender, EventArgs e) {
			Config.AutoValidate = this.chkAutoValidate.Checked;
			Config.WriteConfig(false);
		}

		private void lblNextValidation_Click(object sender, EventArgs e) {

		}
	}
}
