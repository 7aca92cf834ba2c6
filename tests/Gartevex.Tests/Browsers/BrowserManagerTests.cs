using System.Linq;
using GARTEVEX.Core.Browsers;
using Gartevex.Core.Common;
using Xunit;

namespace Gartevex.Tests.Browsers
{
    // BrowserManager turns the "br:" ids of the menus into reports.
    [Collection("Browsers")]
    public class BrowserManagerTests
    {
        [Fact]
        public void EveryReportOfTheMenusIsKnown()
        {
            // Menu commands for reports are keyed "br:" plus the report id; Substring(3) drops
            // that prefix.
            var ids = AqCommands.lookup.Keys.Where(k => k.StartsWith("br:")).Select(k => k.Substring(3)).ToList();
            Assert.NotEmpty(ids);
            // An unknown id gets an empty description without a title.
            Assert.Null(BrowserManager.GetDef("no_such_report").title);
            Assert.DoesNotContain(ids, id => BrowserManager.GetDef(id).title == null);
        }
    }
}
