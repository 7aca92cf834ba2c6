/*
 * Kinds of action a brDrillInAction carries in its type field.
 */
namespace GARTEVEX.Core.Browsers
{
    public enum brDrillInActionType
    {
        none = 0,
        browser,
        editvou,
        editacc,
        edititem,
        editreminder,
        forcedBal
    }
}
