/*
 * Tests the XML and JSON helpers: reading a feed file or an XML string into objects, with and
 * without namespaces, writing an object back to XML, and reporting broken JSON through a static
 * ErrMsg. They also pin down the rounding of gross prices, the conversion from gross to net, and
 * capitalising words. The small Feed and Item types define the XML shape every XML test uses.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ixraLio.Helpers;
using Xunit;

namespace wapro2sklep.tests.Base
{
    // ConversionHelper: the feed readers of the distributors turn their XML files and answers into
    // objects with XMLToObject, XMLStringToObject and XMLStringToObjectWithNameSpace, and write
    // requests with ConvertToXMLString; the order screens read JSON with JsonSerializator.
    public class ConversionHelperTests
    {
        /// <summary>
        /// Maps a products root holding repeated product elements, each with an integer id and a
        /// name.
        /// </summary>
        [XmlRoot("products")]
        public class Feed
        {
            [XmlElement("product")]
            public Item[] Products { get; set; }
        }

        public class Item
        {
            [XmlElement("id")] public int Id { get; set; }
            [XmlElement("name")] public string Name { get; set; }
        }

        /// <summary>
        /// Writes the content to a new temporary file; the caller deletes it in finally.
        /// </summary>
        private static string TempFile(string content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void XMLToObject_ReadsAFeedFile_AndLeavesItOneTagPerLine()
        {
            string path = TempFile("<products><product><id>1</id><name>Kubek</name></product><product><id>2</id><name>Talerz</name></product></products>");
            try
            {
                var feed = ConversionHelper.XMLToObject<Feed>(path);

                Assert.Equal(2, feed.Products.Length);
                Assert.Equal("Talerz", feed.Products[1].Name);
                Assert.Equal(2, feed.Products[1].Id);
                // Reading also rewrites the file, putting a line break before each product tag.
                Assert.Contains(">" + Environment.NewLine + "<product>", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void XMLToObject_ReportsBrokenOrMissingFeedsAsInvalidOperation()
        {
            // A non-numeric id cannot fill the int property, so deserialising fails.
            string path = TempFile("<products><product><id>x</id></product></products>");
            try
            {
                var ex = Assert.Throws<InvalidOperationException>(() => ConversionHelper.XMLToObject<Feed>(path));
                Assert.StartsWith("Błąd przy serializacji zamówień.", ex.Message);
            }
            finally
            {
                File.Delete(path);
            }

            // A missing file is reported with the same exception type, not FileNotFoundException.
            Assert.Throws<InvalidOperationException>(() => ConversionHelper.XMLToObject<Feed>(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
        }

        [Fact]
        public void XMLStringToObjectWithNameSpace_ReadsAnswersThatCarryNamespaces()
        {
            string xml = "<p:products xmlns:p=\"urn:feed\"><p:product><p:id>5</p:id><p:name>Kubek</p:name></p:product></p:products>";

            var feed = ConversionHelper.XMLStringToObjectWithNameSpace<Feed>(xml);

            Assert.Single(feed.Products);
            Assert.Equal(5, feed.Products[0].Id);
            // The same prefixed XML fails with the plain reader, so namespaces are honoured only
            // by the WithNameSpace variant.
            Assert.ThrowsAny<InvalidOperationException>(() => ConversionHelper.XMLStringToObject<Feed>(xml));
        }

        [Fact]
        public void XMLStringToObjectWithNameSpace_ReadsAFieldThatDeclaresItsOwnNamespace()
        {
            string xml = "<products><product><id>5</id><name xmlns=\"urn:names\">Kubek</name></product></products>";

            var feed = ConversionHelper.XMLStringToObjectWithNameSpace<Feed>(xml);

            Assert.Equal("Kubek", Assert.Single(feed.Products).Name);
        }

        [Fact]
        public void ConvertToXMLString_WritesRequestsThatReadBack_WithoutByteOrderMark()
        {
            var feed = new Feed { Products = new[] { new Item { Id = 3, Name = "Łyżka" } } };

            string xml = feed.ConvertToXMLString();

            // With no byte order mark, the string begins with the XML declaration itself, and
            // Polish letters survive the round trip. A null object gives an empty string.
            Assert.StartsWith("<?xml", xml);
            Assert.Equal("Łyżka", ConversionHelper.XMLStringToObject<Feed>(xml).Products[0].Name);
            Assert.Equal(string.Empty, ((object)null).ConvertToXMLString());
        }

        [Fact]
        public void JsonSerializator_GivesDefaultAndTheReasonForBrokenJson()
        {
            // ErrMsg is static and is empty again after a successful call; a cut-off document
            // gives null for the class and a non-empty reason.
            Assert.Equal(7, ConversionHelper.JsonSerializator.DeserializeObject<Item>("{\"Id\":7}").Id);
            Assert.Equal(string.Empty, ConversionHelper.JsonSerializator.ErrMsg);

            Assert.Null(ConversionHelper.JsonSerializator.DeserializeObject<Item>("{\"Id\":"));
            Assert.NotEqual(string.Empty, ConversionHelper.JsonSerializator.ErrMsg);
        }

        /// <summary>
        /// With net 10 and 23 % VAT, the exact gross is 12.30. Rounding gives 13, and the .99
        /// ending gives 12.99, which is still above 12.30. At 0 % the exact gross is 10, and a .99
        /// ending would give 9.99, which is below it, so 10 stays.
        /// </summary>
        [Theory]
        [InlineData(10, 23, false, false, "12.30")]
        [InlineData(10, 23, true, false, "13")]
        [InlineData(10, 23, true, true, "12.99")]
        [InlineData(10, 0, true, true, "10")]
        public void GrossRound_RoundsTheGrossPriceButNeverBelowTheExactOne(decimal net, decimal vat, bool round, bool grosik, string gross)
        {
            Assert.Equal(decimal.Parse(gross, System.Globalization.CultureInfo.InvariantCulture), ConversionHelper.GrossRound(net, vat, round, grosik));
        }

        [Fact]
        public void GrossToNet_AndFirstLetterinWords()
        {
            // 123 / 1.23 is exactly 100, and 100 / 1.23 = 81.3008… is rounded to 81.30.
            // Capitalising keeps digits and collapses the double space into one.
            Assert.Equal(100m, ConversionHelper.grossToNet(123m, 23));
            Assert.Equal(81.30m, ConversionHelper.grossToNet(100m, 23));
            Assert.Equal("12 Abc def", "12 abc  def".FirstLetterinWords());
        }
    }
}
