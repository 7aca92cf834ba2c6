/*
 * Builds a voucher print-format script as plain text by choosing preset text blocks, joining them,
 * and then filling a few <<...>> placeholders. Generate reads the voucher type from the VPFmtInfo
 * and looks up that type's kind in VouDef.def. It then dispatches to an assembler that joins
 * margins, styles and header (each picked by index from VPFOptions), a body for that kind and the
 * shared page footer, with a blank line between blocks. The index getters map any index past an
 * array's end to its last preset. Placeholder substitution runs once over the finished script, so
 * a placeholder may sit in any block, while the {...} field paths are left in the output
 * untouched.
 */
using System;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// Holds no instance state: every generator reads only its VPFmtInfo argument and the static
    /// preset strings below, so calls do not affect each other unless the public preset arrays are
    /// reassigned or edited elsewhere.
    /// </summary>
    public static class VPFScriptGenerator
    {
        /// <summary>
        /// Produces the complete script for one voucher. The body is chosen by VouDef.def[vt].kind;
        /// sale and purchase kinds also split on the nonGst flag and on whether vt is 6 or 16.
        /// Placeholder replacement must come after assembly, because the placeholders live inside
        /// the preset blocks and only exist once those blocks have been joined into ret.
        /// </summary>
        public static string Generate(VPFmtInfo info)
        {
            string ret = "";
            // vt is used twice: as an index into VouDef.def to find the kind, and as a raw number
            // compared against 6 and 16 below. Changing the numbering of voucher types therefore
            // affects both the dispatch and the address layout.
            int  vt = info.GetVoucherType();
            if (VouDef.def[vt].kind == VouKind.sale ||
                VouDef.def[vt].kind == VouKind.purc)
            {
                // Types 6 and 16 select the Bill To / Ship To layouts from invPartyDetDef instead
                // of partyDetDef. The same two numbers are tested again after assembly to choose
                // the split GST address text.
                bool isInvoice = ((vt == 6)||(vt == 16));
                // nonGst picks between two families of presets. The GST family adds the expDecl
                // block and uses GstSpTableDef and GstSpTotalAndSigDef. The non-GST family uses
                // NonGstSpTableDef and NonGstSpTotalAndSigDef and has no expDecl block.
                if (info.nonGst == true)
                {
                    ret = GenerateSPVPFNonGst(info,isInvoice);
                }
                else
                {
                    ret = GenerateSPVPFGst(info,isInvoice);
                }
            }
            else if (VouDef.def[vt].kind == VouKind.gtr)
            {
                // Godown-transfer kind: adds the From/To block before its item table.
                ret = GenerateGTRVPF(info);
            }
            else if (VouDef.def[vt].kind == VouKind.prod)
            {
                ret = GenerateProdVPF(info);
            }
            else if (VouDef.def[vt].kind == VouKind.jobwork)
            {

            }
            else
            {
                // Any kind not matched above, other than jobwork, falls through to the
                // three-column account/debit/credit layout.
                ret = GenerateAccVPF(info);
            }

            // Notes are substituted first, so if the notes text itself contains <<fontsize>>,
            // <<compaddr>>, <<bill_addr>> or <<ship_addr>>, the later replacements expand those
            // too. Only the total-and-signature presets contain <<notes>>, so for GTR, production
            // and account scripts this call finds nothing to replace.
            ret = ret.Replace("<<notes>>", info.options.notes);
            // Every item table except GTRFromTo carries fontsize:<<fontsize>>, so this one value
            // sizes all of them. For example, fontSize 9 yields the line fontsize:9.
            ret = ret.Replace("<<fontsize>>",info.options.fontSize.ToString());
            // This is the same test as isInvoice combined with GST mode. Invoice-type GST vouchers
            // get addresses split into street part, state, state code and GSTN; every other case
            // prints each address field whole.
            if (info.nonGst == false && ((vt == 6) || (vt == 16)))
            {
                // The company address placeholder appears in every hederDef entry, so this text
                // reaches the header whichever header index was chosen.
                ret = ret.Replace("<<compaddr>>", "{company->address->addrnostate}|GSTN: {company->gstn}, {company->address->state}, State Code: {company->address->statecode}");
                // <<bill_addr>> appears in every partyDetDef and invPartyDetDef entry.
                // <<ship_addr>> appears only in invPartyDetDef entries 0 and 1, so for non-invoice
                // layouts the ship-to replacement finds nothing.
                ret = ret.Replace("<<bill_addr>>", "{vou->billto->addrnostate}|State : {vou->billto->state}, State Code : {vou->billto->statecode}{|GSTN : [vou->billto->gstn}");
                ret = ret.Replace("<<ship_addr>>", "{vou->shipto->addrnostate}|State : {vou->shipto->state}, State Code : {vou->shipto->statecode}");
            }
            else
            {
                // The whole-field forms leave address layout to the field's own formatting; for
                // example {vou->billto} takes the place of the split billing lines used above.
                ret = ret.Replace("<<compaddr>>", "{company->address}");
                ret = ret.Replace("<<bill_addr>>", "{vou->billto}");
                ret = ret.Replace("<<ship_addr>>", "{vou->shipto}");
            }
            
            return ret;
        }

        /// <summary>
        /// Maps options.margin onto a margin preset. Any index at or beyond the end of the array
        /// falls back to the last entry. With the four presets in marginDef, margin 2 returns entry
        /// 2 and margin 9 returns entry 3.
        /// </summary>
        static string GetMargins(VPFOptions options)
        {
            if (options.margin < marginDef.Length)
            {
                return marginDef[options.margin];
            }
            return marginDef[marginDef.Length-1];
        }
        /// <summary>
        /// Same clamping rule as GetMargins, applied to styleDef's five presets; for example, style
        /// 5 or above yields entry 4.
        /// </summary>
        static string GetStyles(VPFOptions options)
        {
            if (options.style < styleDef.Length)
            {
                return styleDef[options.style];
            }
            return styleDef[styleDef.Length-1];
        }
        /// <summary>
        /// Same clamping rule over hederDef's four header presets; for example, header 6 yields
        /// entry 3, which is the variant with a logo and the title row.
        /// </summary>
        static string GetHeaders(VPFOptions options)
        {
            if (options.header < hederDef.Length)
            {
                return hederDef[options.header];
            }
            return hederDef[hederDef.Length-1];
        }
        /// <summary>
        /// Clamps over the two partyDetDef presets and is used only for sale and purchase vouchers
        /// whose type is not 6 or 16. Index 1 or above always yields the italic, indented variant.
        /// </summary>
        static string GetPartyDet(VPFOptions options)
        {
            if (options.partyDet < partyDetDef.Length)
            {
                return partyDetDef[options.partyDet];
            }
            return partyDetDef[partyDetDef.Length-1];
        }

        /// <summary>
        /// Clamps over invPartyDetDef's three presets: side-by-side bill and ship boxes, stacked
        /// bill then ship, or bill only. Index 2 or above yields the bill-only layout.
        /// </summary>
        static string GetinvPartyDet(VPFOptions options)
        {
            if (options.invPartyDet < invPartyDetDef.Length)
            {
                return invPartyDetDef[options.invPartyDet];
            }
            return invPartyDetDef[invPartyDetDef.Length-1];
        }
        /// <summary>
        /// Clamps over GstSpTableDef's three item-table presets. Index 2 or above yields the
        /// per-item tax-column table followed by the HSN tax summary.
        /// </summary>
        static string GetGstSpTableDef(VPFOptions options)
        {
            if (options.gstSpTableDef < GstSpTableDef.Length)
            {
                return GstSpTableDef[options.gstSpTableDef];
            }
            return GstSpTableDef[GstSpTableDef.Length - 1];
        }
        /// <summary>
        /// Clamps over the two GST total-and-signature presets. The two differ in alignment and in
        /// which side holds the signature and which holds the notes.
        /// </summary>
        static string GetGstSpTotalAndSigDef(VPFOptions options)
        {
            if (options.gstSpTotalAndSigDef < GstSpTotalAndSigDef.Length)
            {
                return GstSpTotalAndSigDef[options.gstSpTotalAndSigDef];
            }
            return GstSpTotalAndSigDef[GstSpTotalAndSigDef.Length - 1];
        }
        /// <summary>
        /// NonGstSpTableDef has a single entry, so any non-negative index returns entry 0. For
        /// example, index 3 fails the 3 &lt; 1 check and returns entry Length-1, which is 0.
        /// </summary>
        static string GetNonGstSpTableDef(VPFOptions options)
        {
            if (options.nonGstSpTableDef < NonGstSpTableDef.Length)
            {
                return NonGstSpTableDef[options.nonGstSpTableDef];
            }
            return NonGstSpTableDef[NonGstSpTableDef.Length-1];
        }
        /// <summary>
        /// Clamps over the two non-GST total-and-signature presets, which mirror the GST ones
        /// without the declaration box.
        /// </summary>
        static string GetNonGstSpTotalAndSigDef(VPFOptions options)
        {
            if (options.nonGstSpTotalAndSigDef <NonGstSpTotalAndSigDef.Length)
            {
                return NonGstSpTotalAndSigDef[options.nonGstSpTotalAndSigDef];
            }
            return NonGstSpTotalAndSigDef[NonGstSpTotalAndSigDef.Length - 1];
        }

        
        /// <summary>
        /// Godown-transfer script. GTRFromTo is placed before the item table so the source and
        /// destination godowns print above the rows.
        /// </summary>
        static string GenerateGTRVPF(VPFmtInfo info)
        {
            // Each block is separated by two CR-LF pairs; all assemblers here keep the same
            // margins, styles, header order so that style ids defined in styleDef exist before the
            // header that uses them.
            string ret =    GetMargins(info.options)+
                            "\r\n\r\n"+
                            GetStyles(info.options)+
                            "\r\n\r\n"+
                            GetHeaders(info.options)+
                            "\r\n\r\n"+
                            GTRFromTo+
                            "\r\n\r\n"+
                            GTRVouTable+
                            "\r\n\r\n"+
                            footerdef;
            return ret;
        }

        /// <summary>
        /// Production script: standard preamble, the five-column production item table, then the
        /// footer; it has no party or totals-and-signature section.
        /// </summary>
        static string GenerateProdVPF(VPFmtInfo info)
        {
            string ret = GetMargins(info.options) +
                            "\r\n\r\n" +
                            GetStyles(info.options) +
                           "\r\n\r\n" +
                           GetHeaders(info.options) +
                           "\r\n\r\n" +
                           prodVouTable +
                           "\r\n\r\n" +
                           footerdef;
            return ret;
        }

        /// <summary>
        /// Account-voucher script, used for every kind not handled elsewhere; the body is the
        /// debit/credit table, with the footer added after it.
        /// </summary>
        static string GenerateAccVPF(VPFmtInfo info)
        {
            string ret = GetMargins(info.options) +
                            "\r\n\r\n" +
                            GetStyles(info.options) +
                           "\r\n\r\n" +
                           GetHeaders(info.options) +
                           "\r\n\r\n" +
                           accVouTable +
                           "\r\n\r\n" +
                           footerdef;
            return ret;
        }

        /// <summary>
        /// GST sale or purchase script. The party block depends on isInvoice. The export
        /// declaration block sits between party details and the item table, and the
        /// total-and-signature block follows the table.
        /// </summary>
        static string GenerateSPVPFGst(VPFmtInfo info,bool isInvoice)
        {
            // Block order here fixes the printed order on the page: header, party, declaration,
            // items, totals and signature, then footer. Reordering the concatenation moves those
            // sections.
            string ret =    GetMargins(info.options) +
                            "\r\n\r\n" +
                            GetStyles(info.options) +
                            "\r\n\r\n" +
                            GetHeaders(info.options) +
                            "\r\n\r\n" +
                            (isInvoice ? GetinvPartyDet(info.options) : GetPartyDet(info.options)) +
                            "\r\n\r\n" +
                            expDecl +
                            "\r\n\r\n" +
                            GetGstSpTableDef(info.options) +
                            "\r\n\r\n" +
                            GetGstSpTotalAndSigDef(info.options) +
                            "\r\n\r\n" +
                            footerdef;
            return ret;
        }
        /// <summary>
        /// Non-GST counterpart of GenerateSPVPFGst. It uses the same preamble and party choice but
        /// omits expDecl and takes its table and total blocks from the NonGst arrays.
        /// </summary>
        static string GenerateSPVPFNonGst(VPFmtInfo info,bool isInvoice)
        {
            
            string ret =    GetMargins(info.options) +
                            "\r\n\r\n" +
                            GetStyles(info.options) +
                            "\r\n\r\n" +
                            GetHeaders(info.options) +
                            "\r\n\r\n" +
                            (isInvoice ? GetinvPartyDet(info.options) : GetPartyDet(info.options)) +
                            "\r\n\r\n" +
                            GetNonGstSpTableDef(info.options) +
                            "\r\n\r\n" +
                            GetNonGstSpTotalAndSigDef(info.options) +
                            "\r\n\r\n" +
                            footerdef;
            return ret;
        }

        /// <summary>
        /// Three-column account table. The surface with repeat:all emits one row per entry, showing
        /// the account and its debit or credit amount, and the totals row shows the debit and
        /// credit totals.
        /// </summary>
        static string accVouTable = @"
table
{
    fontsize:<<fontsize>>
    cols:1212|400|400
    fitwidth
    titles
    {
        bold
        text
        {
            col:0
            text:Account
        }
        text
        {
            col:1
            text:Debit
            align:right
        }
        text
        {
            col:2
            text:Credit
            align:right
        }
    }

    totals
    {
        bold
        text
        {
            col:0
            text:Total
        }
        text
        {
            col:1
            text:{drtotal}
            align:right
        }
        text
        {
            col:2
            text:{crtotal->a}
            align:right
        }
    }


    surface
    {
        repeat:all

        text
        {
            col:0
            text:{entry->account}
        }
        text
        {
            col:1
            text:{entry->amount->debit}
            align:right
        }
        text
        {
            col:2
            text:{entry->amount->credit}
            align:right
        }
    }
}
";

        /// <summary>
        /// Production table with five columns. Column 1 has no title cell, but each row fills it
        /// from {entry-&gt;con_prod}; serial number and quantity are right-aligned.
        /// </summary>
        static string prodVouTable = @"
table
{
	fontsize:<<fontsize>>
    cols:120|232|1193|227|208
    fitwidth

titles
{
    bold
    text
    {
        col:0
        text:S.No
        align:right
    }
    text
    {
        col:2
        text:Description
    }
    text
    {
        col:3
        text:Qty
        align:right
    }
    text
    {
        col:4
        text:Unit
    }
}

surface
{
    repeat:all
    text
    {
        col:0
        text:{srnum}
        align:right
    }
    text
    {
        col:1
        text:{entry->con_prod}
    }
    text
    {
        col:2
        text:{entry->item}
    }
    text
    {
        col:3
        text:{entry->qty->a}
        align:right
    }
    text
    {
        col:4
        text:{entry->unit}
    }
}
}
";

        /// <summary>
        /// Borderless two-column block: one row of From:/To: labels, then a row with the bold
        /// godown names, followed by a 20-unit spacer surface before the item table.
        /// </summary>
        static string GTRFromTo = @"
table
{
    cols: 500|500
    nohrzlines
    novertlines
    fitwidth

surface
{
    text
    {
	col:0
        text:From:
    }
    text
    {
        col:1
        text:To:
    }
}

surface
{
    text
    {
	col:0
	bold
        text:{vou->fromgodown}
    }
    text
    {
        col:1
	bold
        text:{vou->togodown}
    }
}
}

surface
{
    height:20
}
";

        /// <summary>
        /// Godown-transfer item table. Rows come from repeat:all_dr rather than repeat:all, and the
        /// bold total row puts {drtotal} in the Amount column.
        /// </summary>
        static string GTRVouTable = @"

table
{
    fontsize:<<fontsize>>
    cols:119|926|199|146|200|369
    fitwidth

titles
{
    bold
    text
    {
        col:0
        text:S.No
    }
    text
    {
        col:1
        text:Description
    }
    text
    {
        col:2
        text:Qty
        align:right
    }
    text
    {
        col:3
        text:Unit
    }
    text
    {
        col:4
        text:Rate
        align:right
    }
    text
    {
        col:5
        text:Amount
        align:right
    }
}

surface
{
    repeat:all_dr
    text
    {
        col:0
        text:{srnum}
    }
    text
    {
        col:1
        text:{entry->item}
    }
    text
    {
        col:2
        text:{entry->qty}
        align:right
    }
    text
    {
        col:3
        text:{entry->unit}
    }
    text
    {
        col:4
        text:{entry->rate}
        align:right
    }
    text
    {
        col:5
        text:{entry->amount}
        align:right
    }
}

totals
{
    bold
    text
    {
        col:1
        text:Total
        align:right
    }
    text
    {
        col:5
        text:{drtotal}
        align:right
    }
}
}";
        /// <summary>
        /// Page footer shared by every generator. It prints the current page number and the page
        /// count centred, 10 units from the footer's top.
        /// </summary>
        static string footerdef = @"
footer
{
    text
    {
        y:10
        text:Page : {PgNum} / {pgcount}
        align:center
    }
}
";
#region Settings Def
        /// <summary>
        /// Four margin presets, one assignment per line, with CR-LF between them. Entry 0 uses 200
        /// on all sides; later entries reduce the top, bottom and right margins to 50 and then 10,
        /// and entry 3 also reduces the left margin to 50.
        /// </summary>
        public static string[] marginDef = new string[] {
"left-margin:200\r\ntop-margin:200\r\nbottom-margin:200\r\nright-margin:200",
"left-margin:200\r\ntop-margin:50\r\nbottom-margin:50\r\nright-margin:50",
"left-margin:50\r\ntop-margin:50\r\nbottom-margin:50\r\nright-margin:50",
"left-margin:50\r\ntop-margin:10\r\nbottom-margin:10\r\nright-margin:10"
};
        /// <summary>
        /// Each of the five style presets defines the same six style ids: compnmae, compaddr,
        /// detlbl, detval, hrzsep and voutype. Every header preset refers to those ids, so any
        /// style index can be paired with any header index. Adding a preset without all six ids
        /// would leave header text referring to an undefined style.
        /// </summary>
        public static string[] styleDef = new string[] {
//0
"\r\nstyle\r\n{\r\n    font:arial\r\n    fontsize:15\r\n    id:compnmae\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:9\r\n    id:compaddr\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    border\r\n    id:detlbl\r\n    backcolor:LightGray\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    border\r\n    id:detval\r\n    backcolor:LightGray\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    id:hrzsep\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:12\r\n    border\r\n    id:voutype\r\n }",

//1
"style\r\n{\r\n    font:arial\r\n    fontsize:15\r\n    id:compnmae\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:9\r\n    id:compaddr\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    id:detlbl\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    border\r\n    id:detval\r\n    backcolor:LightGray\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    id:hrzsep\r\n    backcolor:Gray\r\n    border\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:12\r\n    id:voutype\r\n }",

//2
"style\r\n{\r\n    font:arial\r\n    fontsize:15\r\n    id:compnmae\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:9\r\n    id:compaddr\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    id:detlbl\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    border\r\n    id:detval\r\n    backcolor:LightGray\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    id:hrzsep\r\n    backcolor:Gray\r\n    border\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:12\r\n    id:voutype\r\n    backcolor:LightGray\r\n }",

//3
"style\r\n{\r\n    font:arial\r\n    fontsize:15\r\n    id:compnmae\r\n    bold\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:9\r\n    id:compaddr\r\n    italic\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    id:detlbl\r\n   italic\r\n}\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    border\r\n    id:detval\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    id:hrzsep\r\n    border\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:12\r\n    id:voutype\r\n }",

//4
"style\r\n{\r\n    font:arial\r\n    fontsize:15\r\n    id:compnmae\r\n    bold\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:9\r\n    id:compaddr\r\n    italic\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    id:detlbl\r\n   italic\r\n}\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    border\r\n    id:detval\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:8\r\n    bold\r\n    id:hrzsep\r\n    border\r\n }\r\n"+
"style\r\n{\r\n    font:arial\r\n    fontsize:12\r\n    id:voutype\r\n    backcolor:DimGray\r\n    color:White\r\n }"
};
        /// <summary>
        /// Four header presets. Entries 0 and 2 have no logo, and entries 1 and 3 add a logo and
        /// shift the company name right to make room for it. Each preset ends with a 20-unit spacer
        /// surface after the header, and each holds the &lt;&lt;compaddr&gt;&gt; placeholder filled
        /// in by Generate.
        /// </summary>
        public static string[] hederDef = new string[] {
//0
@"header
{
    text
    {
        width:1066
        id:cmpname
        text:{company->prname}
        style:compnmae
    }
    text
    {
        width:1153
        x:13
        below:cmpname
        text:<<compaddr>>
        style:compaddr
    }
    text
    {
        width:190
        x:1500
        text: Date
        style:detlbl
        align:right
    }
    text
    {
        x:1700
        text:{vou->date}
        style:detval
    }
    text
    {
        width:190
        x:1500
        y:64
        text:Vou.No.
        style:detlbl
        align:right
    }
    text
    {
        x:1700
        y:64
        text: {vou->vnum}
        style:detval
    }
    text
    {
        width:190
        x:1500
        y:128
        text:Ref
        style:detlbl
        align:right
    }
    text
    {
        x:1700
        y:128
        text:{vou->reference}
        style:detval
    }
    text
    {
        height:2
        y:254
        text:
        style:hrzsep
    }
    text
    {
        y:270
        text:{vou->title}
        style:voutype
        align:center
    }
    text
    {
        height:2
        y:344
        text:
        style:hrzsep
    }
}

surface
{
    height:20
}",

//1
@"header
{
    logo
    {
        width:250
        height:250
        id:logo
        logo:0
    }
    text
    {
        width:1066
        x:269
        id:cmpname
        text:{company->prname}
        style:compnmae
    }
    text
    {
        width:1153
        x:13
        below:cmpname
        text:<<compaddr>>
        style:compaddr
    }
    text
    {
        width:190
        x:1500
        text: Date
        style:detlbl
        align:right
    }
    text
    {
        x:1700
        text:{vou->date}
        style:detval
    }
    text
    {
        width:190
        x:1500
        y:64
        text:Vou.No.
        style:detlbl
        align:right
    }
    text
    {
        x:1700
        y:64
        text: {vou->vnum}
        style:detval
    }
    text
    {
        width:190
        x:1500
        y:128
        text:Ref
        style:detlbl
        align:right
    }
    text
    {
        x:1700
        y:128
        text:{vou->reference}
        style:detval
    }
    text
    {
        height:2
        y:254
        style:hrzsep
    }
    text
    {
        y:270
        text:{vou->title}
        style:voutype
        align:center
    }
    text
    {
        height:2
        y:344
        style:hrzsep
    }
}

surface
{
 height:20
}",

//2
@"header
{
    text
    {
        width:1066
        y:79
        id:cmpname
        text:{company->prname}
        style:compnmae
    }
    text
    {
        below:cmpname
        text:<<compaddr>>
        style:compaddr
    }
    text
    {
        width:291
        x:1393
        y:301
        text:Voucher Number
        style:detlbl
    }
    text
    {
        x:1701
        y:300
        text: {vou->vnum}
        style:detval
    }
    text
    {
        width:190
        y:301
        text:Ref
        style:detlbl
    }
    text
    {
        width:380
        x:204
        y:301
        text:{vou->reference}
        style:detval
    }
    text
    {
        height:2
        y:283
        text: 
        style:hrzsep
    }
    text
    {
        text:{vou->title}
        style:voutype
    }
    text
    {
        x:1632
        text:{vou->date}
        style:voutype
        align:right
    }
    text
    {
        height:2
        y:357
        text: 
        style:hrzsep
    }
}

surface
{
    height:20
}",
//3
@"header
{
    logo
    {
        width:200
        height:200
        y:71
        id:logo
        logo:0
    }
    text
    {
        width:1066
        x:220
        y:75
        id:cmpname
        text:{company->prname}
        style:compnmae
    }
    text
    {
        below:cmpname
        text:<<compaddr>>
        style:compaddr
    }
    text
    {
        width:291
        x:1393
        y:301
        text:Voucher Number
        style:detlbl
    }
    text
    {
        x:1701
        y:300
        text: {vou->vnum}
        style:detval
    }
    text
    {
        width:190
        y:301
        text:Ref
        style:detlbl
    }
    text
    {
        width:380
        x:204
        y:301
        text:{vou->reference}
        style:detval
    }
    text
    {
        height:2
        y:283
        text: 
        style:hrzsep
    }
    text
    {
        text:{vou->title}
        style:voutype
    }
    text
    {
        x:1632
        text:{vou->date}
        style:voutype
        align:right
    }
    text
    {
        height:2
        y:357
        text: 
        style:hrzsep
    }
}

surface
{
    height:20
}"
};
        /// <summary>
        /// Party blocks for non-invoice sale and purchase vouchers. The {vou-&gt;party_to_from}
        /// line heads the block, the party name sits 50 units below, and the
        /// &lt;&lt;bill_addr&gt;&gt; text is positioned with below:partyname.
        /// </summary>
        public static string[] partyDetDef = new string[] {
//0
@"surface
{
    text
    {
        width:1085
        id:partyname
        text:{vou->party_to_from}
        bold
        bordergap:2
    }
    text
    {
        y:50
        id:partyname
        text:{vou->billto->partyname~vou->party->prname_name}
        bold
    }
    text
    {
        below:partyname
        text:<<bill_addr>>
    }
}
",

//1
@"surface
{
    text
    {
        width:1085
        id:partyname
        text:{vou->party_to_from}
        italic
        bordergap:2
    }
    text
    {
        x:60
        y:50
        id:partyname
        text:{vou->billto->partyname~vou->party->prname_name}
        bold
    }
    text
    {
        below:partyname
        text:<<bill_addr>>
    }
}
"
        };
        /// <summary>
        /// Party blocks for voucher types 6 and 16, selected through GetinvPartyDet. Entry 0 places
        /// bill-to and ship-to columns side by side at fixed x and y positions; entry 1 stacks them
        /// in separate surfaces; entry 2 prints the bill-to part only.
        /// </summary>
        public static string[] invPartyDetDef = new string[] {
//0
@"surface
{
    text
    {
        width:1085
        text:Bill To :
        fontsize:8.999999
        bold
        bordergap:2
    }
    text
    {
        width:1085
        x:1141
        text:Ship To :
        fontsize:8.999999
        bold
        bordergap:2
    }
    text
    {
        width:1110
        height:58
        y:47
        text:{vou->billto->partyname~vou->party->prname_name}
        fontsize:8.999999
        bold
        bordergap:2
    }
    text
    {
        width:1039
        height:58
        x:1139
        y:49
        text:{vou->shipto->partyname~vou->party->prname_name}
        fontsize:8.999999
        bold
        bordergap:2
    }
    text
    {
        width:1085
        y:100
        text:<<bill_addr>>
        fontsize:8.999999
        bordergap:2
    }
    text
    {
        width:1085
        x:1138
        y:104
        text:<<ship_addr>>
        fontsize:8.999999
        bordergap:2
    }
}

",
//1
@"
surface
{
    text
    {
        id:billto
        text:Bill To: {vou->billto->partyname~vou->party->prname_name}
        bold
    }
    text
    {
        below:billto
        text:<<bill_addr>>
    }
}

surface
{
    text
    {
        y:29
        id:shipto
        text:Ship To: {vou->shipto->partyname~vou->party->prname_name}
        bold
    }
    text
    {
        below:shipto
        text:<<ship_addr>>
    }
}
",
@"
surface
{
    text
    {
        id:billto
        text:Bill To: {vou->billto->partyname~vou->party->prname_name}
        bold
    }
    text
    {
        below:billto
        text:<<bill_addr>>
    }
}
"

        };
        
        /// <summary>
        /// Export declaration and details box, used only in GST sale and purchase scripts.
        /// ignoreifblank is set on the text element.
        /// </summary>
        static string expDecl = @"surface
{
    text
    {
        text:{vou->exp_declaration}|{vou->exp_details}
        fontsize:8
        italic
        border
        ignoreifblank
        bordergap:0
        padding:10
        align:center
    }
}";
        /// <summary>
        /// Three GST item-table presets. Entry 0 has one row per item plus rows for distributed
        /// sundries, taxes and non-distributed sundries, then the HSN tax summary table. Entry 1
        /// has per-item CGST, SGST, IGST and Cess columns whose widths carry ?hasItem,
        /// ?hasSplitTax, ?hasIntegratedTax or ?hasCess suffixes, and no summary table. Entry 2 is
        /// entry 1 followed by the same HSN summary table as entry 0.
        /// </summary>
        public static string[] GstSpTableDef = new string[] {
//0
@"
table
{
    fontsize:<<fontsize>>
    cols:105|776|344|176|218|340
    fitwidth

titles
{
    bold
    text
    {
        col:0
        text:S.No
    }
    text
    {
        col:1
        text:Description
    }
    text
    {
        col:2
        text:HSN/SAC
    }
    text
    {
        col:3
        text:Qty
        align:right
    }
    text
    {
        col:4
        text:Rate
        align:right
    }
    text
    {
        col:5
        text:Taxable Amount
        align:right
    }
}

surface
{
    repeat:items
    text
    {
        col:0
        text:{srnum}
    }
    text
    {
        col:1
        text:{entry->item_account}
    }
    text
    {
        col:2
        text:{entry->item_account->hsn}
    }
    text
    {
        col:3
        text:{entry->qty} {entry->unit}
        align:right
    }
    text
    {
        col:4
        text:{entry->rate}
        align:right
    }
    text
    {
        col:5
        text:{entry->amount}
        align:right
    }
}

surface
{
    height:22
}

surface
{
    repeat:distr_sundries
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:5
        text:{entry->amount}
        align:right
    }
}

surface
{
    repeat:taxes
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:5
        text:{entry->amount}
        align:right
    }
}

surface
{
    repeat:non_distr_sundries
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:5
        text:{entry->amount}
        align:right
    }
}
spring

