/*
 * Implements IStatus for Mentat through a SOAP service. GETstatus fetches the shop's order
 * statuses with a hand-built getStatusList envelope. The send methods and GetChanges throw
 * NotImplementedException, and the remaining getters return placeholder or empty lists. Apart from
 * Url, the only inputs used are Login and Pwd, which form the request key.
 */
namespace ixraLio.Eksport.Interface.Status
{
    using bralaVik.Helpers.New;
    using ixraLio.Eksport;
    using ixraLio.Eksport.Shops;
    using ixraLio.Eksport.Shops.Definitions.MentatSOAP.GetStatusList;
    using ixraLio.ExtensionMethods;
    using System;
    using System.Collections.Generic;
    using System.Web;

    class Mentat : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public Mentat()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() { new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETczasRealizacji()
        {
                return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
                return new List<ShopStatus>() { new ShopStatus() { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        /// <summary>
        /// The list always starts with the Id 0 placeholder, followed by shop statuses with their
        /// key as Id and their value as Name. SKU stays empty for every entry, so callers can match
        /// entries only by Id.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            // The key is Login and Pwd joined with no separator, then passed through the MD5
            // extension; for example, login "a" and password "b" give the text "ab".
            string userKey = Wejscie.Login + Wejscie.Pwd;
            List<ShopStatus> ss = new List<ShopStatus>();
            ss.Add(new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

            var bbb = "<soapenv:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:men=\"http://stodola.mentat.com.pl/mentat_ws.php\">\r\n" +
                      "   <soapenv:Header/>\r\n" +
                      "   <soapenv:Body>\r\n" +
                      "      <men:getStatusList soapenv:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">\r\n" +
                      "         <key xsi:type=\"xsd:string\">{0}</key>\r\n" +
                      "      </men:getStatusList>\r\n" +
                      "   </soapenv:Body>\r\n" +
                      "</soapenv:Envelope>";

            // string.Format fills the single {0} placeholder. Any literal brace added to the
            // template must be doubled, or Format throws a FormatException.
            bbb = string.Format(bbb, userKey.MD5());

            ixraLio.Eksport.Shops.MentatSOAP ms = new Eksport.Shops.MentatSOAP();
            var res = ms.DoRequest<ixraLio.Eksport.Shops.Definitions.MentatSOAP.GetStatusList.Envelope>(Wejscie.Url, "getStatusList", bbb);

            // If the response, its Body, the response element or its return list is null, the loop
            // runs over an empty list. Only the placeholder is then returned, and ErrMsg is not
            // set.
            foreach (var item in res?.Body?.getStatusListResponse?.@return ?? new List<returnItem>())
            { 
                ss.Add(new ShopStatus() { Id = item.key, Name = item.value, SKU = string.Empty });
            }

            return ss;
        }

        /// <summary>
        /// All three send methods throw NotImplementedException, so callers must not invoke them
        /// for this shop.
        /// </summary>
        public bool Wyslij()
        {
            throw new NotImplementedException();
        }

        public bool WyslijFlaga()
        {
            throw new NotImplementedException();
        }

        public bool WyslijKoniec()
        {
            throw new NotImplementedException();
        }

        public List<Order> GetChanges()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Fields and sets return empty lists rather than a placeholder entry.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
    }
}
