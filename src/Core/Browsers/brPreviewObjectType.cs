/*
 * Kinds of object whose id a brPreviewObject gives the preview pane.
 */
namespace GARTEVEX.Core.Browsers
{
    public enum brPreviewObjectType
    {
        none = 0,
        voucher,
        taxcalc,
        reminder
    }
}