totals
{
    bold
    text
    {
        col:1
        text:Total
        align:right
    }
    text
    {
        col:5
        text:{vou->running_total}
        align:right
    }
}
}

table
{
    type:hsntax
    cols:308|296|127|191|127|191|127|191|127|191
    fitwidth

titles
{
    text
    {
        col:0
        text:HSN/SAC
    }
    text
    {
        col:1
        text:Taxable Amount
    }
    text
    {
        col:2
        text:IGST Rate
    }
    text
    {
        col:3
        text:IGST
        align:right
    }
    text
    {
        col:4
        text:CGST Rate
        align:right
    }
    text
    {
        col:5
        text:CGST
        align:right
    }
    text
    {
        col:6
        text:SGST Rate
        align:right
    }
    text
    {
        col:7
        text:SGST
        align:right
    }
    text
    {
        col:8
        text:Cess Rate
        align:right
    }
    text
    {
        col:9
        text:Cess
        align:right
    }
}

surface
{
    repeat:taxdetails
    text
    {
        col:0
        text:{taxentry->hsnsac}
    }
    text
    {
        col:1
        text:{taxentry->taxableamount}
        align:right
    }
    text
    {
        col:2
        text:{taxentry->igstrate->a->amttrim]%}
        align:right
    }
    text
    {
        col:3
        text:{taxentry->igsttax}
        align:right
    }
    text
    {
        col:4
        text:{taxentry->cgstrate->a->amttrim]%}
        align:right
    }
    text
    {
        col:5
        text:{taxentry->cgsttax}
        align:right
    }
    text
    {
        col:6
        text:{taxentry->sgstrate->a->amttrim]%}
        align:right
    }
    text
    {
        col:7
        text:{taxentry->sgsttax}
        align:right
    }
    text
    {
        col:8
        text:{taxentry->cessrate->a->amttrim]%}
        align:right
    }
    text
    {
        col:9
        text:{taxentry->cesstax}
        align:right
    }
}
}
"
,
//1
@"
table
{
    fontsize:<<fontsize>>
    cols:50|671|86?hasItem|165?hasItem|195|195|150?hasSplitTax|150?hasSplitTax|150?hasIntegratedTax|150?hasCess
    fitwidth

titles
{
    text
    {
        col:0
        text:Sr|No
        bold
    }
    text
    {
        col:1
        text:Item Description
        bold
    }
    text
    {
        col:2
        text:Qty
        bold
        align:right
    }
    text
    {
        col:3
        text:Rate
        bold
        align:right
    }
    text
    {
        col:4
        text:Amount
        bold
        align:right
    }
    text
    {
        col:5
        text:Taxable Value
        bold
        align:right
    }
    text
    {
        col:6
        text:CGST|%
        bold
        align:right
    }
    text
    {
        col:7
        text:SGST|%
        bold
        align:right
    }
    text
    {
        col:8
        text:IGST|%
        bold
        align:right
    }
    text
    {
        col:9
        text:Cess|%
        bold
        align:right
    }
}

surface
{
	extraheight:20
    repeat:items
    text
    {
        col:0
        text:{srnum}
    }
    text
    {
        col:1
        text:{entry->item_account}|HSN/SAC:{entry->item->hsn}
    }
    text
    {
        col:2
        text:{entry->qty->u->amttrim->remove_comma}|{entry->unit}
        align:right
    }
    text
    {
        col:3
        text:{entry->rate->u->remove_comma}
        align:right
    }
    text
    {
        col:4
        text:{entry->amount->u->remove_comma}
        align:right
    }
    text
    {
        col:5
        text:{entry->amount->u->remove_comma}
        align:right
    }
    text
    {
        col:6
        text:{entry->taxacc->CGST->amount}|{entry->taxacc->SGST->rate->a->amttrim}%
        align:right
    }
    text
    {
        col:7
        text:{entry->taxacc->SGST->amount}|{entry->taxacc->SGST->rate->u->amttrim}%
        align:right
    }
    text
    {
        col:8
        text:{entry->taxacc->IGST->amount}|{entry->taxacc->IGST->rate->u->amttrim}%
        align:right
    }
    text
    {
        col:9
        text:{entry->taxacc->Cess->amount}|{entry->taxacc->Cess->rate->u->amttrim}%
        align:right
    }
}



surface
{
	height:60
}

surface
{
	italic
	
    repeat:taxes
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:4
        text:{entry->amount}
        align:right
    }
}

