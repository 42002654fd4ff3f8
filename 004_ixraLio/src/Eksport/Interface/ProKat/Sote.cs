/*
 * Assigns products to categories in a Sote shop through its SOAP product service, with one
 * AssignProductToCategory call per ProKat entry. A session hash is obtained once from the static
 * Shops.Sote helper and reused for every call, and the client's endpoint address is set from the
 * shop's product URL. A reply whose _update is not "1" adds a message to ErrMsg and makes the
 * result false without stopping the loop. With an empty list or category updates switched off,
 * nothing is sent and true is returned.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Article;
using static ixraLio.Eksport.Shops.Request.Shopify.Collection.AddProductToCollection;
using static ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct.Create;
using calbetro.WSDL.SoteProduct;

namespace ixraLio.Eksport.Interface.ProKat
{
    class Sote : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Sote()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = string.Empty;
        }

        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            bool ret = true;
            if (ProduktyWkategorii.Count > 0)
                if (Wejscie.Opcje.CzyAktualizowac.Kategoria)
                {
                    try
                    {
                        ixraLio.Eksport.Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                        string sessionHash = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                        // The using block disposes the client after the loop. Right after
                        // construction, the endpoint address is overwritten with the URL for the
                        // "product" service.
                        using (stProductPortTypeClient client = new stProductPortTypeClient(Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "product")))
                        {
                            client.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "product")));
                            foreach (ProKat pk in ProduktyWkategorii)
                            {
                                // Each call carries the session hash, a fixed culture, and the
                                // category and product ids as strings; pk.Tree is used only in the
                                // error text.
                                AssignProductToCategory cat = new AssignProductToCategory() { _session_hash = sessionHash, _culture = "pl_PL", category_id = pk.Kategoria.ToString(), id = pk.Produkt.ToString() };
                                var cres = client.AssignProductToCategory(cat);
                                if (cres._update != "1")
                                {
                                    ErrMsg += String.Format("Błąd przy dodawaniu kategorii {0} *{2}* dla produktu *{1}*.", pk.Kategoria, pk.Symbol, pk.Tree);
                                    ret = false;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ret = false;
                        // An exception replaces everything ErrMsg has gathered so far with a
                        // message naming the first entry's Symbol. The list cannot be empty at
                        // this point because of the Count check above.
                        ErrMsg = string.Format("Błąd przy dodawaniu kategorii dla produktu {0}. Opis: {1}", ProduktyWkategorii.FirstOrDefault().Symbol, ex.Message);
                    }
                }
            return ret;
        }
    }
}
