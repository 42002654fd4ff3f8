/*
 * Checks Magento 2 login data and lists inventory sources as warehouses. Both methods build a
 * client from connection string and setting id, set login and password, and force authorization
 * against the URL. Sprawdz reports IsAuthorized and, on failure, takes ErrMsg from the last
 * error's message. GetWarehouse requests inventory/sources and numbers each returned source.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.pl.com.elralin.magento.v2;
using System;
using System.Collections.Generic;
using System.Web.Services.Description;

namespace ixraLio.Eksport.Interface.Login
{
    internal class Magento2 : ILogin
    {
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }
        public bool Sprawdz()
        {
            ErrMsg = string.Empty;
            bool Authorized = false;
            try
            {
                ixraLio.Eksport.Shops.Magento2 magento2 = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                magento2.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                magento2.ForceAuthorizationIfNecessary(Wejscie.Url);

                if (magento2.IsAuthorized)
                {
                    Authorized = true;
                }
                else
                {
                    // If no last error is recorded, ErrMsg ends up null here rather than empty.
                    ErrMsg = magento2.LastErrorOccurred?.message;
                    Authorized = false;
                }

            }
            catch (Exception ex)
            {
                Authorized = false;
                ErrMsg = "Wyjątek. Opis" + ex.Message;
            }

            return Authorized;
        }

        /// <summary>
        /// Unlike Sprawdz, this method catches no exceptions, so errors from authorization or the
        /// request reach the caller.
        /// </summary>
        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();

            ixraLio.Eksport.Shops.Magento2 magento2 = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            magento2.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            magento2.ForceAuthorizationIfNecessary(Wejscie.Url);
            var s = magento2.DoRequest<InventorySourceSearchResult>($"inventory/sources", SendHelperREST.TypeREST.GET, null);

            // A null reply and a null Items list both end as an empty list, so the loop below
            // never sees null.
            List<InventorySource> shops = s?.Items ?? new List<InventorySource>();
            if (s != null && shops.Count > 0)
            {
                int i = 1;
                foreach (InventorySource item in shops)
                {
                    // Ids are list positions starting at 1, not values from the server, and the
                    // source code goes into SKU. For example, two returned sources become Ids 1
                    // and 2 in reply order.
                    Warehouse wr = new Warehouse() { Id = i++, Name = item.Name, Typ = 1, SKU = item.SourceCode };

                    magazyny.Add(wr);
                }
            }
            return magazyny;
        }

        public static string Token = string.Empty;

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } = new List<bralaVik.Helpers.New.EventLogHelper>();
    }
}
