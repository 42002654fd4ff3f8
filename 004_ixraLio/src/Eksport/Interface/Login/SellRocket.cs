/*
 * Tests a SellRocket connection and lists its storage places through Shops.SellRocket.Send, using
 * request names and reply types from the Baselinker definitions. Each Input takes the API key from
 * Wejscie.Login, the address from Wejscie.Url and the timeout from Wejscie.CzasPostoju. Sprawdz
 * passes when getInventories returns at least one inventory. GetWarehouse merges inventories (Typ
 * 1) and warehouses (Typ 2) into one list. Errors end up in ErrMsg, either from Send's recorded
 * error or from a caught exception.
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
    /// Klasa odpowiedzialna za logowanie się do sklepu SellRocket (wersja API V1)
    /// </summary>
    class SellRocket : ILogin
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
        /// Input and output start as new objects, so Wejscie is non-null before the caller assigns
        /// its own.
        /// </summary>
        public SellRocket()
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
            // The result starts as true and only the failure branches turn it false, so a reply
            // with inventories needs no success branch.
            bool wynik = true;

            try
            {
                Shops.SellRocket baselinker = new Shops.SellRocket();
                // The getInventories reply is read as GetStoragesList, and its inventories list
                // decides the outcome.
                GetStoragesList response = baselinker.Send<GetStoragesList>(new Shops.SellRocket.Input { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventories");

                if (response == null)
                {
                    wynik = false;
                    // Here response is null, so the error recorded by Send is shown.
                    ErrMsg = baselinker.SetError(string.Empty, string.Empty).ErrMsg;
                }
                else if (response.inventories == null || response.inventories.Count() == 0)
                {
                    // A missing or empty inventory list fails the check, and the fixed message is
                    // used whatever else the reply contains.
                    wynik = false;
                    ErrMsg = "Połączenie ze sklepem działa prawidłowo, lecz nie odnaleziono nowego magazynu SellRocket.";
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
                var baselinker = new Shops.SellRocket();
                var resultInventory = baselinker.Send<GetStoragesList>(new Shops.SellRocket.Input { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventories");
                // The two calls are independent, so a null result from one does not stop the
                // other's entries from being added.
                var resultBaselinkerMagazyny = baselinker.Send<GetInventoryWarehouses>(new Shops.SellRocket.Input { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventoryWarehouses");

                if (resultInventory == null)
                {
                    ErrMsg = baselinker.SetError(string.Empty, string.Empty).ErrMsg;
                }
                else
                {
                    // Inventories become Typ 1 entries carrying the inventory id and name.
                    lWarehouse.AddRange(resultInventory.inventories.Select(a => new Warehouse() { Id = a.inventory_id, Name = a.name, Typ = 1 }));
                }

                if (resultBaselinkerMagazyny == null)
                {
                    // If both calls return null, this overwrites the ErrMsg written for the
                    // inventory call.
                    ErrMsg = baselinker.SetError(string.Empty, string.Empty).ErrMsg;
                }
                else if (resultBaselinkerMagazyny.warehouses == null)
                {
                    // A reply whose warehouses list is null adds one Typ 2 entry with Id 0
                    // instead. For example, two inventories then give a list of three entries.
                    lWarehouse.Add(new Warehouse() { Id = 0, Name = "Nie pobrano", Typ = 2 });
                }
                else
                {
                    lWarehouse.AddRange(resultBaselinkerMagazyny.warehouses.Select(a => new Warehouse() { Id = a.warehouse_id, Name = a.name, Typ = 2 }));
                }
            }
            catch (Exception ex)
            {
                // An exception drops the entries collected so far and returns an empty list, with
                // the exception text in ErrMsg.
                lWarehouse = new List<Warehouse>();
                ErrMsg = ex.Message;
            }

            return lWarehouse;
        }
    }
}
