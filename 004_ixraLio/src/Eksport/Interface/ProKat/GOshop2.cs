/*
 * Sends the categories of one product to a SOAP service in a single ProductUpdate call. The
 * constructor prepares Wejscie, Wyjscie and ErrMsg. Export takes the endpoint from Wejscie.Url
 * through GoShop2.GetUrl and sends Wejscie.Login as an HTTP header rather than as a call argument.
 * Any exception turns into false with ErrMsg set; otherwise the result is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Shops;
using System.ServiceModel;
using System.ServiceModel.Channels;
using bralaVik.Helpers.New;
using calbetro.WSDL.GOshopAPI;

namespace ixraLio.Eksport.Interface.ProKat
{
    class GOshop2 : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public GOshop2()
        {
            this.Wyjscie = new output();
            this.Wejscie = new input();
            this.ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            bool Ret = false;

            try
            {
                // Lists with zero or one entry send nothing and still return true, so a product
                // placed in just one category is never sent.
                if (ProduktyWkategorii.Count > 1)
                {
                    // The product id is taken from the first entry, so every entry is treated as
                    // belonging to one product. FirstOrDefault cannot yield the default here
                    // because the list holds at least two entries.
                    long produktId = ProduktyWkategorii.Select(a => a.Produkt).FirstOrDefault();
                    GOshopAPISoapClient client = new GOshopAPISoapClient();
                    client.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(GoShop2.GetUrl(Wejscie.Url)), Array.Empty<AddressHeader>());
                    client.Open();


                    // The header has to be placed on OperationContext.Current inside this scope so
                    // that it travels with the ProductUpdate call made within the scope.
                    using (new OperationContextScope(client.InnerChannel))
                    {
                        OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] =
                            new HttpRequestMessageProperty
                            {
                                Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                            };
                        List<int> kategorie = new List<int>();
                        // Categories keep list order, and duplicates are sent as they are; for
                        // example, entries with Kategoria 5, 7 and 5 send {5, 7, 5}.
                        kategorie.AddRange(ProduktyWkategorii.Select(a => (int)a.Kategoria));

                        client.ProductUpdate(new ProductUpdateStruct[] {
                        new ProductUpdateStruct() {
                        CategoryId = kategorie.ToArray(),
                        ProductId = (int)produktId
                    }});
                    }
                }

                // Reached both after a successful update and when nothing was sent.
                Ret = true;
            }
            catch (Exception ex)
            {
                this.ErrMsg = "Błąd podczas dodawania kategorii. Opis: " + ex.Message;
                Ret = false;
            }

            return Ret;
        }

    }
}
