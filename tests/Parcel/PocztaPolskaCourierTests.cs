/*
 * Drives the Poczta Polska parcel class through a local SOAP service. The service reads the
 * operation from the SOAPAction header and answers each known operation with a set envelope. Calls
 * without an Authorization header get 401, and unknown operations get 500. Each test points the
 * URL setting at the server, sends a parcel built by Parcel(), and checks both the OutputParcel
 * and the recorded calls. The expected order is: clear the envelope, list posting offices, add the
 * shipments, fetch each label, send the envelope, read its status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ixraLio.Parcel;
using Xunit;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// Poczta Polska (Elektroniczny Nadawca, SOAP with Basic authentication) against the test's own server on
    /// 127.0.0.1: the buffer is cleared, the shipments added, each label fetched and the envelope sent.
    /// </summary>
    [Collection(CourierServer.SettingsCollection)]
    public class PocztaPolskaCourierTests
    {
        /// <summary>
        /// Namespace of the e: response elements that Answer writes.
        /// </summary>
        const string Ns = "http://e-nadawca.poczta-polska.pl";

        /// <summary>
        /// The class is found by name in the IParcel assembly and made with nonPublic set, so a
        /// non-public constructor is allowed.
        /// </summary>
        static IParcel Poczta() =>
            (IParcel)Activator.CreateInstance(typeof(IParcel).Assembly.GetType("ixraLio.Parcel.Interface.PocztaPolska"), true);

        /// <summary>
        /// The operation is the last path segment of the unquoted SOAPAction. A missing header
        /// gives an empty name, which the switch answers with 500.
        /// </summary>
        static string Op(CourierServer.Call c) => (c.Headers["SOAPAction"] ?? "").Trim('"').Split('/').Last();

        /// <summary>
        /// For example, Answer("sendEnvelope", x) puts
        /// &lt;e:sendEnvelopeResponse&gt;x&lt;/e:sendEnvelopeResponse&gt; inside soap:Body.
        /// </summary>
        static string Answer(string op, string inner) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            $"<e:{op}Response xmlns:e=\"{Ns}\">{inner}</e:{op}Response></soap:Body></soap:Envelope>";

        /// <summary>
        /// One 2.7 kg pocztex parcel, size "m", with 149.99 cash on delivery. UserID is the posting
        /// office name that getUrzedyNadania's list must match.
        /// </summary>
        static InputParcel Parcel() => new InputParcel
        {
            Authorization = new AuthParcel { UserName = "nadawca", Pwd = "haslo", UserID = "UP Kraków 1" },
            ServiceType = "pocztex",
            ServiceSizeType = "m",
            Reference = "ZK/11/2026",
            Amount = 149.99m,
            COD = true,
            NRB = "12345678901234567890123456",
            PackSizes = new List<Sizes> { new Sizes { Weight = 2.7m } },
            Shipper = new ShipperName { name = "Sklep", street = "Polna", houseNumber = "5", city = "Kraków", postalCode = "31-462", country = "PL" },
            Receiver = new ReceiverAddress { name = "Jan Kowalski", street = "Leśna", houseNumber = "2", city = "Gdańsk", postalCode = "80-001", country = "PL", contactPhone = "600100200" }
        };

        /// <summary>
        /// addShipmentItem is a format string; its {0} gets the guid attribute read from the
        /// request, so the answer echoes the shipment's own guid.
        /// </summary>
        static Func<CourierServer.Call, (int, string, string)> Service(string addShipmentItem) => c =>
        {
            // The tests filter calls by Authorization, so any attempt without it is left out of
            // their counts.
            if (string.IsNullOrEmpty(c.Headers["Authorization"])) return (401, "text/plain", "");
            // Takes the first guid attribute in the body; when none is present the group is empty
            // and guid is "".
            string guid = Regex.Match(c.Body, "guid=\"([^\"]+)\"").Groups[1].Value;
            switch (Op(c))
            {
                case "clearEnvelope": return (200, "text/xml; charset=utf-8", Answer("clearEnvelope", "<retval>true</retval>"));
                // Two offices; the second's printed name differs from UserID only in letter case,
                // and its number 261 is what sendEnvelope must carry.
                case "getUrzedyNadania": return (200, "text/xml; charset=utf-8", Answer("getUrzedyNadania",
                    "<urzedyNadania><e:urzadNadania>260</e:urzadNadania><e:nazwaWydruk>UP Gdynia</e:nazwaWydruk></urzedyNadania>" +
                    "<urzedyNadania><e:urzadNadania>261</e:urzadNadania><e:nazwaWydruk>UP KRAKÓW 1</e:nazwaWydruk></urzedyNadania>"));
                case "addShipment": return (200, "text/xml; charset=utf-8", Answer("addShipment", string.Format(addShipmentItem, guid)));
                // Every label is the Base64 of "%PDF-pp", which the first test decodes from the
                // bill's Content.
                case "getAddresLabelByGuid": return (200, "text/xml; charset=utf-8", Answer("getAddresLabelByGuid",
                    "<content><e:guid>x</e:guid><e:pdfContent>" + Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-pp")) + "</e:pdfContent></content>"));
                case "sendEnvelope": return (200, "text/xml; charset=utf-8", Answer("sendEnvelope", "<idEnvelope>555</idEnvelope><envelopeStatus>PRZYJETY</envelopeStatus>"));
                case "getEnvelopeStatus": return (200, "text/xml; charset=utf-8", Answer("getEnvelopeStatus", "<envelopeStatus>WYSLANY</envelopeStatus>"));
                default: return (500, "text/plain", "");
            }
        };

        [Fact]
        public void SendTheParcel_AddsThePocztexShipmentAndSendsTheEnvelopeToTheNamedOffice()
        {
            // addShipment answers with the echoed guid and the tracking number PX00001.
            using (var server = new CourierServer(Service("<retval><e:guid>{0}</e:guid><e:numerNadania>PX00001</e:numerNadania></retval>")))
            {
                CourierServer.PointSetting("Parcel_PocztaPolskaUrl", server.Url + "websrv/labs.php");

                OutputParcel output = Poczta().SendTheParcel(Parcel(), new ConfigParcel());

                Assert.True(output.Result, output.Message);
                // OrderId is sendEnvelope's idEnvelope, and Status is the later getEnvelopeStatus
                // answer, WYSLANY, not sendEnvelope's PRZYJETY.
                Assert.Equal("555", output.OrderId);
                Assert.Equal("WYSLANY", output.Status);
                var bill = output.WallBils.Single();
                Assert.Equal("PX00001", bill.TrackingNumber);
                Assert.Equal("%PDF-pp", Encoding.ASCII.GetString(bill.Content));

                // Authorised calls must be exactly these six in this order, and the first already
                // carries Basic credentials built from UserName and Pwd.
                var calls = server.Calls.Where(c => c.Headers["Authorization"] != null).ToList();
                Assert.Equal(new[] { "clearEnvelope", "getUrzedyNadania", "addShipment", "getAddresLabelByGuid", "sendEnvelope", "getEnvelopeStatus" }, calls.Select(Op));
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("nadawca:haslo")), calls[0].Headers["Authorization"]);
                string shipment = calls[2].Body;
                // Size "m" is sent upper-case. The amount 149.99 goes as 14999, in hundredths. The
                // postal code 80-001 goes without its dash.
                Assert.Contains("format=\"M\"", shipment);
                Assert.Contains("kwotaPobrania>14999<", shipment);
                Assert.Contains("adres><q1:nazwa>Jan Kowalski<", shipment);
                Assert.Contains("kodPocztowy>80001<", shipment);
                // The office is found by its printed name whatever the case.
                Assert.Matches("urzadNadania[^>]*>261<", calls[4].Body);
            }
        }

        /// <summary>
        /// An error in addShipment's answer fails the send with its text, returns no labels and
        /// sends no envelope.
        /// </summary>
        [Fact]
        public void SendTheParcel_ReportsTheShipmentsErrorsAndSendsNoEnvelope()
        {
            using (var server = new CourierServer(Service("<retval><e:guid>{0}</e:guid><e:error><e:errorNumber>12</e:errorNumber><e:errorDesc>Błędny kod pocztowy</e:errorDesc></e:error></retval>")))
            {
                CourierServer.PointSetting("Parcel_PocztaPolskaUrl", server.Url + "websrv/labs.php");

                OutputParcel output = Poczta().SendTheParcel(Parcel(), new ConfigParcel());

                Assert.False(output.Result);
                Assert.Contains("Błędny kod pocztowy", output.Message);
                Assert.Empty(output.WallBils);
                Assert.DoesNotContain(server.Calls, c => Op(c) == "sendEnvelope");
            }
        }

        [Fact]
        public void SendTheParcel_SendsEachWeightInGramsAndFailsWhenOneOfTheParcelsIsRefused()
        {
            // Wraps the standard handler but answers addShipment with one result per request guid:
            // the first refused, the second given PX00002.
            var service = Service("<retval><e:guid>{0}</e:guid><e:numerNadania>PX00001</e:numerNadania></retval>");
            using (var server = new CourierServer(c =>
            {
                if (Op(c) != "addShipment" || string.IsNullOrEmpty(c.Headers["Authorization"])) return service(c);
                // Both parcels must arrive in one addShipment call, since guids[1] is read from
                // the same body and Single() follows.
                var guids = Regex.Matches(c.Body, "guid=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                return (200, "text/xml; charset=utf-8", Answer("addShipment",
                    $"<retval><e:guid>{guids[0]}</e:guid><e:error><e:errorNumber>12</e:errorNumber><e:errorDesc>Błędny kod pocztowy</e:errorDesc></e:error></retval>" +
                    $"<retval><e:guid>{guids[1]}</e:guid><e:numerNadania>PX00002</e:numerNadania></retval>"));
            }))
            {
                CourierServer.PointSetting("Parcel_PocztaPolskaUrl", server.Url + "websrv/labs.php");
                InputParcel input = Parcel();
                // Weights 2.7 and 1.25 kg must reach the service as 2700 and 1250 grams.
                input.PackSizes = new List<Sizes> { new Sizes { Weight = 2.7m }, new Sizes { Weight = 1.25m } };

                OutputParcel output = Poczta().SendTheParcel(input, new ConfigParcel());

                string shipments = server.Calls.Single(c => Op(c) == "addShipment" && c.Headers["Authorization"] != null).Body;
                Assert.Contains("masa=\"2700\"", shipments);
                Assert.Contains("masa=\"1250\"", shipments);
                // One refused parcel fails the result, yet the accepted parcel's label and
                // tracking number are still returned.
                Assert.False(output.Result);
                Assert.Contains("Błędny kod pocztowy", output.Message);
                Assert.Equal("PX00002", output.WallBils.Single().TrackingNumber);
            }
        }
    }
}
