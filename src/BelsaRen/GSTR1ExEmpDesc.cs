namespace Gartevex.BelsaRen
{
    /// <summary>
    /// Rows of the GSTR-1 nil rated, exempted and non-GST table. GSTR1Excel names a row by the
    /// direction of the supply across the state border: an outward (inter-state) supply is the
    /// inter-state row and an inward (intra-state) one the intra-state row, so those names are
    /// the same values.
    /// </summary>
    public enum GSTR1ExEmpDesc
    {
        InterStateRD,
        SameStateRD,
        InterStateURD,
        SameStateURD,
        /// <summary>
        /// The aliases share their values with the rows above, so a switch cannot have a case for
        /// both a row name and its alias.
        /// </summary>
        OutwardNilSupplyToRegistered = InterStateRD,
        InwardNilSupplyToRegistered = SameStateRD,
        OutwardNilSupplyToUnRegistered = InterStateURD,
        InwardNilSupplyToUnRegistered = SameStateURD
    }
}
