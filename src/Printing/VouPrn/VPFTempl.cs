/*
 * Builds the list of built-in voucher print formats that a user can pick from, and holds those
 * formats. The static cannedfmt array is the shared state. Each entry carries a display name, a
 * layout definition written in a brace-nested text syntax, a description, and usually an applyList
 * of voucher conditions the format is meant for. GetList reads only the names and emits one
 * single-column grid row per entry, in array order. Because the array is a static field, its
 * entries are built once, when the class is first used, and every GetList call reads that same
 * array.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

namespace Gartevex.Printing.VouPrn
{
    /// <summary>
    /// Static holder: there is no instance state, so callers reach the format table and the list
    /// builder directly through the class name.
    /// </summary>
    public static class VPFTempl
    {
        /// <summary>
        /// Rebuilds the selection grid from cannedfmt on every call, one row per format name. The
        /// loop index is also the row number handed to BegingRow, so a row's position matches its
        /// format's index in cannedfmt. The rows come only from the static array; the vouType and
        /// vInfo arguments are not read in this body.
        /// </summary>
        public static EditGridData GetList(int vouType, VoucherInfo vInfo)
        {
            // Loop counter. Its value is used both as the cannedfmt index and as the row number,
            // which keeps the two aligned.
            int i;
            // A new grid is created on every call, so each caller gets its own rows and nothing
            // carries over from an earlier call.
            EditGridData lst = new EditGridData();

            // Init sets up a single string column before any row is added. Each row below then
            // adds exactly one cell, which matches this one-column layout.
            lst.Init(new List<GridColumn>(){
                new GridColumn(){ Title = "t_name", Width = 200, type = ColumnType.CT_STRING }
            });

            // Walks the whole array in declaration order. With the five entries declared below,
            // rows 0 to 4 are added. Row 0 is the "Blank" format and row 4 is the tax invoice with
            // the separate tax table.
            for(i=0; i<VPFTempl.cannedfmt.Length; ++i)
            {
                // Starts a row using the same index that reads cannedfmt, so row i shows the
                // format stored at cannedfmt[i].
                lst.BegingRow(i);
                // Only the display name goes into the grid. The def layout text, descr and
                // applyList stay in the array and are not copied into the list.
                lst.AddCell(VPFTempl.cannedfmt[i].name);
                // Closes the row. Each row opens with BegingRow, gets its one AddCell and closes
                // with EndRow, in that order.
                lst.EndRow();
            }

            // A fallback for when the grid reports no visible rows after the loop. In that case
            // the list still offers one choice instead of coming back empty.
            if(lst.GetVisibleCount() == 0)
            {
                // The fallback reuses row number 0 and entry 0. This ties row 0 to the same format
                // it would have had in the loop. It also means the array has to keep at least one
                // entry at index 0.
                lst.BegingRow(0);
                lst.AddCell(VPFTempl.cannedfmt[0].name); // atleast print blank
                lst.EndRow();
            }

            // The filled grid is handed back to the caller. Nothing is cached, so later changes to
            // cannedfmt show up the next time GetList is called.
            return lst;
        }

        /// <summary>
        /// A public static array of the built-in formats, filled by a field initializer when the
        /// type is first used. The entry order matters, because GetList uses each array index as
        /// its row number and index 0 serves as the fallback row. In each def, margins and a
        /// default font come first, followed by header, surface, table and footer blocks. Tables
        /// list their column widths separated by '|', and each text's col value indexes into that
        /// width list. A surface with a repeat key is laid out once per item of the named group.
        /// Placeholders in braces follow '-&gt;' paths into voucher, company, entry or total data.
        /// </summary>
        public static CannedVouPrnFmt[] cannedfmt = new CannedVouPrnFmt[]{
            new CannedVouPrnFmt() {
                // Entry 0. It sets no applyList, so that member keeps its default value. GetList
                // falls back to this entry's name when the grid shows no rows.
                name = ("Blank"),
                def = 
@"",
                descr = ("Blank"),
            },
            new CannedVouPrnFmt() {
                name = ("Gogown Transfer"),
                applyList = new VPFApplyList(){
                    lst = new List<VPFApplyInfo>(){
                        new VPFApplyInfo(){
                            // This format's layout has a header, a from/to godown surface, and an
                            // item table. The item table has six widths (110|809|260|356|228|355)
                            // for the col values 0 to 5 used by its titles and rows. Item rows
                            // repeat over gtritems, and tax and sundry lines repeat over
                            // taxes_and_sundries, with totals after the spring. A ten-column
                            // hsntax table follows, with widths 322 and 310 and then four pairs of
                            // 133 and 200, giving 1964 in total; its col values 0 to 9 match that
                            // list. The header's first text is given id addr, and the later header
                            // texts refer to it through below:addr.
                            vouType = ( 13 ) // godown_transfer
                        }
                    }
                },
                def = 
@"
left-margin:127
top-margin:146
bottom-margin:278
right-margin:175
font:Arial
fontsize:8

header
{
    height:450
    extraheight:0
    text
    {
        id:addr
        text:{company->prname}
        fontsize:20
    }
    text
    {
        below:addr
        text:{company->addr}
        fontsize:12
    }
    text
    {
        y:104
        below:addr
        text:Date : {vou->date}
        fontsize:11
    }
    text
    {
        y:104
        below:addr
        text:{vou->vnum}
        fontsize:11
        align:right
    }
    text
    {
        y:174
        below:addr
        text:{vou->type} Voucher
        fontsize:14
        align:center
    }
}

surface
{
    extraheight:0
    text
    {
        width:1086
        y:72
        text:From Godown :
        fontsize:10
        bold
        bordergap:4
    }
    text
    {
        width:1086
        x:1141
        y:63
        text: To Godown :
        fontsize:10
        bold
        bordergap:4
    }
    text
    {
        width:1086
        y:120
        text:{vou->fromgodown}|{vou->fromgodown->address}
        fontsize:10
        bordergap:4
    }
    text
    {
        width:1086
        x:1158
        y:116
        text:{vou->togodown}|{vou->togodown->address}
        fontsize:10
        bordergap:4
    }
}

surface
{
    height:49
    extraheight:0
}

table
{
    fontsize:10
    cols:110|809|260|356|228|355

titles
{
    extraheight:0
    text
    {
        col:0
        text:S.No
        bordergap:4
    }
    text
    {
        col:1
        text:Description
        bordergap:4
    }
    text
    {
        col:2
        text:HSN/SAC
        bordergap:4
    }
    text
    {
        col:3
        text:Qty
        bordergap:4
        align:right
    }
    text
    {
        col:4
        text:Rate
        bordergap:4
        align:right
    }
    text
    {
        col:5
        text:Amount
        bordergap:4
        align:right
    }
}

surface
{
    extraheight:0
    repeat:gtritems
    text
    {
        col:0
        text:{srnum}
        bordergap:4
    }
    text
    {
        col:1
        text:{entry->item_account}
        bordergap:4
    }
    text
    {
        col:2
        text:{entry->item_account->hsn}
        bordergap:4
    }
    text
    {
        col:3
        text:{entry->qty->at} {entry->unit}
        bordergap:4
        align:right
    }
    text
    {
        col:4
        text:{entry->rate}
        bordergap:4
        align:right
    }
    text
    {
        col:5
        text:{entry->amount->a}
        bordergap:4
        align:right
    }
}

surface
{
    height:22
    extraheight:0
}

surface
{
    extraheight:0
    repeat:taxes_and_sundries
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
        bordergap:4
    }
    text
    {
        col:5
        text:{entry->amount}
        bordergap:4
        align:right
    }
}
spring

totals
{
    extraheight:0
    text
    {
        col:1
        text:Total
        bordergap:4
        align:right
    }
    text
    {
        col:5
        text:{total->a}
        bordergap:4
        align:right
    }
}
}

table
{
    type:hsntax
    cols:322|310|133|200|133|200|133|200|133|200

titles
{
    extraheight:0
    text
    {
        col:0
        text:HSN/SAC
        bordergap:4
    }
    text
    {
        col:1
        text:Taxable Amount
        bordergap:4
    }
    text
    {
        col:2
        text:IGST Rate
        bordergap:4
    }
    text
    {
        col:3
        text:IGST
        bordergap:4
        align:right
    }
    text
    {
        col:4
        text:CGST Rate
        bordergap:4
        align:right
    }
    text
    {
        col:5
        text:CGST
        bordergap:4
        align:right
    }
    text
    {
        col:6
        text:SGST Rate
        bordergap:4
        align:right
    }
    text
    {
        col:7
        text:SGST
        bordergap:4
        align:right
    }
    text
    {
        col:8
        text:Cess Rate
        bordergap:4
        align:right
    }
    text
    {
        col:9
        text:Cess
        bordergap:4
        align:right
    }
}

surface
{
    extraheight:0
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

surface
{
    extraheight:0
    text
    {
        width:2198
        x:29
        y:36
        text:Total Value : Rs. {total->a}|In words : {total->InWords} Only
        fontsize:8.999999
        border
        bordergap:19
        align:right
    }
    text
    {
        width:2245
        y:184
        text:For {company->prname}|||Authorised Signatory
        fontsize:11
        bordergap:4
        align:right
    }
}
",
                descr = ("Prints the source and target godowns with the list of items transferred."),
            },


            new CannedVouPrnFmt() {
                name = ("Accounting Entries"),
                applyList = new VPFApplyList(){
                    lst = new List<VPFApplyInfo>(){
                        new VPFApplyInfo(){
                            // This applyList holds four conditions, each naming only a vouType.
                            // The values appear in the order 1, 2, 5, 3, not sorted. The layout
                            // uses a three-column table with widths 1100, 400 and 400, so col 0 is
                            // the Account column and cols 1 and 2 are the narrower Debit and
                            // Credit columns. Its body surface repeats over all. A footer then
                            // prints {PgNum}; unlike the other formats, this one is the only one
                            // here with a footer block.
                            vouType = ( 1 )
                        },
                        new VPFApplyInfo(){
                            vouType = ( 2 )
                        },
                        new VPFApplyInfo(){
                            vouType = ( 5 )
                        },
                        new VPFApplyInfo(){
                            vouType = ( 3 )
                        }
                    }
                },
                def = 
@"
left-margin:200
top-margin:200
bottom-margin:200
right-margin:200

header
{
height:450
    text
    {
        id:addr
        text:{company->prname}
        font:arial
        fontsize:20
    }
    text
    {
        below:addr
        text:{company->addr}
        font:arial
        fontsize:12
    }
    text
    {
        y:104
        below:addr
        text:Date : {vou->date}
        font:arial
        fontsize:11
    }
    text
    {
        y:104
        below:addr
        text:{vou->vnum}
        font:arial
        fontsize:11
        align:right
    }
    text
    {
        y:174
        below:addr
        text:{vou->type} Voucher
        font:arial
        fontsize:14
        align:center
    }

}

table
{
    cols:1100|400|400

    titles
    {
        text
        {
            col:0
            text:Account
            font:arial
            fontsize:9
        }
        text
        {
            col:1
            text:Debit
            font:arial
            fontsize:9
            align:right
        }
        text
        {
            col:2
            text:Credit
            font:arial
            fontsize:9
            align:right
        }
    }

    totals
    {
        text
        {
            col:0
            text:Total
            font:arial
            fontsize:9
        }
        text
        {
            col:1
            text:{drtotal}
            font:arial
            fontsize:9
            align:right
        }
        text
        {
            col:2
            text:{crtotal->a}
            font:arial
            fontsize:9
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
            font:arial
            fontsize:9
        }
        text
        {
            col:1
            text:{entry->amount->debit}
            font:arial
            fontsize:9
            align:right
        }
        text
        {
            col:2
            text:{entry->amount->credit}
            font:arial
            fontsize:9
            align:right
        }
    }
}

footer
{
	text
    {
        col:1
        text:Page : {PgNum}
        font:arial
        fontsize:9
        align:right
    }
}
",
                descr = ("Prints all accounting entries in Account / Debit / Credit columns.")
            },


            new CannedVouPrnFmt() {
                name = ("Sale Invoice (Without Taxes)"),
                applyList = new VPFApplyList(){
                    lst = new List<VPFApplyInfo>(){
                        new VPFApplyInfo(){
                            // The two conditions differ only in cumChallan, true and false, so
                            // together they cover this vouType whichever value that flag holds.
                            // spTypeList.GetDefaultId(false) runs inside the static field
                            // initializer, so it is evaluated once, when the class is first used.
                            // The id it returns is then fixed inside this entry for as long as the
                            // program runs. In the layout, the item table has six widths summing
                            // to 2029, and its rows repeat over items. A second table lists taxes,
                            // leaving out the CGST, SGST and IGST accounts through its exclacc
                            // lines, followed by sundries.
                            vouType = ( 6 ),
                            cumChallan = ( true ),
                            spType = ( spTypeList.GetDefaultId(false) )
                        },
                        new VPFApplyInfo(){
                            vouType = ( 6 ),
                            cumChallan = ( false ),
                            spType = ( spTypeList.GetDefaultId(false) )
                        }
                    }
                },
                def = 
@"
left-margin:129
top-margin:147
bottom-margin:279
right-margin:177
font:Arial
fontsize:8

header
{
    extraheight:0
    text
    {
        id:name
        text: Bill of Supply
        fontsize:12
        align:center
        backcolor:LightGray
    }
    text
    {
        y:68
        id:name
        text:{company->prname}
        fontsize:11
        align:right
    }
    text
    {
        y:126
        id:name
        text:{company->addr}, {company->city}, {company->state} {company->pin}
        fontsize:8.999998
        align:right
    }
    text
    {
        y:69
        id:name
        text:GSTN : {company->gstn}
        fontsize:10
    }
    text
    {
        height:8
        y:312
        id:name
        text:
        fontsize:12
        align:center
        backcolor:Gray
    }
    text
    {
        y:178
        id:name
        text:Invoice Number : {vou->vnum}
        fontsize:10
        align:right
    }
    text
    {
        y:181
        id:name
        text:Invoice Date : {vou->date}
        fontsize:10
    }
    text
    {
        y:248
        id:name
        text:composition taxable person, not eligible to collect tax on supplies
        italic
        align:center
    }
}

surface
{
    extraheight:0
    text
    {
        y:11
        id:name
        text:Recipient Details
        fontsize:10
    }
    text
    {
        width:1088
        y:73
        text:Bill To :
        fontsize:10
        bold
    }
    text
    {
        width:1088
        x:1143
        y:65
        text:Ship To :
        fontsize:10
        bold
    }



    text
    {
        width:1112
        height:59
        y:129
        text:{vou->billto->partyname~vou->party->prname_name}
        fontsize:10
        bold
        italic
        bordergap:4
    }
    text
    {
        width:1041
        height:59
        x:1144
        y:129
        text:{vou->shipto->partyname~vou->party->prname_name}
        fontsize:10
        bold
        italic
        bordergap:4
    }


    text
    {
        width:1088
        y:190
        text:{vou->billto->addrnostate}|State : {vou->billto->state}, State Code : {vou->billto->statecode}||GSTN : {vou->billto->gstn}
        fontsize:10
    }
    text
    {
        width:1088
        x:1146
        y:190
        text:{vou->shipto->addrnostate}|State : {vou->shipto->state}, State Code : {vou->shipto->statecode}
        fontsize:10
    }
}

surface
{
    height:50
    extraheight:0
}

table
{
    cols:122|881|232|254|249|291

titles
{
    extraheight:0
    text
    {
        col:0
        text:S.No
        fontsize:7.999999
    }
    text
    {
        col:1
        text:Description|(HSN/SAC)
        fontsize:7.999999
    }
    text
    {
        col:2
        text:Qty|(Unit)
        fontsize:7.999999
        align:right
    }
    text
    {
        col:3
        text:Rate
        fontsize:7.999999
        align:right
    }
    text
    {
        col:4
        text:Discount
        fontsize:7.999999
        align:right
    }
    text
    {
        col:5
        text:Amount
        fontsize:7.999999
        align:right
    }
}

surface
{
    extraheight:30
    repeat:items
    text
    {
        col:0
        text:{srnum}
        fontsize:7.999999
        align:right
    }
    text
    {
        col:1
        text:{entry->item_account}|HSN/SAC:{entry->item_account->hsn}
        fontsize:7.999999
    }
    text
    {
        col:2
        text:{entry->qty}|{entry->unit}
        fontsize:7.999999
        align:right
    }
    text
    {
        col:3
        text:{entry->rate}
        fontsize:7.999999
        align:right
    }
    text
    {
        col:4
        text:{entry->discount}
        fontsize:7.999999
        align:right
    }
    text
    {
        col:5
        text:{entry->amount}
        fontsize:7.999999
        align:right
    }
}
spring

totals
{
    extraheight:0
    text
    {
        col:1
        text:Total
        fontsize:7.999999
        align:right
    }
    text
    {
        col:4
        text:{vou->discountTotal}
        fontsize:7.999999
        align:right
    }
    text
    {
        col:5
        text:{vou->amttotal}
        fontsize:7.999999
        align:right
    }
    text
    {
        col:6
        text:{vou->taxaccTotal->CGST}
        fontsize:7.999999
        align:right
    }
    text
    {
        col:7
        text:{vou->taxaccTotal->SGST}
        fontsize:7.999999
        align:right
    }
    text
    {
        col:8
        text:{vou->taxaccTotal->IGST}
        fontsize:7.999999
        align:right
    }
}
}

table
{
    cols:82|469|144|174|249|231|181|181|181

titles
{
    extraheight:0
    text
    {
        col:1
        text:Additional Entries
        fontsize:7.999999
    }
    text
    {
        col:5
        text:Amount
        fontsize:7.999999
        align:right
    }
}

surface
{
    extraheight:0
    repeat:taxes
    exclacc:CGST
    exclacc:SGST
    exclacc:IGST
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
        fontsize:7.999999
    }
    text
    {
        col:5
        text:{entry->amount}
        fontsize:7.999999
        align:right
    }
}

surface
{
    extraheight:0
    repeat:sundries
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
        fontsize:7.999999
    }
    text
    {
        col:5
        text:{entry->amount}
        fontsize:7.999999
        align:right
    }
}
}

surface
{
    extraheight:0
    text
    {
        width:2114
        x:30
        y:37
        text:Total Invoice Value : Rs. {vou->partyamt}|In words : {vou->partyamt->InWords} Only
        fontsize:9
        border
        bordergap:20
        align:right
    }
    text
    {
        y:297
        text:For {company->prname}||||||Authorised Signatory
        fontsize:11
        align:right
    }
}
",
                descr = ("Prints Sale Invoice without any tax.")
            },


            new CannedVouPrnFmt() {
                name = ("Tax Invoice (With Separate Tax Table)"),
                applyList = new VPFApplyList(){
                    lst = new List<VPFApplyInfo>(){
                        new VPFApplyInfo(){
                            // Like the previous format, this one pairs cumChallan true and false
                            // for the same vouType. Here spType comes from spTypeList.spIdGstSale
                            // instead of the default id, and that value is also read once during
                            // static initialization. The item table again has six widths
                            // (110|809|359|184|228|355) for cols 0 to 5. After the items, three
                            // repeated groups follow in this order: distr_sundries, then taxes,
                            // then non_distr_sundries, with empty surface blocks between them. The
                            // table totals print {vou->partyamt}. The same ten-column hsntax table
                            // as in the godown format comes after it.
                            vouType = ( 6 ),
                            cumChallan = ( true ),
                            spType = ( spTypeList.spIdGstSale )
                        },
                        new VPFApplyInfo(){
                            vouType = ( 6 ),
                            cumChallan = ( false ),
                            spType = ( spTypeList.spIdGstSale )
                        }
                    }
                },
                def = 
@"
left-margin:127
top-margin:146
bottom-margin:278
right-margin:175
font:Arial
fontsize:8

header
{
    extraheight:0
    text
    {
        id:name
        text:Tax Invoice
        fontsize:13
        bold
        bordergap:4
        align:center
        backcolor:LightGray
    }
    text
    {
        y:66
        id:name
        text:{company->prname}
        fontsize:11
        bold
        bordergap:4
        align:right
    }
    text
    {
        y:124
        id:name
        text:{company->addr}, {company->city},{company->pin}
        fontsize:8.999998
        bordergap:4
        align:right
    }
    text
    {
        y:68
        id:name
        text:GSTN : {company->gstn}
        fontsize:10
        bordergap:4
    }
    text
    {
        height:7
        y:305
        id:name
        text:
        fontsize:12
        bordergap:4
        align:center
        backcolor:Gray
    }
    text
    {
        width:791
        y:182
        id:name
        text:State:{company->state}
        fontsize:10
        bordergap:4
    }
    text
    {
        width:1209
        x:970
        y:182
        id:name
        text:Invoice Number : {vou->vnum}
        fontsize:10
        bordergap:4
        align:right
	bold
    }
    text
    {
        width:782
        y:243
        id:name
        text:
        fontsize:10
        bordergap:4
        align:right
    }

    text
    {
        width:782
        x:1390
        y:243
        id:name
        text:Invoice Date : {vou->date}
        fontsize:10
        bordergap:4
        align:right
	bold
    }
}

surface
{
    extraheight:0
    text
    {
        y:9
        id:name
        text:Recipient Details
        fontsize:10
        bordergap:4
    }
    text
    {
        width:1086
        y:72
        text:Bill To :
        fontsize:10
        bold
        bordergap:4
    }
    text
    {
        width:1086
        x:1141
        y:63
        text:Ship To :
        fontsize:10
        bold
        bordergap:4
    }
    text
    {
        width:1112
        height:59
        y:129
        text:{vou->billto->partyname~vou->party->prname_name}
        fontsize:10
        bold
        italic
        bordergap:4
    }
    text
    {
        width:1041
        height:59
        x:1144
        y:129
        text:{vou->shipto->partyname~vou->party->prname_name}
        fontsize:10
        bold
        italic
        bordergap:4
    }
    text
    {
        width:1086
        y:188
        text:{vou->billto->addrnostate}|State : {vou->billto->state}, State Code : {vou->billto->statecode}||GSTN : {vou->billto->gstn}
        fontsize:10
        bordergap:4
    }
    text
    {
        width:1086
        x:1144
        y:188
        text:{vou->shipto->addrnostate}|State : {vou->shipto->state}, State Code : {vou->shipto->statecode}
        fontsize:10
        bordergap:4
    }
}

surface
{
    height:49
    extraheight:0
}

table
{
    fontsize:10
    cols:110|809|359|184|228|355

titles
{
    extraheight:0
    text
    {
        col:0
        text:S.No
        bordergap:4
    }
    text
    {
        col:1
        text:Description
        bordergap:4
    }
    text
    {
        col:2
        text:HSN/SAC
        bordergap:4
    }
    text
    {
        col:3
        text:Qty
        bordergap:4
        align:right
    }
    text
    {
        col:4
        text:Rate
        bordergap:4
        align:right
    }
    text
    {
        col:5
        text:Taxable Amount
        bordergap:4
        align:right
    }
}

surface
{
    extraheight:0
    repeat:items
    text
    {
        col:0
        text:{srnum}
        bordergap:4
    }
    text
    {
        col:1
        text:{entry->item_account}
        bordergap:4
    }
    text
    {
        col:2
        text:{entry->item_account->hsn}
        bordergap:4
    }
    text
    {
        col:3
        text:{entry->qty} {entry->unit}
        bordergap:4
        align:right
    }
    text
    {
        col:4
        text:{entry->rate}
        bordergap:4
        align:right
    }
    text
    {
        col:5
        text:{entry->amount}
        bordergap:4
        align:right
    }
}

surface
{
    height:22
    extraheight:0
}

surface
{
    extraheight:0
    repeat:distr_sundries
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
        bordergap:4
    }
    text
    {
        col:5
        text:{entry->amount}
        bordergap:4
        align:right
    }
}

surface
{
}

surface
{
    extraheight:0
    repeat:taxes
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
        bordergap:4
    }
    text
    {
        col:5
        text:{entry->amount}
        bordergap:4
        align:right
    }
}

surface
{
}

surface
{
    extraheight:0
    repeat:non_distr_sundries
    text
    {
        col:1
        text:{entry->addLess} : {entry->account}
        bordergap:4
    }
    text
    {
        col:5
        text:{entry->amount}
        bordergap:4
        align:right
    }
}

spring

totals
{
    extraheight:0
    text
    {
        col:1
        text:Total
        bordergap:4
        align:right
    }
    text
    {
        col:5
        text:{vou->partyamt}
        bordergap:4
        align:right
    }
}
}

table
{
    type:hsntax
    cols:322|310|133|200|133|200|133|200|133|200

titles
{
    extraheight:0
    text
    {
        col:0
        text:HSN/SAC
        bordergap:4
    }
    text
    {
        col:1
        text:Taxable Amount
        bordergap:4
    }
    text
    {
        col:2
        text:IGST Rate
        bordergap:4
    }
    text
    {
        col:3
        text:IGST
        bordergap:4
        align:right
    }
    text
    {
        col:4
        text:CGST Rate
        bordergap:4
        align:right
    }
    text
    {
        col:5
        text:CGST
        bordergap:4
        align:right
    }
    text
    {
        col:6
        text:SGST Rate
        bordergap:4
        align:right
    }
    text
    {
        col:7
        text:SGST
        bordergap:4
        align:right
    }
    text
    {
        col:8
        text:Cess Rate
        bordergap:4
        align:right
    }
    text
    {
        col:9
        text:Cess
        bordergap:4
        align:right
    }
}

surface
{
    extraheight:0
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

surface
{
    extraheight:0
    text
    {
        width:2125
        x:29
        y:36
        text:Total Invoice Value : Rs. {vou->partyamt}|In words : {vou->partyamt->InWords} Only
        fontsize:8.999999
        border
        bordergap:19
        align:right
    }
    text
    {
        y:296
        text:For {company->prname}||||||Authorised Signatory
        fontsize:11
        bordergap:4
        align:right
    }
}
",
                descr = ("Prints GST Tax Invoice with separate table listing tax details.")
            },
        };
    }
}
