using System;
using System.Globalization;

using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Other
{
    /// <summary>
    /// A calculator: the user types an arithmetic expression (numbers, + - * /, brackets) and the
    /// answer is shown as it is typed. Opened from an amount or quantity field when an operator key
    /// is pressed, it starts with that field's value and the operator; on OK the answer is in
    /// result_answer.
    /// </summary>
    public partial class frmCalc : af
    {
        public decimal result_answer;

        public frmCalc()
        {
            InitializeComponent();
        }

        public frmCalc(char op, decimal val)
            : this()
        {
            txtExpr.Text = val.ToString(CultureInfo.InvariantCulture) + " " + op + " ";
        }

        private void frmCalc_Shown(object sender, EventArgs e)
        {
            txtExpr.Focus();
            txtExpr.Select(txtExpr.Text.Length, 0);
        }

        private void txtExpr_TextChanged(object sender, EventArgs e)
        {
            decimal answer;
            lblAnswer.Text = TryEvaluate(txtExpr.Text, out answer) ? "= " + answer.ToString(CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// Return accepts at once rather than moving to the next control.
        /// </summary>
        protected override bool ProcessReturnKey()
        {
            AcceptDialog();
            return true;
        }

        public override bool ValidateValues()
        {
            if (!TryEvaluate(txtExpr.Text, out result_answer))
            {
                lblAnswer.Text = "Invalid expression";
                txtExpr.Focus();
                return false;
            }
            return true;
        }

        #region expression
        /// <summary>
        /// Evaluates numbers joined by + - * / with the usual precedence, unary signs and brackets.
        /// False on anything else, on an empty text and on a division by zero.
        /// </summary>
        public static bool TryEvaluate(string text, out decimal result)
        {
            result = 0;
            if (text == null)
                return false;
            int pos = 0;
            try
            {
                decimal v;
                if (!Expr(text, ref pos, out v))
                    return false;
                SkipSpaces(text, ref pos);
                if (pos != text.Length)
                    return false;
                result = v;
                return true;
            }
            catch (DivideByZeroException) { return false; }
            catch (OverflowException) { return false; }
        }

        private static void SkipSpaces(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
                pos++;
        }

        private static bool Expr(string s, ref int pos, out decimal v)
        {
            if (!Term(s, ref pos, out v))
                return false;
            for (;;)
            {
                SkipSpaces(s, ref pos);
                if (pos >= s.Length || (s[pos] != '+' && s[pos] != '-'))
                    return true;
                char op = s[pos++];
                decimal r;
                if (!Term(s, ref pos, out r))
                    return false;
                v = op == '+' ? v + r : v - r;
            }
        }

        private static bool Term(string s, ref int pos, out decimal v)
        {
            if (!Factor(s, ref pos, out v))
                return false;
            for (;;)
            {
                SkipSpaces(s, ref pos);
                if (pos >= s.Length || (s[pos] != '*' && s[pos] != '/'))
                    return true;
                char op = s[pos++];
                decimal r;
                if (!Factor(s, ref pos, out r))
                    return false;
                v = op == '*' ? v * r : v / r;
            }
        }

        private static bool Factor(string s, ref int pos, out decimal v)
        {
            v = 0;
            SkipSpaces(s, ref pos);
            if (pos >= s.Length)
                return false;
            if (s[pos] == '-' || s[pos] == '+')
            {
                char sign = s[pos++];
                if (!Factor(s, ref pos, out v))
                    return false;
                if (sign == '-')
                    v = -v;
                return true;
            }
            if (s[pos] == '(')
            {
                pos++;
                if (!Expr(s, ref pos, out v))
                    return false;
                SkipSpaces(s, ref pos);
                if (pos >= s.Length || s[pos] != ')')
                    return false;
                pos++;
                return true;
            }
            int start = pos;
            while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.'))
                pos++;
            return pos > start && decimal.TryParse(s.Substring(start, pos - start), NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture, out v);
        }
        #endregion
    }
}
