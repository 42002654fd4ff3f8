/*
 * Tests a BaseLinker API connection and lists its storage places, sending every request through
 * Shops.Baselinker.Send with an Input built from Wejscie. The API key is read from Wejscie.Url and
 * the timeout from Wejscie.CzasPostoju. Sprawdz succeeds when the getInventories call returns at
 * least one inventory. GetWarehouse merges inventories and warehouses into one Warehouse list and
 * tells them apart by Typ. Failures are reported through ErrMsg, taken from the response, from
 * Baselinker.SetError or from a caught exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using static ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryWarehouses;
using static ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetStoragesList;

namespace ixraLio.Eksport.Interface.Login
{
    /// <summary>
    /// Klasa odpowiedzialna za logowanie się do sklepu Baselinker (wersja API V2)
    /// </summary>
    class BaseLinker2 : ILogin
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }
        public bool ModRewrite
        {
            get; set;
        }

        public string ErrMsg
        {
            get; set;
        }

        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();

        /// <summary>
        /// Both input and output start as new objects, so Wejscie can be read even before the
        /// caller replaces it.
        /// </summary>
        public BaseLinker2()
        {
            Wyjscie = new output();
            Wejscie = new input();
        }

        /// <summary>
        /// Metoda odpowiedzialna za testowe połączenie się ze sklepem.
        /// </summary>
        /// <returns>True, gdy połączenie przebiegnie pomyślnie. False w przeciwnym przypadku.</returns>
        public bool Sprawdz()
        {
            // The result starts as true and only the failure branches below turn it false, so a
            // reply with at least one inventory needs no explicit success branch.
            bool wynik = true;

            try
            {
                Shops.Baselinker baselinker = new Shops.Baselinker();
                // The getInventories reply is read as GetStoragesList, and its inventories list
                // decides the outcome.
                GetStoragesList response = baselinker.Send<GetStoragesList>(new Shops.Baselinker.Input { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventories");

                if (response == null)
                {
                    // Here response is null, so the error recorded by Send is shown.
                    wynik = false;
                    ErrMsg = baselinker.SetError(string.Empty, string.Empty).ErrMsg;
                }
                else if (response.inventories == null || response.inventories.Count() == 0)
                {
                    // A missing or empty inventory list fails the check even though the call
                    // itself returned a reply.
                    wynik = false;
                    // The API's error_message, when present, takes priority over the fixed text
                    // about a working connection with no inventory.
                    if (!string.IsNullOrEmpty(response.error_message))
                    {
                        ErrMsg = response.error_message;
                    }
                    else
                        ErrMsg = "Połączenie ze sklepem działa prawidłowo, lecz nie odnaleziono nowego magazynu BaseLinkera.";
                }
            }
            catch (Exception ex)
            {
                wynik = false;
                ErrMsg = ex.Message;
            }

            return wynik;
        }

        /// <summary>
        /// Metoda, która służy do pobierania listy dostępnych magazynów.
        /// </summary>
        public List<Warehouse> GetWarehouse()
        {
            var lWarehouse = new List<Warehouse>();

            try
            {
                var baselinker = new Shops.Baselinker();
                // The two calls are handled independently, so a null result from one still lets
                // the other's entries be added.
                var resultInventory = baselinker.Send<GetStoragesList>(new Shops.Baselinker.Input { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventories");
                var resultBaselinkerMagazyny = baselinker.Send<GetInventoryWarehouses>(new Shops.Baselinker.Input { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventoryWarehouses");

                if (resultInventory == null)
                {
                    ErrMsg = baselinker.SetError(string.Empty, string.Empty).ErrMsg;
                }
                else
                {
                    // Inventories become Typ 1 entries and warehouses Typ 2 entries. For example,
                    // one inventory and two warehouses give three entries, with the Typ 1 entry
                    // first.
                    lWarehouse.AddRange(resultInventory.inventories.Select(a => new Warehouse() { Id = a.inventory_id, Name = a.name, Typ = 1 }));
                }

                if (resultBaselinkerMagazyny == null)
                {
                    // When both calls return null, this second SetError result replaces the ErrMsg
                    // written for the inventory call.
                    ErrMsg = baselinker.SetError(string.Empty, string.Empty).ErrMsg;
                }
                else
                {
                    lWarehouse.AddRange(resultBaselinkerMagazyny.warehouses.Select(a => new Warehouse() { Id = a.warehouse_id, Name = a.name, Typ = 2 }));
                }
            }
            catch (Exception ex)
            {
                // An exception discards any entries already added, so the method returns an empty
                // list with the exception text in ErrMsg.
                lWarehouse = new List<Warehouse>();
                ErrMsg = ex.Message;
            }

            return lWarehouse;
        }
    }
}
