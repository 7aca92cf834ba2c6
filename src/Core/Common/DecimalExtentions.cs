/*
 * Extension methods on decimal that truncate, compare, round, format and spell out money and
 * quantity values. Most formatters pick a custom .NET format string from a two-row table. The row
 * is Options.amtFormat: 0 groups digits lakh/crore style and 1 groups by thousands. The column is
 * the decimal count, taken from OLHelper.Company.info.currencyDigits for amounts or from a dp
 * argument for quantities. Signs are taken off before formatting and shown again as a "-" or "(-)
 * " prefix or a Dr/Cr suffix, depending on the method. The currency-digit overloads need that
 * company value set and within 0 to 4, because it indexes five-entry arrays.
 */
using System;

namespace GARTEVEX.Core.Common
{
    public static class DecimalExtentions
    {
        /// <summary>
        /// Plain patterns with no grouping, indexed by decimal count 0 to 4; used by amtEdStr and
        /// qtyEdStr, and so by ValueDP.
        /// </summary>
        static string[] editPic = { "0", "0.0", "0.00", "0.000", "0.0000" };
        /// <summary>
        /// Powers of ten by decimal count, used to scale a value so that whole-number Floor or
        /// Ceiling can cut it to dp places.
        /// </summary>
        static decimal[] pow = { 1M, 10M, 100M, 1000M, 10000M };
        /// <summary>
        /// The smallest step for each decimal count, used as RoundAmt's default unit; with 2
        /// currency digits the unit is 0.01.
        /// </summary>
        static decimal[] listcount = { 1M, 0.1M, 0.01M, 0.001M, 0.0001M };
        /// <summary>
        /// Zero as shown by the parameterless sAmt, which labels zero as a debit.
        /// </summary>
        static string[] signedZero = { "0 Dr", "0.0 Dr", "0.00 Dr", "0.000 Dr", "0.0000 Dr" };
        /// <summary>
        /// Zero text returned by the formatters before any pattern is applied.
        /// </summary>
        static string[] usignedZero = { "0", "0.0", "0.00", "0.000", "0.0000" };

