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
            var ids = AqCommands.lookup.Keys.Where(k => k.StartsWith("br:")).Select(k => k.Substring(3)).ToList();
            Assert.NotEmpty(ids);
            // An unknown id gets an empty description without a title.
            Assert.Null(BrowserManager.GetDef("no_such_report").title);
            Assert.DoesNotContain(ids, id => BrowserManager.GetDef(id).title == null);
        }

        [Fact]
        public void RegistersOfAVoucherTypeGoByItsShortName()
        {
            // "sale_reg" is the register the monthly summary "sale_ms" drills into; both share the
            // access rights of the sales register.
            Assert.Equal("sale_reg", BrowserManager.GetAccessId("sale_reg"));
            Assert.Equal("Sales Register", BrowserManager.GetDef("sale_reg").title);
            Assert.Equal("Daybook", BrowserManager.GetDef("db_reg").title);
            Assert.Equal(DateRangeType.none, BrowserManager.GetDef("osbrec").drt);
            Assert.Equal("deadacc", BrowserManager.GetDef("tb").options[1].id);
        }
    }
}
