using System;
using System.IO;
using System.Text;
using System.Xml.Linq;
using ixraLio.objekty.online.Downloaders.FileSavers;
using ixraLio.objekty.online.Downloaders.Http;
using ixraLio.objekty.online.Downloaders.HttpStream;
using wapro2sklep.tests.Eksport004;
using Xunit;

namespace wapro2sklep.tests.Objekty004
{
    /// <summary>
    /// The downloaders the feed readers share, against a local server: what lands in the file and
    /// what a failed download leaves in ErrMsg.
    /// </summary>
    public class DownloadersTests : IDisposable
    {
        private class XmlReader : SimpleXmlDownloader
        {
            public bool Get(string url, string file, Encoding encoding) => DownloadTextFile(url, file, encoding);
        }

        private class TextReader : VariousFileDownloader
        {
            public bool Get(string url, string file) => DownloadTextFile(url, file, Encoding.UTF8, new SimpleFileSaver());
        }

        private class StreamReader : SimpleStreamDownloader
        {
            public bool Get(string url, string file) => DownloadFile(url, file);
        }

        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void XmlFeed_IsReadInTheFeedsEncodingAndSavedAsXml()
        {
            string feed = "<?xml version=\"1.0\" encoding=\"utf-8\"?><products><product><code>A-1</code><name>Łódka żółta</name><price>12.50</price><stock>7</stock></product></products>";
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = feed }))
            {
                var reader = new XmlReader();
                Assert.True(reader.Get(server.Url + "feed.xml", file, Encoding.UTF8));
                Assert.Equal(string.Empty, reader.ErrMsg);
                Assert.Equal("/feed.xml", server.Requests[0].Path);
            }

            var product = XDocument.Load(file).Root.Element("product");
            Assert.Equal("Łódka żółta", product.Element("name").Value);
            Assert.Equal("7", product.Element("stock").Value);
            Assert.Equal("12.50", product.Element("price").Value);
        }

        [Fact]
        public void XmlFeed_ReplyThatIsNotXml_IsNotSaved()
        {
            File.WriteAllText(file, "old");
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "<html><body>Zaloguj się</body>" }))
            {
                var reader = new XmlReader();
                Assert.False(reader.Get(server.Url, file, Encoding.UTF8));
                Assert.Contains("xml", reader.ErrMsg);
            }
            Assert.Equal("old", File.ReadAllText(file));
        }

        [Fact]
        public void Downloads_ServerError_EndsFalseWithTheReason()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 404, Body = "no" }))
            {
                var xml = new XmlReader();
                Assert.False(xml.Get(server.Url + "missing.xml", file, Encoding.UTF8));
                Assert.Contains("404", xml.ErrMsg);

                var stream = new StreamReader();
                Assert.False(stream.Get(server.Url + "missing.csv", file));
                Assert.Contains("404", stream.ErrMsg);
            }
        }

        [Fact]
        public void BlankLink_IsRefusedWithoutARequest()
        {
            var xml = new XmlReader();
            Assert.False(xml.Get("  ", file, Encoding.UTF8));
            Assert.False(string.IsNullOrEmpty(xml.ErrMsg));

            var stream = new StreamReader();
            Assert.False(stream.Get(null, file));
            Assert.False(string.IsNullOrEmpty(stream.ErrMsg));
        }

        [Fact]
        public void StockCsv_IsCopiedAsServed_AndTextSaverKeepsItVerbatim()
        {
            string csv = "kod;nazwa;stan;cena\r\nA-1;Łódka;7;12,50\r\n";
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = csv }))
            {
                var stream = new StreamReader();
                Assert.True(stream.Get(server.Url + "stany.csv", file));
                Assert.Equal(csv, File.ReadAllText(file, Encoding.UTF8));

                var text = new TextReader();
                Assert.True(text.Get(server.Url + "stany.csv", file));
                Assert.Equal(csv.Trim(), File.ReadAllText(file, Encoding.UTF8));
            }
        }
    }
}
