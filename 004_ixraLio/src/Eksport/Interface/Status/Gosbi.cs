using ixraLio.Eksport.Shops.Definitions;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using bralaVik.Helpers.New;
using Telerik.WinControls.UI;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Status plugin for Gosbi that makes no remote calls. All lists are fixed and sending statuses
    /// is not performed.
    /// </summary>
    class Gosbi : IStatus
    {
        /// <summary>
        /// Parametry dla wtyczki
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Parametry wyjściowe dla wtyczki
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Informacja o błędzie
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Lista <seealso cref="EventLogHelper"/> 
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Gosbi()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
            this.evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Pobierz kanały sprzedaży
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> kanałów sprzedaży</returns>
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    // Unlike the other placeholders, the channel placeholder uses SKU "0" rather
                    // than an empty string.
                    Id=0,
                    SKU="0",
                    Name="Brak obsługi"
                }
            };
        }

        #region Statusy

        /// <summary>
        /// Pobierz dostępne formy płatności
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> statusów płatności</returns>
        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Pobierz dostępne rodzaje dostawy
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> rodzajów dostaw</returns>
        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Pobierz listę cenników
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> cenników</returns>
        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                }
            };
        }

        /// <summary>
        /// Pobierz zmiany zamówienie
        /// </summary>
        /// <returns>Lista <seealso cref="Order"/> zamówień</returns>
        public List<Order> GetChanges()
        {
            return new List<Order>();
        }

        /// <summary>
        /// Pobierz dostępny czas realizacji
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> czasów realizacji</returns>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Pobierz dostępność produktów
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/>dostępność produktów</returns>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Pobierz predefiniowane pola zamówień
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> pól predefiniowanych</returns>
        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Pobierz predefiniowane zestawy
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> pól predefiniowanych</returns>
        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Pobierz listę statusów
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> dostępnych statusów</returns>
        public List<ShopStatus> GETstatus()
        {
            // Both entries have an empty SKU, so only Id tells them apart.
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "Brak obsługi"
                },
                new ShopStatus
                {
                    Id = 1,
                    SKU = string.Empty,
                    Name = "Do pobrania"
                }
            };
        }

        /// <summary>
        /// Pobierz predefiniowane zestawy
        /// </summary>
        /// <returns>Lista <seealso cref="ShopStatus"/> pól predefiniowanych</returns>
        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Ustaw status zamówienia
        /// </summary>
        /// <returns>True, jeżeli start zamówienia został ustawiony, false jeżeli nie udało się ustawić</returns>
        public bool Wyslij()
        {
            // Reports success without sending anything to the shop.
            return true;
        }
        /// <summary>
        /// Ustaw status zamówienia jako flaga
        /// </summary>
        /// <returns>True, jeżeli status został ustawiony, false jeżeli nie udało się ustawić</returns>
        public bool WyslijFlaga()
        {
            // Reports success without sending anything to the shop.
            return true;
        }
        /// <summary>
        /// Ustaw status zamówienia jako ostatni
        /// </summary>
        /// <returns>True, jeżeli status został ustawiony, false jeżeli nie udało się ustawić</returns>
        public bool WyslijKoniec()
        {
            // The final-status step always fails here with this ErrMsg, so callers see it as
            // unsuccessful for every order.
            ErrMsg = "Wysyłanie statusów nie jest zaimplementowane!";
            return false;
        }

        #endregion Statusy
        
    }
}
