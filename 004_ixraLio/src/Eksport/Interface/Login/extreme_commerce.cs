/*
 * Checks extreme commerce login data through static members of the ExtremeCommerce shop class, so
 * the state is shared by every use in the process. It sets login and password, forces
 * authorization against the URL, and then requests the default category view as a probe. Returned
 * categories, or an empty result with status 200, count as success. Other statuses build ErrMsg
 * from the code plus either a fixed bad-login text for 403 or the class's own ErrMsg.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Category;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Login
{
    internal class extreme_commerce : ILogin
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
            // These two calls sit outside the try, so exceptions from authorization setup reach
            // the caller instead of ErrMsg.
            ixraLio.Eksport.Shops.ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            ixraLio.Eksport.Shops.ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

            bool Authorized = false;

            try
            {
                // The list holds category elements; only whether it is null or empty is used.
                List<Element> testMasterProducts = ixraLio.Eksport.Shops.ExtremeCommerce.DoCollectionRequest<Categories, Element>("view/default/categories", SendHelperREST.TypeREST.GET, null);
                if (testMasterProducts != null && testMasterProducts.Count > 0)
                {
                    Authorized = true;
                }
                else
                {
                    // A 200 reply with a null or empty list still counts as a valid login, so a
                    // store without categories does not fail the check.
                    if (ixraLio.Eksport.Shops.ExtremeCommerce.LastStatusCode == 200)
                    {
                        Authorized = true;
                    }
                    else
                    {
                        Authorized = false;
                        ErrMsg = $"Błąd zwrócony przez serwer:  { ixraLio.Eksport.Shops.ExtremeCommerce.LastStatusCode }, Komuniakt: {(ixraLio.Eksport.Shops.ExtremeCommerce.LastStatusCode == 403 ? "Błędne logowanie" : ixraLio.Eksport.Shops.ExtremeCommerce.ErrMsg)}";
                    }
                }
            }
            catch (Exception e)
            {
                Authorized = false;
                ErrMsg = "Błąd przy logowaniu: " + e.Message;

            }

            return Authorized;
        }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } = new List<bralaVik.Helpers.New.EventLogHelper>();
    }
}