surface
{
	height:60
}

surface
{
	italic

    repeat:sundries
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:4
        text:{entry->amount}
        align:right
    }
}
spring

totals
{
    text
    {
        col:1
        text:Total 
        align:right
    }
    text
    {
        col:4
	bold
        text:{vou->running_total->u->remove_comma}
        align:right
    }
    text
    {
        col:6
        text:{vou->taxaccTotal->CGST->u->remove_comma}
        align:right
    }
    text
    {
        col:7
        text:{vou->taxaccTotal->SGST->u->remove_comma}
        align:right
    }

    text
    {
        col:8
        text:{vou->taxaccTotal->IGST->u->remove_comma}
        align:right
    }

    text
    {
        col:9
        text:{vou->taxaccTotal->Cess->u->remove_comma}
        align:right
    }
}
}
",
//2
@"
table
{
    fontsize:<<fontsize>>
    cols:50|671|86?hasItem|165?hasItem|195|195|150?hasSplitTax|150?hasSplitTax|150?hasIntegratedTax|150?hasCess
    fitwidth

titles
{
    text
    {
        col:0
        text:Sr|No
        bold
    }
    text
    {
        col:1
        text:Item Description
        bold
    }
    text
    {
        col:2
        text:Qty
        bold
        align:right
    }
    text
    {
        col:3
        text:Rate
        bold
        align:right
    }
    text
    {
        col:4
        text:Amount
        bold
        align:right
    }
    text
    {
        col:5
        text:Taxable Value
        bold
        align:right
    }
    text
    {
        col:6
        text:CGST|%
        bold
        align:right
    }
    text
    {
        col:7
        text:SGST|%
        bold
        align:right
    }
    text
    {
        col:8
        text:IGST|%
        bold
        align:right
    }
    text
    {
        col:9
        text:Cess|%
        bold
        align:right
    }
}

surface
{
	extraheight:20
    repeat:items
    text
    {
        col:0
        text:{srnum}
    }
    text
    {
        col:1
        text:{entry->item_account}|HSN/SAC:{entry->item->hsn}
    }
    text
    {
        col:2
        text:{entry->qty->u->amttrim->remove_comma}|{entry->unit}
        align:right
    }
    text
    {
        col:3
        text:{entry->rate->u->remove_comma}
        align:right
    }
    text
    {
        col:4
        text:{entry->amount->u->remove_comma}
        align:right
    }
    text
    {
        col:5
        text:{entry->amount->u->remove_comma}
        align:right
    }
    text
    {
        col:6
        text:{entry->taxacc->CGST->amount}|{entry->taxacc->SGST->rate->a->amttrim}%
        align:right
    }
    text
    {
        col:7
        text:{entry->taxacc->SGST->amount}|{entry->taxacc->SGST->rate->u->amttrim}%
        align:right
    }
    text
    {
        col:8
        text:{entry->taxacc->IGST->amount}|{entry->taxacc->IGST->rate->u->amttrim}%
        align:right
    }
    text
    {
        col:9
        text:{entry->taxacc->Cess->amount}|{entry->taxacc->Cess->rate->u->amttrim}%
        align:right
    }
}



surface
{
	height:60
}

surface
{
	italic
	
    repeat:taxes
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:4
        text:{entry->amount}
        align:right
    }
}

