/*
 * Checks GoShop login data by calling the SOAP product list with the login sent as an API token
 * header. The endpoint comes from the input URL through GoShop2.GetUrl. The header is attached
 * through an OperationContextScope, so it applies to calls made inside that scope. Any call that
 * completes counts as success, and any exception fails the check with its message prefixed.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using calbetro.WSDL.GOshopAPI;

namespace ixraLio.Eksport.Interface.Login
{
    internal class GoShopAPI : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            return magazyny;
        }

        public bool Sprawdz()
        {
            ErrMsg = string.Empty;

            try
            {
                GOshopAPISoapClient client = new GOshopAPISoapClient();
                client.Endpoint.Address = new EndpointAddress(GoShop2.GetUrl(Wejscie.Url));
                client.Open();
                using (new OperationContextScope(client.InnerChannel))
                {
                    OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = new HttpRequestMessageProperty()
                    {

                        Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                    };
                    // The query asks for one page of ten active products without images or
                    // options, keeping the probe light; the reply itself is not inspected.
                    client.ProductsList(new ProductQuery() { Active = true, IncludeProductImages = false, IncludeProductOptions = false, Page = 1, PageSize = 10 });

                    return true;


                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Opis błędu: " + ex.Message;
                return false;
            }
        }
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
    }
}
