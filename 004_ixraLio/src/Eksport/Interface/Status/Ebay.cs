/*
 * Serves the IStatus queries for eBay. Its delivery list is fetched live from the eBay Trading API
 * through a GeteBayDetails call; statuses come from the static EbayStatus table, and the remaining
 * lists are empty or hold only the placeholder. GETDeliveries passes Wejscie.Client_id as the
 * access token and Wejscie.Sandbox as the endpoint switch to GetDeliveries_FromEbayTrading. That
 * method posts an XML request, checks the HTTP status and the Ack element, then de-duplicates and
 * sorts the ShippingCarrierDetails into ShopStatus entries. Any failure on that path leaves only
 * the Id 0 placeholder. All three send methods return true and leave ErrMsg unchanged.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    class Ebay : IStatus
    {
        /// <summary>
        /// Namespace of the Trading API XML. Every element lookup below is prefixed with it, and
        /// unprefixed names would match nothing.
        /// </summary>
        private const string NS = "urn:ebay:apis:eBLBaseComponents";

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public Ebay()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            lista.Add(new ShopStatus()
            {
                Id = 0,
                SKU = "0",
                Name = "Brak obsługi"
            });
            return lista;
        }

        public List<Order> GetChanges()
        {
            List<Order> orderList = new List<Order>();
            return orderList;
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>();
        }

        public class EbayShippingCarriersResponse
        {
            public List<EbayShippingCarrier> shippingCarriers { get; set; }
        }

        public class EbayShippingCarrier
        {
            /// <summary>
            /// Kod przewoźnika (wartość do pola carrierCode w createOrder).
            /// </summary>
            public string carrierCode { get; set; }

            /// <summary>
            /// Nazwa przewoźnika.
            /// </summary>
            public string carrierName { get; set; }

            /// <summary>
            /// Opcjonalne – "Domestic"/"International" itd. (niekoniecznie obecne dla wszystkich).
            /// </summary>
            public string locality { get; set; }
        }

        


        /// <summary>
        /// Pobiera dostępnych przewoźników wysyłkowych z Trading API (GeteBayDetails: ShippingCarrierDetails).
        /// </summary>
        /// <param name="oauthUserAccessToken">Token OAuth (IAF token) użytkownika eBay.</param>
        /// <param name="sandbox">True = Sandbox, False = Produkcja.</param>
        /// <param name="siteId">ID serwisu eBay (np. 77 = Niemcy, 0 = USA).</param>
        /// <param name="compatibilityLevel">Wersja XML-API Trading (np. 1227).</param>
        /// <returns>Lista nagłówków (Value: kod przewoźnika, Text: nazwa) z eBay.</returns>
        public static List<ShopStatus> GetDeliveries_FromEbayTrading(string oauthUserAccessToken,  bool sandbox = false,int siteId = 0,  int compatibilityLevel = 1227)
        {
            // The placeholder is added before the try, so it is present even when the request
            // fails.
            List<ShopStatus> list = new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                }
            };
            

            try
            {
                string url = sandbox ? "https://api.sandbox.ebay.com/ws/api.dll" : "https://api.ebay.com/ws/api.dll"; // sandbox/produkcja

                // XML wymagany przez GeteBayDetails (DetailName = ShippingCarrierDetails)
                string body =
                @"<?xml version=""1.0"" encoding=""utf-8""?>
                <GeteBayDetailsRequest xmlns=""urn:ebay:apis:eBLBaseComponents"">
                  <DetailName>ShippingCarrierDetails</DetailName>
                </GeteBayDetailsRequest>";

                // The client is disposed when the using block ends. The .Result calls wait
                // synchronously on each async step, which keeps this method non-async.
                using (var http = new HttpClient())
                {
                    var req = new HttpRequestMessage(HttpMethod.Post, url);
                    req.Content = new StringContent(body, Encoding.UTF8, "text/xml");

                    // Nagłówki wymagane przez Trading API
                    req.Headers.Add("X-EBAY-API-CALL-NAME", "GeteBayDetails");
                    req.Headers.Add("X-EBAY-API-SITEID", siteId.ToString()); // 77 = DE, 0 = US, itp.
                    req.Headers.Add("X-EBAY-API-COMPATIBILITY-LEVEL", compatibilityLevel.ToString());
                    req.Headers.Add("X-EBAY-API-IAF-TOKEN", oauthUserAccessToken); // token OAuth (IAF) użytkownika

                    var res = http.SendAsync(req).Result;
                    // The body is read before the status check so that the thrown message can
                    // include the server's error text.
                    string xml = res.Content.ReadAsStringAsync().Result;
                    if (!res.IsSuccessStatusCode)
                    {
                        // Thrown from inside the try, so the catch below turns a failed HTTP
                        // status into a placeholder-only result.
                        throw new Exception(string.Format("Trading API HTTP {0}: {1}\n{2}", (int)res.StatusCode, res.ReasonPhrase, xml));
                    }

                    var doc = XDocument.Parse(xml);
                    XNamespace n = NS;

                    // Sprawdź Ack i ew. błędy
                    string ack = doc.Root?.Element(n + "Ack")?.Value;
                    // Only "Success" or "Warning", in any letter case, lets parsing continue. Any
                    // other value, including a missing Ack, throws with the first non-blank
                    // LongMessage, or that error's ShortMessage, from the Errors elements. If no
                    // Errors element yields text, the fixed fallback message is used.
                    if (!string.Equals(ack, "Success", StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(ack, "Warning", StringComparison.OrdinalIgnoreCase))
                    {
                        string myErrors = doc.Root?.Elements(n + "Errors")
                                            .Select(e => e.Element(n + "LongMessage")?.Value
                                                       ?? e.Element(n + "ShortMessage")?.Value)
                                            .FirstOrDefault(m => !string.IsNullOrWhiteSpace(m))
                                        ?? "Nieznany błąd Trading API";
                        throw new Exception("GeteBayDetails Ack=" + ack + ". " + myErrors);
                    }

                    // Pobierz wszystkie <ShippingCarrierDetails> i zdeduplikuj po ShippingCarrier
                    var carriers = doc.Descendants(n + "ShippingCarrierDetails")
                        .Select(x => new
                        {
                            Code = x.Element(n + "ShippingCarrier")?.Value?.Trim(),
                            Name = x.Element(n + "Description")?.Value?.Trim()
                        })
                        .Where(x => !string.IsNullOrEmpty(x.Code))
                        .GroupBy(x => x.Code, StringComparer.OrdinalIgnoreCase)
                        .Select(g => g.First())
                        .OrderBy(x => x.Code, StringComparer.OrdinalIgnoreCase)
                        .ToList();

                    // Ids start at 1 after the placeholder and follow the sorted order, so a
                    // carrier's Id can shift if the returned set changes.
                    int i = 1;
                    foreach (var c in carriers)
                    {
                        list.Add(new ShopStatus()
                        {
                            Id = i++,
                            SKU = c.Code,
                            Name = string.IsNullOrEmpty(c.Name) ? c.Code : c.Name
                        });
                    }
                }
            }
            catch (Exception)
            {
               
            }

            return list;
        }

        /// <summary>
        /// Uses site id 77 and compatibility level 1227, and returns the Trading API result
        /// unchanged.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            List<ShopStatus> lista = new List<ShopStatus>();

            string myOAuthToken = this.Wejscie.Client_id;
            int mySiteId = 77; // DE


            return GetDeliveries_FromEbayTrading(myOAuthToken, this.Wejscie.Sandbox, mySiteId, 1227);
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {   
            };
            return lista;
        }

        public List<ShopStatus> GETSets()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {
            };
            return lista;
        }

        public List<ShopStatus> GETPayments()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            return lista;
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Ids run 0–4. The placeholder's SKU is "0", while the BOL, BRW, Bitrix and LeroyMerlin
        /// status tables use an empty string.
        /// </summary>
        public static List<ShopStatus> EbayStatus()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = "0",
                    Name = "Brak obsługi"
                },
                    new ShopStatus()
                {
                    Id = 1,
                    SKU = "NOT_STARTED",
                    Name = "Nie rozpoczęto realizacji"
                },
                    new ShopStatus()
                {
                    Id = 2,
                    SKU = "IN_PROGRESS",
                    Name = "W realizacji"
                },
                    new ShopStatus()
                {
                    Id = 3,
                    SKU = "FULFILLED",
                    Name = "Zrealizowane (wysłane)"
                },
                    new ShopStatus()
                {
                    Id = 4,
                    SKU = "CANCELLED",
                    Name = "Anulowane"
                },
            };
            return lista;
        }

        public List<ShopStatus> GETstatus()
        {
            return EbayStatus();
        }

        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            return lista;
        }

        /// <summary>
        /// Wyslij, WyslijFlaga and WyslijKoniec all return true without sending anything or
        /// changing ErrMsg.
        /// </summary>
        public bool Wyslij()
        {

            return true;
        }

        public bool WyslijFlaga()
        {
            return true;
        }

        public bool WyslijKoniec()
        {
            return true;
        }
    }
}
