/*
 * Internal entry kinds AccEntry and SPSundryEntry; AccEntry is the default.
 */
namespace Gartevex.LorroVik.Forms.VouEdit
{
    enum EntryType
    {
        AccEntry,
        SPSundryEntry
    }
}
