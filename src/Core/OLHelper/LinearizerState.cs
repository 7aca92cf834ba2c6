namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Step a group tree walk is at for one level: the group itself, its subgroups, then its
    /// accounts or items.
    /// </summary>
    public enum LinearizerState
    {
        /// <summary>
        /// As the first member (0), a new level starts at the group itself.
        /// </summary>
        currentgrp,
        subgroup,
        accountItem
    }
}
