/*
 * Checks a typed access code against the one GartevexLicence gives for the current user; on a
 * match the licence is surrendered and the form closes, otherwise an error shows and focus returns
 * to the field.
 */
using System;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls;

using GARTEVEX.Core.Common;
using LorroVikEngine=Gartevex.LorroVik.Engine;

namespace Gartevex.LorroVik.Forms.Lic
{
	public partial class frmSurrender : af
	{
		public frmSurrender()
		{
			InitializeComponent();
 			
			hlpHTML.AutoScroll = false;
			hlpHTML.AdjustHeight();

			fldAccessCode.MaxLength = 8;
		}
		
		void cmdSurrender_Click(object sender, EventArgs e)
		{
			bool ok = true;
			string AccessCode = fldAccessCode.Get();
			// Upper-casing makes the entry case-insensitive, so "ab12cd34" is compared as
			// "AB12CD34".
			AccessCode = AccessCode.ToUpper();

			if (AccessCode.Length != 8)
			{
				ok = false;
			}

			if (ok && GartevexLicence.GetAccessCode(GartevexLicence.info.UserId) != AccessCode)
			{
				ok = false;
			}

			if (! ok)
			{
				MsgBox.Show("e_bad_acccode");
				fldAccessCode.Focus();
				return;
			}
			
			GartevexLicence.SurrenderLicense();
			this.Close();
		    
		}
	}
}
