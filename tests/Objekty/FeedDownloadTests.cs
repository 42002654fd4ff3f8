/*
 * Runs feed readers end to end against local HTTP and FTP servers, a local TDS login server or a
 * local proxy, and checks what each download method returns and writes to a temporary file.
 * Readers are built through Reader, which sets private settings fields anywhere in the type's
 * hierarchy. They are run through Call and ErrMsg, which unbox the boolean result and read the
 * error text. Failure cases first write old into the file, so an assertion can show that a failed
 * download left it alone. Static endpoints and the default web proxy are swapped in a try block
 * and put back in finally, because the whole process shares them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// Feed readers made as the file list screen (ac_pliki) makes them, by type name with settings id 0 (no stored
    /// settings): the test puts in the link or FTP login their settings would hold, then calls the download method
    /// the screen names. Numoco's feeds are XML, Dusedo's file is copied as served, Helukabel takes the newest file
    /// of an FTP folder, Sferis cleans stray control characters out of its feed, Arkus fails its FTP price file on a
    /// refused login, Hama and Oleksiuk fail their FTP stock file when the server has none, Technaco's prices and stock
    /// ask its service (at a fixed address, reached here through a local proxy) for their own results.
    /// </summary>
    public class FeedDownloadTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temporary file, which the download methods overwrite and
        /// Dispose deletes.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        /// <summary>
        /// Settings are pairs of a private field name and a value, set after construction in the
        /// order given; a name that matches no field in the hierarchy is skipped without error.
        /// </summary>
        private static object Reader(string name, params (string Field, object Value)[] settings)
        {
            // A name N without a dot becomes ixraLio.objekty.online.N.online; a name with a dot,
            // such as hama.pobierz, is taken as namespace and class.
            Type type = typeof(ixraLio.objekty.ftpconnect).Assembly.GetType("ixraLio.objekty.online." + (name.Contains(".") ? name : name + ".online"), true);
            // The four constructor arguments are passed positionally; only the last, the settings
            // id, has a value here, and the other three are null.
            object reader = Activator.CreateInstance(type, null, null, null, "0");
            foreach (var s in settings)
            {
                // GetField with NonPublic does not return private fields declared in a base class,
                // so each type up the chain is asked in turn until one declares the field.
                for (Type t = type; t != null; t = t.BaseType)
                {
                    FieldInfo field = t.GetField(s.Field, BindingFlags.Instance | BindingFlags.NonPublic);
                    if (field != null) { field.SetValue(reader, s.Value); break; }
                }
            }
            return reader;
        }

        /// <summary>
        /// Invokes a public download method that takes only the target path; an exception thrown
        /// inside it comes out as TargetInvocationException and fails the test.
        /// </summary>
        private static bool Call(object reader, string method, string file) =>
            (bool)reader.GetType().GetMethod(method).Invoke(reader, new object[] { file });

        /// <summary>
        /// Used as the message of the success assertions, so that a failing download shows the
        /// reader's own reason.
        /// </summary>
        private static string ErrMsg(object reader) => (string)reader.GetType().GetProperty("ErrMsg").GetValue(reader);

        [Fact]
        public void XmlFeed_IsSavedInItsEncoding_AndAReplyThatIsNoXmlOrAnErrorIsNotSaved()
        {
            // The name holds Polish letters, so loading the saved file and comparing the name
            // checks that it was written in the encoding its declaration gives.
            string feed = "<?xml version=\"1.0\" encoding=\"utf-8\"?><products><product><code>A-1</code><name>Łódka żółta</name><stock>7</stock></product></products>";
            // The big feed is valid XML, the stock link answers with an HTML fragment that does
            // not parse as XML, and any other path, here the images link, gets a 404.
            using (var server = new LocalHttpServer(r => r.Path == "/duzy.xml" ? new LocalHttpServer.Answer { Body = feed }
                : r.Path == "/stany.xml" ? new LocalHttpServer.Answer { Body = "<html><body>Zaloguj się</body>" }
                : new LocalHttpServer.Answer { Status = 404, Body = "no" }))
            {
                object reader = Reader("Numoco", ("linkDuzy", server.Url + "duzy.xml"), ("linkStany", server.Url + "stany.xml"), ("linkZdjecia", server.Url + "brak.xml"));
                Assert.True(Call(reader, "GetDuzy", file), ErrMsg(reader));
                Assert.Equal("Łódka żółta", XDocument.Load(file).Root.Element("product").Element("name").Value);

                // Writing old first lets the last assertion show that neither failed call replaced
                // the file.
                File.WriteAllText(file, "old");
                Assert.False(Call(reader, "GetStany", file));
                Assert.Contains("xml", ErrMsg(reader));
                Assert.False(Call(reader, "GetZdjecia", file));
                Assert.Contains("404", ErrMsg(reader));
                Assert.Equal("old", File.ReadAllText(file));
            }
        }

        [Fact]
        public void FileFeed_IsCopiedAsServed_AndABlankLinkIsRefused()
        {
            // The CSV has CRLF line ends and a decimal comma; the exact comparison fails if the
            // reader changes lines, separators or encoding.
            string csv = "kod;nazwa;stan;cena\r\nA-1;Łódka;7;12,50\r\n";
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = csv }))
            {
                object reader = Reader("Dusedo", ("fileUrl", server.Url + "stany.csv"));
                Assert.True(Call(reader, "GetFile", file), ErrMsg(reader));
                Assert.Equal(csv, File.ReadAllText(file, Encoding.UTF8));
                Assert.Equal("/stany.csv", server.Requests[0].Path);
            }
            // Runs after the server is disposed; the link is a single space, and the call must
            // fail with some error text.
            object blank = Reader("Dusedo", ("fileUrl", " "));
            Assert.False(Call(blank, "GetFile", file));
            Assert.False(string.IsNullOrEmpty(ErrMsg(blank)));
        }

        [Fact]
        public void CatalogueFeed_IsFetchedAfterAnEarlierFailedDownload()
        {
            // The lambda captures status, so changing this local between calls changes what the
            // server answers to the same reader.
            int status = 500;
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = status, Body = "<katalog />" }))
            {
                Type type = typeof(ixraLio.objekty.ftpconnect).Assembly.GetType("ixraLio.objekty.online.Proszynski.pobierz", true);
                object reader = Activator.CreateInstance(type, null, null, null, "0");
                type.GetField("link", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, server.Url + "proszynski.xml");
                // The first call gets a 500 and fails; the second, on the same instance, must then
                // succeed, so nothing kept from the failure may block a later download.
                Assert.False(Call(reader, "GetFile", file));

                status = 200;
                Assert.True(Call(reader, "GetFile", file), ErrMsg(reader));
                Assert.Equal("<katalog />", File.ReadAllText(file));
            }
        }

        [Fact]
        public void TimStock_AnErrorAnswerFailsTheDownload()
        {
            // A body containing login( gets a token; every other query gets a reply whose data is
            // null and whose errors array is filled.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Body.Contains("login(") ? "{\"data\":{\"login\":{\"token\":\"T1\"}}}" : "{\"data\":null,\"errors\":[{\"message\":\"Brak danych\"}]}"
            }))
            {
                // Endpoint is static and shared by every reader of this type, so the old value is
                // saved here and restored in finally even when an assertion throws.
                string endpoint = ixraLio.objekty.online.Tim.online.Endpoint;
                ixraLio.objekty.online.Tim.online.Endpoint = server.Url + "graphql";
                try
                {
                    object reader = Reader("Tim");
                    File.WriteAllText(file, "old");
                    // GetStany takes a BackgroundWorker before the file path, so it is invoked
                    // directly rather than through Call.
                    Assert.False((bool)reader.GetType().GetMethod("GetStany").Invoke(reader, new object[] { new System.ComponentModel.BackgroundWorker(), file }));
                    Assert.Equal("old", File.ReadAllText(file));
                }
                finally
                {
                    ixraLio.objekty.online.Tim.online.Endpoint = endpoint;
                }
            }
        }

        [Fact]
        public void GarderelProducts_APageThatKeepsFailing_EndsTheDownloadWithThePagesRead()
        {
            // One page of 500 items with skus G-0 to G-499, built from the index Select passes.
            string page = "{\"data\":{\"products\":{\"items\":[" + string.Join(",", new string[500].Select((x, i) => "{\"sku\":\"G-" + i + "\"}")) + "]}}}";
            // The token query succeeds, the query for page 1 gets the page, and every other
            // request, page 2 onward included, gets a 500.
            using (var server = new LocalHttpServer(r => r.Body.Contains("generateCustomerToken") ? new LocalHttpServer.Answer { Body = "{\"data\":{\"generateCustomerToken\":{\"token\":\"T1\"}}}" }
                : r.Body.Contains("currentPage: 1)") ? new LocalHttpServer.Answer { Body = page }
                : new LocalHttpServer.Answer { Status = 500, Body = "{}" }))
            {
                // Here Endpoint is reached by reflection as a public static field; GetValue and
                // SetValue with a null target read and write it.
                FieldInfo endpointField = typeof(ixraLio.objekty.ftpconnect).Assembly.GetType("ixraLio.objekty.online.Garderel.online", true).GetField("Endpoint");
                object endpoint = endpointField.GetValue(null);
                endpointField.SetValue(null, server.Url + "graphql");
                try
                {
                    object reader = Reader("Garderel");
                    // The download runs on a task with a 60-second wait, so a reader that kept
                    // retrying the failing page fails the test instead of hanging it.
                    var download = System.Threading.Tasks.Task.Run(() => Call(reader, "GetGarderelProdukty", file));
                    Assert.True(download.Wait(TimeSpan.FromSeconds(60)), "the download did not end");
                    // The call must still return true, and the file must hold the last item of
                    // page 1, so the pages already read are kept.
                    Assert.True(download.Result);
                    Assert.Contains("\"sku\":\"G-499\"", File.ReadAllText(file));
                }
                finally
                {
                    endpointField.SetValue(null, endpoint);
                }
            }
        }

        [Fact]
        public void MBCreationsSizeFeed_IsFetchedFromItsSavedAddress()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "<rozmiary />" }))
            using (var sql = new SqlServerStandIn.TdsLoginServer())
            {
                var setting = new System.Data.DataTable();
                // The settings table has int columns su_Id and su_Sklep and string columns
                // su_Name, su_Path and su_Value; its one row belongs to shop 1.
                foreach (string c in new[] { "su_Id", "su_Sklep" }) setting.Columns.Add(c, typeof(int));
                foreach (string c in new[] { "su_Name", "su_Path", "su_Value" }) setting.Columns.Add(c);
                // The address is stored encoded with rejestry.Koduj; the path assertion below
                // shows that the reader turned it back into this address.
                setting.Rows.Add(1, 1, "MBCreationsRXML", "Dystrybutor", ixraLio.objekty.rejestry.Koduj(server.Url + "rozmiary.xml"));
                // Every address setting of the reader is answered with the size feed's address.
                sql.Results = q => q.Contains("sklepy_ustawienia") ? setting : null;

                Type type = typeof(ixraLio.objekty.ftpconnect).Assembly.GetType("ixraLio.objekty.online.MBCrea.online", true);
                // This reader gets a name, the local server's connection string and settings id 1,
                // so constructing it queries the settings above.
                object reader = Activator.CreateInstance(type, "Dystrybutor", null, sql.ConnStr, "1");
                Assert.True(Call(reader, "GetRozmiaryXML", file), ErrMsg(reader));
                Assert.Equal("<rozmiary />", File.ReadAllText(file));
                Assert.Equal("/rozmiary.xml", server.Requests[0].Path);
            }
        }

        [Fact]
        public void EplakatyFeed_AnErrorReplyIsNotSaved()
        {
            // Every path answers 404.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 404, Body = "no" }))
            {
                File.WriteAllText(file, "old");
                object reader = Reader("eplakaty", ("link", server.Url + "plakaty.xml"));
                Assert.False(Call(reader, "GetFileXML", file));
                Assert.Contains("404", ErrMsg(reader));
                Assert.Equal("old", File.ReadAllText(file));
            }
        }

        [Fact]
        public void FtpFeed_NewestFileOfTheFolderIsFetched_AndARefusedLoginIsReported()
        {
            // Three files in one folder; the server is also given their dates, and the content
            // expected is that of the file with the latest date.
            var files = new Dictionary<string, byte[]>
            {
                { "/dzienne/stany_2024_03_01.csv", Encoding.UTF8.GetBytes("K1;4") },
                { "/dzienne/stany_2024_03_07.csv", Encoding.UTF8.GetBytes("K1;9") },
                { "/dzienne/stany_2024_02_28.csv", Encoding.UTF8.GetBytes("K1;1") },
            };
            using (var server = new LocalFtpServer("hurt", "tajne", files))
            {
                server.Dates["/dzienne/stany_2024_03_01.csv"] = new DateTime(2024, 3, 1);
                server.Dates["/dzienne/stany_2024_03_07.csv"] = new DateTime(2024, 3, 7);
                server.Dates["/dzienne/stany_2024_02_28.csv"] = new DateTime(2024, 2, 28);

                object reader = Reader("Helukabel", ("host", "127.0.0.1"), ("login", "hurt"), ("password", "tajne"), ("passive", true), ("filePath", "/dzienne/"));
                Assert.True(Call(reader, "DownloadXml", file), ErrMsg(reader));
                Assert.Equal("K1;9", File.ReadAllText(file));
                // The command log shows that the login was sent as given.
                Assert.Contains("USER hurt", server.Commands);

                // The same settings with a wrong password: the server refuses the login, and the
                // call must fail with some error text.
                object refused = Reader("Helukabel", ("host", "127.0.0.1"), ("login", "hurt"), ("password", "zle"), ("passive", true), ("filePath", "/dzienne/"));
                Assert.False(Call(refused, "DownloadXml", file));
                Assert.False(string.IsNullOrEmpty(ErrMsg(refused)));
            }
        }

        [Fact]
        public void ArkusFtpPriceFile_IsFetched_AndARefusedLoginFailsTheDownload()
        {
            var files = new Dictionary<string, byte[]> { { "/ceny.xml", Encoding.UTF8.GetBytes("<Ceny />") } };
            using (var server = new LocalFtpServer("hurt", "tajne", files))
            {
                // ArkusCeny holds the price file name without a leading slash, which the server
                // keys as /ceny.xml; GetStany is the method that fetches it.
                object reader = Reader("Arkus", ("adresFTP", "127.0.0.1"), ("loginFTP", "hurt"), ("hasloFTP", "tajne"), ("trybFTP", true), ("ArkusCeny", "ceny.xml"));
                Assert.True(Call(reader, "GetStany", file), ErrMsg(reader));
                Assert.Equal("<Ceny />", File.ReadAllText(file));

                object refused = Reader("Arkus", ("adresFTP", "127.0.0.1"), ("loginFTP", "hurt"), ("hasloFTP", "zle"), ("trybFTP", true), ("ArkusCeny", "ceny.xml"));
                Assert.False(Call(refused, "GetStany", file));
                Assert.False(string.IsNullOrEmpty(ErrMsg(refused)));
            }
        }

        [Fact]
        public void HamaStockFile_IsFetched_AndAMissingFileFailsTheDownload()
        {
            var files = new Dictionary<string, byte[]> { { "/out/123_hama_av_codes.txt", Encoding.UTF8.GetBytes("00012345;7") } };
            using (var server = new LocalFtpServer("hurt", "tajne", files))
            {
                // The id setting goes into the stock file name in /out, so id 123 finds the served
                // file and id 999 finds none.
                object reader = Reader("hama.pobierz", ("host", "127.0.0.1"), ("login", "hurt"), ("pwd", "tajne"), ("id", "123"), ("tryb", true));
                Assert.True(Call(reader, "GetDostepnosc", file), ErrMsg(reader));
                Assert.Equal("00012345;7", File.ReadAllText(file));

                object missing = Reader("hama.pobierz", ("host", "127.0.0.1"), ("login", "hurt"), ("pwd", "tajne"), ("id", "999"), ("tryb", true));
                Assert.False(Call(missing, "GetDostepnosc", file));
                Assert.False(string.IsNullOrEmpty(ErrMsg(missing)));
            }
        }

        [Fact]
        public void FeedWithStrayControlCharacters_IsSavedAsXmlThatReads()
        {
            // The name holds U+0001 and U+000B, which XML 1.0 does not allow, so XDocument.Load
            // would throw on the feed as served.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "<products><product><name>Kub\u0001ek\u000B</name></product></products>" }))
            {
                object reader = Reader("Sferis", ("link", server.Url + "feed.xml"));
                Assert.True(Call(reader, "GetFile", file), ErrMsg(reader));
            }
            // Checked after the server is disposed: the saved file alone must load, with both
            // characters gone from the name.
            Assert.Equal("Kubek", XDocument.Load(file).Root.Element("product").Element("name").Value);
        }

        [Fact]
        public void FeedWithoutXmlDeclaration_IsSavedInTheOffersLayout()
        {
            // The served feed has no XML declaration, and its root and element names differ from
            // the saved layout.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "<dobreprodukty><product><category>7</category></product></dobreprodukty>" }))
            {
                object reader = Reader("ImpulsOficyna", ("link", server.Url + "feed.xml"));
                Assert.True(Call(reader, "GetFile", file), ErrMsg(reader));
            }
            XDocument saved = XDocument.Load(file);
            // The saved root is offers, and the category element is renamed categoryId with its
            // value kept.
            Assert.Equal("offers", saved.Root.Name.LocalName);
            Assert.Equal("7", saved.Root.Element("product").Element("categoryId").Value);
        }

        [Fact]
        public void InterholdWithoutFtpLogin_FailsItsDownloadsAndCheck()
        {
            // Only the host is set, with no login or password and no server listening; each method
            // must return false rather than throw.
            object reader = Reader("Interhold", ("host", "127.0.0.1"));
            Assert.False(Call(reader, "GetCsv", file));
            Assert.False(string.IsNullOrEmpty(ErrMsg(reader)));
            Assert.False(Call(reader, "GetWagi", file));
            // GetCheck takes no arguments, so it is invoked with a null argument array.
            Assert.False((bool)reader.GetType().GetMethod("GetCheck").Invoke(reader, null));
        }

        [Fact]
        public void OleksiukStockFile_IsWrittenAsXml_AndAMissingFileFailsTheDownload()
        {
            var files = new Dictionary<string, byte[]> { { "/produkty_dostepne.csv", Encoding.UTF8.GetBytes("kod;stan\r\nA-1;7\r\n") } };
            using (var server = new LocalFtpServer("hurt", "tajne", files))
            {
                object reader = Reader("oleksiuk.pobierz", ("host", "127.0.0.1"), ("login", "hurt"), ("pwd", "tajne"), ("tryb", true));
                Assert.True(Call(reader, "GetDostepnosc", file), ErrMsg(reader));
                // The CSV rows come back as XML: the root's stan child holds a stan element with
                // the stock of A-1.
                Assert.Equal("7", XDocument.Load(file).Root.Element("stan").Element("stan").Value);

                // The dictionary given to the server is cleared before the second call, which must
                // then fail with an error text.
                files.Clear();
                Assert.False(Call(reader, "GetDostepnosc", file));
                Assert.False(string.IsNullOrEmpty(ErrMsg(reader)));
            }
        }

        [Fact]
        public void TechnacoPricesAndStock_AskForTheirOwnResults()
        {
            // The service's address is fixed, so its requests go through a local proxy that notes each body.
            var asked = new List<string>();
            // Port 0 lets the system pick a free loopback port; LocalEndpoint then gives the
            // address the proxy setting points at.
            var proxy = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            proxy.Start();
            var answering = new System.Threading.Thread(() =>
            {
                try
                {
                    // Exactly two requests are answered, prices then stock, each on its own
                    // connection.
                    for (int i = 0; i < 2; i++)
                        using (var client = proxy.AcceptTcpClient())
                        using (var stream = client.GetStream())
                        {
                            string head = "";
                            // Reads the request head one byte at a time, until the blank line or
                            // the end of the stream.
                            for (int c; !head.EndsWith("\r\n\r\n") && (c = stream.ReadByte()) >= 0;) head += (char)c;
                            // "Content-Length:" is 15 characters, so Substring(15) leaves the
                            // number; a head without that header makes First throw, and the catch
                            // ends the loop.
                            int length = int.Parse(head.Split('\n').First(l => l.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)).Substring(15).Trim());
                            var body = new byte[length];
                            // Read may return fewer bytes than asked, so it loops until the whole
                            // body is in.
                            for (int read = 0; read < length;) read += stream.Read(body, read, length - read);
                            asked.Add(Encoding.UTF8.GetString(body));
                            // The seven-character body matches Content-Length: 7, and Connection:
                            // close ends the exchange after it.
                            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 7\r\nConnection: close\r\n\r\n<wynik>");
                            stream.Write(answer, 0, answer.Length);
                        }
                }
                catch (Exception) { } // the proxy stopped or a request broke off: the assertion below tells
            }) { IsBackground = true };
            answering.Start();
            System.Net.IWebProxy before = System.Net.WebRequest.DefaultWebProxy;
            // DefaultWebProxy applies to the whole process, so requests to the service's fixed
            // address reach the listener; finally restores the old proxy.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://" + proxy.LocalEndpoint);
            try
            {
                object reader = Reader("technaco");
                Assert.True(Call(reader, "GetCeny", file), ErrMsg(reader));
                Assert.True(Call(reader, "GetStany", file), ErrMsg(reader));
                // The join comes before the assertion so both bodies are in asked; the 10-second
                // limit keeps a lost request from hanging the test.
                answering.Join(10000);
            }
            finally
            {
                System.Net.WebRequest.DefaultWebProxy = before;
                proxy.Stop();
            }
            // The bodies must arrive in call order, with a different result type asked for by the
            // price call and by the stock call.
            Assert.Equal(new[] { "resultType=StoItemPriceOrd", "resultType=StoItemQtyFree" }, asked);
        }
    }
}
