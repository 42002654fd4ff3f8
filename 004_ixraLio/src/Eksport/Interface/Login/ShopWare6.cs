/*
 * Works with a new Shops.Shopware6 client for each call, configured with the connection string,
 * settings id, login, password and URL. Sprawdz reports the client's IsAuthorized flag and its
 * ErrMsg. GetWarehouse pages through the warehouse endpoint 500 records at a time and turns each
 * record into a Typ 1 warehouse. Each warehouse's Id is derived from its name by GetNumber, and
 * its SKU holds the record id.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Warehouse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Login
{
    class ShopWare6 : ILogin
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public ShopWare6()
        {
            Wyjscie = new output();
            Wejscie = new input();
        }

        public bool Sprawdz()
        {
            ErrMsg = string.Empty;

            var result = false;

            try
            {
                var shopWare6 = new Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                shopWare6.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                shopWare6.ForceAuthorizationIfNecessary(Wejscie.Url);

                if (shopWare6.IsAuthorized)
                {
                    return true;
                }
                else
                {
                    ErrMsg = shopWare6.ErrMsg;
                    return false;
                }

            }
            catch (Exception ec)
            {
                result = false;
                ErrMsg = "Wyjątek. Opis" + ec.Message;
            }

            return result;
        }
        /// <summary>
        /// Sums the character codes of the name, so "AB" gives 65 + 66 = 131, and names with the
        /// same characters in any order get the same number. A null name throws.
        /// </summary>
        public static int GetNumber(string dbName)
        {
            var numberId = 0;

            foreach (var item in dbName.ToCharArray())
            {
                numberId += Convert.ToInt32(item);
            }

            return numberId;
        }
        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            try
            {
                int total = 0;
                int page = 1;
                int limit = 500;

                var shopWare6 = new Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                shopWare6.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                shopWare6.ForceAuthorizationIfNecessary(Wejscie.Url);

                do
                {
                    // Total is reset on each pass, so a missing or empty reply ends the loop.
                    total = 0;
                    var action = string.Format("api/warehouse?limit={0}&page={1}", limit, page);

                    // A URL containing that substring uses a different endpoint path with the same
                    // paging parameters.
                    if (Wejscie.Url.Contains("ixdelia"))
                    {
                        action = string.Format("api/crehler-warehouse?limit={0}&page={1}", limit, page);
                    }

                    var response = shopWare6.DoRequest<Body>(action, SendHelperREST.TypeREST.GET, null, "application/json");
                    if (response != null && response.total > 0)
                    {
                        // Paging continues only when the reply's total equals the limit exactly: a
                        // total of 500 fetches page 2, while 499 or 501 stops after this page.
                        total = response.total;

                        foreach (var item in response.data)
                        {
                            result.Add(new Warehouse() { Id = GetNumber(item.name), Name = item.name, Typ = 1, SKU = item.id });
                        }
                    }
                    else
                    {
                        total = 0;
                    }

                    page++;

                } while (total == limit);
            }
            catch (Exception ec)
            {
                // An exception on any page discards the warehouses collected from earlier pages.
                result = new List<Warehouse>();
                ErrMsg = ec.Message;
            }

            return result;
        }
    }
}
