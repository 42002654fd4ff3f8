/*
 * Checks the BaseLinker login settings by configuring the connector from the input and requesting
 * the storage list. The check passes only when a storage with one exact name is present. A
 * connector failure, a missing storage or any exception each give a false result, with the reason
 * in ErrMsg. GetWarehouse returns an empty list.
 */
using bralaVik;
using ixraLio.objekty.ShopEngines.BaseLinker;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Login
{
    class BaseLinker : BaseLinkerConnectableWithInput, ILogin
    {
        private bool _modRewrite;
        private string _errMsg;
        public bool ModRewrite { get => _modRewrite; set => _modRewrite = value; }
        public string ErrMsg { get => _errMsg; set => _errMsg = value; }

        public bool Sprawdz()
        {
            bool success = true;
            try
            {
                // The connector is configured from the input's URL, idle time and settings ID
                // before any request is sent.
                BaseLinkerConnector.SetTimer(Wejscie.Url, Wejscie.CzasPostoju, Wejscie.IdUstawienia);
                var request = new objekty.ShopEngines.BaseLinker.Requests.Get.GetStoragesList();
                var response = BaseLinkerConnector.SendRequest<GetStoragesList>(request);
                if (response == null)
                {
                    success = false;
                    ErrMsg = BaseLinkerConnector.ErrorMsg;
                }
                else
                {
                    // The name match is exact and case-sensitive, and DefaultIfEmpty(null)
                    // followed by FirstOrDefault yields null when nothing matches. A null storages
                    // list throws, and the catch below handles it.
                    var startWarehouse = response
                        .storages
                        .Where(x => x.name == "Amazon Preparation Centre - Wroclaw (P_PCF)")
                        .DefaultIfEmpty(null)
                        .FirstOrDefault();
                    if (startWarehouse == null)
                    {
                        success = false;
                        ErrMsg = "Błąd logowania do BaseLiker, konto nie posiada magazynów, dostępne są wyłącznie magazyny FBA";
                    }
                }
            }
            catch (Exception ex)
            {
                success = false;
                ErrMsg = ex.Message;
            }

            return success;
        }

        public List<Warehouse> GetWarehouse()
        {
            return new List<Warehouse>();
        }
    

        /// <summary>
        /// Starts empty and is not filled by this class's methods.
        /// </summary>
        public System.Collections.Generic.List<Warehouse> Warehouses { get; set; } = new System.Collections.Generic.List<Warehouse>();
        public System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } = new System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper>();
    }
}