surface
{
	height:60
}

surface
{
	italic

    repeat:sundries
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:4
        text:{entry->amount}
        align:right
    }
}
spring

totals
{
    text
    {
        col:1
        text:Total 
        align:right
    }
    text
    {
        col:4
	bold
        text:{vou->running_total->u->remove_comma}
        align:right
    }
    text
    {
        col:6
        text:{vou->taxaccTotal->CGST->u->remove_comma}
        align:right
    }
    text
    {
        col:7
        text:{vou->taxaccTotal->SGST->u->remove_comma}
        align:right
    }

    text
    {
        col:8
        text:{vou->taxaccTotal->IGST->u->remove_comma}
        align:right
    }

    text
    {
        col:9
        text:{vou->taxaccTotal->Cess->u->remove_comma}
        align:right
    }
}
}

table
{
    type:hsntax
    cols:308|296|127|191|127|191|127|191|127|191
    fitwidth

titles
{
    text
    {
        col:0
        text:HSN/SAC
    }
    text
    {
        col:1
        text:Taxable Amount
    }
    text
    {
        col:2
        text:IGST Rate
    }
    text
    {
        col:3
        text:IGST
        align:right
    }
    text
    {
        col:4
        text:CGST Rate
        align:right
    }
    text
    {
        col:5
        text:CGST
        align:right
    }
    text
    {
        col:6
        text:SGST Rate
        align:right
    }
    text
    {
        col:7
        text:SGST
        align:right
    }
    text
    {
        col:8
        text:Cess Rate
        align:right
    }
    text
    {
        col:9
        text:Cess
        align:right
    }
}

surface
{
    repeat:taxdetails
    text
    {
        col:0
        text:{taxentry->hsnsac}
    }
    text
    {
        col:1
        text:{taxentry->taxableamount}
        align:right
    }
    text
    {
        col:2
        text:{taxentry->igstrate->a->amttrim]%}
        align:right
    }
    text
    {
        col:3
        text:{taxentry->igsttax}
        align:right
    }
    text
    {
        col:4
        text:{taxentry->cgstrate->a->amttrim]%}
        align:right
    }
    text
    {
        col:5
        text:{taxentry->cgsttax}
        align:right
    }
    text
    {
        col:6
        text:{taxentry->sgstrate->a->amttrim]%}
        align:right
    }
    text
    {
        col:7
        text:{taxentry->sgsttax}
        align:right
    }
    text
    {
        col:8
        text:{taxentry->cessrate->a->amttrim]%}
        align:right
    }
    text
    {
        col:9
        text:{taxentry->cesstax}
        align:right
    }
}
}

