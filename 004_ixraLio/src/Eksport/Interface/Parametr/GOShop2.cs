/*
 * Exchanges product parameters with the GOshopAPI SOAP service. Every live call follows the same
 * steps: build a client, point it at the address from GoShop2.GetUrl(Wejscie.Url), open it, then
 * attach Wejscie.Login as the X-GOSHOP-API-TOKEN HTTP header inside an OperationContextScope.
 * Dokladnie(List) sends all items as traits of one product. Pobierz reads every trait, page by
 * page, into Parametr records. Faults are logged to evLog rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using System.ServiceModel;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Parametr
{
    class GOShop2 : IParametr
    {
        public List<EventLogHelper> evLog { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public GOShop2()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        /// <summary>
        /// Only logs an Error entry with a fixed message and returns false.
        /// </summary>
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Eksport parametrów metodą dokładną nie jest dostępny! Proszę włączyć opcję 'nowa metoda wysyłania parametrów' oknie 'Sklep'->'Ustawienia'->'cechy produktów'",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Error
            });
            return false;
        }

        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            // Starts as true, so an empty list sends nothing and still reports success.
            bool result = true;
            if(parametry.Count > 0)
            {
                try
                {
                    calbetro.WSDL.GOshopAPI.GOshopAPISoapClient GoshopApi = new calbetro.WSDL.GOshopAPI.GOshopAPISoapClient();
                    GoshopApi.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(GoShop2.GetUrl(Wejscie.Url)));
                    GoshopApi.Open();
                    // The header set below applies only to calls made while this scope is active,
                    // so the service call must stay inside it.
                    using (new OperationContextScope(GoshopApi.InnerChannel))
                    {
                        // The token travels as an HTTP header rather than in the message body;
                        // without this property the request carries no credentials.
                        OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = new System.ServiceModel.Channels.HttpRequestMessageProperty
                        {
                            Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                        };

                        List<calbetro.WSDL.GOshopAPI.ProductTrait> traits = new List<calbetro.WSDL.GOshopAPI.ProductTrait>();
                        // The first item's ProduktId names the product for every trait. The Count
                        // check above ensures FirstOrDefault does not return null here.
                        int id = (int) parametry.FirstOrDefault().ProduktId;
                        foreach (var parametr in parametry)
                        {
                            // Each trait gets exactly one value in TraitDictionaries.
                            traits.Add(new calbetro.WSDL.GOshopAPI.ProductTrait { TraitName = parametr.Parametr, TraitDictionaries = new string[] { parametr.Wartosc } });
                        }

                        calbetro.WSDL.GOshopAPI.TraitUpdateStruct request = new calbetro.WSDL.GOshopAPI.TraitUpdateStruct {
                            ProductId = id,
                            Traits = traits.ToArray()
                        };
                        // The reply is not inspected; only an exception marks the call as failed.
                        GoshopApi.TraitsUpdate(request);
                    }

                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Eksport parametrów metodą dokładną. Opis:" + ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
                    result = false;
                }
            }

            return result;
        }

        public List<Parametr> Pobierz()
        {
            // This list is returned even after an error, so a failure partway through keeps the
            // pages already read.
            List<Parametr> result = new List<Parametr>();
            try
            {
                calbetro.WSDL.GOshopAPI.GOshopAPISoapClient GoshopApi = new calbetro.WSDL.GOshopAPI.GOshopAPISoapClient();
                GoshopApi.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(GoShop2.GetUrl(Wejscie.Url)));
                GoshopApi.Open();
                using (new OperationContextScope(GoshopApi.InnerChannel))
                {
                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = new System.ServiceModel.Channels.HttpRequestMessageProperty
                    {
                        Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                    };
                    // count is the page size, and the loop stops on the first page shorter than
                    // it. For example, 250 traits give pages of 100, 100 and 50, which is three
                    // calls. Exactly 200 traits cause a third call that returns 0 items and ends
                    // the loop.
                    int count = 100;
                    int page = 1;
                    int temp = 0;
                    do
                    {
                        calbetro.WSDL.GOshopAPI.ProductTraitToValue[] productTraitToValues = GoshopApi.TraitsList(new calbetro.WSDL.GOshopAPI.TraitQuery { Page = page, PageSize = count });
                        temp = productTraitToValues.Length;
                        foreach(var parametr in productTraitToValues)
                        {
                            // Every record is marked for export and given distributor "0"; BaseSKU
                            // becomes the symbol.
                            result.Add(new Parametr { Symbol = parametr.BaseSKU, Nazwa = parametr.TraitName, Wartosc = parametr.TraitValue, Eksport = true, Dystrybutor = "0" });
                        }
                        page++;

                    } while (temp >= count);

                }
            }
            catch (Exception ex)
            {
                // The error is logged and the partial list is still returned.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Import parametrów. Opis:" + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Error
                });
            }
            return result;
        }

        /// <summary>
        /// xmlString is not read. The result is false only if building, addressing or opening the
        /// client throws, in which case an Error entry is logged.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            bool result = true;
            try
            {
                calbetro.WSDL.GOshopAPI.GOshopAPISoapClient GoshopApi = new calbetro.WSDL.GOshopAPI.GOshopAPISoapClient();
                GoshopApi.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(GoShop2.GetUrl(Wejscie.Url)));
                GoshopApi.Open();
                using (new OperationContextScope(GoshopApi.InnerChannel))
                {
                    OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] = new System.ServiceModel.Channels.HttpRequestMessageProperty
                    {
                        Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                    };
                    List<calbetro.WSDL.GOshopAPI.ProductTrait> traits = new List<calbetro.WSDL.GOshopAPI.ProductTrait>();
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Eksport parametrów metodą szybka. Opis:" + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Error
                });
                result = false;
            }
            return result;
        }

       
    }
}
