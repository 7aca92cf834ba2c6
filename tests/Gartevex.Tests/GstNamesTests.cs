/*
 * Checks the names GON builds for GST masters. A group is named by its tax code, and an account by
 * its tax code plus direction. Sale/purchase types and tax calculations carry the state type and
 * rate, with a URD tag for unregistered parties that the registered name lacks.
 */
using Gartevex.Core.Common;
using Xunit;

namespace Gartevex.Tests
{
    // The GST masters (tax groups, accounts, sale/purchase types, tax calculations) are named by GON.
    public class GstNamesTests
    {
        [Fact]
        public void AccountAndGroupNamesCarryTheTaxCode()
        {
            Assert.Equal("CGST", GON.Group(GSTTaxType.Central));
            Assert.Equal("SGST Credit Pending", GON.Account(GSTTaxType.State, GSTTaxDirection.CreditPending));
        }

        [Fact]
        public void UnregisteredTypesNameTheirCodeAndRegisteredOnesDropIt()
        {
            Assert.Equal("Within State Sale", GON.SPType(GSTStateTypes.WithinState, GSTSPTypes.Sale, GSTRegisteredTypes.Registered));
            Assert.Equal("Outside State 18% URD Purchase",
                GON.TaxCalc(GSTStateTypes.OutsideState, GSTSPTypes.Purchase, GSTRegisteredTypes.UnRegistered, GON.GST_RATE_18));
        }
    }
}
