/*
 * Holds a static table of named script templates, keyed "create_gst_item" and "create_gst_party".
 * Each template is a line-based script in which every line starts with a short command code
 * followed by an argument. Tokens in braces, such as {name}, {hsn} or {gstin}, mark the values
 * that vary per item or party.
 */
using System.Collections.Generic;
using System.Linq;

namespace Gartevex.Internal.Atom
{
    public static class AqAtom
    {
        /// <summary>
        /// Arguments can be a window name, a control name, a field=value assignment, a list of
        /// fields joined by ';', or narration text. The item template is built from two verbatim
        /// literals joined with +, which compile into one string. Blank lines are kept as part of
        /// the text.
        /// </summary>
        static Dictionary<string, string> tmpl = 
            new Dictionary<string, string>(){{"create_gst_item",@"

ww frmItemGrid
b b_add
ww frmItemInfo
sf fldName={name}

hf fldHSN

s The government publishes a list of codes for every item and service. Item codes are called HAC and
s service codes are called as SAC. These codes are required while filling the GST returns.
s Lets specify the HSN code for our item
sf fldHSN={hsn}
ch

sf fldSalePrice={saleprice}
sf fldPrUnit={prunit}

hf fldGstApplicable
s now lets turn on the GST applicable
sf fldGstApplicable=1

hf cmdChangeGSTRates
s and specify the GST rates.
b cmdChangeGSTRates
ww frmGstRateList
b b_add

ww frmGSTRates

hf fldStartDate
s in  date field we will specify the date from which the tax rate is applicable
sf fldStartDate={gststartdate}
s in taxability field we will select if the item is taxable, nil rated, exempt of non-GST
sf fldTaxability={taxability}

hf fldIGST;fldCGST;fldSGST;fldCESS
s and in the fields below we will specify the tax rates.
sf fldIGST={igst}
sf fldCGST={cgst}
sf fldSGST={sgst}
ch

b b_ok
ww frmGstRateList
b b_close
ww frmItemInfo

b cmdUQC

ww frmUQC
sf fldUQC={uqc}
sf fldRatio=1
" +
@"
b b_ok
ww frmItemInfo
b b_ok
ww frmItemGrid


"},{"create_gst_party",@"ww frmAccountGrid
b b_add

ww frmAccountInfo

sf fldName={name}
sf fldParent={parent}
sf fldPartType={type}
b cmdAddAddr

ww frmAddressInfo
sf fldName=Default Location
sf fldState={state}
sf fldGSTN={gstin}

b b_ok
k y
ww frmAccountInfo
b b_ok
ww frmAccountGrid
"} };
    }
}
