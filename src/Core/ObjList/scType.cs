namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Which rule SelectionCriteria applies when a list enables its visible entries.
    /// </summary>
    public enum scType
    {
        /// <summary>
        /// Members are numbered by position, so inserting one in the middle renumbers every later
        /// member.
        /// </summary>
        all,
        grplist,
        igrplist,
        grp_grpparent,
        grp_similar,
        obj_list,
        obj_hash,
        obj_hash_not,
        party_entry,
        sp_entry,
        sundry_entry,
        sp_sundry_entry,
        cash_bank,
        asplit,
        spType,
        spTypeGstNonGst,
        tax_calc_saletype,
        vnumSer_for_type
    }
}
