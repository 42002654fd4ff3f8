/*
 * Checks IdoSell login data and turns the shop's stocks into warehouses. Sprawdz and GetWarehouse
 * each build a fresh client from connection string and CzasPostoju, set the login as the
 * authorization parameter and force authorization against URL and setting id. Each then sends a
 * GET to system/config. A 200 reply with at least one shop counts as success. Sprawdz fills the
 * Warehouses property, while GetWarehouse returns a new list headed by a catch-all entry.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Login.Response.IdoSell;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Login
{
    internal class IdoSell : ILogin
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }
        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
        /// <summary>
        /// Creates empty input and output objects so both properties start non-null before the
        /// caller assigns its own.
        /// </summary>
        public IdoSell()
        {
            Wyjscie = new output();
            Wejscie = new input();
        }

        public bool Sprawdz()
        {
            bool Authorized = false;
            try
            {
                ixraLio.Eksport.Shops.IdoSell ido = new ixraLio.Eksport.Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);

                ido.SetAuthorizationParams(Wejscie.Login);
                ido.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                Config? config = ido.DoRequest<Config>($"system/config", SendHelperREST.TypeREST.GET, null);

                // At least one shop must be present in the config; a 200 reply with an empty shops
                // array goes to the error branch.
                if (ido.LastStatusCode == 200 && config != null && config.shops.Length >= 1)
                {
                    Authorized = true;
                    // Stocks are optional here: a null or empty list still leaves the login valid,
                    // just with no warehouses added.
                    if (config.stocks != null && config.stocks.Count() > 0)
                    {
                        foreach (var stock in config.stocks)
                        {
                            // Each stock becomes a warehouse whose id is repeated as text in SKU,
                            // with Typ 1 for every entry.
                            Warehouses.Add(new Warehouse() { Id = stock.stock_id, Name = stock.stock_name, SKU = stock.stock_id.ToString(), Typ = 1 });
                        }
                    }

                }
                else
                {
                    // Any failure other than 401, including a 200 reply without shops, gets the
                    // generic contact message.
                    if (ido.LastStatusCode == 401)
                    {
                        ErrMsg = "Podano błędny klucz api.";
                        Authorized = false;
                    }
                    else
                    {
                        ErrMsg = "Nieznany błąd. Proszę o kontakt pomoc.example";
                        Authorized = false;
                    }
                }

                return Authorized;
            }
            catch (Exception ex)
            {
                Authorized = false;
                ErrMsg = ex.Message;
            }
            return Authorized;
        }

        public List<Warehouse> GetWarehouse()
        {
            List<Warehouse> magazyny = new List<Warehouse>();
            try
            {
                // Id -1 is a catch-all entry placed first, so a call that does not throw returns
                // at least this one entry.
                magazyny.Add(new Warehouse() { Id = -1, Name = "Wszystkie (tylko dla zamówień)", Typ = 1 });
                ixraLio.Eksport.Shops.IdoSell ido = new ixraLio.Eksport.Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);

                ido.SetAuthorizationParams(Wejscie.Login);
                ido.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                Config? config = ido.DoRequest<Config>($"system/config", SendHelperREST.TypeREST.GET, null);

                if (ido.LastStatusCode == 200 && config != null && config.shops.Length >= 1)
                {
                    foreach (var stock in config.stocks)
                    {
                        magazyny.Add(new Warehouse() { Id = stock.stock_id, Name = stock.stock_name, SKU = stock.stock_id.ToString(), Typ = 1 });
                    }

                }
            }
            catch (Exception ex)
            {
                // On any exception the catch-all entry is dropped as well, and the message goes to
                // ErrMsg.
                magazyny = new List<Warehouse>();
                ErrMsg = ex.Message;
            }
            return magazyny;
        }
    }
}
