/*
 * Checks a connection by forcing authorization through the static Shops.Linnworks helper and
 * reading its IsAuthorized flag. It also reads stock locations as warehouses. Error text comes
 * from the helper's LastErrorOccurred, or else from its last status code and response body.
 * Neither method catches exceptions, so they reach the caller.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Login
{
    class Linnworks : ILogin
    {
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public bool Sprawdz()
        {
            Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            if (Shops.Linnworks.IsAuthorized)
            {
                return true;
            }
            else
            {
                // A stored error text takes priority; otherwise the message shows the last status
                // and the raw reply.
                if (!string.IsNullOrEmpty(Shops.Linnworks.LastErrorOccurred))
                {
                    ErrMsg = Shops.Linnworks.LastErrorOccurred;
                }
                else
                {
                    ErrMsg = string.Format("Błąd {0}. Odpowiedź : {1}", Shops.Linnworks.LastStatusCode, Shops.Linnworks.LastRequestResponse);
                }

                return false;
            }
        }
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            // Each stock location becomes a warehouse of Typ 1 with its integer id and location
            // name.
            var locations = ixraLio.Eksport.Shops.Linnworks.DoRequest<List<Location>>("Inventory/GetStockLocations", SendHelperREST.TypeREST.GET, false, null);
            if (locations != null)
            {
                result = locations.Select(a => new Warehouse()
                {
                    Id = a.StockLocationIntId,
                    Name = a.LocationName,
                    Typ = 1
                }).ToList();
            }
            else
            {
                // When no locations come back, authorization is forced again with settings id 0
                // and the empty list is returned.
                Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, 0);
            }

            return result;
        }
    }
}
