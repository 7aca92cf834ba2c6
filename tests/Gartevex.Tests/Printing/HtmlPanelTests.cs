/*
 * Loads help text sml_mov_lic into an HtmlPanel of the help-panel style and checks the markup in
 * SMLText. It expects a title line first, numbered list blocks turned into [li] items, and no
 * ">bl" text left over.
 */
using Gartevex.HTMLRender;
using Xunit;

namespace Gartevex.Tests.Printing
{
    [Collection("Printing")]
    public class HtmlPanelTests
    {
        [Fact]
        public void HelpTextListBlocksBecomeListItems()
        {
            HtmlPanel panel = new HtmlPanel() { aqType = StyleSheetType.helppanel, aqStrID = "sml_mov_lic" };
            Assert.StartsWith("[l]Moving The License", panel.SMLText);
            Assert.Contains("\n[li]1. Surrender it from this computer\n[li]2. ", panel.SMLText);
            Assert.DoesNotContain(">bl", panel.SMLText);
        }
    }
}
