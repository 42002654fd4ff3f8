/*
 * Round-trips the ERP exchange classes through XmlSerializer. A stock package is serialized,
 * inspected as raw XML, then read back. Stock answers and waybill lists are read from hand-written
 * XML. An order with its lines is serialized and read back. Serialize writes through a UTF-8
 * writer, and Deserialize reads from a string.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ixraLio.ERP.wyslij.listy;
using ixraLio.ERP.wyslij.stany;
using ixraLio.ERP.wyslij.zam;
using Xunit;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// The XML that the ERP and the program exchange: stocks (stany), orders (zam) and waybills (listy).
    /// </summary>
    public class ErpExchangeFormatTests
    {
        private static string Serialize<T>(T value)
        {
            // As the stock export does it: XmlSerializer over a UTF-8 XmlTextWriter.
            var stream = new MemoryStream();
            // The UTF-8 writer emits a byte order mark at the start of the stream.
            using (var writer = new XmlTextWriter(stream, Encoding.UTF8))
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            // Decoded, the mark becomes a leading U+FEFF that LoadXml would reject as text before
            // the root, so it is trimmed.
            return Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF');
        }

        private static T Deserialize<T>(string xml) =>
            (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

        [Fact]
        public void StockPackage_GoesOutAsProduktAttributesAndComesBack()
        {
            var package = new produkty();
            package.Produkty.Add(new produkt { Id = "P1", Magazyn = "MAG", Ilosc = 3.5m, StanFizyczny = 5.25m, Symbol = "SYM-1" });

            string xml = Serialize(package);
            // The layout is a produkty root, a Produkty wrapper and one Produkt element per item,
            // with its values as attributes; Id is written as the Produkt attribute.
            var produkt = XDoc(xml).SelectSingleNode("/produkty/Produkty/Produkt");

            Assert.Equal("P1", produkt.Attributes["Produkt"].Value);
            // The decimal is written with a dot, in the invariant form XmlSerializer uses.
            Assert.Equal("5.25", produkt.Attributes["StanFizyczny"].Value);
            // Values never set are left out rather than written empty.
            Assert.Null(produkt.Attributes["StanWirtualny"]);
            Assert.Null(produkt.Attributes["Odebrano"]);

            var back = Deserialize<produkty>(xml).Produkty.Cast<produkt>().Single();
            // Ilosc is not checked in the XML, but it must survive the round trip.
            Assert.Equal(3.5m, back.Ilosc);
            Assert.Equal(5.25m, back.StanFizyczny);
            Assert.Null(back.StanWirtualny);
            Assert.Equal("SYM-1", back.Symbol);
        }

        [Fact]
        public void StockAnswer_ReadsTheReceiptAndKeepsTheFirstAttributeFlags()
        {
            var back = Deserialize<produkty>(
                "<produkty><Produkty><Produkt Produkt='P1' Odebrano='true' StanWirtualny='2' CzyAtrybut='true' CzyMaAtrubuty='true' Komunikat='ok'/></Produkty></produkty>");
            var produkt = back.Produkty.Cast<produkt>().Single();

            Assert.True(produkt.Odebrano);
            Assert.Equal(2m, produkt.StanWirtualny);
            Assert.Equal("ok", produkt.Msg);
            // The attribute flags are set once: a later assignment does not clear them.
            produkt.CzyAtrybut = false;
            produkt.CzyMaAtrubuty = false;
            Assert.True(produkt.CzyAtrybut);
            Assert.True(produkt.CzyMaAtrubuty);
        }

        [Fact]
        public void WaybillList_FromTheErpKeepsItsDocumentNumber()
        {
            var lists = Deserialize<listy>(
                "<listy><Listy><List Dokument='FV' ERPNumber='FV/12/2026' OrderId='42' Numer='0000123' Spedytor='DPD' Separator=';'/></Listy></listy>");
            var waybill = lists.Listy_przewozowe.Cast<list>().Single();

            Assert.Equal("FV/12/2026", waybill.ERPNumber);
            // OrderId is read as a long, while Numer stays a string and keeps its leading zeros.
            Assert.Equal(42L, waybill.OrderId);
            Assert.Equal("0000123", waybill.Numer);
            Assert.Equal("DPD", waybill.Spedytor);
        }

        [Fact]
        public void Order_TravelsWithItsLines()
        {
            var order = new zamowienie { Identyfikator = 7, Numer = "ZK 7/2026", Brutto = "123.00" };
            order.Linia.Add(new linie { Indeks = "IDX1", Ilosc = "2" });
            order.Linia.Add(new linie { Indeks = "IDX2", Ilosc = "1" });

            var back = Deserialize<zamowienie>(Serialize(order));

            Assert.Equal(7, back.Identyfikator);
            Assert.Equal("ZK 7/2026", back.Numer);
            // The lines come back in the order they were added.
            Assert.Equal(new[] { "IDX1", "IDX2" }, back.Linia.Cast<linie>().Select(l => l.Indeks));
        }

        private static XmlDocument XDoc(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }
    }
}
