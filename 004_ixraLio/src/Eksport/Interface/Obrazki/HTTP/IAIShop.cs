/*
 * Collects product images one at a time and later uploads them in a single SOAP request to a
 * remote shop; it can also read existing product images from that shop into a table. Send only
 * appends the current atrybuty to collectedImages. SendCollectedImages then builds one picture
 * list numbered from 1 and sends it under the product id of the first collected image, so all
 * collected images end up under that one product. Pobierz drives the lazy, paged download in
 * LogInAndDownloadProducts and turns each product image into a row. Failures are written to evLog
 * and to atrybuty.odebrane.errMsg.
 */
using bralaVik.Helpers.New;
using ixraLio.objekty.Action;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using calbetro.WSDL.IAI_GetProducts;
using calbetro.WSDL.IAI_SetProductsPictures;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class IAIShop : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }

        /// <summary>
        /// Dodatkowe właściwości.
        /// </summary>
        private string ErrMsg = string.Empty;
        /// <summary>
        /// Set by LogInAndDownloadProducts from GetSklepId and used in the search filter and its
        /// bit mask.
        /// </summary>
        private int ShopId;
        /// <summary>
        /// Filled by Send and read by SendCollectedImages. Images keep the order in which they were
        /// added, and that order becomes their number and priority.
        /// </summary>
        private List<zdjecie> collectedImages = new List<zdjecie>();
        /// <summary>
        /// Inicjalizacja komponentu.
        /// </summary>
        public IAIShop()
        {
            // evLog starts as an empty list so error logging can add to it straight away; a caller
            // may still replace it through the public setter.
            evLog = new List<EventLogHelper>();
        }
        /// <summary>
        /// Dodaje obraz do listy obrazów do wysłania.
        /// </summary>
        public bool Send()
        {
            var result = true;
            collectedImages.Add(atrybuty);
            return result;
        }
        /// <summary>
        /// Iterator method: nothing runs, not even the shop id lookup, until the caller starts
        /// enumerating. Each further page is requested only when the caller has used up the
        /// previous one.
        /// </summary>
        private IEnumerable<calbetro.WSDL.IAI_GetProducts.resultType> LogInAndDownloadProducts(string searchName, Produkt.czegoSzukac searchWhat)
        {
            // Looks up the shop's numeric id with the same credentials; the value feeds both
            // shopsIds and shopsMask below.
            ShopId = Produkt.IAIShop.GetSklepId(auth_user, auth_pwd, url);


            var authenticateType = new calbetro.WSDL.IAI_GetProducts.authenticateType
            {
                // Nazwa użytkownika wyświetlana na ekranie logowania do serwisu internetowego
                userLogin = auth_user,
                // Klucz uwierzytelnienia wygenerowany na stronie listy kluczy API w serwisie internetowym
                authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(auth_pwd))
            };

            // The mask sets bit ShopId - 1, so ShopId 3 gives 1 << 2 = 4. resultsPage starts at -1
            // because the loop below increments it before every call, so the first request asks
            // for page 0.
            var requestType = new calbetro.WSDL.IAI_GetProducts.requestType
            {
                authenticate = authenticateType,
                @params = new calbetro.WSDL.IAI_GetProducts.paramsType
                {
                    // WYMAGANY
                    // -1 -> Pobiera wszystkie produkty z ustawionych sklepów
                    // 1...* -> Pobiera produkty z zadanej strony
                    resultsPage = -1,
                    resultsPageSpecified = true,
                    // OPCJONALNE
                    searchByShops = new calbetro.WSDL.IAI_GetProducts.searchByShopsType
                    {
                        shopsIds = new[] { ShopId },
                        // 2 ^ SHOPID - 1
                        shopsMask = 1 << (ShopId - 1),
                        shopsMaskSpecified = true,
                        // in_all, in_one_of_selected 
                        searchModeInShops = "in_one_of_selected",
                    },
                }
            };

            calbetro.WSDL.IAI_GetProducts.requestType requset = requestType;

            // An empty search name adds no product filter, so every product of the shop is fetched
            // page by page.
            if (searchName != string.Empty)
            {
                if (searchWhat == Produkt.czegoSzukac.symbol)
                {
                    // A symbol search sends two alternative parameters, the product code and the
                    // external size code, both set to the same text.
                    requset.@params.productParams = new calbetro.WSDL.IAI_GetProducts.productParamType[]{
                        new calbetro.WSDL.IAI_GetProducts.productParamType() { productCode = searchName},
                        new calbetro.WSDL.IAI_GetProducts.productParamType() { productSizeCodeExternal = searchName},    
                    };
                }
                else
                {
                    requset.@params.productParams = new calbetro.WSDL.IAI_GetProducts.productParamType[]{
                        new calbetro.WSDL.IAI_GetProducts.productParamType() { productName = searchName},
                    };
                }
            }

            // The using block disposes the client when iteration finishes, and also when the
            // caller stops enumerating early.
            using (var service = new ApiProductsPortTypeClient())
            {
                //We generate address manually because it moves our app to listening last port, but now we are for sure that we do NOT listen this port.
                service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(string.Format("{0}/api/?gate=products/get/{1}/soap/", url, 221)));

                int productsCount;

                do
                {
                    // The first pass turns -1 into 0, and each later pass asks for the next page.
                    requset.@params.resultsPage++;

                    var response = service.get(requset);

                    // A fault on any page is logged and ends the download; rows already yielded
                    // stay with the caller.
                    if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = response.errors.faultString,
                            ShopId = IdUstawienia,
                            Type = EventType.Error
                        });
                        break;
                    }

                    // Only a full page of 100 results leads to another request, and any shorter
                    // page ends the loop. For example, 250 products give pages of 100, 100 and 50,
                    // while exactly 200 give 100, 100 and an empty third page.
                    productsCount = response.results.Length;

                    for (int i = 0; i < productsCount; i++)
                    {
                        yield return response.results[i];
                    }

                } while (productsCount == 100);
            }
        }

        /// <summary>
        /// Sends all collected images in one request under the product of the first collected
        /// image. With an empty list, FirstOrDefault returns null, reading po_Produkt throws, and
        /// the catch below logs the exception.
        /// </summary>
        public void SendCollectedImages()
        {
            try
            {
                var authenticateType = new calbetro.WSDL.IAI_SetProductsPictures.authenticateType
                {
                    system_login = auth_user,
                    system_key = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(auth_pwd)),
                };

                List<calbetro.WSDL.IAI_SetProductsPictures.pictureType> pictures = new List<calbetro.WSDL.IAI_SetProductsPictures.pictureType>();
                // counter gives each picture its position starting at 1 and is used for both
                // number and prio, so the first collected image comes first.
                int counter = 1;
                foreach (var zdjecia in collectedImages)
                {
                    var p = new calbetro.WSDL.IAI_SetProductsPictures.pictureType();
                    // Images travel as base64 text in source, which matches sourceType source_data
                    // in the settings below.
                    p.source = zdjecia.base64;
                    //number dodaje zdjęcie. NIC (cokolwiek) uzyskuje działanie podmiany
                    p.number = counter;
                    //Kolejność (cokolwiek) delete usuwa zdjęcie (np jak zostawimy tylko 1 to usuniemy reszte)
                    p.prio = counter;
                    // delete is sent as an explicit false, and deleteSpecified true makes the
                    // serializer include the field.
                    p.delete = false;
                    p.deleteSpecified = true;
                    pictures.Add(p);
                    counter++;
                }

                // The settings, including applyMacro, are given both for the whole request and
                // again for the single product entry.
                var request = new calbetro.WSDL.IAI_SetProductsPictures.requestType
                {
                    authenticate = authenticateType,
                    @params = new calbetro.WSDL.IAI_SetProductsPictures.paramsType
                    {
                        settings = new calbetro.WSDL.IAI_SetProductsPictures.settingsType()
                        {
                            sourceType = calbetro.WSDL.IAI_SetProductsPictures.sourceType.source_data,
                            applyMacro = true,
                            applyMacroSpecified = true,
                        },
                        productsPictures = new[] {
                            new calbetro.WSDL.IAI_SetProductsPictures.productPictureType {
                                ident = new calbetro.WSDL.IAI_SetProductsPictures.productIdentType
                                {
                                    value = collectedImages.FirstOrDefault().po_Produkt,
                                    type = calbetro.WSDL.IAI_SetProductsPictures.identType.id
                                },
                                pictures = pictures.ToArray(),
                                 settings = new calbetro.WSDL.IAI_SetProductsPictures.settingsType()
                                {
                                    sourceType = calbetro.WSDL.IAI_SetProductsPictures.sourceType.source_data,
                                    applyMacro = true,
                                    applyMacroSpecified = true,
                                },
                            }
                        },
                    }
                };

                using (var service = new ApiProductsPicturesPortTypeClient())
                {
                    //We generate address manually because it moves our app to listening last port, but now we are for sure that we do NOT listen this port.
                    service.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(string.Format("{0}/api/?gate=productspictures/set/{1}/soap", url, 221)));

                    var result = service.set(request);

                    // The overall fault text is appended only when isErrors is also set. errMsg is
                    // appended to rather than replaced, so messages from several sources run
                    // together with no separator.
                    if (!string.IsNullOrWhiteSpace(result.errors.faultString))
                    {
                        if (result.isErrors)
                        {
                            atrybuty.odebrane.errMsg += result.errors.faultString;
                        }

                    }

                    // Each per-picture result with a non-zero faultCode adds its own fault text to
                    // errMsg.
                    foreach (var resultPicture in result.results)
                    {
                        if (resultPicture.errors != null)
                        {
                            if (resultPicture.errors.faultCode != 0)
                            {
                                //Dodajemy linie dla każdego zdjęcia.
                                atrybuty.odebrane.errMsg += resultPicture.errors.faultString;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded in ErrMsg, as an evLog entry with its stack trace, and
                // appended to atrybuty.odebrane.errMsg.
                ErrMsg = ex.Message;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Exception,
                });
                atrybuty.odebrane.errMsg += ex.Message;
            }
        }

        /// <summary>
        /// Rows are built from the products of the lazy download; dtProdukty and NowyAlgorytm are
        /// not read here.
        /// </summary>
        public System.Data.DataTable Pobierz(System.Data.DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            System.Data.DataTable dt = pomoc.dtZdjecia();
            try
            {
                // Nothing is downloaded until the foreach below starts, so errors from the login
                // and from the requests are raised inside this try.
                var result = LogInAndDownloadProducts(szukajNazwa, czego);

                foreach (var product in result)
                {
                    // Products with no stock quantity entry are skipped entirely. The symbol comes
                    // from the first size of the first stock entry.
                    var productStockQuantities = product.productStocksData.productStocksQuantities.FirstOrDefault();

                    if (productStockQuantities != null)
                    {
                        // Najlepiej będzie jak pobierzemy największe zdjęcie.
                        bool main = true;
                        // Only the first image of each product gets Domyslne "1" and every later
                        // one gets "0", so three images give 1, 0, 0, all with the same symbol.
                        foreach (var image in product.productImages)
                        {
                            DataRow dr = dt.NewRow();

                            dr["symbol"] = productStockQuantities.productSizesData.FirstOrDefault().productSizeCodeExternal;
                            dr["Sciezka"] = image.productImageLargeUrl;
                            dr["Domyslne"] = main ? "1" : "0";
                            dt.Rows.Add(dr);
                            main = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the whole download, but the rows added so far are kept and
                // still returned.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas metody pobierania zdjęć. Opis: " + ex.Message,
                    ShopId = IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Exception,
                });
            }

            return dt;
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        public bool CheckImage()
        {
            return false;
        }
    }
}
