/*
 * IStatus implementation whose only live method is GETstatus, which builds the status list from
 * orders actually present in the shop, through the static ExtremeCommerce client. The other
 * lookups return fixed placeholder or empty lists. The three send methods return true without
 * sending anything.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Order;
using ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.View;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    class extreme_commerce : IStatus
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public extreme_commerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
            evLog = new List<EventLogHelper>();
        }

        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }

        public List<ShopStatus> GETstatus()
        {
            // Credentials must be set before authorization; both calls act on the static client.
            ixraLio.Eksport.Shops.ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            ixraLio.Eksport.Shops.ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

            // Orders are scanned from 60 days before today through the end of today. Statuses that
            // occur only on older orders do not appear.
            int ileDni = -60;

            List<ShopStatus> Temp = new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };

            foreach (var item in ixraLio.Eksport.Shops.ExtremeCommerce.DoCollectionRequest<Views, ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.View.Element>("views", SendHelperREST.TypeREST.GET))
            {
                string data1 = DateTime.Now.AddDays(ileDni).ToShortDateString();
                // Dates come from ToShortDateString, so their format follows the current culture.
                // The times 00:00:00 and 23:59:59 make the filter cover whole days.
                string data2 = string.Format("filterAndSort=createdAfter={0} 00:00:00;createdBefore={1} 23:59:59;", data1, DateTime.Now.ToShortDateString());

                // For each view, the orders in the window are grouped by status, and only the
                // distinct status strings are kept.
                foreach (var stat in ixraLio.Eksport.Shops.ExtremeCommerce.DoCollectionRequest<Orders, ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Order.Element>(string.Format("view/{1}/orders?{0}", data2, item.symbol), SendHelperREST.TypeREST.GET).GroupBy(a => a.status).Select(a => a.Key).ToList())
                {
                    // A status already added from an earlier view is skipped; for example, two
                    // views that both yield "new" add one entry. The placeholder's empty SKU also
                    // blocks an empty status.
                    if (Temp.Where(a => a.SKU == stat).Count() == 0)
                    {
                        // SKU and Name hold the raw status string, and Id is derived from it by
                        // GetNumber.
                        Temp.Add(new ShopStatus
                        {
                            Id = ixraLio.Eksport.Interface.Kategorie.extreme_commerce.GetNumber(stat),
                            SKU = stat,
                            Name = stat
                        });
                    }
                }
            }

            return Temp;
        }

        /// <summary>
        /// Returns true with no request, so callers always see success from this class.
        /// </summary>
        public bool Wyslij()
        {
            return true;
        }

        public bool WyslijFlaga()
        {
            return true;
        }

        public bool WyslijKoniec()
        {
            return true;
        }

        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
    }
}
