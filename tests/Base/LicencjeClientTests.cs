/*
 * Exercises the licence web-service client against an in-process HTTP listener that answers each
 * action from a test-supplied function and records what it was sent. A test starts the Service,
 * makes client calls, then asserts on both the returned values and the recorded requests.
 * Disposing the Service stops the listener so the next test can bind the same fixed prefix, which
 * is why the class sits in a shared collection that keeps those tests from overlapping. Calls made
 * outside a using block reach no server and show how the client behaves when the service is
 * unreachable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using bralaVik.Rejestry.Helpers;
using ixraLio.objekty;
using Newtonsoft.Json.Linq;
using Xunit;

namespace wapro2sklep.tests.Base
{
    // ixraLio.objekty.licencje, the client of the program's own web service, against a small server
    // of the test on the address that the setting WebApiUrl names (127.0.0.1:47913/api/).
    [Collection("WebApiUrl port")]
    public class LicencjeClientTests
    {
        /// <summary>
        /// A minimal JSON service: each request body is parsed as a JSON object, and its action is
        /// the path that follows /api/.
        /// </summary>
        private sealed class Service : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly Thread thread;
            /// <summary>
            /// Holds the recorded (action, body) pairs in arrival order; the listener thread adds
            /// to it under a lock.
            /// </summary>
            public readonly List<KeyValuePair<string, JObject>> Requests = new List<KeyValuePair<string, JObject>>();

            public Service(Func<string, JObject, string> answer)
            {
                listener.Prefixes.Add("http://127.0.0.1:47913/api/");
                listener.Start();
                // Requests are handled one at a time on a background thread, so a listener left
                // running cannot keep the test process alive.
                thread = new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        // GetContext throws once Dispose stops the listener, and returning at that
                        // point ends the thread.
                        try { ctx = listener.GetContext(); } catch { return; }
                        string body;
                        using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                        string action = ctx.Request.Url.AbsolutePath.Substring("/api/".Length);
                        var json = JObject.Parse(body);
                        lock (Requests) Requests.Add(new KeyValuePair<string, JObject>(action, json));
                        // The answer function sees both the action and the parsed body, so a test
                        // can echo request fields or pick a reply per action.
                        byte[] reply = Encoding.UTF8.GetBytes(answer(action, json));
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                        ctx.Response.Close();
                    }
                }) { IsBackground = true };
                thread.Start();
            }

            /// <summary>
            /// Stopping the listener makes the waiting GetContext throw, which ends the handling
            /// loop.
            /// </summary>
            public void Dispose()
            {
                listener.Stop();
                listener.Close();
            }
        }

        /// <summary>
        /// Only User and Pwd are set, and Pwd is what the client later sends as License.
        /// </summary>
        private static Licencja Licence()
        {
            // The licence as the settings hold it; its constructor reads them from the database.
            var licence = (Licencja)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Licencja));
            licence.User = "klient";
            licence.Pwd = "haslo";
            return licence;
        }

        [Fact]
        public void CheckNIP_GivesTheCompanyThatTheServiceFinds()
        {
            using (var service = new Service((action, json) =>
                "{\"Nazwa\":\"ALFA Sp. z o.o.\",\"Nip\":\"" + json.Value<string>("NIP") + "\",\"Miejscowosc\":\"Opole\"}"))
            {
                // The reply echoes the requested NIP, so the Nip assertion proves the request body
                // carried it. The recorded request also shows the action name and that Key and
                // Software were sent as given.
                var address = licencje.CheckNIP(new API.Request.CheckNIP { Software = 13, NIP = "1234563218", Key = "klient", License = "haslo" });

                Assert.False(address.IsError);
                Assert.Equal("ALFA Sp. z o.o.", address.Nazwa);
                Assert.Equal("1234563218", address.Nip);
                Assert.Equal("CheckNIP", service.Requests[0].Key);
                Assert.Equal("klient", service.Requests[0].Value.Value<string>("Key"));
                Assert.Equal(13, service.Requests[0].Value.Value<int>("Software"));
            }
        }

        [Fact]
        public void LicenceCalls_RefuseWhenTheServiceSaysNoOrIsNotThere()
        {
            // With no listener running, GetDate throws instead of returning a default date.
            Assert.ThrowsAny<Exception>(() => licencje.GetDate(13, Licence()));

            // The Date action answers with Error set, and every other action answers with the Demo
            // flag set.
            using (new Service((action, json) => action == "Date" ? "{\"Error\":true}" : "{\"Demo\":true,\"Date\":\"2099-01-01T00:00:00\",\"Url\":\"http://127.0.0.1/ws\"}"))
            {
                Assert.ThrowsAny<Exception>(() => licencje.GetDate(13, Licence()));
                var l = new licencje(Licence());
                // Pobierz is expected to refuse the Demo answer and leave Date at its default
                // value.
                Assert.ThrowsAny<Exception>(() => l.Pobierz(13));
                Assert.Equal(default(DateTime), l.Date);
            }
        }

        [Fact]
        public void LicenceCalls_ReadTheLicenceDateAndTheServiceClock()
        {
            // GetDate has to read a date-only string, while Pobierz reads the licence date and the
            // web service address.
            using (var service = new Service((action, json) => action == "Date"
                ? "{\"Date\":\"2025-03-01\"}"
                : "{\"Date\":\"2025-12-31T00:00:00\",\"Url\":\"http://127.0.0.1/ws\"}"))
            {
                Assert.Equal(new DateTime(2025, 3, 1), licencje.GetDate(13, Licence()));
                var l = new licencje(Licence());
                l.Pobierz(13);
                Assert.Equal(new DateTime(2025, 12, 31), l.Date);
                Assert.Equal("http://127.0.0.1/ws", l.WebSerwis);
                // Request 0 belongs to GetDate and request 1 to Pobierz, which carries the
                // licence's Pwd as License.
                Assert.Equal("haslo", service.Requests[1].Value.Value<string>("License"));
            }
        }

        [Fact]
        public void WebserwisAndShops_FillSqlAndEngines_OrStayEmptyOnError()
        {
            // The Webserwis answer depends on the Engine field. Engine 10 gets a URL and two SQL
            // lines, and any other engine gets Error together with a SQL list.
            using (new Service((action, json) => action == "Shops"
                ? "[{\"Id\":2,\"Name\":\"Shoper\"},{\"Id\":18,\"Name\":\"PrestaShop\"}]"
                : json.Value<short>("Engine") == 10 ? "{\"Url\":\"http://127.0.0.1/ws.zip\",\"SQLs\":[\"select 1\",\"GO\"]}" : "{\"Error\":true,\"SQLs\":[\"x\"]}"))
            {
                var l = new licencje(Licence()) { Wersja = "1.2.3" };
                Assert.Equal("http://127.0.0.1/ws.zip", l.GetWebserwis(13, 10));
                Assert.Equal(new[] { "select 1", "GO" }, l.SQL);
                // An error answer gives an empty string and clears SQL, so the SQL line sent with
                // the refusal is not kept.
                Assert.Equal(string.Empty, l.GetWebserwis(13, 11));
                Assert.Empty(l.SQL);

                // GetSklepy fills TypSklepow from the array, mapping Name to Nazwa and keeping Id.
                l.GetSklepy(13);
                Assert.Equal(new[] { "Shoper", "PrestaShop" }, l.TypSklepow.ConvertAll(s => s.Nazwa));
                Assert.Equal(18, l.TypSklepow[1].Id);
            }

            // Without a server, the same call returns an empty string and an empty SQL list
            // instead of throwing.
            var offline = new licencje(Licence());
            Assert.Equal(string.Empty, offline.GetWebserwis(13, 10));
            Assert.Empty(offline.SQL);
        }

        [Fact]
        public void BwsAndPictures_ReportTheServiceRefusal()
        {
            // Every action under BWS/ is refused with a message, and any other action returns an
            // image URL.
            using (new Service((action, json) => action.StartsWith("BWS/") ? "{\"Error\":true,\"Message\":\"Brak dokumentu\"}" : "{\"Url\":\"http://127.0.0.1/img/a.jpg\"}"))
            {
                string msg = string.Empty;
                // The refusal comes back as false, with the service's Message copied into the ref
                // argument.
                Assert.False(licencje.SetDocumentsBWS("SetState", "key", "15", "Scheduler", ref msg));
                Assert.Equal("Brak dokumentu", msg);
                Assert.Equal("http://127.0.0.1/img/a.jpg", licencje.SetImages("u", "p", "AAEC", "image/jpeg", "a.jpg").Url);
            }

            string offlineMsg = null;
            // When offline, ConfirmBWS also returns false but fills the message itself, and
            // SetError returns a result marked Error instead of throwing.
            Assert.False(licencje.ConfirmBWS("key", "15", 1, ref offlineMsg));
            Assert.False(string.IsNullOrEmpty(offlineMsg));
            Assert.True(licencje.SetError(new API.Request.Error { Software = 13 }).Error);
        }
    }
}
