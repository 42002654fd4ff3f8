/*
 * Places drop-shipping orders with a distributor's B2B REST API over Chilkat HTTP, and supplies
 * fixed lists of deliveries, addresses and payments. GetLogin must run first: it decrypts the
 * stored credentials into the login field. GetDeliveryAddresses and MakeOrder use those
 * credentials as the HTTP basic-auth user and password. MakeOrder fills the shared xProducts list
 * from the order lines, serializes it to JSON and fetches the account's delivery address through
 * GetDeliveryAddresses. It then posts a form with the address id, the delivery method, an optional
 * notice and the positions, and the returned Request stays an error unless the server answers 200
 * with a parseable body.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using bralaVik.Cryptography;
using ixraLio.Eksport;
using ixraLio.DropShipping.Dystrybutorzy.Orders.GardeRel;
using ixraLio.Data.ELRALIN;

namespace ixraLio.DropShipping.Dystrybutorzy
{
    internal class Garderel : IOrder
    {
        /// <summary>
        /// Key passed to CryptoDES.Decrypt for both stored credential values in GetLogin.
        /// </summary>
        private const string Key = "DES_KEY_PLACEHOLDER";
        /// <summary>
        /// Set by GetLogin and null until then, so a request built before GetLogin throws when it
        /// reads login.API_Login.
        /// </summary>
        private Authorization.Auth login;
        /// <summary>
        /// Only GetUrl reads this base. The Chilkat requests instead connect to urlBasic on port
        /// 443 and carry the /api/v1.0 path in req.Path.
        /// </summary>
        private string url = "https://b2b.garderel.pl/api/v1.0";
        private string urlBasic = "b2b.garderel.pl";
        public List<sl_delivery> GetAddresses()
        {
            return new List<sl_delivery>()
            {
                 new sl_delivery(){delivery_Code = "0",delivery_Name = " - Brak - ",delivery_Distributor=474},
            };
        }
        /// <summary>
        /// MakeOrder sends order.DeliveryMethod as the deliveryMethod form field without mapping,
        /// so whatever code text the order holds goes out unchanged.
        /// </summary>
        public List<sl_delivery> GetDeliveries()
        {
            return new List<sl_delivery>()
            {
                 new sl_delivery(){delivery_Code = "0",delivery_Name = " - Brak - ",delivery_Distributor=474},
                 new sl_delivery(){delivery_Code = "1",delivery_Name = "Transport odbiorcy",delivery_Distributor=474},
                 new sl_delivery(){delivery_Code = "2",delivery_Name = "Transport dostawcy",delivery_Distributor=474},
                 new sl_delivery(){delivery_Code = "3",delivery_Name = "Transport kurierem",delivery_Distributor=474},
            };
        }
        /// <summary>
        /// Matches stored settings by exact name. Other names are ignored, a missing one leaves its
        /// field null, and with duplicates the last value wins. login is replaced only after the
        /// loop, so if Decrypt throws, the previous credentials stay.
        /// </summary>
        public void GetLogin(List<Authorization.AuthObject> input)
        {
            var _login = new Authorization.Auth();

            foreach (var item in input)
            {
                switch (item.Name)
                {
                    case "LoginGarderel":
                        {
                            // The login goes into API_Login and the password into API_Key, and
                            // both later serve as the basic-auth user and password.
                            _login.API_Login= CryptoDES.Decrypt(item.Value, Key);
                            break;
                        }
                    case "PwdGarderel":
                        {
                            _login.API_Key = CryptoDES.Decrypt(item.Value, Key);
                            break;
                        }
                }
            }

            login = _login;
        }
        public List<sl_payment> GetPayments()
        {
            return new List<sl_payment>()
            {
                 new sl_payment(){pay_Name = "- Brak - ",pay_Code = "0",pay_Distributor=474},
            };
        }
        /// <summary>
        /// Fetches delivery addresses with a GET to deliveryAddresses?locale=pl. The field is
        /// replaced on each call. An empty list comes back when Chilkat can't be unlocked, the
        /// response is null, the body is blank or the status isn't 200.
        /// </summary>
        private List<DeliveryAddress> GetDeliveryAddresses()
        {
            xDeliveryAddresses = new List<DeliveryAddress>();

              Chilkat.Http http = new Chilkat.Http();
              // Chilkat must be unlocked before any request, and when unlocking fails no request
              // is sent.
              bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
            if (success)
            {
                http.ConnectTimeout = 0;
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;

                http.BasicAuth = true;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;

                    http.Login = login.API_Login;
                    http.Password = login.API_Key;


                Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                req.HttpVerb = "GET";
                req.Path = string.Format("/api/v1.0/deliveryAddresses?locale=pl");

                // Synchronous HTTPS call to urlBasic on port 443, where the true argument turns on
                // TLS. The path comes from req.
                Chilkat.HttpResponse resp = http.SynchronousRequest(this.urlBasic, 443, true, req);

                if(resp != null && !string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                {
                    // The body is read as one DeliveryAddress object, so the list holds at most
                    // one entry.
                    var _response = JsonConvert.DeserializeObject<DeliveryAddress>(resp.BodyStr);
                    if (_response != null)
                    {
                        this.xDeliveryAddresses.Add(_response);
                    }
                }
                else
                {
                    return xDeliveryAddresses;
                }

            }
            else
            {
                return xDeliveryAddresses;
            }

            return xDeliveryAddresses;
        }
        /// <summary>
        /// The result starts with Error true and empty text, and only a 200 reply with a parseable
        /// body clears Error. A failed Chilkat unlock, or a status other than 200, 201 or 202,
        /// returns Error true with an empty ErrMsg.
        /// </summary>
        public Request MakeOrder(Input order)
        {
            var result = new Request()
            {
                ErrMsg = string.Empty,
                Error = true,
                OrderID = 0,
                OrderNumber = string.Empty,
                Token = string.Empty
            };
            var Products = new List<string>();
            NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;
            nfi.NumberGroupSeparator = "";

            // xProducts is an instance field, so it is cleared first. Without this, lines from an
            // earlier MakeOrder call would be sent again.
            this.xProducts.Clear();
            foreach (Line item in order.Lines)
            {
                // ID becomes articleId, and Qty is turned into text and parsed. Int32.Parse throws
                // on text that isn't a whole number, which ends MakeOrder with an exception rather
                // than an error Request.
                this.xProducts.Add(new Product() 
                { 
                    articleId = Int32.Parse(s: item.ID),
                    customerMessage = string.Empty,
                    quantity = Int32.Parse(s: item.Qty.ToString())
                });
            }


            int Sposob = 0;
            int.TryParse(order.PaymentMethod, out Sposob);

            if (Sposob == 0)
            {
                Sposob = 1;
            }


            // Positions become a JSON array, e.g. two units of article 15 give
            // [{"articleId":15,"customerMessage":"","quantity":2}]. The array travels as the text
            // of a single form field.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(this.xProducts).ToString();

            // The address lookup runs before the order request is built. An empty list ends the
            // call with a missing-address error before anything is posted.
            var addresses = GetDeliveryAddresses();


            string endpoint = "/api/v1.0/order";

              Chilkat.Http http = new Chilkat.Http();
              bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
            if (success)
            {
                http.ConnectTimeout = 0;
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;

                http.BasicAuth = true;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;

                    http.Login = login.API_Login;
                    http.Password = login.API_Key;


                Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                req.HttpVerb = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.AddHeader("Accept", "application/json");

                // Only the first delivery address is used.
                var address = addresses.FirstOrDefault();
                if (address == null)
                {
                    result.ErrMsg = "Błąd podczas dodawania zamówienia ze sklepu: *" + order.Number + "*. Opis: brak adresu dostawy.";
                    return result;
                }
                req.AddParam("deliveryAddressId", address.id.ToString());
                req.AddParam("deliveryMethod", order.DeliveryMethod);

                // notice is added only for non-blank comments.
                if (!string.IsNullOrWhiteSpace(order.Comments))
                {
                    req.AddParam("notice", order.Comments);
                }

                req.AddParam("positions", json);

                req.Path = endpoint;

                Chilkat.HttpResponse resp = http.SynchronousRequest(this.urlBasic, 443, true, req);

                // When no response object comes back, the message reports that the server did not
                // answer.
                if (resp == null)
                {
                    result.ErrMsg = "Błąd podczas dodawania zamówienia ze sklepu: *" + order.Number + "*. Opis: brak odpowiedzi serwera.";
                    return result;
                }

                // On 200 the id of the first data element becomes OrderNumber, and OrderID stays
                // 0.
                if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                {
                    var _response = JsonConvert.DeserializeObject<OrderResponse>(resp.BodyStr);
                    if (_response != null)
                    {
                        result.Error = false;              
                        result.OrderNumber = _response.data.FirstOrDefault().id.ToString();
                    }
                }
                else if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 201)
                {
                    // Status 201 is mapped to an authorization message and 202 to a parameter
                    // error, and both keep Error true.
                    result.Error = true;
                    result.ErrMsg = "Błąd podczas dodawania zamówienia ze sklepu: *" + order.Number + "*. Opis: Brak autoryzacji, skontaktuj się z dystrybutorem.";
                }
                else if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 202)
                {
                    result.Error = true;
                    result.ErrMsg = "Błąd podczas dodawania zamówienia ze sklepu: *" + order.Number + "*. Opis: parameter error";
                }
            }
            return result;
        }
        /// <summary>
        /// Joins base and endpoint with no separator, so the endpoint must start with a slash.
        /// </summary>
        private string GetUrl(string endpoint)
        {
            return string.Format("{0}{1}", url, endpoint);
        }
        public bool IsImplemented()
        {
            return false;
        }

        /// <summary>
        /// Rebuilt by MakeOrder on each call and serialized as the positions field.
        /// </summary>
        private List<Product> xProducts = new List<Product>();
        private List<DeliveryAddress> xDeliveryAddresses = new List<DeliveryAddress>();
        /// <summary>
        /// Newtonsoft writes these property names unchanged as the JSON keys of one position.
        /// </summary>
        public class Product
        {
            public int articleId { get; set; }
            public string customerMessage { get; set; }
            public int quantity { get; set; }
        }
    }
}
