/*
 * Creates the non-public GEIS courier class by reflection and calls DeletePackage against a
 * CourierServer that dispatches on the SOAP action. IsHealthy answers healthy, DeleteShipment
 * answers with an error status, code and message, and any other action gets 500. The test checks
 * that the tracking number reached DeleteShipment and that the error became a failed result whose
 * message holds the code and the text.
 */
using System;
using System.Linq;
using ixraLio.Parcel;
using wapro2sklep.tests.Objekty;
using Xunit;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// GEIS (GService, SOAP) against the test's own server on 127.0.0.1: the service is checked
    /// healthy, then the shipment is cancelled by its number.
    /// </summary>
    [Collection(AppSetting.Collection)]
    public class GeisCourierTests
    {
        const string Ns = "http://GService.geis.cz/";

        /// <summary>
        /// The true argument lets Activator use a non-public constructor.
        /// </summary>
        static IParcel Geis() =>
            (IParcel)Activator.CreateInstance(typeof(IParcel).Assembly.GetType("ixraLio.Parcel.Interface.GEIS"), true);

        /// <summary>
        /// Takes the SOAPAction header without its quotes and keeps the part after the last '#', or
        /// the whole value when there is none; a missing header gives an empty name, which falls to
        /// the 500 branch.
        /// </summary>
        static string Op(CourierServer.Call c) => (c.Headers["SOAPAction"] ?? "").Trim('"').Split('#').Last();

        /// <summary>
        /// Wraps inner in {op}Response and {op}Result elements in the service namespace.
        /// </summary>
        static string Answer(string op, string inner) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
            $"<{op}Response xmlns=\"{Ns}\"><{op}Result>{inner}</{op}Result></{op}Response></s:Body></s:Envelope>";

        [Fact]
        public void DeletePackage_ReportsACancellationTheServiceRefuses()
        {
            using (var server = new CourierServer(c =>
            {
                switch (Op(c))
                {
                    case "IsHealthy": return (200, "text/xml; charset=utf-8", Answer("IsHealthy", "<Status>HEALTHY</Status>"));
                    case "DeleteShipment": return (200, "text/xml; charset=utf-8", Answer("DeleteShipment",
                        "<Status>ERROR</Status><ErrorCode>E41</ErrorCode><ErrorMessage>Przesyłka została już odebrana</ErrorMessage>"));
                    default: return (500, "text/plain", "");
                }
            }))
            using (new AppSetting("calbetro.WSDL.WebGEIS", server.Url + "geis"))
            {
                OutputParcel output = Geis().DeletePackage(new InputLabel
                {
                    Authorization = new AuthParcel { UserID = "K100", API = "geis-key" },
                    TrackingNumber = "GE100200300"
                }, new ConfigParcel());

                Assert.Contains(server.Calls, c => Op(c) == "DeleteShipment" && c.Body.Contains("GE100200300"));
                Assert.False(output.Result);
                // ErrorCode E41 and ErrorMessage are joined into exactly this message.
                Assert.Equal("Kod:E41. Błąd: Przesyłka została już odebrana", output.Message);
            }
        }
    }
}
