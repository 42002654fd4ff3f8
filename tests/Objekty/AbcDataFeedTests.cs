using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using wapro2sklep.tests.Parcel;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// The ABC Data reader (its price-list web service), made as the file list screen makes it, against
    /// a local server in the address setting: the product list is asked for with the reader's login
    /// and saved; a SOAP fault is reported and the download fails.
    /// </summary>
    [Collection(AppSetting.Collection)]
    public class AbcDataFeedTests : IDisposable
    {
        private const string Ns = "http://gateway.systemb2b.com/";

        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            File.Delete(file);
        }

        private static string Envelope(string body) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";

        // Made as ac_pliki makes it; settings id 0 reads no settings, so the test puts in the login
        // that the screen's settings would hold.
        private static object Reader()
        {
            Type type = typeof(ixraLio.objekty.zleZnaki).Assembly.GetType("ixraLio.objekty.online.ABCData.online", true);
            object reader = Activator.CreateInstance(type, null, "Action2osCommerce", null, "0");
            type.GetField("login", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, "abc");
            type.GetField("pwd", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, "tajne");
            return reader;
        }

        private bool GetProduktyXML(object reader) => (bool)reader.GetType().GetMethod("GetProduktyXML").Invoke(reader, new object[] { file });

        [Fact]
        public void ProductList_IsAskedWithTheLoginAndSaved_AFaultFailsTheDownload()
        {
            string answer = "<GetProductsResponse xmlns=\"" + Ns + "\"><GetProductsResult><Products xmlns=\"\"><Product Id=\"ABC-1\" Price=\"10.50\" /></Products></GetProductsResult></GetProductsResponse>";
            using (var server = new CourierServer(call => call.Headers["Authorization"] == null
                ? (401, "text/plain", "login")
                : (answer.StartsWith("<soap:Fault") ? 500 : 200, "text/xml; charset=utf-8", Envelope(answer))))
            using (new AppSetting("ixraLio.pl.abcdata.gateway.PriceList", server.Url + "gateway/PriceList.asmx"))
            {
                object reader = Reader();

                Assert.True(GetProduktyXML(reader), (string)reader.GetType().GetProperty("ErrMsg").GetValue(reader));
                Assert.Equal("ABC-1", XDocument.Load(file).Root.Element("Product").Attribute("Id").Value);
                CourierServer.Call call = server.Calls[server.Calls.Count - 1];
                Assert.Equal("/gateway/PriceList.asmx", call.PathAndQuery);
                Assert.Equal("\"" + Ns + "GetProducts\"", call.Headers["SOAPAction"]);
                Assert.Contains("<GetProducts xmlns=\"" + Ns + "\"", call.Body);
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("abc:tajne")), call.Headers["Authorization"]);

                answer = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>Brak uprawnień do cennika</faultstring></soap:Fault>";
                Assert.False(GetProduktyXML(reader));
                Assert.Contains("Brak uprawnień do cennika", (string)reader.GetType().GetProperty("ErrMsg").GetValue(reader));
            }
        }
    }
}
