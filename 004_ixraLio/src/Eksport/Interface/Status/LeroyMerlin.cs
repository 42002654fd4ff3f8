/*
 * Serves the IStatus queries for LeroyMerlin. Only the delivery list is fetched live, through a
 * Shops.LeroyMerlin client, and the response is parsed with the Empik GetCarriers type. Statuses
 * come from the static CastoStatus table, the other lists are empty or hold only the Id 0
 * placeholder, and the send methods return fixed results. GETDeliveries reads Login, Sandbox,
 * ConnStrEmo and IdUstawienia from Wejscie, so those must be filled in before it is called.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    class LeroyMerlin : IStatus
    {  
    
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        /// <summary>
        /// All four properties start non-null. Wejscie's fields keep their defaults until the
        /// caller assigns them.
        /// </summary>
        public LeroyMerlin()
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
        /// Puts the Id 0 placeholder first, then requests "shipping/carriers" with GET. The Sandbox
        /// flag is passed to the client along with the login.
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
                var shop = new Shops.LeroyMerlin(this.Wejscie.Login, this.Wejscie.Sandbox, this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
                var response = shop.DoRequest<Shops.Response.Empik.GetCarriers.GetCarriers>("shipping/carriers", SendHelperREST.TypeREST.GET);
                // Carriers are added only on status 200 with a non-null response and carrier list.
                // A 401 sets an API-key message. Any other status returns only the placeholder and
                // leaves ErrMsg unchanged.
                if (shop.LastStatusCode == 200 && response != null && response.carriers != null)
                {
                    // Numbering starts at 1, so Id 0 stays reserved for the no-handling entry.
                    int i = 1;
                    // The lazy Select advances i while AddRange enumerates, so carriers [X, Y]
                    // become Ids 1 and 2 in response order, with SKU from code and Name from
                    // label.
                    lista.AddRange(response.carriers.Select(x => new ShopStatus(){ Id = i++, SKU = x.code, Name = x.label}));
                }
                else if (shop.LastStatusCode == 401)
                {
                    ErrMsg = "Podano błędny klucz api.";
                }
            }
            catch (Exception ex)
            {
                // Reached on failures in the client constructor, the request or the projection.
                // ErrMsg gets the prefixed message, and the list is returned as far as it was
                // built.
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
        /// Ids run 0–6 with no gaps. Id 0 with an empty SKU is the placeholder, and each other
        /// entry pairs an order-state code with a Polish label. GETstatus returns a new copy on
        /// each call.
        /// </summary>
        public static List<ShopStatus> CastoStatus()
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
                    SKU = "WAITING_ACCEPTANCE",
                    Name = "Przyjęcie w toku"
                },
                  new ShopStatus()
                {
                    Id = 2,
                    SKU = "WAITING_DEBIT_PAYMENT",
                    Name = "Obciążenie w trakcie realizacji"
                },
                  new ShopStatus()
                {
                    Id = 3,
                    SKU = "SHIPPING",
                    Name = "Wysyłka w trakcie realizacji"
                },
                  new ShopStatus()
                {
                    Id = 4,
                    SKU = "SHIPPED",
                    Name = "Wysłano"
                },
                
                  new ShopStatus()
                {
                    Id = 5,
                    SKU = "RECEIVED",
                    Name = "Otrzymano"
                },
                  new ShopStatus()
                {
                    Id = 6,
                    SKU = "CLOSED",
                    Name = "Zamknięte"
                },
                  
            };
            return lista;
        }

        public List<ShopStatus> GETstatus()
        {
            return CastoStatus();
        }

        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            return lista;
        }

        /// <summary>
        /// Sends nothing and returns true with ErrMsg "OK". The two methods below return false with
        /// "Nie zaimplementowano".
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
