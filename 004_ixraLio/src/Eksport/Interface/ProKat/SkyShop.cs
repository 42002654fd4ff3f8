/*
 * Assigns categories to one SkyShop product with a single request whose parameters name the
 * action, the product and a comma-separated category list. The loop over the ProKat entries builds
 * that list and keeps the Produkt of the last entry. The reply is parsed with
 * SkyShopAPI.ParseError, and any response_code other than 200 becomes ErrMsg. An empty list or a
 * product id of 0 or less is reported as an error. Export is implemented explicitly, so it is
 * reachable only through IProKat, and it does not check the category update option.
 */
using ixraLio.Eksport.Interface.ProKat;
using System;
using System.Collections.Generic;
using static ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Article;
using ixraLio.Eksport.Interface.SkyShopNS.ErrorDefinition;

namespace ixraLio.Eksport.Interface.ProKat
{
    class SkyShop : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public SkyShop()
        {
            Wejscie = new();
            Wyjscie = new();
            ErrMsg = string.Empty;
        }

        bool IProKat.Export(List<ProKat> ProduktyWkategorii)
        {
            try
            {
                Shops.SkyShop conn = new Shops.SkyShop(Wejscie.ConnStrEmo);
                string kat = string.Empty;
                long pid = 0;
                foreach (ProKat pk in ProduktyWkategorii)
                {
                    // Each category is written with a trailing comma that is trimmed below.
                    // Example: categories 3 and 8 give "3,8," and then "3,8".
                    kat += string.Format("{0},", pk.Kategoria);
                    pid = pk.Produkt;
                }
                if (ProduktyWkategorii.Count > 0 && pid > 0)
                {
                    List<Shops.SkyShop.Params> lp = new List<Shops.SkyShop.Params>();
                    lp.Add(new Shops.SkyShop.Params() { paramName = "action", paramValue = "add" });
                    lp.Add(new Shops.SkyShop.Params() { paramName = "function", paramValue = "productCategoryControl" });
                    lp.Add(new Shops.SkyShop.Params() { paramName = "productID", paramValue = pid.ToString() });
                    lp.Add(new Shops.SkyShop.Params() { paramName = "categoryID", paramValue = kat.Trim(',') });
                    // Wejscie.Login is sent as the APIkey parameter, and the reply is requested in
                    // XML.
                    lp.Add(new Shops.SkyShop.Params() { paramName = "APIkey", paramValue = Wejscie.Login });
                    lp.Add(new Shops.SkyShop.Params() { paramName = "format", paramValue = "xml" });
                    SkyShopAPI sak = SkyShopAPI.ParseError(conn.DoRequest(Wejscie.Url, lp));
                    if (sak.response_code != 200)
                    {
                        ErrMsg = string.Format("Błąd podczas przypisywania kategorii do produktów: {0}", sak.message);
                        return false;
                    }
                }
                else
                {
                    ErrMsg = "Brak kategorii do dodania do produktu.";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }
    }
}