"
        };
        /// <summary>
        /// GST total-and-signature presets. Each prints the party amount in figures and words, a
        /// bordered box for {vou-&gt;rcm_declaration} with ignoreifblank, and a row holding the
        /// signatory text and the &lt;&lt;notes&gt;&gt; placeholder. Entry 0 puts the signature on
        /// the right at x 1465; entry 1 puts it on the left in width 552.
        /// </summary>
        public static string[] GstSpTotalAndSigDef = new string[] {
        //0
@"

surface
{
    text
    {
        text:Total {vou->title} Value : Rs. {vou->partyamt}|In words : {vou->partyamt->InWords} Only
        border
        padding:20
    }
}

surface
{
    extraheight:20
    text
    {
        text:{vou->rcm_declaration}
        border
        ignoreifblank
        bordergap:0
        padding:20
        align:center
    }
}

surface
{
    text
    {
        x:1465
        text:For {company->prname}||||Authorised Signatory
        italic
        align:right
    }
    text
    {
        width:1449
        text:<<notes>>
        italic
    }
}

",
        //1
@"
surface
{
    text
    {
        text:Total {vou->title} Value : Rs. {vou->partyamt}|({vou->partyamt->InWords} Only)
        bold
        border
        padding:20
        align:right
    }
}

surface
{
    extraheight:20
    text
    {
        text:{vou->rcm_declaration}
        border
        ignoreifblank
        bordergap:0
        padding:20
        align:center
    }
}

surface
{
    text
    {
        width:552
        text:For {company->prname}||||Authorised Signatory
        italic
    }
    text
    {
        x:590
        text:<<notes>>
        italic
        align:right
    }
}

"
        };
        /// <summary>
        /// The single non-GST item table. It has the same row groups as GstSpTableDef entry 0, but
        /// without the HSN column or the tax summary, and the sundry and tax rows are set in
        /// italics.
        /// </summary>
        public static string[] NonGstSpTableDef = new string[] {
//0
@"
table
{
	fontsize:<<fontsize>>
    cols:108|1026|266|214|366
    fitwidth

titles
{
    bold
    text
    {
        col:0
        text:S.No
    }
    text
    {
        col:1
        text:Description
    }
    text
    {
        col:2
        text:Qty
        align:right
    }
    text
    {
        col:3
        text:Rate
        align:right
    }
    text
    {
        col:4
        text:Amount
        align:right
    }
}

surface
{
    repeat:items
    text
    {
        col:0
        text:{srnum}
    }
    text
    {
        col:1
        text:{entry->item_account}
    }
    text
    {
        col:2
        text:{entry->qty} {entry->unit}
        align:right
    }
    text
    {
        col:3
        text:{entry->rate}
        align:right
    }
    text
    {
        col:4
        text:{entry->amount}
        align:right
    }
}

surface
{
    height:22
}

surface
{
    repeat:distr_sundries
    italic
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:4
        text:{entry->amount}
        align:right
    }
}

surface
{
    repeat:taxes
    italic
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:4
        text:{entry->amount}
        align:right
    }
}

