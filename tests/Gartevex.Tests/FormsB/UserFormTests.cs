/*
 * Tests the change-password dialog by typing into its private fields through reflection and
 * calling ValidateValues. The current password is passed to the dialog as the integer that
 * Util.PasswordToInt gives, and 0 stands for a user without a password. A second test loads and
 * saves the options dialog and checks that a date display format offered by neither list survives.
 * That test changes the static Options value and puts it back in a finally block.
 */
using System.Reflection;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Forms.Cnf;
using Gartevex.LorroVik.Forms.User;
using Xunit;

namespace Gartevex.Tests.FormsB
{
    // Changing a password asks for the current one (when there is one) and the new one twice;
    // the options dialog saves with no date display format chosen.
    public class UserFormTests
    {
        /// <summary>
        /// Sets the text of the private AqString field that field names.
        /// </summary>
        static void Type(frmChangePW f, string field, string text)
        {
            ((AqString)typeof(frmChangePW).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Set(text);
        }

        /// <summary>
        /// Builds a dialog for the stored password value oldPw, fills the three fields and returns
        /// what ValidateValues decides; the dialog is disposed on return.
        /// </summary>
        static bool Validate(int oldPw, string old, string new1, string new2)
        {
            using (var f = new frmChangePW(oldPw))
            {
                Type(f, "fldOldPass", old);
                Type(f, "fldNewPass1", new1);
                Type(f, "fldNewPass2", new2);
                return f.ValidateValues();
            }
        }

        [Fact]
        public void NewPasswordNeedsTheCurrentOneAndTwoMatchingEntries()
        {
            // The stored password is passed as the int that PasswordToInt gives for "secret".
            int current = Util.PasswordToInt("secret");
            Assert.True(Validate(current, "secret", "n3w", "n3w"));
            // A wrong current password fails even though the two new entries match.
            Assert.False(Validate(current, "wrong", "n3w", "n3w"));
            // The new entries differ only in the case of one letter, and that alone fails
            // validation.
            Assert.False(Validate(current, "secret", "n3w", "n3W"));
            // A user without a password is not asked for the current one.
            Assert.True(Validate(0, "", "n3w", "n3w"));
        }

        [Fact]
        public void OptionsSaveKeepsADateFormatThatNeitherListOffers()
        {
            // Start runs without opening a company; only Options is used.
            TestEngine.Start();
            // Options is static, so its value is kept here and put back in the finally block for
            // the tests that follow.
            string saved = Options.dateDispForamt;
            Options.dateDispForamt = "yyyy-MM-dd";
            try
            {
                using (frmOptions f = new frmOptions())
                {
                    // SetValues loads the options into the dialog, then ReadData writes them back;
                    // the format must come out unchanged.
                    typeof(frmOptions).GetMethod("SetValues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                    f.ReadData();
                }
                Assert.Equal("yyyy-MM-dd", Options.dateDispForamt);
            }
            finally
            {
                Options.dateDispForamt = saved;
            }
        }
    }
}
