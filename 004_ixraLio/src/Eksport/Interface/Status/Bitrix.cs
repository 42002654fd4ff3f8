/*
 * Serves the IStatus queries for Bitrix. Its only live call is in Wyslij, which writes one order's
 * document number to a deal through the crm.deal.update method. Wyslij builds a Shops.Bitrix
 * client from Wejscie.Url, Login, ConnStrEmo and IdUstawienia and reads Wejscie.Status, so Wejscie
 * must be filled in, including Status, before it is called. Channels and deliveries return only
 * the Id 0 placeholder, statuses come from BitrixStatus, and every other list is empty.
 */
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Response.Bitrix.OrderId;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Status
{
    class Bitrix : IStatus
    {

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public Bitrix()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
        }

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
        /// Returns only the placeholder; no carriers are fetched for this shop.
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
        /// Both entries have an empty SKU, so only Id 0 versus Id 1 tells the placeholder apart
        /// from the "Do pobrania" entry.
        /// </summary>
        public static List<ShopStatus> BitrixStatus()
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
                    SKU = string.Empty,
                    Name = "Do pobrania"
                }
          
       
            };
          
            
            return lista;
        }

        public List<ShopStatus> GETstatus()
        {
            return BitrixStatus();
        }

        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            return lista;
        }

        /// <summary>
        /// ErrMsg is set to "OK" before the request. It stays "OK" on success and is replaced only
        /// when the status is not 200.
        /// </summary>
        public bool Wyslij()
        {
            ErrMsg = "OK";
            var shop = new Shops.Bitrix(this.Wejscie.Url, this.Wejscie.Login, this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
            // The deal Id is the order id rendered as a string, so OrderId 42 is sent as "42". The
            // custom field carries DokumnetSubiektNumer.
            DealUpdateRequest request = new DealUpdateRequest()
            {
                Id = this.Wejscie.Status.OrderId.ToString(),
                Fields = new DealUpdateFields()
                {
                    CustomField=this.Wejscie.Status.DokumnetSubiektNumer,
                }
            };
            BitrixDealUpdateResponse response = shop.DoRequest<BitrixDealUpdateResponse>("crm.deal.update", SendHelperREST.TypeREST.POST, request);
            // A status of 200 returns true without reading the response body. Any other status
            // returns false, with the response's ErrorDescription appended to ErrMsg.
            if (shop.LastStatusCode != 200)
            {
                ErrMsg = "Błąd podczas aktualizacji statusu: "+  response.ErrorDescription;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Not supported here: returns false with ErrMsg "Nie zaimplementowano". WyslijKoniec
        /// behaves the same way.
        /// </summary>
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