surface
{
    repeat:non_distr_sundries
    italic
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
    }
    text
    {
        col:4
        text:{entry->amount}
        align:right
    }
}
spring

totals
{
    bold
    text
    {
        col:1
        text:Total
        align:right
    }
    text
    {
        col:4
        text:{vou->running_total}
        align:right
    }
}
}
"
        };
        /// <summary>
        /// Non-GST total-and-signature presets. They match the GST ones, except that a plain
        /// 20-unit spacer surface stands where the declaration box would be. Each entry holds the
        /// &lt;&lt;notes&gt;&gt; placeholder, so the notes substitution applies to both.
        /// </summary>
        public static string[] NonGstSpTotalAndSigDef = new string[] {
        //0
@"surface
{
    text
    {
        text:Total {vou->title} Value : Rs. {vou->partyamt}|In words : {vou->partyamt->InWords} Only
        border
        padding:20
    }
}

surface
{
    height:20
}

surface
{
    text
    {
        x:1465
        text:For {company->prname}||||Authorised Signatory
        italic
        align:right
    }
    text
    {
        width:1449
        text:<<notes>>
        italic
    }
}
",
        //1
@"
surface
{
    text
    {
        text:Total {vou->title} Value : Rs. {vou->partyamt}|({vou->partyamt->InWords} Only)
        bold
        border
        padding:20
        align:right
    }
}

surface
{
    height:20
}

surface
{
    text
    {
        width:552
        text:For {company->prname}||||Authorised Signatory
        italic
    }
    text
    {
        x:590
        text:<<notes>>
        italic
        align:right
    }
}
"
        };



        #endregion
    }
}
