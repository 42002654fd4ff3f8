using System;
using System.Collections.Generic;
using System.Reflection;
using bralaVik.Cryptography;
using bralaVik.Rejestry.Helpers;
using Xunit;

namespace wapro2sklep.tests.Shared002
{
    // The settings store (sklepy_ustawienia): Save writes each property through HelpersRejestry.Encode,
    // Open reads it back through HelpersRejestry.Decode and HelperBase.SetValue. SQL Server can't run
    // here, so the value's way through text is tested on its own.
    public class SettingsStoreTests
    {
        public class Sample
        {
            public string Text { get; set; }
            public int Number { get; set; }
            public long Big { get; set; }
            public decimal Price { get; set; }
            public bool Flag { get; set; }
            public DateTime? When { get; set; }
            public List<int> Ids { get; set; }
            public List<string> Names { get; set; }
        }

        private static object ReadBack(string property, string typeValue, object value, bool koduj)
        {
            var map = new HelpersRejestry.MapRegistry { Name = property, DBName = property, TypeValue = typeValue, Koduj = koduj };
            var stored = HelpersRejestry.Encode(value, map.Koduj, map.WithOutTrim, map.TypeValue);
            var target = new Sample();
            var setValue = typeof(HelpersRejestry).Assembly.GetType("bralaVik.Rejestry.Helpers.HelperBase")
                .GetMethod("SetValue", BindingFlags.Static | BindingFlags.NonPublic);
            setValue.Invoke(null, new object[] { map, typeof(Sample).GetProperty(property), HelpersRejestry.Decode(stored, map.Koduj, map.WithOutTrim), target });
            return typeof(Sample).GetProperty(property).GetValue(target);
        }

        [Fact]
        public void EachKindOfSetting_ReadsBackAsWritten()
        {
            var when = new DateTime(2024, 5, 10, 13, 45, 30);
            Assert.Equal("ftp.example.test", ReadBack("Text", "string", "ftp.example.test", false));
            Assert.Equal(21, ReadBack("Number", "int", 21, false));
            Assert.Equal(9000000000L, ReadBack("Big", "long", 9000000000L, false));
            Assert.Equal(12.75m, ReadBack("Price", "decimal", 12.75m, false));
            Assert.Equal(true, ReadBack("Flag", "bool", true, false));
            Assert.Equal(when, ReadBack("When", "DateTime?", when, false));
            Assert.Equal(new List<int> { 3, 1, 2 }, ReadBack("Ids", "List<int>", new List<int> { 3, 1, 2 }, false));
            Assert.Equal(new List<string> { "a", "b" }, ReadBack("Names", "List<string>", new List<string> { "a", "b" }, false));
        }

        [Fact]
        public void CodedSetting_IsNotStoredInPlainText_AndReadsBack()
        {
            var stored = HelpersRejestry.Encode("tajne hasło", true, false, "string");
            Assert.NotEqual("tajne hasło", stored);
            Assert.Equal("tajne hasło", ReadBack("Text", "string", "tajne hasło", true));
        }

        [Fact]
        public void SpacesAroundAValue_AreDroppedUnlessTheMapKeepsThem()
        {
            Assert.Equal("abc", HelpersRejestry.Decode(HelpersRejestry.Encode("  abc ", false, false, "string"), false, false));
            Assert.Equal("  abc ", HelpersRejestry.Decode(HelpersRejestry.Encode("  abc ", false, true, "string"), false, true));
        }

        [Fact]
        public void ProgramKey_CodesAsTheDistributorsRegistryDoes()
        {
            var byRejestry = ixraLio.objekty.rejestry.Koduj("login@sklep");
            Assert.Equal(byRejestry, CryptoDES.Encrypt("login@sklep", CryptoKey.getCryptoKey()));
            Assert.Equal("haslo123", ixraLio.objekty.rejestry.Dekoduj(CryptoDES.Encrypt("haslo123", CryptoKey.getCryptoKey())));
        }

        [Fact]
        public void ValueThatIsNoCipher_DecryptsToEmpty()
        {
            Assert.Equal(string.Empty, CryptoDES.Decrypt("zwykły tekst", CryptoKey.getCryptoKey()));
            Assert.Equal(string.Empty, CryptoDES.Decrypt("QUJD", "inny"));
        }

        [Fact]
        public void MarketplaceSettings_LiveInTheirOwnSection()
        {
            Assert.NotEqual(HelpersRejestry.GetRegistry("wapro2sklep", "Produkty"), HelpersRejestry.GetRegistry("wapro2sklep", "Produkty", 3));
            Assert.NotEqual(HelpersRejestry.GetRegistry("wapro2sklep", "Produkty", 3), HelpersRejestry.GetRegistry("wapro2sklep", "Produkty", 4));
        }
    }
}
