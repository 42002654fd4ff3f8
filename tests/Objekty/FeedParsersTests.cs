/*
 * Runs each connector's parse method by reflection and checks the objects it yields through their
 * public properties. The input is a small feed written to a temporary file, or JSON text passed
 * directly. Call builds the connector, accepting a non-public parameterless constructor, and
 * invokes a one-argument public method; Get reads a property by name. The later tests pin edge
 * cases: numbers beyond the byte or 16-bit ranges, repeated elements, and input that must make the
 * parser throw, which reflection hands back wrapped in TargetInvocationException.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// The feed parsers (the readers' connectors) on small hand-made feeds of each kind: what
    /// products, prices and stocks they yield.
    /// </summary>
    public class FeedParsersTests : IDisposable
    {
        /// <summary>
        /// Each test overwrites this file, and some delete it so the parser gets a path with no
        /// file behind it.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        // The connectors are internal to the program, which reaches its readers by type name.
        private static object Call(string connector, string method, string argument)
        {
            // Connector types are looked up by full name in the assembly that holds zleZnaki;
            // passing true to GetType throws if the name is not found.
            Type type = typeof(ixraLio.objekty.zleZnaki).Assembly.GetType(connector, true);
            object instance = Activator.CreateInstance(type, true);
            // The argument is a file path for most parsers and the JSON text itself for the stock
            // JSON parser; the result comes back as object for the test to cast.
            return type.GetMethod(method).Invoke(instance, new object[] { argument });
        }

        /// <summary>
        /// Reads a public instance property by name from a yielded item.
        /// </summary>
        private static object Get(object item, string property) => item.GetType().GetProperty(property).GetValue(item);

        [Fact]
        public void XmlFeed_YieldsProductsWithPricesAndStock()
        {
            // The first product has every field; the second has only symbol, name, stock and a
            // whole-number price, so leaving optional elements out must not stop it being read.
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><offer>" +
                "<product><symbol>S-1</symbol><name>Kubek</name><stock>12</stock><ean>5901234123457</ean>" +
                "<nettoPrice>10.50</nettoPrice><bruttoPrice>12.92</bruttoPrice>" +
                "<images><image id=\"1\">http://127.0.0.1/1.jpg</image></images></product>" +
                "<product><symbol>S-2</symbol><name>Talerz</name><stock>0</stock><nettoPrice>3</nettoPrice></product></offer>");

            var products = ((IEnumerable)Call("ixraLio.objekty.online.Satya.SatyaConnector", "PrzetworzProduktyDuzyXML", file)).Cast<object>().ToList();

            Assert.Equal(2, products.Count);
            Assert.Equal("S-1", Get(products[0], "symbol"));
            // nettoPrice is a decimal, compared as 10.50m, while stock stays the text 12.
            Assert.Equal(10.50m, Get(products[0], "nettoPrice"));
            Assert.Equal("12", Get(products[0], "stock"));
            // images is an array whose elements carry the URL in their Value property.
            Assert.Equal("http://127.0.0.1/1.jpg", Get(((Array)Get(products[0], "images")).GetValue(0), "Value"));
            Assert.Equal(3m, Get(products[1], "nettoPrice"));
        }

        [Fact]
        public void StockFeedWithoutProducts_YieldsNoProducts()
        {
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><produkty></produkty>");

            // A root with no product children yields an empty collection, not null or an
            // exception.
            Assert.Empty((IEnumerable)Call("ixraLio.objekty.online.Primavera.PrimaveraConnector", "SerializeStocksXML", file));
        }

        [Fact]
        public void OfferFeed_YieldsItsOffers()
        {
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><offers version=\"1\">" +
                "<o id=\"101\" url=\"http://127.0.0.1/p/101\" price=\"19.99\" avail=\"1\" stock=\"5\"><cat>Baterie</cat><name>Bateria AA</name></o></offers>");

            var offers = ((IEnumerable)Call("ixraLio.objekty.online.SwiatBaterii.SwiatBateriiConnector", "PrzetworzProduktyDuzy", file)).Cast<object>().ToList();

            Assert.Single(offers);
            Assert.Equal("Bateria AA", Get(offers[0], "name"));
            Assert.Equal(19.99m, Get(offers[0], "price"));
        }

        [Fact]
        public void CsvFeed_YieldsRowsByColumnCaption_AndABrokenFileYieldsNone()
        {
            // Columns are matched by the captions of the semicolon-separated header line, and the
            // prices use decimal points.
            File.WriteAllText(file,
                "Product ID;Wholesale gross price;Wholesale net price;Promotion;Discount;Distinguished;Special;Availability\r\n" +
                "101;12.30;10.00;n;n;n;n;5\r\n" +
                "102;24.60;20.00;y;n;n;n;0\r\n");

            var rows = ((IEnumerable)Call("ixraLio.objekty.online.TZPoland.TZPolandConnector", "PrzetworzSmall", file)).Cast<object>().ToList();

            Assert.Equal(2, rows.Count);
            Assert.Equal("101", Get(rows[0], "ProductID"));
            Assert.Equal(10.00m, Get(rows[0], "WholesaleNetPrice"));
            Assert.Equal("0", Get(rows[1], "Availability"));

            File.Delete(file);
            // With the file deleted this parser yields an empty collection, whereas the last tests
            // expect other parsers to throw.
            Assert.Empty((IEnumerable)Call("ixraLio.objekty.online.TZPoland.TZPolandConnector", "PrzetworzSmall", file));
        }

        [Fact]
        public void BajtelXmlFeed_AProductWithoutFullDescriptionOrLargeImage_IsStillRead()
        {
            File.WriteAllText(file,
                "<produkty><produkt><id>7</id><nr_kat>PN-7</nr_kat><nazwa>Kubek</nazwa><kategoria>Kuchnia</kategoria><marka>Acme</marka>" +
                "<waluta>PLN</waluta><cena_dealera>10.50</cena_dealera><cena_detaliczna>12.92</cena_detaliczna><stan_magazynowy>5</stan_magazynowy>" +
                "<opis>Kubek 300 ml</opis></produkt></produkty>");

            // The reader's ds method turns the file into a DataSet, and its Produkty table uses
            // column names that differ from the feed's elements.
            Type type = typeof(ixraLio.objekty.zleZnaki).Assembly.GetType("ixraLio.objekty.online.bajtel.online", true);
            object reader = Activator.CreateInstance(type, null, null, null, "0");
            var produkty = ((DataSet)type.GetMethod("ds").Invoke(reader, new object[] { file })).Tables["Produkty"];

            Assert.NotNull(produkty);
            Assert.Equal("PN-7", produkty.Rows[0]["PN"]);
            // Cena netto holds the dealer price as text with a decimal comma: 10.50 becomes 10,50.
            Assert.Equal("10,50", produkty.Rows[0]["Cena netto"]);
            // The product has an opis element but no full description; the Opis column then holds
            // an empty string, which DBNull would not equal.
            Assert.Equal(string.Empty, produkty.Rows[0]["Opis"]);
        }

        [Fact]
        public void FabrykaNarzedziGlobFeed_ReadsAStockAbove255()
        {
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><rootProduct_list generated=\"2024-05-01T10:00:00\" valid_to=\"2024-05-02T10:00:00\">" +
                "<product external_id=\"77\"><name>Klucz</name><symbol>FN-1</symbol><storehouse_counter>1200</storehouse_counter></product></rootProduct_list>");

            // This parser returns one feed object whose product property holds the products.
            object feed = Call("ixraLio.objekty.online.FabrykaNarzedziGlob.FNGlobConnector", "PrzetworzDuzyXML", file);

            object product = ((IEnumerable)Get(feed, "product")).Cast<object>().Single();
            Assert.Equal("FN-1", Get(product, "symbol"));
            // 1200 is above 255, so storehouse_counter needs a type wider than a byte; it is
            // compared as an int.
            Assert.Equal(1200, Get(product, "storehouse_counter"));
        }

        [Fact]
        public void JsonFeed_YieldsStockPerSku()
        {
            string json = "{\"data\":[{\"productSKU\":\"AP-1\",\"quantity\":\"15\"},{\"productSKU\":\"AP-2\",\"quantity\":\"0\"}]," +
                          "\"pagination\":{\"totalRecords\":2,\"currentPage\":1,\"totalPages\":1}}";

            // The argument is the JSON text itself, not a file path.
            object stany = Call("ixraLio.objekty.online.AODACi.AODACiConnector", "PrzetworzStanyJSON", json);

            var data = (Array)Get(stany, "data");
            Assert.Equal(2, data.Length);
            Assert.Equal("AP-1", Get(data.GetValue(0), "productSKU"));
            // quantity keeps the text of the JSON string, 15, while totalPages below is an int.
            Assert.Equal("15", Get(data.GetValue(0), "quantity"));
            Assert.Equal(1, Get(Get(stany, "pagination"), "totalPages"));
        }

        [Fact]
        public void KwTradeCategoryPath_LeavesOutTheLastLevel_AndIsEmptyForOneCategory()
        {
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><products>" +
                "<product><category><item>Dom</item></category><category><item>Kuchnia</item></category><category><item>Kubki</item></category></product>" +
                "<product><category><item>Dom</item></category></product></products>");

            var products = ((IEnumerable)Call("ixraLio.objekty.online.KwTrade.KwTradeConnector", "PrzetworzProduktyDuzyXML", file)).Cast<object>().ToList();
            // KwTradeCategoryParser is static, so it is invoked with a null target on a parsed
            // product.
            MethodInfo parser = typeof(ixraLio.objekty.zleZnaki).Assembly.GetType("ixraLio.objekty.online.KwTrade.KwTradeConnector", true).GetMethod("KwTradeCategoryParser");

            // Three category levels give the first two joined by a slash; a single level gives an
            // empty string.
            Assert.Equal("Dom/Kuchnia", parser.Invoke(null, new[] { products[0] }));
            Assert.Equal("", parser.Invoke(null, new[] { products[1] }));
        }

        [Fact]
        public void OpusXmlFeed_ReadsIdsAbove65535()
        {
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><root><products><product><id>70001</id><variant_id>70002</variant_id>" +
                "<product_id>70003</product_id><sku>OP-1</sku><category_id>5</category_id><is_available>1</is_available></product></products></root>");

            var products = ((IEnumerable)Call("ixraLio.objekty.online.Opus.OpusConnector", "PrzetworzDuzyXML", file)).Cast<object>().ToList();

            Assert.Equal("OP-1", Get(products[0], "sku"));
            // Convert.ToInt32 accepts any integer type that holds 70001 and 70003, both above
            // 65535.
            Assert.Equal(70001, Convert.ToInt32(Get(products[0], "id")));
            Assert.Equal(70003, Convert.ToInt32(Get(products[0], "product_id")));
        }

        [Fact]
        public void SportechCeneoFeed_ReadsStockAbove255()
        {
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><offers><group name=\"other\">" +
                "<o id=\"S-1\" price=\"19.99\" vat=\"23\" avail=\"1\" set=\"0\" stock=\"300\"><name>Piłka</name></o></group></offers>");

            var offers = ((IEnumerable)Call("ixraLio.objekty.online.SportechCeneo.SportechCeneoConnector", "PrzetworzDuzyXML", file)).Cast<object>().ToList();

            Assert.Equal("S-1", Get(offers[0], "id"));
            // Stock 300 is above 255; the offer id S-1 is read as text.
            Assert.Equal(300, Convert.ToInt32(Get(offers[0], "stock")));
        }

        [Fact]
        public void MerkurySmallCsv_ReadsTheBrandFromTheFirstColumn()
        {
            File.WriteAllText(file, "Acme;Kubek;Fabryka;5901234123457;K-1;5;10,50;inne;23\r\n");

            Type type = typeof(ixraLio.objekty.zleZnaki).Assembly.GetType("ixraLio.objekty.online.Merkury.MerkuryConnector", true);
            // PrzetworzMalyCSV takes the file and a batch size of 10 and yields batches, which are
            // flattened here into rows.
            var batches = (IEnumerable)type.GetMethod("PrzetworzMalyCSV").Invoke(Activator.CreateInstance(type, true), new object[] { file, 10 });
            var rows = batches.Cast<IEnumerable>().SelectMany(b => b.Cast<object>()).ToList();

            // The line has no header, so fields are taken by position: the brand is the first
            // field and the VAT rate the last.
            Assert.Equal("Acme", Get(rows[0], "marka"));
            Assert.Equal("23", Get(rows[0], "vat"));
        }

        [Fact]
        public void OfferFeed_AnOfferIdAbove65535_IsRead()
        {
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><offers version=\"1\">" +
                "<o id=\"70001\" url=\"http://127.0.0.1/p/70001\" price=\"4.50\" avail=\"1\" stock=\"3\"><cat>Baterie</cat><name>Bateria AAA</name></o></offers>");

            var offers = ((IEnumerable)Call("ixraLio.objekty.online.SwiatBaterii.SwiatBateriiConnector", "PrzetworzProduktyDuzy", file)).Cast<object>().ToList();

            // 70001 is above 65535, the top of a 16-bit unsigned range; it is compared as text.
            Assert.Equal("70001", Get(offers[0], "id"));
        }

        [Fact]
        public void AtomFeed_AProductIdAbove65535_IsRead()
        {
            // The id and price sit in the g namespace, and the title in the Atom default
            // namespace.
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><feed xmlns=\"http://www.w3.org/2005/Atom\" xmlns:g=\"http://base.google.com/ns/1.0\">" +
                "<entry><g:id>70001</g:id><title>Kubek</title><g:price>10.50 PLN</g:price></entry></feed>");

            var entries = ((IEnumerable)Call("ixraLio.objekty.online.Atom.AtomConnector", "PrzetworzProduktyDuzy", file)).Cast<object>().ToList();

            Assert.Equal("70001", Get(entries[0], "id"));
        }

        [Fact]
        public void TopexCatalog_ReadsAnAvailableQuantityAbove255()
        {
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Catalog><Item ID=\"5\"><InternalSymbol>T-5</InternalSymbol>" +
                "<Price ID=\"5\" NetPrice=\"12.30\" AvailableQuantity=\"300\" /></Item></Catalog>");

            var items = ((IEnumerable)Call("ixraLio.objekty.online.Topex.TopexConnector", "PrzetworzProduktyDuzyXML", file)).Cast<object>().ToList();

            // AvailableQuantity is an attribute of the nested Price element, and 300 is above 255.
            Assert.Equal(300, Convert.ToInt32(Get(Get(items[0], "Price"), "AvailableQuantity")));
        }

        [Fact]
        public void AzymutEbookCatalogue_KeepsEveryAuthorAndTranslator()
        {
            File.WriteAllText(file,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><kartoteki><kartoteka><id>1</id><tytul>Dwie drogi</tytul>" +
                "<tworcy><autorzy><p>Jan Kowalski</p><p>Anna Nowak</p></autorzy><tlumacze><p>Ewa Lis</p><p>Piotr Wilk</p></tlumacze></tworcy></kartoteka></kartoteki>");

            var cards = ((IEnumerable)Call("ixraLio.objekty.online.azymut.Ebooki.AzymutEbookiConnector", "PrzetworzDuzyXML", file)).Cast<object>().ToList();

            object tworcy = Get(cards[0], "tworcy");
            // Both repeated p elements of the authors and of the translators must be kept, in
            // document order.
            Assert.Equal(new[] { "Jan Kowalski", "Anna Nowak" }, ((IEnumerable)Get(Get(tworcy, "autorzy"), "p")).Cast<string>());
            Assert.Equal(new[] { "Ewa Lis", "Piotr Wilk" }, ((IEnumerable)Get(Get(tworcy, "tlumacze"), "p")).Cast<string>());
        }

        [Fact]
        public void CanagriFeedWithoutAColumn_FailsInsteadOfYieldingNoProducts()
        {
            File.WriteAllText(file, "product_code\tname\tprice\r\nC-1\tKubek\t10.50\r\n");

            // The parser must throw rather than return an empty result; any inner exception is
            // accepted.
            var error = Assert.Throws<TargetInvocationException>(() => Call("ixraLio.objekty.online.Canagri.CanagriConnector", "PrzetworzDuzyCSV", file));
            Assert.NotNull(error.InnerException);
        }

        [Fact]
        public void ColmecFeedWithALineOfTooManyFields_FailsInsteadOfBeingCutShort()
        {
            // The first and third lines have 13 semicolon-separated fields; the second has 14,
            // with nadmiar as the extra field.
            File.WriteAllText(file,
                "5901234123457;Opona zimowa;4;100;123;Dębica;zima;osobowa;S-1;PN-1;;2023;\r\n" +
                "5901234123464;Opona letnia;2;200;246;Sava;lato;osobowa;S-2;PN-2;;2022;;nadmiar\r\n" +
                "5901234123471;Opona całoroczna;6;150;184;Sava;całoroczna;osobowa;S-3;PN-3;;2023;\r\n");

            var error = Assert.Throws<TargetInvocationException>(() => Call("ixraLio.objekty.online.Colmec.ColmecConnector", "SerializeProductsCSV", file));
            // The line with too many fields must raise ArgumentException rather than be read with
            // the extra field dropped.
            Assert.IsType<ArgumentException>(error.InnerException);
        }

        [Fact]
        public void HermonMissingProductFile_FailsInsteadOfYieldingNoProducts()
        {
            File.Delete(file);

            // A deleted input file must surface from the parser as FileNotFoundException.
            var error = Assert.Throws<TargetInvocationException>(() => Call("ixraLio.objekty.online.Hermon.HermonConnector", "PrzetworzDuzyCSV", file));
            Assert.IsType<FileNotFoundException>(error.InnerException);
        }

        [Fact]
        public void HartMissingImageWorkbook_FailsInsteadOfYieldingNoProducts()
        {
            File.Delete(file);

            Type type = typeof(ixraLio.objekty.zleZnaki).Assembly.GetType("ixraLio.objekty.online.Hart.HartConnector", true);
            // ImportData takes the workbook path and a flag, true here, so it is invoked directly;
            // Call passes only one argument.
            var error = Assert.Throws<TargetInvocationException>(() => type.GetMethod("ImportData").Invoke(Activator.CreateInstance(type, true), new object[] { file, true }));
            Assert.IsType<FileNotFoundException>(error.InnerException);
        }

        [Fact]
        public void PortwestMissingStockFile_FailsInsteadOfYieldingNoStock()
        {
            File.Delete(file);

            // As in the other deleted-file tests, FileNotFoundException must reach the caller
            // instead of an empty stock list.
            var error = Assert.Throws<TargetInvocationException>(() => Call("ixraLio.objekty.online.Portwest.PortwestClaudeConnector", "PrzetworzStanyMagazynowe", file));
            Assert.IsType<FileNotFoundException>(error.InnerException);
        }
    }
}