        /// <summary>
        /// Row 0 groups as 12,34,567 and row 1 as 1,234,567, and each column adds a decimal. The
        /// commas are backslash-escaped so .NET emits them as literal text instead of treating them
        /// as group or scaling specifiers. Literals ahead of unused '#' places are emitted too,
        /// which is why every caller strips leading commas.
        /// </summary>
        static string[][] amtPic = 
        {
            new string[] {"#\\,##\\,##\\,##\\,##\\,##0","#\\,##\\,##\\,##\\,##\\,##0.0","#\\,##\\,##\\,##\\,##\\,##0.00","#\\,##\\,##\\,##\\,##\\,##0.000","#\\,##\\,##\\,##\\,##\\,##0.0000"},
            new string[] {"###\\,###\\,###\\,##0",			"###\\,###\\,###\\,##0.0",		"###\\,###\\,###\\,##0.00",		"###\\,###\\,###\\,##0.000",		"###\\,###\\,###\\,##0.0000"}
        };
        /// <summary>
        /// Same digit layout with no separators; the two rows are identical, so amtFormat does not
        /// change the output and nothing needs stripping.
        /// </summary>
        static string[][] amtPicNoComma = 
        {
            new string[] {"###########0", "###########0.0", "###########0.00", "###########0.000", "###########0.0000"},
            new string[] {"###########0", "###########0.0", "###########0.00", "###########0.000", "###########0.0000"}
        };
        /// <summary>
        /// Debit-suffixed ungrouped patterns, used by sAmt when putCommas is false and the value is
        /// positive.
        /// </summary>
        static string[][] amtPicDrNoComma = 
        {
            new string[] {"###########0 Dr", "###########0.0 Dr", "###########0.00 Dr", "###########0.000 Dr", "###########0.0000 Dr"},
            new string[] {"###########0 Dr", "###########0.0 Dr", "###########0.00 Dr", "###########0.000 Dr", "###########0.0000 Dr"}
        };
        /// <summary>
        /// Credit-suffixed ungrouped patterns, applied to the magnitude of a negative value by sAmt
        /// when putCommas is false.
        /// </summary>
        static string[][] amtPicCrNoComma = 
        {
            new string[] {"###########0 Cr", "###########0.0 Cr", "###########0.00 Cr", "###########0.000 Cr", "###########0.0000 Cr"},
            new string[] {"###########0 Cr", "###########0.0 Cr", "###########0.00 Cr", "###########0.000 Cr", "###########0.0000 Cr"}
        };
        /// <summary>
        /// Grouped patterns with a " Dr" suffix, used for positive values in the Dr/Cr style.
        /// </summary>
        static string[][] amtPicDr = 
        {
            new string[] {"#\\,##\\,##\\,##\\,##\\,##0 Dr", "#\\,##\\,##\\,##\\,##\\,##0.0 Dr", "#\\,##\\,##\\,##\\,##\\,##0.00 Dr", "#\\,##\\,##\\,##\\,##\\,##0.000 Dr", "#\\,##\\,##\\,##\\,##\\,##0.0000 Dr"},
            new string[] {"###\\,###\\,###\\,##0 Dr",			"###\\,###\\,###\\,##0.0 Dr",		"###\\,###\\,###\\,##0.00 Dr",		"###\\,###\\,###\\,##0.000 Dr",		"###\\,###\\,###\\,##0.0000 Dr"}
        };
        /// <summary>
        /// Grouped patterns with a " Cr" suffix, applied to the magnitude of negative values.
        /// </summary>
        static string[][] amtPicCr = 
        {
            new string[] {"#\\,##\\,##\\,##\\,##\\,##0 Cr", "#\\,##\\,##\\,##\\,##\\,##0.0 Cr", "#\\,##\\,##\\,##\\,##\\,##0.00 Cr", "#\\,##\\,##\\,##\\,##\\,##0.000 Cr", "#\\,##\\,##\\,##\\,##\\,##0.0000 Cr"},
            new string[] {"###\\,###\\,###\\,##0 Cr",			"###\\,###\\,###\\,##0.0 Cr",		"###\\,###\\,###\\,##0.00 Cr",		"###\\,###\\,###\\,##0.000 Cr",		"###\\,###\\,###\\,##0.0000 Cr"}
        };
        /// <summary>
        /// Grouped quantity patterns, read only by sQty(amt, dp).
        /// </summary>
        static string[][] qtyPic = 
        {
            new string[] {"#\\,##\\,##\\,##\\,##\\,##0", "#\\,##\\,##\\,##\\,##\\,##0.0", "#\\,##\\,##\\,##\\,##\\,##0.00", "#\\,##\\,##\\,##\\,##\\,##0.000", "#\\,##\\,##\\,##\\,##\\,##0.0000"},
            new string[] {"###\\,###\\,###\\,##0",			"###\\,###\\,###\\,##0.0",		"###\\,###\\,###\\,##0.00",		"###\\,###\\,###\\,##0.000",		"###\\,###\\,###\\,##0.0000"}
        };


        /// <summary>
        /// Cuts amt to dp decimals toward zero without rounding: it scales by 10^dp, applies
        /// Ceiling for negatives or Floor otherwise, then scales back. For dp 2, 12.3456 scales to
        /// 1234.56, floors to 1234 and returns 12.34; -12.3456 ceils to -1234 and returns -12.34.
        /// dp must be 0 to 4 to index pow.
        /// </summary>
        public static decimal trim(this decimal amt, int dp)
        {
            // Ceiling for negatives keeps both signs moving toward zero; Floor on -1234.56 would
            // give -1235 and so -12.35.
            if (amt < decimal.Zero)
            {
                amt *= pow[dp];
                amt = Math.Ceiling(amt);
                amt /= pow[dp];
            }
            else
            {
                amt *= pow[dp];
                amt = Math.Floor(amt);
                amt /= pow[dp];
            }
            return amt;
        }

        /// <summary>
        /// Exact decimal equality with the built-in operator; the five comparers below follow the
        /// same pattern with their own operator.
        /// </summary>
        public static bool eq(this decimal a, decimal b, int dp)
        {
            return a == b;
        }
        public static bool ne(this decimal a, decimal b, int dp)
        {
            return a != b;
        }
        public static bool le(this decimal a, decimal b, int dp)
        {
            return a <= b;
        }
        public static bool ge(this decimal a, decimal b, int dp)
        {
            return a >= b;
        }
        public static bool lt(this decimal a, decimal b, int dp)
        {
            return a < b;
        }
        public static bool gt(this decimal a, decimal b, int dp)
        {
            return a > b;
        }
        /// <summary>
        /// True only when one value is strictly negative and the other strictly positive; a zero on
        /// either side gives false.
        /// </summary>
        public static bool OppSigns(this decimal a, decimal b, int dp)
        {
            return ((a < decimal.Zero && b > decimal.Zero) || (a > decimal.Zero && b < decimal.Zero));
        }

