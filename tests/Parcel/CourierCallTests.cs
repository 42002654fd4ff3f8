/*
 * Drives the Furgonetka courier class through CourierServer, which routes each recorded call by
 * method and path to a canned answer. The main test needs a token call, a shipment POST and a
 * label GET. It checks both the parsed output and the headers and JSON the class sent. The other
 * tests check an HTTP 422 refusal, and a send with empty credentials that must not reach the
 * server. The class finds the server through Parcel_FurgonetkaUrl, which PointSetting writes into
 * the program's shared settings, hence the shared collection.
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
    /// A courier's jobs against the test's own server on 127.0.0.1, where the courier's address setting points.
    /// </summary>
    [Collection(CourierServer.SettingsCollection)]
    public class CourierCallTests
    {
        /// <summary>
        /// Builds a fresh parcel on each call, so a test can alter its copy (as the
        /// empty-credentials test does) without affecting the others; cod switches cash on delivery
        /// for the 12.345 amount.
        /// </summary>
        private static InputParcel Parcel(bool cod) => new InputParcel
        {
            Authorization = new AuthParcel { UserName = "client", Pwd = "secret" },
            ServiceType = "dpd",
            Reference = "ZK/7/2026",
            Comment = "Uwagi",
            Amount = 12.345m,
            COD = cod,
            Currency = "PLN",
            PackSizes = new List<Sizes> { new Sizes { SizeX = 10.2m, SizeY = 20, SizeZ = 30, Weight = 1.5m } },
            Shipper = new ShipperName { name = "Sklep", street = "Polna", houseNumber = "5", city = "Kraków", postalCode = "31-462", country = "pl", contactPhone = "600000001" },
            Receiver = new ReceiverAddress { name = "Jan Kowalski", street = "Leśna", houseNumber = "2", apartmentNumber = "4", city = "Gdańsk", postalCode = "80-001", country = "PL", contactEmail = "jan@example.com", contactPerson = "Jan Kowalski" }
        };

        [Fact]
        public void Furgonetka_SendsTheShipmentWithItsTokenAndReadsTrackingAndLabel()
        {
            // Any method and path not matched, including a label for another shipment id or
            // format, gets 404 with an empty body.
            using (var server = new CourierServer(c =>
                c.PathAndQuery == "/oauth/token" ? (200, "application/json", "{\"access_token\":\"T0K\",\"expires_in\":3600}") :
                c.Method == "POST" && c.PathAndQuery == "/api/rest/shipments" ? (201, "application/json", "{\"id\":\"S1\",\"tracking_number\":\"TRK1\",\"status\":\"new\"}") :
                c.PathAndQuery == "/api/rest/shipments/S1/label?format=pdf" ? (200, "application/pdf", "%PDF-label") :
                (404, "text/plain", "")))
            {
                // PointSetting never restores the old value, so each test points the setting again
                // before calling the class.
                CourierServer.PointSetting("Parcel_FurgonetkaUrl", server.Url);

                OutputParcel output = new ixraLio.Parcel.Interface.Furgonetka().SendTheParcel(Parcel(cod: true), new ConfigParcel());

                Assert.True(output.Result, output.Message + output.ErrMsg);
                Assert.Equal("TRK1", output.TrackingNumber);
                Assert.Equal("%PDF-label", Encoding.UTF8.GetString(output.WallBils.Single().Content));
                Assert.Equal("S1", output.WallBils.Single().ShipmentId);

                var token = server.Calls[0];
                // The first recorded call must be the token request, authenticated as Basic with
                // the base64 of "client:secret" built from the parcel's UserName and Pwd.
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("client:secret")), token.Headers["Authorization"]);
                var shipment = server.Calls.Single(c => c.PathAndQuery == "/api/rest/shipments");
                // The access_token value from the token answer must come back as the Bearer header
                // of the shipment call.
                Assert.Equal("Bearer T0K", shipment.Headers["Authorization"]);
                // Amounts in grosze, dimensions rounded up, the receiver's flat after the house number.
                Assert.Contains("\"cod_amount\":1235", shipment.Body);
                // Worked values: 12.345 is 1234.5 grosze, expected as 1235; the 10.2 side is
                // expected as 11; street "Leśna", house "2" and flat "4" make "Leśna 2/4".
                Assert.Contains("\"width_cm\":11", shipment.Body);
                Assert.Contains("\"line1\":\"Leśna 2/4\"", shipment.Body);
                Assert.Contains("\"country\":\"PL\"", shipment.Body);
            }
        }

        [Fact]
        public void Furgonetka_ReportsTheServersRefusal()
        {
            // The token call succeeds and every other call gets 422 with a JSON list of field
            // errors.
            using (var server = new CourierServer(c =>
                c.PathAndQuery == "/oauth/token" ? (200, "application/json", "{\"access_token\":\"T0K\",\"expires_in\":3600}") :
                (422, "application/json", "{\"errors\":[{\"field\":\"receiver.postal_code\"}]}")))
            {
                CourierServer.PointSetting("Parcel_FurgonetkaUrl", server.Url);

                OutputParcel output = new ixraLio.Parcel.Interface.Furgonetka().SendTheParcel(Parcel(cod: false), new ConfigParcel());

                Assert.False(output.Result);
                // Only the status code goes into Message; the server's body, with the failing
                // field name, goes into ErrMsg.
                Assert.Equal("Błąd: 422", output.Message);
                Assert.Contains("receiver.postal_code", output.ErrMsg);
                // WallBils is expected as an empty collection, not null, when no shipment was
                // created.
                Assert.Empty(output.WallBils);
            }
        }

        [Fact]
        public void Furgonetka_WithoutCredentialsCallsNothing()
        {
            // Every path answers 200, so only the empty credentials can keep the class from
            // calling.
            using (var server = new CourierServer(c => (200, "application/json", "{}")))
            {
                CourierServer.PointSetting("Parcel_FurgonetkaUrl", server.Url);
                var input = Parcel(cod: false);
                // An AuthParcel with no user name and no password.
                input.Authorization = new AuthParcel();

                OutputParcel output = new ixraLio.Parcel.Interface.Furgonetka().SendTheParcel(input, new ConfigParcel());

                Assert.False(output.Result);
                // No request at all is recorded, not even the token call.
                Assert.Empty(server.Calls);
            }
        }
    }
}
