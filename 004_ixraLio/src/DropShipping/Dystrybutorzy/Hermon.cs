/*
 * Sends drop-shipping orders to a distributor's REST API through the shared SendHelperREST helper,
 * using a bearer token fetched for each order. GetLogin must run first and fills login.Login and
 * login.Pwd. Authorize posts those credentials and stores the token in login.API_Login, or empty
 * text on failure. MakeOrder calls Authorize and posts the lines as a JSON order. On success it
 * queries documents from yesterday to today and takes the last one's displayId as the order
 * number. Status checks read SendHelperREST.LastStatusCode, so each check must directly follow the
 * call it belongs to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using bralaVik.Cryptography;
using ixraLio.Eksport;
using ixraLio.DropShipping.Dystrybutorzy.Response.Hermon;
using ixraLio.Data.ELRALIN;
namespace ixraLio.DropShipping.Dystrybutorzy
{
    internal class Hermon : IOrder
    {
        private const string Key = "DES_KEY_PLACEHOLDER";
        private Authorization.Auth login;
        /// <summary>
        /// Base URL from application settings. GetUrl appends endpoints such as "authenticate" with
        /// no separator, so the setting needs its trailing slash.
        /// </summary>
        private string url = Properties.Settings.Default.HermonUrl;
        public List<sl_delivery> GetAddresses()
        {
            return new List<sl_delivery>()
            {
                 new sl_delivery(){delivery_Code = "0",delivery_Name = " - Brak - ",delivery_Distributor=533},
            };
        }
        public List<sl_delivery> GetDeliveries()
        {
            return new List<sl_delivery>()
            {
                 new sl_delivery(){delivery_Code = "0",delivery_Name = " - Brak - ",delivery_Distributor=533},
            };
        }
        public List<sl_payment> GetPayments()
        {
            return new List<sl_payment>()
            {
                 new sl_payment(){pay_Code = "0",pay_Name = " - Brak - ",pay_Distributor=533},
            };
        }
        /// <summary>
        /// Credentials go into Login and Pwd here, because API_Login is later overwritten with the
        /// token from Authorize.
        /// </summary>
        public void GetLogin(List<Authorization.AuthObject> input)
        {
            var _login = new Authorization.Auth();

            foreach (var item in input)
            {
                switch (item.Name)
                {
                    case "HermonDropshippingLogin":
                        {
                            _login.Login = CryptoDES.Decrypt(item.Value, Key);
                            break;
                        }
                    case "HermonDropshippingHaslo":
                        {
                            _login.Pwd = CryptoDES.Decrypt(item.Value, Key);
                            break;
                        }
                }
            }

            login = _login;
        }
        private string GetUrl(string endpoint)
        {
            return string.Format("{0}{1}", url, endpoint);
        }
        public bool IsImplemented()
        {
            return false;
        }
        /// <summary>
        /// Any failure empties API_Login, whether there is no response, a non-200 status or an
        /// error field in the reply. MakeOrder treats empty API_Login as an authorization error.
        /// </summary>
        public void Authorize()
        {
            objekty.online.Hermon.Body param = new objekty.online.Hermon.Body(login.Login, login.Pwd);

            var response = SendHelperREST.POST(GetUrl(endpoint: "authenticate"), type: SendHelperREST.Type.JSON, content: JsonConvert.SerializeObject(param));

            if (response != null && SendHelperREST.LastStatusCode == 200)
            {
                var _response = JsonConvert.DeserializeObject<Authorize>(response);
                if (_response.error == null)
                {
                    login.API_Login = _response.token;
                }
                else
                {
                    login.API_Login = string.Empty;
                }
            }
            else
            {
                login.API_Login = string.Empty;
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
            CultureInfo culture = new CultureInfo("en-US", false);
            culture.NumberFormat.NumberGroupSeparator = "";
            // A new token is requested for every order.
            Authorize();

            if (string.IsNullOrWhiteSpace(login.API_Login))
            {
                result.ErrMsg = "Błąd autoryzacji";
                return result;
            }
            else
            {
                Orders.Hermon.Order @param = new Orders.Hermon.Order();
                @param.Comments = order.Comments;
                @param.CustomerComment = string.Empty;
                // Branch and document type are the same fixed values for every order.
                @param.BranchId = "CN";
                @param.DocumentTypeId = "F";
                var articles = new List<Orders.Hermon.Article>();

                foreach (var item in order.Lines)
                {
                    var article = new Orders.Hermon.Article();
                    // Lines are identified by SKU rather than ID, and the cast truncates quantity,
                    // e.g. 2.7 becomes 2.
                    article.ArticleId = item.SKU;
                    article.Quantity = (int)item.Qty;

                    articles.Add(article);
                }

                @param.Articles = articles.ToArray();
                // The bearer header is set before the POST, and the token is also passed as an
                // argument.
                SendHelperREST.SetHeader("Authorization", string.Format("Bearer {0}", login.API_Login));

                var response = SendHelperREST.POST(GetUrl(endpoint: "orders"), SendHelperREST.Type.JSON, JsonConvert.SerializeObject(param), login.API_Login);


                if (response != null && SendHelperREST.LastStatusCode == 200)
                {
                    var _response = JsonConvert.DeserializeObject<Response.Hermon.Order>(response);

                    // Success needs a 200 and a blank errorMessage. Error is cleared before the
                    // order number lookup, so a failed lookup still returns success with an empty
                    // OrderNumber.
                    if (_response != null && string.IsNullOrWhiteSpace(_response.errorMessage))
                    {
                        result.Error = false;
                        result.OrderID = 0;
                        result.OrderNumber = string.Empty;
                        result.Token = string.Empty;

                        #region pobieram nr zamówienie


                        // Dates in yyyy-MM-dd form for yesterday and today by the local clock, so
                        // the document search spans two calendar days.
                        var dataDo = DateTime.Now.ToString("yyyy-MM-dd");
                        var dataOd = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

                        // The header is set again before the GET.
                        SendHelperREST.SetHeader("Authorization", string.Format("Bearer {0}", login.API_Login));

                        var responseOrder = SendHelperREST.GET(GetUrl(endpoint: string.Format("documents?dateFrom={0}&dateTo={1}", dataOd, dataDo)));
                        if (responseOrder != null && SendHelperREST.LastStatusCode == 200)
                        {

                            var _responseOrder = JsonConvert.DeserializeObject<OrderDocuments>(responseOrder);

                            if (_responseOrder != null)
                            {
                                if (_responseOrder.DocumentOrder != null)
                                {
                                    // The last document in the list is taken as this order, and an
                                    // empty list gives null through the ?. operator.
                                    result.OrderNumber = _responseOrder.DocumentOrder.LastOrDefault()?.displayId;
                                }
                            }
                        }
                        #endregion
                    }
                    else if (_response != null && !string.IsNullOrWhiteSpace(_response.errorMessage))
                    {
                        // The server's error text is passed back. A non-200 status or a null reply
                        // leaves ErrMsg empty with Error true.
                        result.ErrMsg = _response.errorMessage.ToString();
                    }
                }
                  
            }


            return result;
        }
    }
}
