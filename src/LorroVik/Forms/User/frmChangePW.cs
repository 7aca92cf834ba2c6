/*
 * Takes a new password twice and returns it as the integer from Util.PasswordToInt. The stored
 * current password arrives as such an integer, and zero means none is set: Load then disables the
 * current-password field and ValidateValues skips checking it.
 */
using System;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.User
{
    public partial class frmChangePW : Engine.Forms.af
    {
        public int result_newPassword;
        private int oldPassword;

        public frmChangePW(int oldPassword)
        {
            InitializeComponent();
            this.oldPassword = oldPassword;

            // Overrides the designer's 32767-character limit for all three fields.
            fldOldPass.MaxLength = 25;
            fldNewPass1.MaxLength = 25;
            fldNewPass2.MaxLength = 25;
        }

        public override bool ValidateValues()
        {
            bool valid = true;

            // Compares integer forms, so the typed text is converted with the same
            // Util.PasswordToInt used for the stored value.
            if (oldPassword != 0 && oldPassword != Util.PasswordToInt(fldOldPass.Get()))
            {
                fldOldPass.Error = "Incorrect current password";
                valid = false;
            }

            // Runs even after a failed current-password check, so both errors can show at once.
            if (fldNewPass1.Get() != fldNewPass2.Get())
            {
                fldNewPass1.Error = "The two passwords are not same";
                fldNewPass2.Error = "The two passwords are not same";
                valid = false;
            }
            
            return valid;
        }

        public override void ReadData()
        {
            // Called after validation, so both new-password fields match.
            result_newPassword = Util.PasswordToInt(fldNewPass1.Get());
        }

        private void frmChangePW_Load(object sender, System.EventArgs e)
        {
            if(oldPassword == 0)
                fldOldPass.Enabled = false;
        }
    }
}
