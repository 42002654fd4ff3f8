/*
 * Exercises the non-public GLS courier class against a CourierServer that dispatches on the SOAP
 * action. Sending is expected as one session: login, insert of the consign, reading its parcels,
 * fetching the label and logout, in that order. The session string from login is carried into the
 * insert. The tests check the fields written into the insert, the output built from the answers,
 * the status read by CheckPackage, and that a refused login stops every later call. Parcel_GLSUrl
 * in the shared settings is pointed at each server, hence the shared collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ixraLio.Parcel;
using Xunit;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// The GLS courier over the ADE WebAPI (SOAP) against the test's own server on 127.0.0.1.
    /// </summary>
    [Collection(CourierServer.SettingsCollection)]
    public class GlsCourierTests
    {
        const string Ns = "https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php";

        /// <summary>
        /// The true argument lets Activator use a non-public constructor.
        /// </summary>
        static IParcel Gls() =>
            (IParcel)Activator.CreateInstance(typeof(IParcel).Assembly.GetType("ixraLio.Parcel.Interface.GLS"), true);

        static string Envelope(string body) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";

        /// <summary>
        /// Unlike the GEIS answers there is no Result wrapper, so inner carries the return element
        /// itself.
        /// </summary>
        static string Answer(string op, string inner) => Envelope($"<{op}Response xmlns=\"{Ns}\">{inner}</{op}Response>");

        static string Op(CourierServer.Call c) => (c.Headers["SOAPAction"] ?? "").Trim('"').Split('#').Last();

        /// <summary>
        /// Two packages weighing 1.25 and 2, cash on delivery of 149.5 and label type 3; each call
        /// gives a fresh copy that a test may alter.
        /// </summary>
        static InputParcel Parcel() => new InputParcel
        {
            Authorization = new AuthParcel { UserName = "gls-user", Pwd = "gls-pwd" },
            Reference = "ZK/9/2026",
            Comment = "Ostrożnie",
            Amount = 149.5m,
            COD = true,
            LabelType = 3,
            PackSizes = new List<Sizes> { new Sizes { Weight = 1.25m }, new Sizes { Weight = 2 } },
            Receiver = new ReceiverAddress { name = "Jan Kowalski", street = "Leśna", houseNumber = "2", apartmentNumber = "4", city = "Gdańsk", postalCode = "80-001", country = "PL", contactPhone = "600100200", contactEmail = "jan@example.com" }
        };

        [Fact]
        public void SendTheParcel_InsertsTheConsignAndReadsItsParcelNumbersAndLabel()
        {
            // The label travels base64-encoded and is expected back in ContentLabel as the decoded
            // bytes.
            string label = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-gls"));
            using (var server = new CourierServer(c =>
            {
                switch (Op(c))
                {
                    case "adeLogin": return (200, "text/xml", Answer("adeLogin", "<return>S3SJA</return>"));
                    // The insert returns consign id 77, which becomes OrderId.
                    case "adePreparingBox_Insert": return (200, "text/xml", Answer("adePreparingBox_Insert", "<return>77</return>"));
                    case "adePreparingBox_GetConsign": return (200, "text/xml", Answer("adePreparingBox_GetConsign",
                        "<return><parcels><item><number>GLS-1</number></item><item><number>GLS-2</number></item></parcels></return>"));
                    case "adePreparingBox_GetConsignLabels": return (200, "text/xml", Answer("adePreparingBox_GetConsignLabels", "<return>" + label + "</return>"));
                    case "adeLogout": return (200, "text/xml", Answer("adeLogout", "<return>S3SJA</return>"));
                    default: return (500, "text/plain", "");
                }
            }))
            {
                CourierServer.PointSetting("Parcel_GLSUrl", server.Url);

                OutputParcel output = Gls().SendTheParcel(Parcel(), new ConfigParcel());

                Assert.True(output.Result, output.Message);
                Assert.Equal("77", output.OrderId);
                Assert.Equal("GLS-1", output.TrackingNumber);
                // The parcels keep the answer's order, and the first one becomes TrackingNumber.
                Assert.Equal(new[] { "GLS-1", "GLS-2" }, output.WallBils.Select(w => w.TrackingNumber));
                Assert.Equal("%PDF-gls", Encoding.ASCII.GetString(output.ContentLabel));
                // The whole call order is pinned, so Calls[1] below is the insert and Calls[3] the
                // label request.
                Assert.Equal(new[] { "adeLogin", "adePreparingBox_Insert", "adePreparingBox_GetConsign", "adePreparingBox_GetConsignLabels", "adeLogout" },
                    server.Calls.Select(Op));

                string insert = server.Calls[1].Body;
                // The session string returned by adeLogin must be sent back in the insert.
                Assert.Contains("S3SJA</session>", insert);
                // Worked values: postal code 80-001 loses its dash, street, house 2 and flat 4
                // form one line, two packages are counted, 1.25 + 2 = 3.25 is summed, and 149.5 is
                // written with two decimals.
                Assert.Contains("<rzipcode>80001</rzipcode>", insert);
                Assert.Contains("<rstreet>Leśna 2/4</rstreet>", insert);
                Assert.Contains("<quantity>2</quantity>", insert);
                Assert.Contains("<weight>3.25</weight>", insert);
                Assert.Contains("<cod_amount>149.50</cod_amount>", insert);
                // The template's label type picks the GLS format.
                Assert.Contains("<mode>roll_160x100_pdf</mode>", server.Calls[3].Body);
            }
        }

        [Fact]
        public void SendTheParcel_SendsTheTemplatesServiceAndPickUpPoint()
        {
            // Labels get a short base64 answer and GetConsign a single parcel; every other action,
            // login and insert included, gets <return>5</return>.
            using (var server = new CourierServer(c => Op(c) == "adePreparingBox_GetConsignLabels"
                ? (200, "text/xml", Answer("adePreparingBox_GetConsignLabels", "<return>JVBERg==</return>"))
                : (200, "text/xml", Answer(Op(c), Op(c) == "adePreparingBox_GetConsign" ? "<return><parcels><item><number>GLS-1</number></item></parcels></return>" : "<return>5</return>"))))
            {
                CourierServer.PointSetting("Parcel_GLSUrl", server.Url);
                // As packing builds it from a "GLS - odbiór w punkcie" template and the order's point.
                var input = Parcel();
                // These three inputs are expected to turn into the cod, sds, s10 and srv_sds
                // values checked below.
                input.COD = false;
                input.ServiceType = "SDS";
                input.DeliveryPoint = "PL-1234";

                OutputParcel output = Gls().SendTheParcel(input, new ConfigParcel());

                Assert.True(output.Result, output.Message);
                string insert = server.Calls.Single(c => Op(c) == "adePreparingBox_Insert").Body;
                Assert.Contains("<sds>1</sds>", insert);
                Assert.Contains("<s10>0</s10>", insert);
                Assert.Contains("<cod>0</cod>", insert);
                Assert.Contains("<srv_sds><id>PL-1234</id></srv_sds>", insert);
            }
        }

        [Fact]
        public void CheckPackage_ReturnsTheConsignsStateAndItsParcelNumber()
        {
            // Every action other than GetConsign returns the session string, which covers both
            // login and logout.
            using (var server = new CourierServer(c => (200, "text/xml", Answer(Op(c), Op(c) == "adePreparingBox_GetConsign"
                ? "<return><parcels><item><number>GLS-1</number></item></parcels></return>" : "<return>S3SJA</return>"))))
            {
                CourierServer.PointSetting("Parcel_GLSUrl", server.Url);

                // As WayBill_cs asks for a stored waybill's state.
                OutputParcel output = Gls().CheckPackage(new InputLabel { Authorization = Parcel().Authorization, OrderId = "77", ShipmentId = "77", TrackingNumber = "GLS-1", LabelType = 3 }, new ConfigParcel());

                Assert.True(output.Result, output.Message);
                // A consign the server lists is reported as PreparingBox, with the listed parcel's
                // number as its tracking number.
                Assert.Equal("PreparingBox", output.Status);
                Assert.Equal("GLS-1", output.TrackingNumber);
                // OrderId and ShipmentId are both 77, and the GetConsign request must carry 77 as
                // its id.
                Assert.Contains("<id>77</id>", server.Calls.Single(c => Op(c) == "adePreparingBox_GetConsign").Body);
            }
        }

        [Fact]
        public void SendTheParcel_ReportsARefusedLoginAndSendsNothing()
        {
            // Every action fails with status 500 and a SOAP fault.
            using (var server = new CourierServer(c => (500, "text/xml", Envelope(
                "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>err_user_webapi_bad_pass</faultstring></soap:Fault>"))))
            {
                CourierServer.PointSetting("Parcel_GLSUrl", server.Url);

                OutputParcel output = Gls().SendTheParcel(Parcel(), new ConfigParcel());

                Assert.False(output.Result);
                // The fault's faultstring must reach Message.
                Assert.Contains("err_user_webapi_bad_pass", output.Message);
                // Only adeLogin is recorded: no insert and no logout follow the refused login.
                Assert.Equal(new[] { "adeLogin" }, server.Calls.Select(Op));
                // WallBils stays an empty collection.
                Assert.Empty(output.WallBils);
            }
        }
    }
}
