/*
 * Sends product parameters to an IAI shop through its SOAP product API. The Dokladnie overload
 * that takes a parameter list groups the rows by symbol and product ID. It resolves missing
 * product IDs by searching the shop with GetProducts, then posts every resolvable product in one
 * update request. Both calls authenticate with the login and a key derived from the hashed
 * password, and GetProducts also refreshes the static ShopId that scopes its search. Problems are
 * recorded in evLog rather than thrown, and the other interface methods only log a not-implemented
 * notice.
 */
using ixraLio.ERP.web;
using ixraLio.objekty.Action;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using Telerik.WinControls.Data;
using System.Xml.Serialization;


using ixraLio.Eksport.Interface.Parametr;
using bralaVik.Helpers.New;
using System.ServiceModel;
using GP = calbetro.WSDL.IAI_GetProducts;
using SP = calbetro.WSDL.IAI_SetProducts;

namespace ixraLio.Eksport.Interface.Parametr
{
    class IAIShop : IParametr
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Static, so every instance shares it; each GetProducts call overwrites it before building
        /// the shop filter.
        /// </summary>
        static int ShopId { get; set; }
        public IAIShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        /// <summary>
        /// The parameterless variant only logs a notification and reports failure.
        /// </summary>
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notification });

            return false;
        }

        /// <summary>
        /// This is a lazy iterator, so no request is sent until the caller enumerates, and no
        /// further pages are fetched once the caller stops. FirstOrDefault in Dokladnie therefore
        /// fetches only the first page. A product matches if the SKU equals either its product code
        /// or its external size code.
        /// </summary>
        IEnumerable<GP.resultType> GetProducts(string SKU)
        {
            ShopId = ixraLio.Eksport.Interface.Produkt.IAIShop.GetSklepId(Wejscie.Login,Wejscie.Pwd,Wejscie.Url);


            GP.authenticateType authenticate = new GP.authenticateType() { userLogin = Wejscie.Login, authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd)) };

            // resultsPage starts at -1 because the loop increments it before each request, so the
            // first page requested is 0. The shop mask sets the bit for ShopId; for example,
            // ShopId 3 gives 1 << 2 = 4.
            GP.requestType requset = new GP.requestType() { authenticate = authenticate, @params = new GP.paramsType() { resultsPage = -1, resultsPageSpecified = true, searchByShops = new GP.searchByShopsType() { shopsIds = new int[] { ShopId }, shopsMask = 1 << (ShopId - 1), shopsMaskSpecified = true, searchModeInShops = "in_one_of_selected" } } };

            requset.@params.productParams = new GP.productParamType[]
            {
                new GP.productParamType(){productCode =SKU},
                new GP.productParamType(){productSizeCodeExternal =SKU},
            };

            using (var service = new GP.ApiProductsPortTypeClient())
            {
                // The endpoint is built from the configured shop URL and replaces whatever address
                // the client configuration holds.
                service.Endpoint.Address = new EndpointAddress(new Uri($"{Wejscie.Url}/api/?gate=products/get/221/soap/"));

                int il_prod;
                do
                {
                    requset.@params.resultsPage++;
                    GP.responseType response = service.get(requset);

                    // A fault is logged and ends the enumeration; results already yielded stay
                    // with the caller.
                    if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = response.errors.faultString, ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                        break;
                    }

                    // Paging continues only while a page returns exactly 100 results, so a shorter
                    // page, for example 37 items, is treated as the last one.
                    il_prod = response.results.Length;


                    for (int i = 0; i < il_prod; i++)
                    {
                        yield return response.results[i];
                    }
                }
                while (il_prod == 100);
            }
        }

        /// <summary>
        /// Returns true only when the update request succeeds with no per-product faults. It
        /// returns false when no product could be resolved, because no request is then sent.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            bool bRet = false;

            // Because the grouping uses both keys, one symbol with different product IDs yields
            // separate groups. Each group still collects every row with that symbol in the loop
            // below.
            var group = parametry.GroupBy(i => new { i.Symbol, i.ProduktId }).ToList();

            SP.authenticateType authenticate = new SP.authenticateType() { userLogin = Wejscie.Login, authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd)) };
                    
            List<SP.productType> ProduktyDoUaktualnienia = new List<SP.productType>();
            foreach (var item in group)
            {
                int Id = (int)item.Key.ProduktId;
                // A zero product ID is resolved by looking the symbol up in the shop, and the
                // first match wins.
                if(Id == 0)
                {
                    GP.resultType p = this.GetProducts(item.Key.Symbol).FirstOrDefault();
                    if (p != null)
                    {
                        Id = p.productId;
                    }
                }

                if (Id > 0)
                {
                    List<SP.productParameterDistinctionType> parameterDistinctions = new List<SP.productParameterDistinctionType>();

                    foreach (ParametrHelper parametr in parametry.Where(a => a.Symbol == item.Key.Symbol).ToList())
                    {
                        // Parameters are sent by name and value only, with the ID fields marked
                        // unspecified.
                        parameterDistinctions.Add(new SP.productParameterDistinctionType
                        {
                            parameterId = 0,
                            parameterIdSpecified = false,
                            parameterName = parametr.Parametr,
                            parameterValueId = 0,
                            parameterValueIdSpecified = false,
                            parameterValueName = parametr.Wartosc
                        });
                    }

                    // The product is addressed by the resolved ID, and change mode NEW is passed
                    // for its whole parameter set.
                    ProduktyDoUaktualnienia.Add(new SP.productType
                    {
                        productId = Id,
                        productIdSpecified = true,

                        productParametersDistinctionChangeMode = SP.productParametersDistinctionChangeModeType.NEW,
                        productParametersDistinction = parameterDistinctions.ToArray(),

                        producerCodesStandardSpecified = true,
                    });
                }
                else
                {
                    // The log entry's SKU comes from the current input product rather than from
                    // the group; the group's symbol appears only in the message text.
                    evLog.Add(new EventLogHelper() { SKU = Wejscie.Produkt.Wlasciwosci.p_PN, ErrMsg = $"Błąd podczas wysyłania parametrów. Symbol: *{item.Key.Symbol}*. Opis : Nie znaleziono produktu", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                }
            }

            if (ProduktyDoUaktualnienia.Count > 0)
            {
                // All resolved products go in a single request, with the modification and producer
                // settings passed as the named enum values.
                SP.requestType requset = new SP.requestType()
                {
                    authenticate = authenticate,
                    @params = new SP.paramsType()
                    {
                        settings = new SP.settingsType()
                        {
                            settingModificationType = SP.settingModificationTypeType.PRODUCTS_ONLY_AVAILABLE,
                            settingAddingProducerAllowed = SP.settingAddingProducerAllowedType.TRUE
                        },
                        products = ProduktyDoUaktualnienia.ToArray()
                    }
                };

                using (var service = new SP.ApiProductsPortTypeClient())
                {
                    service.Endpoint.Address = new EndpointAddress(new Uri($"{Wejscie.Url}/api/?gate=products/update/221/soap"));

                    SP.responseType response = service.update(requset);

                    // A request-level fault returns false without writing anything to evLog.
                    if (!string.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        bRet = false;
                        return bRet;
                    }

                    bRet = true;


                    // Per-product faults are logged individually, and any of them makes the
                    // method return false.
                    foreach (SP.productResultType item1 in response.results.productsResults)
                    {
                        if (item1.faults.Length > 0)
                        {
                            foreach (SP.faultType error in item1.faults)
                            {
                                evLog.Add(new EventLogHelper { SKU = item1.productIndex, ErrMsg = $"Błąd podczas wysyłania produktów. Produkt ID: *{item1.productId}*. Opis : {error.faultString + " Kod błędu: " + error.faultCode}", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                            }

                            bRet = false;
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Not implemented: it logs a notification and returns false.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notification });

            return false;
        }

        /// <summary>
        /// Not implemented: it logs a notification and returns null, so callers must check the
        /// result before enumerating.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notification });
            return null;

        }
    }
}
