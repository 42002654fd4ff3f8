/*
 * Sends GLS consignments through the ADE SOAP service. Every public operation except the
 * connection check goes through Sesja, which logs in, runs one lambda against the session, logs
 * out even if the lambda throws, and turns exceptions into Message. Sending inserts a consignment
 * built by Przesylka into the preparing box, reads it back for parcel numbers and fetches labels
 * in the format that Format picks from the label type. Printing, status and deletion address the
 * same preparing-box entry through ShipmentId parsed as an integer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using static ixraLio.Parcel.Shipping;

namespace ixraLio.Parcel.Interface
{
    /// <summary>
    /// Kurier GLS przez ADE WebAPI: logowanie (GLS_UserName, GLS_Pwd) daje sesję, przesyłka trafia do
    /// przygotowalni, a etykieta przychodzi w trybie wybranym szablonem (SKU formatu GLS z
    /// Shipping.GetLabels). Każda metoda zwraca OutputParcel zamiast rzucać wyjątek.
    /// </summary>
    internal class GLS : IParcel
    {
        /// <summary>
        /// Sandbox selects the test URL; a null auth goes to production.
        /// </summary>
        private static AdeWebApi Polacz(AuthParcel auth) => new AdeWebApi
        {
            Url = (auth?.Sandbox ?? false) ? global::ixraLio.Properties.Settings.Default.Parcel_GLSSandboxUrl : global::ixraLio.Properties.Settings.Default.Parcel_GLSUrl
        };

        public OutputParcel CheckConnection(AuthParcel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel();
            try
            {
                // Checked before any network call; this path returns without setting Result.
                if (string.IsNullOrEmpty(input?.UserName) || string.IsNullOrEmpty(input.Pwd))
                {
                    output.Message = "GLS: brak użytkownika lub hasła.";
                    return output;
                }
                using (var ade = Polacz(input))
                {
                    string session = ade.adeLogin(input.UserName, input.Pwd);
                    // An empty session string counts as a failed login, and only a real session is
                    // logged out.
                    output.Result = !string.IsNullOrEmpty(session);
                    output.Message = output.Result ? "OK" : "NOK";
                    if (output.Result)
                        ade.adeLogout(session);
                }
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// Stan przesyłki w GLS: przesyłka znaleziona w przygotowalni ma stan "PreparingBox" (czeka na
        /// nadanie); TrackingNumber to numer pierwszej paczki.
        /// </summary>
        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            return Sesja(input.Authorization, (ade, session, output) =>
            {
                // Id turns a non-numeric ShipmentId into 0, which is sent to ADE as is.
                var consign = ade.adePreparingBox_GetConsign(session, Id(input.ShipmentId));
                output.Result = consign != null;
                output.TrackingNumber = consign?.parcels?.FirstOrDefault()?.number ?? string.Empty;
                output.Status = output.Result ? "PreparingBox" : string.Empty;
                output.Message = output.Result ? "OK" : "NOK";
            });
        }

        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            return Sesja(input.Authorization, (ade, session, output) =>
            {
                // ADE reports deletion as a count; anything above zero is success.
                output.Result = ade.adePreparingBox_DeleteConsign(session, Id(input.ShipmentId)) > 0;
                output.Message = output.Result ? "OK" : "NOK";
            });
        }

        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            return Sesja(input.Authorization, (ade, session, output) =>
            {
                var format = Format(input.LabelType);
                // The label comes back as Base64; invalid text throws here and Sesja turns it into
                // Message.
                output.ContentLabel = Convert.FromBase64String(ade.adePreparingBox_GetConsignLabels(session, Id(input.ShipmentId), format.SKU));
                // TypePrint 2 is the ZPL label format; any other value is saved as PDF.
                output.Extension = format.TypePrint == 2 ? "zpl" : "pdf";
                output.TrackingNumber = input.TrackingNumber;
                output.Result = true;
                output.Message = "OK";
            });
        }

        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
            return Sesja(input.Authorization, (ade, session, output) =>
            {
                // The insert returns only the new id, so the consignment is read back to learn its
                // parcel numbers.
                int id = ade.adePreparingBox_Insert(session, Przesylka(input));
                var format = Format(input.LabelType);
                var consign = ade.adePreparingBox_GetConsign(session, id);
                byte[] content = Convert.FromBase64String(ade.adePreparingBox_GetConsignLabels(session, id, format.SKU));
                string extension = format.TypePrint == 2 ? "zpl" : "pdf";

                output.Result = true;
                output.Message = "OK";
                output.Status = "OK";
                output.Created = DateTime.Now;
                output.OrderId = id.ToString();
                output.TrackingNumber = consign?.parcels?.FirstOrDefault()?.number ?? string.Empty;
                output.ContentLabel = content;
                // All waybills share the one label document fetched for the whole consignment;
                // with no parcels there are no waybills, but ContentLabel is still set.
                foreach (var parcel in consign?.parcels ?? new AdeParcel[0])
                {
                    output.WallBils.Add(new WayBill { TrackingNumber = parcel.number, ShipmentId = id.ToString(), Extension = extension, Content = content });
                }
            });
        }

        /// <summary>
        /// Loguje się, wykonuje akcję i wylogowuje; błąd ADE (SOAP fault) trafia do Message.
        /// </summary>
        private static OutputParcel Sesja(AuthParcel auth, Action<AdeWebApi, string, OutputParcel> akcja)
        {
            // Created here so the catch fills Result and Message on the same object the lambda may
            // have partly filled.
            OutputParcel output = new OutputParcel();
            try
            {
                using (var ade = Polacz(auth))
                {
                    // If login throws, the finally below is never reached and there is no session
                    // to close.
                    string session = ade.adeLogin(auth?.UserName, auth?.Pwd);
                    try
                    {
                        akcja(ade, session, output);
                    }
                    finally
                    {
                        // Runs even when the action throws; the exception still reaches the outer
                        // catch after logout.
                        ade.adeLogout(session);
                    }
                }
            }
            catch (Exception ex)
            {
                output.Result = false;
                output.Message = "Wyjątek: " + ex.Message;
            }
            return output;
        }

        /// <summary>
        /// An empty or non-numeric id gives 0 instead of throwing.
        /// </summary>
        private static int Id(string shipmentId) => int.TryParse(shipmentId, out int id) ? id : 0;

        /// <summary>
        /// Format etykiety GLS o TypeLabel szablonu, domyślnie pierwszy format GLS.
        /// </summary>
        private static PrintType Format(int labelType)
        {
            var formaty = GetLabels().Where(a => a.Currier == Curriers.GLS).ToList();
            // Falls back to the first GLS format when no label type matches. First throws if
            // GetLabels has no GLS entries, and inside Sesja that ends as an exception message.
            return formaty.FirstOrDefault(a => a.TypeLabel == labelType) ?? formaty.First();
        }

        /// <summary>
        /// Przesyłka dla przygotowalni: odbiorca, paczki z wagą (kg), pobranie z kwotą, gdy COD, oraz
        /// usługa szablonu (ServiceType: "10:00", "12:00", "SAT", "SDS" z punktem DeliveryPoint).
        /// </summary>
        internal static AdeConsign Przesylka(InputParcel input)
        {
            var r = input.Receiver;
            // Gives 1 when the template's ServiceType equals the given code, otherwise 0.
            int Usluga(string sku) => input.ServiceType == sku ? 1 : 0;
            // srv_bool is sent only when some service applies. With ServiceType "SAT" and no COD,
            // uslugi is true and srv_bool has sat 1, the other services 0, cod 0 and cod_amount
            // null; with an empty ServiceType and no COD, srv_bool is null.
            bool uslugi = input.COD || Usluga("10:00") + Usluga("12:00") + Usluga("SAT") + Usluga("SDS") > 0;
            // One ADE parcel per pack size, each with the same reference and an invariant
            // two-decimal weight, so 1.5 becomes "1.50". A null PackSizes gives no parcels and
            // quantity 0.
            var parcels = (input.PackSizes ?? new List<Sizes>())
                .Select(p => new AdeParcel { reference = input.Reference, weight = p.Weight.ToString("0.00", CultureInfo.InvariantCulture) })
                .ToArray();
            // The company name is used when present, else the person's name. The zip drops
            // hyphens, so "00-950" becomes "00950". The street for "Polna", "20", "10" is "Polna
            // 20/10", or "Polna 20" without an apartment. Weights 1.5 and 2 give total "3.50".
            // srv_sds is set only for SDS and carries DeliveryPoint.
            return new AdeConsign
            {
                rname1 = string.IsNullOrWhiteSpace(r?.CompanyName) ? r?.name : r.CompanyName,
                rname2 = r?.contactPerson,
                rcountry = r?.country,
                rzipcode = r?.postalCode?.Replace("-", string.Empty),
                rcity = r?.city,
                rstreet = string.IsNullOrWhiteSpace(r?.apartmentNumber) ? $"{r?.street} {r?.houseNumber}".Trim() : $"{r.street} {r.houseNumber}/{r.apartmentNumber}",
                rphone = r?.contactPhone,
                rcontact = r?.contactEmail,
                references = input.Reference,
                notes = input.Comment,
                quantity = parcels.Length,
                weight = (input.PackSizes ?? new List<Sizes>()).Sum(p => p.Weight).ToString("0.00", CultureInfo.InvariantCulture),
                srv_bool = uslugi ? new AdeServices { cod = input.COD ? 1 : 0, cod_amount = input.COD ? input.Amount.ToString("0.00", CultureInfo.InvariantCulture) : null,
                    s10 = Usluga("10:00"), s12 = Usluga("12:00"), sat = Usluga("SAT"), sds = Usluga("SDS") } : null,
                srv_sds = Usluga("SDS") == 1 ? new AdeServiceSds { id = input.DeliveryPoint } : null,
                parcels = parcels
            };
        }
    }

    /// <summary>
    /// Klient SOAP ADE WebAPI (GLS Poland): operacje, których używa kurier GLS.
    /// </summary>
    [WebServiceBinding(Name = "ade_webapi2Binding", Namespace = AdeWebApi.Ns)]
    internal class AdeWebApi : SoapHttpClientProtocol
    {
        /// <summary>
        /// Namespace for requests and responses; each SOAP action is this value plus "#" and the
        /// operation name.
        /// </summary>
        internal const string Ns = "https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php";

        /// <summary>
        /// Invoke sends the named operation with its arguments in order and returns the response
        /// parts, of which [0] is the single return element.
        /// </summary>
        [SoapDocumentMethod(Ns + "#adeLogin", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("return")]
        public string adeLogin(string user_name, string user_password) => (string)Invoke("adeLogin", new object[] { user_name, user_password })[0];

        [SoapDocumentMethod(Ns + "#adeLogout", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("return")]
        public string adeLogout(string session) => (string)Invoke("adeLogout", new object[] { session })[0];

        /// <summary>
        /// Returns the new preparing-box id that the other calls take.
        /// </summary>
        [SoapDocumentMethod(Ns + "#adePreparingBox_Insert", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("return")]
        public int adePreparingBox_Insert(string session, AdeConsign consign_prep_data) => (int)Invoke("adePreparingBox_Insert", new object[] { session, consign_prep_data })[0];

        [SoapDocumentMethod(Ns + "#adePreparingBox_GetConsign", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("return")]
        public AdeConsign adePreparingBox_GetConsign(string session, int id) => (AdeConsign)Invoke("adePreparingBox_GetConsign", new object[] { session, id })[0];

        [SoapDocumentMethod(Ns + "#adePreparingBox_GetConsignLabels", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("return")]
        public string adePreparingBox_GetConsignLabels(string session, int id, string mode) => (string)Invoke("adePreparingBox_GetConsignLabels", new object[] { session, id, mode })[0];

        /// <summary>
        /// Returns a count that DeletePackage compares with zero.
        /// </summary>
        [SoapDocumentMethod(Ns + "#adePreparingBox_DeleteConsign", RequestNamespace = Ns, ResponseNamespace = Ns)]
        [return: XmlElement("return")]
        public int adePreparingBox_DeleteConsign(string session, int id) => (int)Invoke("adePreparingBox_DeleteConsign", new object[] { session, id })[0];
    }

    /// <summary>
    /// XmlType places these types in the service namespace during SOAP serialization.
    /// </summary>
    [XmlType(Namespace = AdeWebApi.Ns)]
    public class AdeConsign
    {
        public string rname1 { get; set; }
        public string rname2 { get; set; }
        public string rcountry { get; set; }
        public string rzipcode { get; set; }
        public string rcity { get; set; }
        public string rstreet { get; set; }
        public string rphone { get; set; }
        public string rcontact { get; set; }
        public string references { get; set; }
        public string notes { get; set; }
        public int quantity { get; set; }
        /// <summary>
        /// Total weight as text with a dot separator, filled by Przesylka.
        /// </summary>
        public string weight { get; set; }
        public AdeServices srv_bool { get; set; }
        public AdeServiceSds srv_sds { get; set; }
        /// <summary>
        /// Each parcel is written as an "item" element inside parcels.
        /// </summary>
        [XmlArrayItem("item")]
        public AdeParcel[] parcels { get; set; }
    }

    [XmlType(Namespace = AdeWebApi.Ns)]
    public class AdeParcel
    {
        public string number { get; set; }
        public string reference { get; set; }
        public string weight { get; set; }
    }

    [XmlType(Namespace = AdeWebApi.Ns)]
    public class AdeServices
    {
        /// <summary>
        /// Przesylka sets cod and the service flags to 0 or 1, and fills cod_amount as two-decimal
        /// text only when COD is on.
        /// </summary>
        public int cod { get; set; }
        public string cod_amount { get; set; }
        public int s10 { get; set; }
        public int s12 { get; set; }
        public int sat { get; set; }
        public int sds { get; set; }
    }

    /// <summary>
    /// Punkt odbioru GLS (ParcelShop) dla usługi SDS.
    /// </summary>
    [XmlType(Namespace = AdeWebApi.Ns)]
    public class AdeServiceSds
    {
        public string id { get; set; }
    }
}
