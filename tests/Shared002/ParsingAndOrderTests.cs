using System;
using bralaVik.Helpers;
using bralaVik.web;
using Xunit;

namespace wapro2sklep.tests.Shared002
{
    // The shared parsers the shop connectors read prices, ids and dates with, and what an order
    // (bralaVik.web.dok) does to itself.
    public class ParsingAndOrderTests
    {
        [Theory]
        [InlineData("12,50", "12.5")]
        [InlineData("12.50", "12.5")]
        [InlineData(" 1 234,5 ", "1234.5")]
        [InlineData("abc", "0")]
        [InlineData(null, "0")]
        public void DecimalHelper_TakesCommaOrDot(string text, string expected)
        {
            Assert.Equal(decimal.Parse(expected, System.Globalization.CultureInfo.InvariantCulture), DecimalHelper.ParseString(text));
        }

        [Theory]
        [InlineData("42", 42)]
        [InlineData(" 7 ", 7)]
        [InlineData("4.5", 0)]
        [InlineData("", 0)]
        public void IntHelper_GivesZeroForNoWholeNumber(string text, int expected)
        {
            Assert.Equal(expected, IntHelper.ParseString(text));
        }

        [Fact]
        public void UnixTimestamp_RoundTrips_AndCountsFromUtcEpoch()
        {
            var utc = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            Assert.Equal(1704164645, DateTimeHelper.DateTimeToUnixTimestamp(utc));
            var local = new DateTime(2023, 7, 1, 12, 0, 0, DateTimeKind.Local);
            Assert.Equal(local, DateTimeHelper.UnixTimestampToDateTime(DateTimeHelper.DateTimeToUnixTimestamp(local)));
        }

        [Fact]
        public void TranslateToEnglish_WritesCyrillicAddressesInLatin()
        {
            var order = new dok { F_Nazwa = "Іван Петренко" };
            order.Adresy.Add(new adres { Imie = "Олена", Miasto = "Київ", Ulica = "Хрещатик", Kraj = "UA" });

            order.TranslateToEnglish("ua");

            Assert.Equal("Olena", order.Adresy[0].Imie);
            Assert.Equal("Kyyiv", order.Adresy[0].Miasto);
            Assert.Equal("Khreshchatyk", order.Adresy[0].Ulica);
            Assert.Equal("UA", order.Adresy[0].Kraj);
            Assert.Equal("Ivan Petrenko", order.F_Nazwa);
        }

        [Fact]
        public void TranslateToEnglish_LeavesOtherLanguagesAlone()
        {
            var order = new dok { F_Nazwa = "Иван" };
            order.TranslateToEnglish(string.Empty);
            Assert.Equal("Иван", order.F_Nazwa);
        }

        [Fact]
        public void Md5Hash_FollowsTheOrdersContent_AndCloneIsDeep()
        {
            var order = new dok { Id = 5, Numer = "Z/5" };
            order.Linie.Add(new dok_line { Symbol = "A", Ilosc = 2 });
            var copy = dok.Clone(order);

            Assert.Equal(order.CalculateMD5Hash(), copy.CalculateMD5Hash());
            copy.Linie[0].Ilosc = 3;
            Assert.Equal(2, order.Linie[0].Ilosc);
            Assert.NotEqual(order.CalculateMD5Hash(), copy.CalculateMD5Hash());
        }
    }
}
