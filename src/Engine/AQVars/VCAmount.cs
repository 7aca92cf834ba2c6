/*
 * Formats one decimal amount for templates. Each key picks a display style and returns the result
 * as a string context, while ToString gives the default unsigned form. The decimal helpers aAmt,
 * sAmt, uAmt, ToStrTrim and ToWords do the formatting. This class only picks the helper, applies
 * Math.Abs where the key asks, and blanks zero for the _nonzero keys. SetInfo lists every key with
 * a label under "VCAmount".
 */
using GARTEVEX.Core.Common;
using System;
using System.Collections.Generic;

namespace Gartevex.Engine.AQVars
{
    public class VCAmount : IVarContext
    {
        /// <summary>
        /// Amount as passed in; the debit and credit keys treat positive values as the debit side
        /// and negative ones as credit.
        /// </summary>
        decimal val;

        public static void SetInfo()
        {
            VarInfo.list["VCAmount"] = new List<VarInfo> {
                new VarInfo ("debit","Print if positive, else blank","VCString"),
                new VarInfo ("credit","Print if negative, else blank","VCString"),
                new VarInfo ("t","Trim amount (12.00 => 12)", "VCString"){},
                new VarInfo ("s","Signed (with Dr or Cr)", "VCString"){},
                new VarInfo ("u","Unsigned (without Dr/Cr)", "VCString"){},
                new VarInfo ("a","Absolute (Always Positive)", "VCString"){},
                new VarInfo ("ta","Trimmed  positive amount (34.20 Cr => 34.2)", "VCString"){},
                new VarInfo ("at","Trimmed  positive amount (34.20 Cr => 34.2)", "VCString"){},

                new VarInfo ("t_nonzero","Trim amount (12.00 => 12) - Blank if zero", "VCString"){},
                new VarInfo ("s_nonzero","Signed (with Dr or Cr) - Blank if zero", "VCString"){},
                new VarInfo ("u_nonzero","Unsigned (without Dr/Cr) - Blank if zero", "VCString"){},
                new VarInfo ("a_nonzero","Absolute (Always Positive) - Blank if zero", "VCString"){},
                new VarInfo ("ta_nonzero","Trimmed  positive amount (34.20 Cr => 34.2) - Blank if zero", "VCString"){},
                new VarInfo ("at_nonzero","Trimmed  positive amount (34.20 Cr => 34.2) - Blank if zero", "VCString"){},
                new VarInfo ("inwords","In Words", "VCString"){},

            };
        }

        public VCAmount(decimal val)
        {
            this.val = val;
        }

        public IVarContext Resolve(string var, VarContext rootContext)
        {
            IVarContext ret = null;
            switch (var.Trim().ToLower())
            {
                // debit and credit each print only on their own side of zero, and zero prints
                // blank for both; e.g. -250 gives text for credit and blank for debit.
                case "debit": if (val > 0) return new VCString(val.aAmt()); else return new VCString(  "");
                case "credit": if (val < 0) return new VCString(val.aAmt()); else return new VCString("");
                case "t" : return new VCString(val.ToStrTrim());
                case "s" : return new VCString(val.sAmt());
                case "u" : return new VCString(val.uAmt());
                case "a" : return new VCString(val.aAmt());
                // ta and at are aliases: the sign is dropped before trimming, so -34.20 is trimmed
                // as 34.20.
                case "ta": case "at": 
                    return new VCString(Math.Abs(val).ToStrTrim());

                // Each _nonzero key returns blank for exactly zero and otherwise the same text as
                // the key without the suffix.
                case "t_nonzero" : 
                    if (val == 0 ) 
                        return new VCString ("");
                    else 
                        return new VCString (val.ToStrTrim());
                case "s_nonzero": 
                    if (val == 0)
                        return new VCString("");
                    else 
                        return new VCString(val.sAmt());
                case "u_nonzero": 
                    if (val == 0)
                        return new VCString("");
                    else 
                        return new VCString(val.uAmt());
                case "a_nonzero": 
                    if (val == 0)
                        return new VCString("");
                    else 
                        return new VCString(val.aAmt());
                case "ta_nonzero": 
                case "at_nonzero": 
                    if (val == 0)
                        return new VCString("");
                    else
                        return new VCString(Math.Abs(val).ToStrTrim());

                // Words come from the ToWords helper on the signed value.
                case "inwords" : return new VCString(val.ToWords());

                default: return ret;
            }
        }

        /// <summary>
        /// Default text is blank for zero and otherwise the same as the "u" key.
        /// </summary>
        public override string ToString()
        {
            if (val == 0) return "";
            return val.uAmt();
        }
    }
}
