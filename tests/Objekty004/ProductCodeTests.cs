using ixraLio.objekty;
using Xunit;

namespace wapro2sklep.tests.Objekty004
{
    /// <summary>
    /// The product code check the shop exports rest on before they send an EAN: the lengths each
    /// check allows and the check digit.
    /// </summary>
    public class ProductCodeTests
    {
        [Theory]
        [InlineData("5901234123457", true, true)]
        [InlineData("96385074", true, true)]
        [InlineData("5901234123458", false, false)]
        [InlineData("036000291452", false, true)]
        [InlineData("10614141000415", false, true)]
        [InlineData("59012341234a7", false, false)]
        [InlineData("", false, false)]
        [InlineData(null, false, false)]
        public void CheckDigitAndLength(string code, bool ean13or8, bool gtin)
        {
            Assert.Equal(ean13or8, code.IsValidEan());
            Assert.Equal(gtin, ean.IsValidGtin(code));
        }
    }
}
