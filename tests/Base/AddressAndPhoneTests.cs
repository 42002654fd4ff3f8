/*
 * Checks how the address helper splits a house number into building and flat, and how the phone
 * normaliser turns numbers into E.164 form or null. The cases cover separators, letters, blank
 * input, country defaults and international prefixes.
 */
using ixraLio.Helpers;
using Xunit;

namespace wapro2sklep.tests.Base
{
    // AddressHelper.SplitBuildingAndLocal and PhoneNormalizer.ToE164OrNull, which the WooCommerce and
    // Shopify order imports use for the address lines and phone numbers of an order.
    public class AddressAndPhoneTests
    {
        /// <summary>
        /// Slash, backslash and space all split the number. A letter joins the building ("12 A 3"
        /// gives "12A" and "3"), and further parts of the flat are joined with a space ("12/3/4"
        /// gives "3 4").
        /// </summary>
        [Theory]
        [InlineData("12/3", "12", "3")]
        [InlineData(" 12 / 3 ", "12", "3")]
        [InlineData("12\\4", "12", "4")]
        [InlineData("12 A 3", "12A", "3")]
        [InlineData("12 A", "12A", "")]
        [InlineData("12 34", "12", "34")]
        [InlineData("12/3/4", "12", "3 4")]
        [InlineData("7", "7", "")]
        public void SplitBuildingAndLocal_SeparatesBuildingAndFlat(string raw, string building, string local)
        {
            var parts = AddressHelper.SplitBuildingAndLocal(raw);
            Assert.Equal(building, parts.BuildingNumber);
            Assert.Equal(local, parts.LocalPart);
        }

        /// <summary>
        /// Null, blank or separator-only input gives two empty strings, not nulls.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("   ")]
        [InlineData("//")]
        public void SplitBuildingAndLocal_GivesEmptyPartsForNothingUsable(string raw)
        {
            var parts = AddressHelper.SplitBuildingAndLocal(raw);
            Assert.Equal(string.Empty, parts.BuildingNumber);
            Assert.Equal(string.Empty, parts.LocalPart);
        }

        /// <summary>
        /// The country is matched case-insensitively, and with a null country a Polish number still
        /// gets +48. A leading 00 prefix overrides the country ("0048…" with DE gives +48), and for
        /// DE the leading trunk 0 is dropped.
        /// </summary>
        [Theory]
        [InlineData("601 234 567", "PL", "+48601234567")]
        [InlineData("601234567", null, "+48601234567")]
        [InlineData("0048601234567", "DE", "+48601234567")]
        [InlineData("+49 30 901820", "pl", "+4930901820")]
        [InlineData("030 901820", "de", "+4930901820")]
        public void ToE164OrNull_NormalisesPhones(string raw, string country, string expected)
        {
            Assert.Equal(expected, PhoneNormalizer.ToE164OrNull(raw, country));
        }

        /// <summary>
        /// Empty, too short or non-numeric input gives null rather than an exception.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("12")]
        [InlineData("brak telefonu")]
        public void ToE164OrNull_GivesNullForInvalidNumbers(string raw)
        {
            Assert.Null(PhoneNormalizer.ToE164OrNull(raw, "PL"));
        }
    }
}
