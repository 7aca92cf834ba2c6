/*
 * Column kinds for imports; none is zero. Members cover names, descriptions and balances, item
 * fields, party fields, and voucher fields such as date, accounts, reference, amount and number.
 */
namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public enum impColType
    {
        none,
        name,
        descr,
        parent,
        opbal,
        opval,
        depr_half,
        depr_whole,
        item_type,
        party_track_osb,
        party_prlist,
        party_cr_period,
        item_unit,
        item_digits,
        item_code,
        item_hsn,
        item_min_qty,
        item_max_qty,
        item_purc_price,
        item_sale_price,
        item_supply_type,

        /// <summary>
        /// The blank line before cusfld does not affect numbering; cusfld comes directly after
        /// item_supply_type, and the values after it keep counting in order.
        /// </summary>
        cusfld,
        item,
        forceBal,
        prName,
        party_gstin,
        party_type,
        party_state,
        party_location,
        party_addr_name,
        party_cp,
        party_phone,
        party_email,
        party_addr1,
        party_addr2,
        party_city,
        party_country,
        party_pin,
        item_uqc,
        item_uqc_ratio,
        date,
        voutype,
        dr_acc,
        cr_acc,
        reference,
        remark,
        amount,
        vnum,
    }
}
