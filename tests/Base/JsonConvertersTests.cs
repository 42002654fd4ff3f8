/*
 * Checks how the custom Newtonsoft.Json converters read and write, using literal JSON strings: the
 * key/value dictionary converter on an inventory options model, the typed dictionary converter on
 * a product option's translations, and the decimal converter for shop amounts. Each test
 * deserialises a string and compares the resulting model, so a change in a converter shows here as
 * a different value or exception.
 */
using System.Collections.Generic;
using ixraLio.Eksport.Shops.Definitions.RedCart.InventoryOptions;
using ixraLio.Eksport.Shops.Definitions.SyliusREST.Products;
using Newtonsoft.Json;
using Xunit;

namespace wapro2sklep.tests.Base
{
    // The JSON converters of 004_ixraLio/src/ExtensionMethods/Newtonsoft and WooDecimalConverter,
    // through the shop models that name them.
    public class JsonConvertersTests
    {
        [Fact]
        public void DictionaryConverter_ReadsRedCartOptionsGivenAsKeyValueArray()
        {
            // Here the options arrive as an array of objects with Key and Value fields, and the
            // converter has to fold them into one dictionary that keeps both pairs.
            var inv = JsonConvert.DeserializeObject<Inventory_Options>(
                "{\"products_id\":7,\"options_array\":[{\"Key\":\"Kolor\",\"Value\":\"Czerwony\"},{\"Key\":\"Rozmiar\",\"Value\":\"XL\"}]}");

            Assert.Equal(7, inv.products_id);
            Assert.Equal(new Dictionary<string, string> { { "Kolor", "Czerwony" }, { "Rozmiar", "XL" } }, inv.options_array);
        }

        [Fact]
        public void DictionaryConverter_ReadsOptionsGivenAsObject_AndRejectsRepeatedKeys()
        {
            // The same property also accepts a plain JSON object, which is the form the default
            // dictionary reader takes.
            var inv = JsonConvert.DeserializeObject<Inventory_Options>("{\"options_array\":{\"Kolor\":\"Zielony\"}}");
            Assert.Equal("Zielony", inv.options_array["Kolor"]);

            // Two entries with the same Key make reading fail, so one value cannot silently
            // replace the other; any exception type passes.
            Assert.ThrowsAny<System.Exception>(() => JsonConvert.DeserializeObject<Inventory_Options>(
                "{\"options_array\":[{\"Key\":\"Kolor\",\"Value\":\"A\"},{\"Key\":\"Kolor\",\"Value\":\"B\"}]}"));
        }

        [Fact]
        public void DictionaryConverter_IsNotUsedForWriting()
        {
            // Writing goes through the default dictionary writer, so the output is a JSON object
            // and not the Key/Value array form that reading also accepts.
            var inv = new Inventory_Options { options_array = new Dictionary<string, string> { { "Kolor", "Czarny" } } };
            Assert.Contains("\"options_array\":{\"Kolor\":\"Czarny\"}", JsonConvert.SerializeObject(inv));
        }

        [Fact]
        public void DictionaryConverterWithType_ReadsSyliusTranslationsByLocale()
        {
            // Translations come as an object keyed by locale, and each value is read into its
            // typed translation model, so name and id come from the nested object.
            var option = JsonConvert.DeserializeObject<Option>(
                "{\"id\":3,\"code\":\"size\",\"translations\":{\"pl_PL\":{\"locale\":\"pl_PL\",\"id\":11,\"name\":\"Rozmiar\"},\"en_US\":{\"locale\":\"en_US\",\"id\":12,\"name\":\"Size\"}}}");

            Assert.Equal(2, option.translations.Count);
            Assert.Equal("Rozmiar", option.translations["pl_PL"].name);
            Assert.Equal(12, option.translations["en_US"].id);
        }

        [Fact]
        public void DictionaryConverterWithType_KeepsTheLocaleOfAnUnreadableTranslation()
        {
            // The pl_PL entry has an id that cannot be read as a number. The test expects that key
            // to stay with an empty model and the other locale to be read normally.
            var option = JsonConvert.DeserializeObject<Option>(
                "{\"translations\":{\"pl_PL\":{\"id\":\"not a number\"},\"en_US\":{\"id\":5,\"name\":\"Size\"}}}");

            Assert.NotNull(option.translations["pl_PL"]);
            Assert.Null(option.translations["pl_PL"].name);
            Assert.Equal("Size", option.translations["en_US"].name);
        }

        [Theory]
        [InlineData("10.72", "10.72")]
        [InlineData("\"10.72\"", "10.72")]
        [InlineData("\"-0.50\"", "-0.50")]
        [InlineData("\"1 234\"", "1234")]
        [InlineData("\"10,72\"", "10.72")]
        [InlineData("12", "12")]
        public void WooDecimalConverter_ReadsWooCommerceAmounts(string json, string expected)
        {
            // The expected text is parsed with the invariant culture. For example, "1 234" loses
            // its space to give 1234, and "10,72" has its comma read as the decimal point. Bare
            // numbers and integers pass through unchanged.
            Assert.Equal(decimal.Parse(expected, System.Globalization.CultureInfo.InvariantCulture),
                JsonConvert.DeserializeObject<decimal?>(json, new WooDecimalConverter()));
        }

        [Fact]
        public void WooDecimalConverter_GivesNullForEmptyAmounts_AndWritesAmountsAsInvariantStrings()
        {
            // Both null and a string of only spaces come back as a null decimal. Text that is not
            // a number raises JsonSerializationException, and writing 1234.5 gives a quoted string
            // with a point.
            Assert.Null(JsonConvert.DeserializeObject<decimal?>("null", new WooDecimalConverter()));
            Assert.Null(JsonConvert.DeserializeObject<decimal?>("\"  \"", new WooDecimalConverter()));
            Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<decimal?>("\"abc\"", new WooDecimalConverter()));
            Assert.Equal("\"1234.5\"", JsonConvert.SerializeObject(1234.5m, new WooDecimalConverter()));
        }
    }
}
