/*
 * Sends drop-shipping orders as JSON to a distributor web service that authenticates by a key
 * inside the request body. GetLogin decrypts that key into login.API_Key. MakeOrder formats each
 * line as a semicolon-separated product string and maps the payment and delivery codes. It then
 * wraps everything in one Datum with one Param and posts it with SendHelperREST. The reply is
 * parsed both as success and as error arrays, and LastStatusCode decides which one is used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using bralaVik.Cryptography;
using ixraLio.Eksport;
using ixraLio.DropShipping.Dystrybutorzy.Response.RolMar;
using ixraLio.DropShipping.Dystrybutorzy.Orders.RolMar;
using ixraLio.Data.ELRALIN;
namespace ixraLio.DropShipping.Dystrybutorzy
{
    class RolMar : IOrder
    {
        private const string Key = "DES_KEY_PLACEHOLDER";
        private Authorization.Auth login;

        private string url = "https://datalink.rol-mar.com.pl";
        /// <summary>
        /// MakeOrder sends the chosen carrier code as transportServiceProvider, except blank or
        /// "0", which become empty text.
        /// </summary>
        public List<sl_delivery> GetDeliveries()
        {
            return new List<sl_delivery>()
            {
                 new sl_delivery(){delivery_Code = "0",delivery_Name = " - Brak - ",delivery_Distributor=498},
                 new sl_delivery(){delivery_Code = "FEDEX",delivery_Name = "FEDEX" ,delivery_Distributor=498},
                 new sl_delivery(){delivery_Code = "RABEN",delivery_Name = "RABEN",delivery_Distributor=498},
                 new sl_delivery(){delivery_Code = "GLS",delivery_Name = "GLS",delivery_Distributor=498},
                 new sl_delivery(){delivery_Code = "DHL",delivery_Name = "DHL",delivery_Distributor=498},
                 new sl_delivery(){delivery_Code = "JAS",delivery_Name = "JAS ",delivery_Distributor=498},
            };
        }
        /// <summary>
        /// Only RolMarKlucz is read. The key travels as wsKey in the request body, not as HTTP
        /// authentication.
        /// </summary>
        public void GetLogin(List<Authorization.AuthObject> input)
        {
            var _login = new Authorization.Auth();

            foreach (var item in input)
            {
                switch (item.Name)
                {
                    case "RolMarKlucz":
                        {
                            _login.API_Key = CryptoDES.Decrypt(item.Value, Key);
                            break;
                        }
                }
            }
            login = _login;
        }
        /// <summary>
        /// MakeOrder sends the parsed order.PaymentMethod as the payment number, so these codes are
        /// what the service receives.
        /// </summary>
        public List<sl_payment> GetPayments()
        {
            return new List<sl_payment>()
            {
                 new sl_payment(){pay_Name =  "Cash on Delivery",pay_Code = "1",pay_Distributor=498},
                 new sl_payment(){pay_Name = "Bank transfer",pay_Code = "2",pay_Distributor=498},
                 new sl_payment(){pay_Name = "PayPal",pay_Code = "3",pay_Distributor=498},
            };
        }
        /// <summary>
        /// Maps the order's DeliveryType: 1 gives DROPSHIPPING, 2 WK and 3 OW, and any other value,
        /// e.g. 0, falls back to WK.
        /// </summary>
        private string GetDeliveryMethod(int type)
        {
            switch (type)
            {
                case 1:
                    return "DROPSHIPPING";
                case 2:
                    return "WK";
                case 3:
                    return "OW";
                default:
                    return "WK";
            }
        }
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
            // en-US with an empty group separator makes "N" print two decimals with a dot and no
            // thousands commas, e.g. 1234.5 becomes 1234.50 instead of 1,234.50.
            NumberFormatInfo nfi  = new CultureInfo("en-US", false).NumberFormat;
            nfi.NumberGroupSeparator = "";

            foreach (Line item in order.Lines)
            {
                // Product string is SKU;quantity;price;01;;;unit, and the cast truncates the
                // quantity. For example, SKU AB1 with 3 units at 12.5 in pcs gives
                // AB1;3;12.50;01;;;pcs.
                string product = string.Format("{0};{1};{2};{3};;;{4}", item.SKU, (int)item.Qty, item.Price.ToString("N", nfi), "01", item.Unit);
                Products.Add(product);
            }

            int Sposob = 0;
            // A missing, non-numeric or zero payment method becomes 1, the cash-on-delivery code.
            int.TryParse(order.PaymentMethod, out Sposob);

            if (Sposob == 0)
            {
                Sposob = 1;   
            }        
            var Order = new Orders.RolMar.Order();
            // The service receives a one-element data array holding one param, which carries the
            // delivery data and all product strings.
            Order.data = new Datum[1] {
                        new Datum()
                        {
                           wsKey = login.API_Key,    param = new Param[1]
                       {
                             new Param()
                             {
                                 // Order numbers longer than 20 characters keep only their first
                                 // 20. The total is formatted like prices, and the service type
                                 // comes from GetDeliveryMethod.
                                 deliveryData = new Deliverydata(){
                                     city = order.Delivery.City,
                                     email = order.Delivery.Email,
                                     firstName = order.Delivery.FirstName,
                                     lastName = order.Delivery.LastName,
                                     orderNumber = (order.Number.Length > 20)?order.Number.Substring(0,20): order.Number,
                                     payment = Sposob,
                                     street = order.Delivery.Street,
                                     zipCode = order.Delivery.Postcode,
                                     VATNumber = order.Delivery.VATNumber,
                                     comments = order.Comments,
                                     phone = order.Delivery.Phone,
                                     company = order.Delivery.CompanyName,
                                     totalOrderValue = order.SumTotal.ToString("N", nfi),
                                     service = GetDeliveryMethod(order.DeliveryType),
                                     transportServiceProvider = (string.IsNullOrEmpty(order.DeliveryMethod) || order.DeliveryMethod == "0")?string.Empty: order.DeliveryMethod
                                 },
                                 productData = Products.ToArray()
                             }
                           }
                        }
                   };

            string endpoint = "/v1/order/order.php?m=saveOrder&lang=pl";
            string jsonStringOut = JsonConvert.SerializeObject(Order);
            var response = SendHelperREST.POST(GetUrl(endpoint: endpoint), SendHelperREST.Type.JSON, jsonStringOut, "utf-8", true, false);


            // The same body is read as both arrays, and the status check below decides which one
            // is consulted.
            var _error = JsonConvert.DeserializeObject<Response.RolMar.Error[]>(response);
            var _ok = JsonConvert.DeserializeObject<Response.RolMar.OK[]>(response);

            // A 200 counts as success only when the first OK element has a non-empty result, which
            // becomes OrderNumber. A 200 without one returns Error true and an empty ErrMsg.
            if (SendHelperREST.LastStatusCode == 200)
            {
                if(_ok != null && _ok.Length > 0 && !string.IsNullOrEmpty(_ok[0].result))
                {
                    result.Error = false;
                    result.OrderNumber = _ok[0].result;
                }
            }
            else
            {
                // Error texts follow the status code with no separator between them, e.g. status
                // 400 with errors A and B gives "Kod odpowiedzi: 400. Opis: AB".
                result.ErrMsg = string.Format("Kod odpowiedzi: {0}. Opis: ", SendHelperREST.LastStatusCode);
                if (_error != null && _error.Length > 0 && !string.IsNullOrEmpty(_error[0].err))
                {
                    result.Error = true;
                    foreach (var item in _error)
                    {
                        result.ErrMsg += string.Format("{0}", item.err);
                    }
                }
            }
            return result;
        }
        private string GetUrl(string endpoint)
        {
            return string.Format("{0}{1}", url, endpoint);
        }
        /// <summary>
        /// Returns true, unlike the other handlers in this folder.
        /// </summary>
        public bool IsImplemented()
        {
            return true;
        }

        public List<sl_delivery> GetAddresses()
        {
            return new List<sl_delivery>()
            {
                 new sl_delivery(){delivery_Code = "0",delivery_Name = " - Brak - ",delivery_Distributor=498},
            };
        }
    }
}