        /// <summary>
        /// Truncates to the company's currency digits; with 2 digits 9.999 becomes 9.99.
        /// </summary>
        public static decimal trim(this decimal amt)
        {
            return amt.trim(OLHelper.Company.info.currencyDigits);
        }
        /// <summary>
        /// Counts meaningful decimals up to four. The magnitude is written with exactly four
        /// decimals, the text after the point is kept, and its trailing zeros are removed. For 1.23
        /// the text is "1.2300", the tail "2300" trims to "23", and the result is 2; whole numbers
        /// give 0. Digits past the fourth are rounded by the format first.
        /// </summary>
        public static int ValueDP(this decimal a)
        {
            string ddd = qtyEdStr(a.abs(), 4);
            if (ddd.IndexOf('.') == -1) return 0;
            ddd = ddd.Substring(ddd.IndexOf('.') + 1);
            ddd = ddd.TrimEnd(new char[] { '0' });
            return ddd.Length;
        }
        /// <summary>
        /// This overload and the five after it forward to the dp versions with the company's
        /// currency digits.
        /// </summary>
        public static bool eq(this decimal a, decimal b)
        {
            return eq(a, b, OLHelper.Company.info.currencyDigits);
        }
        public static bool ne(this decimal a, decimal b)
        {
            return ne(a, b, OLHelper.Company.info.currencyDigits);
        }
        public static bool le(this decimal a, decimal b)
        {
            return le(a, b, OLHelper.Company.info.currencyDigits);
        }
        public static bool ge(this decimal a, decimal b)
        {
            return ge(a, b, OLHelper.Company.info.currencyDigits);
        }
        public static bool lt(this decimal a, decimal b)
        {
            return lt(a, b, OLHelper.Company.info.currencyDigits);
        }
        public static bool gt(this decimal a, decimal b)
        {
            return gt(a, b, OLHelper.Company.info.currencyDigits);
        }
        /// <summary>
        /// Same strict opposite-sign test as the three-argument OppSigns, written through gt and
        /// lt.
        /// </summary>
        public static bool OppSigns(this decimal a, decimal b)
        {
            return (gt(a, decimal.Zero) && lt(b, decimal.Zero) || lt(a, decimal.Zero) && gt(b, decimal.Zero));
        }
        /// <summary>
        /// Negates values below zero so the result is never negative; zero and positives pass
        /// through.
        /// </summary>
        public static decimal abs(this decimal a)
        {
            if (lt(a, decimal.Zero, 4))
                return decimal.Zero - a;
            else
                return a;
        }
        /// <summary>
        /// printType 1 returns a "-"-prefixed value via uAmt. printType 2 negates first, so the
        /// sign shown is reversed. Any other printType writes the magnitude with " Cr" for
        /// negatives and " Dr" otherwise. Zero is handled first, giving empty text when zeroAsBlank
        /// is set or the unsigned zero otherwise, with no Dr label, unlike the parameterless sAmt.
        /// </summary>
        public static string sAmt(this decimal amt, int printType, bool putCommas = true, bool zeroAsBlank = false)
        {
            if (amt.eq(decimal.Zero))
            {
                if (zeroAsBlank)
                    return "";
                else
                    return usignedZero[OLHelper.Company.info.currencyDigits];
            }


            if (printType == 1)
                return amt.uAmt(putCommas, zeroAsBlank);
            else if (printType == 2)
                return (decimal.Zero - amt).uAmt(putCommas, zeroAsBlank);
            else
            {
                string res;
                if (amt.lt(decimal.Zero))
                {
                    if (putCommas)
                        res = (decimal.Zero - amt).ToString(amtPicCr[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
                    else
                        res = (decimal.Zero - amt).ToString(amtPicCrNoComma[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
                }
                else
                {
                    if (putCommas)
                        res = amt.ToString(amtPicDr[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
                    else
                        res = amt.ToString(amtPicDrNoComma[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
                }
                // Only grouped patterns contain literal commas, so only they need the strip. For
                // 1234567.5 in row 0 with 2 digits the format yields ",,,12,34,567.50", which is
                // trimmed to "12,34,567.50".
                if (putCommas)
                {
                    int i;
                    for (i = 0; i < res.Length && res[i] == ','; i++) ;
                    res = res.Substring(i);
                }
                return res;
            }
        }
        /// <summary>
        /// Always-grouped Dr/Cr style with no options; zero becomes e.g. "0.00 Dr" for 2 currency
        /// digits.
        /// </summary>
        public static string sAmt(this decimal amt)
        {
            if (amt.eq(decimal.Zero))
                return signedZero[OLHelper.Company.info.currencyDigits];
            string res;

            if (amt.lt(decimal.Zero))
                res = (decimal.Zero - amt).ToString(amtPicCr[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
            else
                res = (amt.ToString(amtPicDr[Options.amtFormat][OLHelper.Company.info.currencyDigits]));
            int i;
            for (i = 0; i < res.Length && res[i] == ','; i++) ;
            res = res.Substring(i);
            return res;
        }

        /// <summary>
        /// The magnitude comes from aAmt and a bare "-" is prepended when the value is below zero,
        /// so -1500 in row 1 with 2 digits gives "-1,500.00".
        /// </summary>
        public static string uAmt(this decimal amt, bool putCommas, bool zeroAsBlank) //unsigned amount
        {
            if (amt.eq(decimal.Zero))
            {
                if (zeroAsBlank)
                    return "";
                else
                    return usignedZero[OLHelper.Company.info.currencyDigits];
            }

            string res;
            bool sign = false;
            if (amt.lt(decimal.Zero))
            {
                sign = true;
            }

            res = amt.aAmt(putCommas, zeroAsBlank);

            if (sign)
                res = "-" + res;

            return res;
        }
        /// <summary>
        /// Always grouped, and marks negatives with "(-) " instead, so -1500 gives "(-) 1,500.00".
        /// </summary>
        public static string uAmt(this decimal amt) //unsigned amount
        {
            if (amt.eq(decimal.Zero))
                return usignedZero[OLHelper.Company.info.currencyDigits];

            string res;
            int i;
            bool sign = false;
            if (amt.lt(decimal.Zero))
            {
                sign = true;
                res = (decimal.Zero - amt).ToString(amtPic[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
            }
            else
                res = amt.ToString(amtPic[Options.amtFormat][OLHelper.Company.info.currencyDigits]);

            for (i = 0; i < res.Length && res[i] == ','; i++) ;
            res = res.Substring(i);

            if (sign)
                res = "(-) " + res;

            return res;
        }
        /// <summary>
        /// Magnitude only, always grouped: 1500 and -1500 print alike.
        /// </summary>
        public static string aAmt(this decimal amt)
        {
            if (amt.eq(decimal.Zero))
                return usignedZero[OLHelper.Company.info.currencyDigits];

            string res;

            if (amt < decimal.Zero)
                res = (decimal.Zero - amt).ToString(amtPic[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
            else
                res = amt.ToString(amtPic[Options.amtFormat][OLHelper.Company.info.currencyDigits]);

            int i;
            for (i = 0; i < res.Length && res[i] == ','; i++) ;
            res = res.Substring(i);

            return res;
        }
        /// <summary>
        /// Magnitude with optional grouping and optional blank zero; zero is caught by eq before
        /// any pattern is used.
        /// </summary>
        public static string aAmt(this decimal amt, bool putCommas, bool zeroAsBlank)
        {
            if (amt.eq(decimal.Zero))
            {
                if (zeroAsBlank)
                    return "";
                else
                    return usignedZero[OLHelper.Company.info.currencyDigits];
            }

            string res;

            if (amt < decimal.Zero)
            {
                if (putCommas)
                    res = (decimal.Zero - amt).ToString(amtPic[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
                else
                    res = (decimal.Zero - amt).ToString(amtPicNoComma[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
            }
            else
            {
                if (putCommas)
                    res = amt.ToString(amtPic[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
                else
                    res = amt.ToString(amtPicNoComma[Options.amtFormat][OLHelper.Company.info.currencyDigits]);
            }

            if (putCommas)
            {
                int i;
                for (i = 0; i < res.Length && res[i] == ','; i++) ;
                res = res.Substring(i);
            }
            return res;
        }
        /// <summary>
        /// Quantity counterpart of aAmt that takes its decimal count from dp, which must be 0 to 4,
        /// rather than from the company setting.
        /// </summary>
        public static string aQty(this decimal amt, int dp, bool putCommas, bool zeroAsBlank)
        {
            if (amt.eq(decimal.Zero))
            {
                if (zeroAsBlank)
                    return "";
                else
                    return usignedZero[dp];
            }

            string res;

            if (amt < decimal.Zero)
            {
                if (putCommas)
                    res = (decimal.Zero - amt).ToString(amtPic[Options.amtFormat][dp]);
                else
                    res = (decimal.Zero - amt).ToString(amtPicNoComma[Options.amtFormat][dp]);
            }
            else
            {
                if (putCommas)
                    res = amt.ToString(amtPic[Options.amtFormat][dp]);
                else
                    res = amt.ToString(amtPicNoComma[Options.amtFormat][dp]);
            }
            if (putCommas)
            {
                int i;
                for (i = 0; i < res.Length && res[i] == ','; i++) ;
                res = res.Substring(i);
            }
            return res;
        }
        /// <summary>
        /// Grouped magnitude at dp decimals, with the unsigned zero for zero.
        /// </summary>
        public static string aQty(this decimal amt, int dp)
        {
            if (amt.eq(decimal.Zero))
                return usignedZero[dp];

            string res;

            if (amt < decimal.Zero)
                res = (decimal.Zero - amt).ToString(amtPic[Options.amtFormat][dp]);
            else
                res = amt.ToString(amtPic[Options.amtFormat][dp]);

            int i;
            for (i = 0; i < res.Length && res[i] == ','; i++) ;
            res = res.Substring(i);

            return res;
        }
        /// <summary>
        /// printType 1 and 2 delegate to uQty with its "-" prefix, 2 after negating. Other values
        /// prefix "(-) " to the magnitude from aQty. Zero goes through aQty, so zeroAsBlank still
        /// yields empty text; zero is never prefixed because the sign test is strictly below zero.
        /// </summary>
        public static string sQty(this decimal amt, int dp, int printType, bool putCommas = true, bool zeroAsBlank = false)
        {
            if (printType == 1)
                return amt.uQty(dp, putCommas, zeroAsBlank);
            else if (printType == 2)
                return (decimal.Zero - amt).uQty(dp, putCommas, zeroAsBlank);
            else
            {
                string res;
                bool sign = false;
                if (amt < decimal.Zero)
                {
                    sign = true;
                }

                res = amt.aQty(dp, putCommas, zeroAsBlank);

                if (sign)
                    res = "(-) " + res;

                return res;
            }
        }
        /// <summary>
        /// Uses qtyPic and has no early zero branch: zero is formatted by the pattern itself, and
        /// the leading-comma strip leaves "0.00" for dp 2.
        /// </summary>
        public static string sQty(this decimal amt, int dp)
        {
            string res;
            int i;
            bool sign = false;
            if (amt < decimal.Zero)
            {
                sign = true;
                res = (decimal.Zero - amt).ToString(qtyPic[Options.amtFormat][dp]);
            }
            else
                res = amt.ToString(qtyPic[Options.amtFormat][dp]);

            for (i = 0; i < res.Length && res[i] == ','; i++) ;
            res = res.Substring(i);

            if (sign)
                res = "(-) " + res;

            return res;

        }
        /// <summary>
        /// Quantities default to four decimals.
        /// </summary>
        public static string sQty(this decimal amt)
        {
            return amt.sQty(4);
        }
        /// <summary>
        /// Grouped quantity that marks negatives with "(-) ", unlike the four-argument overload,
        /// which uses a bare "-".
        /// </summary>
        public static string uQty(this decimal amt, int dp) //unsigned Qty
        {
            if (amt.eq(decimal.Zero))
                return usignedZero[dp];
            string res;
            int i;
            bool sign = false;
            if (amt.lt(decimal.Zero))
            {
                sign = true;
                res = (decimal.Zero - amt).ToString(amtPic[Options.amtFormat][dp]);
            }
            else
                res = amt.ToString(amtPic[Options.amtFormat][dp]);
            for (i = 0; i < res.Length && res[i] == ','; i++) ;
            res = res.Substring(i);

            if (sign)
                res = "(-) " + res;

            return res;
        }
        /// <summary>
        /// Magnitude from aQty at dp decimals, with "-" prepended for values below zero.
        /// </summary>
        public static string uQty(this decimal amt, int dp, bool putCommas, bool zeroAsBlank) //unsigned Qty
        {
            if (amt.eq(decimal.Zero))
            {
                if (zeroAsBlank)
                    return "";
                else
                    return usignedZero[dp];
            }
            string res;
            bool sign = false;
            if (amt.lt(decimal.Zero))
            {
                sign = true;
            }
            res = amt.aQty(dp, putCommas, zeroAsBlank);
            if (sign)
                res = "-" + res;
            return res;
        }
        public static string uQty(this decimal amt)
        {
            return amt.uQty(4);
        }


        public static string aQty(this decimal amt)
        {
            return amt.aQty(4);
        }

        /// <summary>
        /// Rates print with only the decimals they need.
        /// </summary>
        public static string aRate(this decimal amt)
        {
            return amt.ToStrTrim();
        }
        /// <summary>
        /// Formats via uQty(4), then removes trailing zeros and finally a lone point. 100 gives
        /// "100.0000", which trims to "100." and then "100". The loop stops at the point, so zeros
        /// in the integer part survive. Negatives keep the "(-) " prefix, and digits past the
        /// fourth decimal are rounded by the format.
        /// </summary>
        public static string ToStrTrim(this decimal amt)
        {
            if (amt == decimal.Zero)
                return "0";
            string res;
            res = amt.uQty(4);
            while (res != "" && res[res.Length - 1] == '0')
            {
                res = res.Substring(0, res.Length - 1);
            }
            if (res != "" && res[res.Length - 1] == '.')
            {
                res = res.Substring(0, res.Length - 1);
            }
            return res;

        }
        /// <summary>
        /// Drops the sign first, so no "(-) " prefix appears.
        /// </summary>
        public static string ToAbsStrTrim(this decimal amt)
        {
            if (amt < decimal.Zero)
                amt = (decimal.Zero - amt);
            return ToStrTrim(amt);
        }

        /// <summary>
        /// Ungrouped magnitude at the currency's decimal count; with 2 digits, -1234.5 gives
        /// "1234.50".
        /// </summary>
        public static string amtEdStr(this decimal amt)
        {
            if (amt < decimal.Zero)
                return (decimal.Zero - amt).ToString(editPic[OLHelper.Company.info.currencyDigits]);
            return amt.ToString(editPic[OLHelper.Company.info.currencyDigits]);
        }
        /// <summary>
        /// Ungrouped magnitude at dp decimals; dp must be 0 to 4.
        /// </summary>
        public static string qtyEdStr(this decimal amt, int dp)
        {
            if (amt < decimal.Zero)
                return (decimal.Zero - amt).ToString(editPic[dp]);
            return amt.ToString(editPic[dp]);
        }

        /// <summary>
        /// True only for strictly opposite signs; either value being zero returns false early.
        /// </summary>
        public static bool OnOppositSide(this decimal amt1, decimal amt2)
        {
            if (amt1 == decimal.Zero || amt2 == decimal.Zero)
                return false;
            return ((amt1 < decimal.Zero && amt2 > decimal.Zero) || (amt1 > decimal.Zero && amt2 < decimal.Zero));
        }

        /// <summary>
        /// Rounds the magnitude to a multiple of roundTo and then restores the sign, so "upper"
        /// means away from zero. Method 2 always goes up, method 3 always down, and method 1 to the
        /// nearer multiple. For 123.47 with roundTo 0.5, the residue is 0.47: method 1 adds 0.03 to
        /// give 123.50, method 3 gives 123.00, and -123.47 with method 2 gives -123.50.
        /// </summary>
        public static decimal RoundAmt(this decimal amt, int roundingMethod, decimal roundTo)
        {
            bool isNeg = amt < decimal.Zero;
            // A zero unit returns the value untouched and keeps the modulo below from dividing by
            // zero.
            if (roundTo == decimal.Zero)
                return amt;

            if (isNeg)
                amt = decimal.Zero - amt;

            decimal residue = amt % roundTo;

            if (residue == decimal.Zero)
            {
                if (isNeg)
                    return decimal.Zero - amt;
                else
                    return amt;
            }

            // Any other method leaves the magnitude as is, so it is only truncated below.
            switch (roundingMethod)
            {
                case 2: //Round to upper
                    amt += roundTo - residue;
                    break;
                case 3: //Round to Low
                    amt -= residue;
                    break;
                case 1: //Auto
                    // Exactly half a unit rounds up: a residue of 0.25 with roundTo 0.5 adds 0.25.
                    if (residue < roundTo / 2)
                    {
                        amt -= residue;
                    }
                    else
                    {
                        amt += roundTo - residue;
                    }
                    break;
            }
            // The result is cut to the currency digits, so a unit finer than the currency step is
            // truncated away.
            amt = amt.trim(OLHelper.Company.info.currencyDigits);
            if (isNeg)
                return decimal.Zero - amt;
            else
                return amt;
        }
        /// <summary>
        /// Rounds to the currency's smallest step, e.g. 0.01 for 2 digits.
        /// </summary>
        public static decimal RoundAmt(this decimal amt, int roundingMethod)
        {
            return amt.RoundAmt(roundingMethod, listcount[OLHelper.Company.info.currencyDigits]);
        }

        /// <summary>
        /// Index 0 is empty so a zero remainder adds no word; entries up to nineteen cover the
        /// irregular names.
        /// </summary>
        static string[] units = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        static string[] tens = { "", "Ten", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        /// <summary>
        /// Recursive: each scale's count is spelled by a nested call and the rest is carried down.
        /// In format 0, 12345678 gives "One Crore Twentythree Lakh Fortyfive Thousand Six Hundred
        /// Seventyeight". Callers pass non-negative values, as ToWords does through Math.Abs,
        /// because units is indexed directly.
        /// </summary>
        public static string numToWords(long amt)
        {
            string result = "";
            if (Options.amtFormat == 0)
            {
                if (amt > 9999999)
                {
                    result += numToWords(amt / 10000000);
                    result += " Crore ";
                    amt %= 10000000;
                }
                if (amt > 99999)
                {
                    result += numToWords(amt / 100000);
                    result += " Lakh ";
                    amt %= 100000;
                }
                if (amt > 999)
                {
                    result += numToWords(amt / 1000);
                    result += " Thousand ";
                    amt %= 1000;
                }
                if (amt > 99)
                {
                    result += numToWords(amt / 100);
                    result += " Hundred ";
                    amt %= 100;
                }
                if (amt < 20)
                {
                    result += units[amt];
                }
                else
                {
                    // Tens and units join with no space, the unit lowercased: 78 gives
                    // "Seventyeight", 40 gives "Forty".
                    result += tens[amt / 10] + units[amt % 10].ToLower();
                }
            }
            else
            {
                // Any amtFormat other than 0 uses the billion/million scale, matching the
                // thousands grouping of row 1.
                if (amt > 999999999)
                {
                    result += numToWords(amt / 1000000000);
                    result += " Billion ";
                    amt %= 1000000000;
                }
                if (amt > 999999)
                {
                    result += numToWords(amt / 1000000);
                    result += " Million ";
                    amt %= 1000000;
                }
                if (amt > 999)
                {
                    result += numToWords(amt / 1000);
                    result += " Thousand ";
                    amt %= 1000;
                }
                if (amt > 99)
                {
                    result += numToWords(amt / 100);
                    result += " Hundred ";
                    amt %= 100;
                }
                if (amt < 20)
                {
                    result += units[amt];
                }
                else
                {
                    result += tens[amt / 10] + units[amt % 10].ToLower();
                }
            }
            return result;
        }
        /// <summary>
        /// Spells the magnitude as a higher-currency part and a lower-currency part. For 125.75
        /// with 2 digits, amount is 125 and low is 75, giving the higher name, "One Hundred
        /// Twentyfive and ", the lower name and "Seventyfive". Zero yields empty text.
        /// </summary>
        public static string ToWords(this decimal amt)
        {
            long amount, low;
            decimal fraction1;

            string result = "";
            amt = Math.Abs(amt);

            amount = (long)amt;
            fraction1 = amt - Math.Floor(amt);
            // The fraction is scaled by 10^digits and truncated by the cast, so 0.756 with 2
            // digits gives 75.
            low = (long)(fraction1 * pow[OLHelper.Company.info.currencyDigits]);

            if (amount != 0)
            {
                result += OLHelper.Company.info.currencyHigherr + " " + numToWords(amount);
            }
            if (low != 0)
            {
                result += " and " + OLHelper.Company.info.currencyLower + " " + numToWords(low);
            }
            return result;
        }
    }
}
