/*
 * Talks to the shop through a new Shops.RRUP sender for each request, built from Wejscie's
 * settings id, login as API key, URL, connection string and timeout. Sprawdz calls getInventories
 * and succeeds only when at least one inventory comes back. GetWarehouse calls getInventories and
 * getInventoryWarehouses and merges both into one list, with inventories as Typ 1 and warehouses
 * as Typ 2. Failures leave their text in ErrMsg.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;

namespace ixraLio.Eksport.Interface.Login
{
    class RRUP : ILogin
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();
        public RRUP()
        {
            Wyjscie = new output();
            Wejscie = new input();
        }

        public bool Sprawdz()
        {
            // Result starts true and only the failure branches lower it, so a successful check
            // leaves ErrMsg as it was before.
            var result = true;
            try
            {
                var Rrup = new ixraLio.Eksport.Shops.RRUP();
                // Wejscie.Login is sent as the API key and Wejscie.CzasPostoju as the timeout.
                var respInventories = Rrup.Send<GetStoragesList>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventories", null);
                if (respInventories == null)
                {
                    result = false;
                    ErrMsg = "Brak odpowiedzi";
                }
                else if (respInventories.inventories == null || respInventories.inventories.Count() == 0)
                {
                    result = false;
                    ErrMsg = "Połączenie ze sklepem działa prawidłowo, lecz nie odnaleziono nowego magazynu BaseLinkera.";
                }
            }
            catch (Exception ec)
            {
                result = false;
                ErrMsg = ec.Message;
            }

            return result;
        }

        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            try
            {
                var Rrup = new ixraLio.Eksport.Shops.RRUP();
                var respInventories = Rrup.Send<GetStoragesList>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventories", null);
                var respWarehouses = Rrup.Send<GetInventoryWarehouses>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventoryWarehouses", null);

                // Both requests are sent before either reply is checked, so a null reply from the
                // first does not stop the second from being read.
                if (respInventories == null)
                {
                    ErrMsg = "Brak odpowiedzi";
                }
                else
                {
                    // A reply whose inventories list is null throws here; the catch then discards
                    // everything and returns an empty list.
                    result.AddRange(respInventories.inventories.Select(a => new Warehouse()
                    {
                        Id = a.inventory_id,
                        Name = a.name,
                        Typ = 1
                    }));
                }

                if (respWarehouses == null)
                {
                    ErrMsg = "Brak odpowiedzi";
                }
                else if (respWarehouses.warehouses == null)
                {
                    // A missing warehouses list still adds one placeholder entry with Id 0 and Typ
                    // 2, so the caller sees that warehouses were not fetched.
                    result.Add(new Warehouse()
                    {
                        Id = 0,
                        Name = "Nie pobrano",
                        Typ = 2
                    });
                }
                else
                {
                    result.AddRange(respWarehouses.warehouses.Select(a => new Warehouse()
                    {
                        Id = a.warehouse_id,
                        Name = a.name,
                        Typ = 2
                    }));
                }
            }
            catch (Exception ec)
            {
                // Any exception also drops the entries already gathered from the first reply.
                result = new List<Warehouse>();
                ErrMsg = ec.Message;
            }

            return result;
        }
    }
}
