/*
 * Implements iHTTP without any transfer. Pobierz adds a not-implemented warning to evLog and
 * returns the table from pomoc.dtZdjecia(). Send returns true without logging, queuing or sending,
 * and SendCollectedImages is empty. CheckImage answers true and PobierzTylkoZdjecia returns an
 * empty list.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Data;

namespace ixraLio.Eksport.Interface.Obrazki.HTTP
{
    class Erli : iHTTP
    {
        public bool Sandbox { get; set; }
        public long MagazynId { get; set; }
        public string url { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string TypWebserwisu { get; set; }
        public zdjecie atrybuty { get; set; }
        public int IdUstawienia { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public string App { get; set; }
        public string ConnStr { get; set; }

        /// <summary>
        /// Konstruktor dla Erli
        /// </summary>
        public Erli()
        {
            // Needed by Pobierz, which adds its warning here; if the list is set to null from
            // outside, Pobierz throws.
            this.evLog = new List<EventLogHelper>();
        }

        public bool CheckImage()
        {
            return true;
        }

        public DataTable Pobierz(DataTable dtProdukty, string szukajNazwa, ixraLio.Eksport.Interface.Produkt.czegoSzukac czego, bool NowyAlgorytm)
        {
            DataTable zdj = pomoc.dtZdjecia();

            this.evLog.Add(new EventLogHelper
            {
                ErrMsg = $" Metoda  pobierania zdjęć nie jest zaimplementowana",
                ShopId = this.IdUstawienia,
                Type = EventType.Warning,
            });

            return zdj;
        }

        public List<string> PobierzTylkoZdjecia()
        {
            return new List<string>();
        }

        /// <summary>
        /// Returns true with no work and no log entry, unlike Pobierz, which at least records a
        /// warning.
        /// </summary>
        public bool Send()
        {
            return true;
        }

        /// <summary>
        /// Empty, since Send keeps no queue.
        /// </summary>
        public void SendCollectedImages()
        {

        }
    }

}
