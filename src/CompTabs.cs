namespace Gartevex
{
    /// <summary>
    /// The panel the main window shows for an open company.
    /// </summary>
    public enum CompTabs
    {
        dashboard,
        browser,
        pos
    }
}
