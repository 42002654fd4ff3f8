/*
 * Serves the IStatus queries for BRW. Only the delivery list is fetched live, through a Shops.BRW
 * client; statuses come from the static BRWStatus table, and the other lists are empty or hold
 * only the Id 0 placeholder. GETDeliveries reads Login, ConnStrEmo and IdUstawienia from Wejscie,
 * so those must be filled in before it is called. Failures in that path go to ErrMsg, not to the
 * caller as exceptions, and the returned list still starts with the placeholder.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    class BRW : IStatus
    {
    
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Wejscie starts as a fresh input. If the caller does not fill it in, GETDeliveries passes
        /// its default field values to the shop client.
        /// </summary>
        public BRW()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }

        /// <summary>
        /// Returns only the Id 0 placeholder with SKU "0", so no channels are offered.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            lista.Add(new ShopStatus()
            {
                Id = 0,
                SKU = "0",
                Name = "Brak obsługi"
            });
            return lista;
        }

        /// <summary>
        /// No order changes are reported for this shop.
        /// </summary>
        public List<Order> GetChanges()
        {
            List<Order> orderList = new List<Order>();
            return orderList;
        }

        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Puts the Id 0 placeholder first. It then issues a GET to "shipping/carriers" and appends
        /// one entry per carrier, with SKU taken from code and Name from label.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            lista.Add(new ShopStatus()
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });
            try
            {
                var shop = new Shops.BRW( this.Wejscie.Login, this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
                var response = shop.DoRequest<Shops.Response.BRW.GetCarriers.GetCarriers>("shipping/carriers", SendHelperREST.TypeREST.GET);
                // Carriers are added only when the status is 200 and both the response and its
                // carrier list are non-null. A 401 sets an API-key message. Any other status
                // leaves ErrMsg unchanged, and only the placeholder is returned.
                if (shop.LastStatusCode == 200 && response != null && response.carriers != null)
                {
                    // Ids are numbered from 1, so Id 0 stays reserved for the no-handling entry.
                    int i = 1;
                    // Select is lazy, so the captured counter i advances as AddRange enumerates.
                    // For example, carriers [A, B] become Id 1 and Id 2 in response order.
                    lista.AddRange(response.carriers.Select(x => new ShopStatus(){ Id = i++, SKU = x.code, Name = x.label}));
                }
                else if (shop.LastStatusCode == 401)
                {
                    ErrMsg = "Podano błędny klucz api.";
                }
            }
            catch (Exception ex)
            {
                // Covers failures in the client constructor, the request or the projection. ErrMsg
                // gets the prefixed message, and the list is returned as far as it was built.
                ErrMsg = "Błąd przy pobieraniu dostaw: " + ex.Message;

            }
            return lista;
        }

        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>();
        }

        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {   
            };
            return lista;
        }

        public List<ShopStatus> GETSets()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {
            };
            return lista;
        }

        public List<ShopStatus> GETPayments()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            return lista;
        }

        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Ids run 0–11 with no gaps. Id 0 with an empty SKU is the placeholder, and each other
        /// entry pairs an order-state code with a Polish label. Being static, it can be used
        /// without a BRW instance.
        /// </summary>
        public static List<ShopStatus> BRWStatus()
        {
            List<ShopStatus> lista = new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                },
                 new ShopStatus()
                {
                    Id = 1,
                    SKU = "STAGING",
                    Name = "Oczekujące"
                },
                  new ShopStatus()
                {
                    Id = 2,
                    SKU = "WAITING_ACCEPTANCE",
                    Name = "Przyjęcie w toku"
                },
                  new ShopStatus()
                {
                    Id = 3,
                    SKU = "WAITING_DEBIT",
                    Name = "Obciążenie w trakcie realizacji"
                },
                  new ShopStatus()
                {
                    Id = 4,
                    SKU = "WAITING_DEBIT_PAYMENT",
                    Name = "Obciążenie płatności w trakcie realizacji"
                },
                  new ShopStatus()
                {
                    Id = 5,
                    SKU = "SHIPPING",
                    Name = "Wysyłka w trakcie realizacji"
                },
                  new ShopStatus()
                {
                    Id = 6,
                    SKU = "SHIPPED",
                    Name = "Wysłano"
                },
                  new ShopStatus()
                {
                    Id = 7,
                    SKU = "TO_COLLECT",
                    Name = "Do zebrania"
                },
                  new ShopStatus()
                {
                    Id = 8,
                    SKU = "RECEIVED",
                    Name = "Otrzymano"
                },
                  new ShopStatus()
                {
                    Id = 9,
                    SKU = "CLOSED",
                    Name = "Zamknięte"
                },
                  new ShopStatus()
                {
                    Id = 10,
                    SKU = "REFUSED",
                    Name = "Odrzucono"
                },
                  new ShopStatus()
                {
                    Id = 11,
                    SKU = "CANCELED",
                    Name = "Anulowano"
                },
            };
            return lista;
        }

        /// <summary>
        /// Returns the table from BRWStatus, which is a new list on every call.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            return BRWStatus();
        }

        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            return lista;
        }

        /// <summary>
        /// Sends nothing and returns true with ErrMsg "OK". WyslijFlaga and WyslijKoniec return
        /// false with "Nie zaimplementowano".
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = "OK";
            return true;
        }

        public bool WyslijFlaga()
        {
            this.ErrMsg = "Nie zaimplementowano";
            return false;
        }

        public bool WyslijKoniec()
        {
            this.ErrMsg = "Nie zaimplementowano";
            return false;
        }

    }
}
