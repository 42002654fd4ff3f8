using System;
using System.IO;
using System.Reflection;
using System.Security;
using wapro2sklep.tests.Parcel;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// A reader whose feed comes from a distributor's SOAP web service (K-Consult), against a
    /// local server in the address setting: the article list is saved with the login sent in the
    /// service's header; an answer that is no XML is reported and saves nothing.
    /// </summary>
    [Collection(CourierServer.SettingsCollection)]
    public class SoapFeedTests : IDisposable
    {
        private const string Articles = "<artykuly><artykul kod=\"KC-7\" cena=\"12.50\" stan=\"4\" /></artykuly>";

        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            File.Delete(file);
        }

        private static string Envelope(string result) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            "<GetArticleListByCustomerCodeResponse xmlns=\"http://tempuri.org/\"><GetArticleListByCustomerCodeResult>" +
            SecurityElement.Escape(result) +
            "</GetArticleListByCustomerCodeResult></GetArticleListByCustomerCodeResponse></soap:Body></soap:Envelope>";

        // Made as the file list screen makes it; settings id 0 reads no settings, so the test puts
        // in the company and login that the screen's settings would hold.
        private static object Reader()
        {
            Type type = typeof(ixraLio.objekty.zleZnaki).Assembly.GetType("ixraLio.objekty.online.Kconsult.online", true);
            object reader = Activator.CreateInstance(type, null, null, null, "0");
            type.GetField("company", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, "F1");
            type.GetField("login", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, "hurt");
            type.GetField("pwd", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, "tajne");
            return reader;
        }

        private bool GetProducts(object reader) => (bool)reader.GetType().GetMethod("GetProducts").Invoke(reader, new object[] { file });

        [Fact]
        public void ArticleList_IsSavedWithTheLoginInTheHeader_AndAnAnswerThatIsNoXmlSavesNothing()
        {
            string answer = Articles;
            using (var server = new CourierServer(call => (200, "text/xml; charset=utf-8", Envelope(answer))))
            {
                CourierServer.PointSetting("ixraLio_pl_kconsult_xml_Service", server.Url + "kconsult/Service.asmx");
                object reader = Reader();

                Assert.True(GetProducts(reader));
                Assert.Equal("KC-7", System.Xml.Linq.XDocument.Load(file).Root.Element("artykul").Attribute("kod").Value);
                string request = server.Calls[0].Body;
                Assert.Contains("<Username>hurt</Username>", request);
                Assert.Contains("<Company>F1</Company>", request);

                File.Delete(file);
                answer = "Brak dostępu";
                Assert.False(GetProducts(reader));
                Assert.False(string.IsNullOrEmpty((string)reader.GetType().GetProperty("ErrMsg").GetValue(reader)));
                Assert.False(File.Exists(file));
            }
        }
    }
}
