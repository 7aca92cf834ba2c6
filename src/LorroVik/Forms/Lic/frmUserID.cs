/*
 * Accepts the dialog only when the user ID parses as an integer and the upper-cased
 * eight-character access code equals GartevexLicence.GetAccessCode for that ID; both values are
 * left in the public fields.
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
	public partial class frmUserID : af
	{
		public int UserId;
		public string AccessCode;
		
		public frmUserID()
		{
			InitializeComponent();
			fldUserId.MaxLength = 6;
			fldAccessCode.MaxLength = 8;
		}
		
		public override bool CanAcceptData()
		{
			bool ok = true;
			
			// On a failed parse TryParse sets UserId to 0, but ok is then false, so the
			// access-code lookup is skipped.
			if (! int.TryParse(fldUserId.Get(), out UserId))
			{
				ok = false;
			}

			AccessCode = fldAccessCode.Get();
			AccessCode = AccessCode.ToUpper();
			
			if (AccessCode.Length != 8)
			{
				ok = false;
			}
			
			if (ok && GartevexLicence.GetAccessCode(UserId) != AccessCode)
			{
				ok = false;
			}
			
			if (!ok)
			{
				MsgBox.Show("e_uid_mismatch");
				return false;
			}

			return base.CanAcceptData();
		}
	}
}
